/*
 * Reserves a 56-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56
   ), System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct tagACTCTXW
   {
      private long data;
   }
}
