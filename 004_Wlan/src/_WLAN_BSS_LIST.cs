/*
 * Reserves a 368-byte sequential native block; its private long names only the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), StructLayout(LayoutKind.Sequential
   , Size = 368), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(
   65), System.Runtime.CompilerServices.UnsafeValueType()]
   internal struct _WLAN_BSS_LIST
   {
      private long data;
   }
}
