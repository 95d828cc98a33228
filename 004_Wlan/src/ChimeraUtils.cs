/*
 * Reserves an 8-byte sequential native block in CrtSupport, filled exactly by its one private
 * long.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   namespace CrtSupport
   {
      [StructLayout(LayoutKind.Sequential, Size = 8), Microsoft.VisualC.DebugInfoInPDB(
      ), System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.MiscellaneousBits(
      64)]
      internal struct ChimeraUtils
      {
         private long data;
      }
   }
}
