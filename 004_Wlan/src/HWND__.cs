/*
 * Reserves a 4-byte sequential native block whose sole private int fills it exactly.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 4), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct HWND__
   {
      private int data;
   }
}
