/*
 * Reserves a 16-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.MiscellaneousBits(
   65), Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16
   )]
   internal struct tagRECT
   {
      private int data;
   }
}
