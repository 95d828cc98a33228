/*
 * Reserves a 640-byte sequential native block; its private long names only the first 8 of those
 * bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.UnsafeValueType(
   ), StructLayout(LayoutKind.Sequential, Size = 640), Microsoft.VisualC.MiscellaneousBits(
   65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_CONNECTION_NOTIFICATION_DATA
   {
      private long data;
   }
}
