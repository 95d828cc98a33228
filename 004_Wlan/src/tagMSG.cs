/*
 * Reserves a 48-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), StructLayout(LayoutKind.Sequential, Size = 48), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct tagMSG
   {
      private long data;
   }
}
