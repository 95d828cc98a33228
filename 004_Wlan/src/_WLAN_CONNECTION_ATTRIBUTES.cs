/*
 * Reserves a 604-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 604), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   ), System.Runtime.CompilerServices.UnsafeValueType()]
   internal struct _WLAN_CONNECTION_ATTRIBUTES
   {
      private int data;
   }
}
