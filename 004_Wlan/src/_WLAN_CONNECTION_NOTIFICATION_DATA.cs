/*
 * Reserves a 572-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 572), System.Runtime.CompilerServices.NativeCppClass(
   ), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _WLAN_CONNECTION_NOTIFICATION_DATA
   {
      private int data;
   }
}
