/*
 * Reserves a 36-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 36)]
   internal struct tm
   {
      private int data;
   }
}
