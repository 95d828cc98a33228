/*
 * Reserves a 56-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 56)]
   internal struct tagTEXTMETRICA
   {
      private int data;
   }
}
