/*
 * Reserves an 8-byte sequential native block; its private int names the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 8), System.Runtime.CompilerServices.UnsafeValueType()]
   internal struct _WLAN_RAW_DATA
   {
      private int data;
   }
}
