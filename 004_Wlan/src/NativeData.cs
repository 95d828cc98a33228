/*
 * Declares an 8-byte sequential native block that one private long fills exactly.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 8)]
   internal struct NativeData
   {
      private long data;
   }
}
