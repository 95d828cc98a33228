/*
 * Reserves a 36-byte sequential native block; a private int names its first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   StructLayout(LayoutKind.Sequential, Size = 36), System.Runtime.CompilerServices.UnsafeValueType(
   ), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _DOT11_SSID
   {
      private int data;
   }
}
