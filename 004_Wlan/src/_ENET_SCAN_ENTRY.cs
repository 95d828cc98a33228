/*
 * Reserves a 136-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 136
   ), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.MiscellaneousBits(
   65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_SCAN_ENTRY
   {
      private int data;
   }
}
