/*
 * Reserves a 16-byte sequential native block whose private long names the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 16), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct _ENET_PROFILE_INFO_LIST
   {
      private long data;
   }
}
