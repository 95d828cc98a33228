/*
 * Reserves a 16-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(
   ), StructLayout(LayoutKind.Sequential, Size = 16), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct localeinfo_struct
   {
      private long data;
   }
}
