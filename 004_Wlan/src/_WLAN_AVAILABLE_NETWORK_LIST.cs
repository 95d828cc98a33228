/*
 * Reserves a 636-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 636)]
   internal struct _WLAN_AVAILABLE_NETWORK_LIST
   {
      private int data;
   }
}
