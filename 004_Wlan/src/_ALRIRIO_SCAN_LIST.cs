/*
 * Reserves a 132-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 132), Microsoft.VisualC.DebugInfoInPDB(
   ), System.Runtime.CompilerServices.NativeCppClass(
   ), System.Runtime.CompilerServices.UnsafeValueType(), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct _ALRIRIO_SCAN_LIST
   {
      private int data;
   }
}
