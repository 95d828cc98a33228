/*
 * Reserves a 16-byte sequential native block whose private long names the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 16)]
   internal struct _ENET_INTERFACE_INFO_LIST
   {
      private long data;
   }
}
