/*
 * Reserves a 772-byte sequential native block; a private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 772), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _WLAN_RADIO_STATE
   {
      private int data;
   }
}
