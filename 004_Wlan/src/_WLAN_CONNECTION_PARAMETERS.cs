/*
 * Reserves a 40-byte sequential native block whose private long names the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 40), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _WLAN_CONNECTION_PARAMETERS
   {
      private long data;
   }
}
