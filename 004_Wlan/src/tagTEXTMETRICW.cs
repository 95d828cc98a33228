/*
 * Reserves a 60-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 60), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct tagTEXTMETRICW
   {
      private int data;
   }
}
