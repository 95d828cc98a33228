/*
 * Reserves a 40-byte sequential native block; its private long names only the first 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   StructLayout(LayoutKind.Sequential, Size = 40), System.Runtime.CompilerServices.NativeCppClass(
   ), System.Runtime.CompilerServices.UnsafeValueType()]
   internal struct _L2_NOTIFICATION_DATA
   {
      private long data;
   }
}
