/*
 * Reserves a 168-byte sequential native block; its private long names only the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 168
   ), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _ENET_BSS_ENTRY
   {
      private long data;
   }
}
