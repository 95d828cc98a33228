/*
 * Reserves an 80-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(), System.Runtime.CompilerServices.UnsafeValueType(
   ), StructLayout(LayoutKind.Sequential, Size = 80)]
   internal struct _ENET_WLAN_AP_SETTINGS
   {
      private int data;
   }
}
