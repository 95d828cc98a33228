/*
 * Maps a 540-byte native list whose first 4 bytes hold dwNumberOfItems, the bound
 * SetInterfaceIndex checks; 536 bytes stay unnamed.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.MiscellaneousBits(
   65), StructLayout(LayoutKind.Sequential, Size = 540)]
   internal struct _WLAN_INTERFACE_INFO_LIST
   {
      internal int dwNumberOfItems;
   }
}
