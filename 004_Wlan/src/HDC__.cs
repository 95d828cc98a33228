/*
 * Reserves a 4-byte sequential native block that its one private int fills exactly.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 4), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct HDC__
   {
      private int data;
   }
}
