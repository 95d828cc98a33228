/*
 * Reserves a 16-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 16)]
   internal struct _ENET_BSS_LIST
   {
      private long data;
   }
}
