/*
 * Reserves a 48-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 48), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _iobuf
   {
      private long data;
   }
}
