/*
 * Reserves a 516-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 516)]
   internal struct _ENET_PROFILE_INFO
   {
      private int data;
   }
}
