/*
 * Reserves a 532-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 532), System.Runtime.CompilerServices.NativeCppClass(
   ), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65)]
   internal struct _ENET_INTERFACE_INFO
   {
      private int data;
   }
}
