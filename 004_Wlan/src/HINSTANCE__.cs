/*
 * Declares a 4-byte sequential native block, filled exactly by a single private int.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 4)]
   internal struct HINSTANCE__
   {
      private int data;
   }
}
