/*
 * Reserves a 12-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 12), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _WLAN_PHY_RADIO_STATE
   {
      private int data;
   }
}
