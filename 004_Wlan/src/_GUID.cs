/*
 * Reserves a 16-byte sequential native block; a private int names its first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), StructLayout(LayoutKind.Sequential, Size = 16), Microsoft.VisualC.MiscellaneousBits(
   65), System.Runtime.CompilerServices.UnsafeValueType()]
   internal struct _GUID
   {
      private int data;
   }
}
