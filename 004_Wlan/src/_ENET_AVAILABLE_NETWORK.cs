/*
 * Reserves a 792-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 792), System.Runtime.CompilerServices.UnsafeValueType(
   ), Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.NativeCppClass(
   ), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _ENET_AVAILABLE_NETWORK
   {
      private int data;
   }
}
