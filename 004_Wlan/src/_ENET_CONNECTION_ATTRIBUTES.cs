/*
 * Reserves a 668-byte sequential native block of the kind FreeConnectionAttributes deletes; its
 * private int names 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 668), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_CONNECTION_ATTRIBUTES
   {
      private int data;
   }
}
