/*
 * Reserves a 16-byte sequential native block whose private long names the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 16), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_AVAILABLE_NETWORK_LIST
   {
      private long data;
   }
}
