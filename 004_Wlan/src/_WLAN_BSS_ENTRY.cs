/*
 * Reserves a 360-byte sequential native block; its private long names only the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 360), System.Runtime.CompilerServices.UnsafeValueType(
   )]
   internal struct _WLAN_BSS_ENTRY
   {
      private long data;
   }
}
