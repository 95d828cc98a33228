/*
 * Reserves a 16-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16
   )]
   internal struct _EXCEPTION_POINTERS
   {
      private long data;
   }
}
