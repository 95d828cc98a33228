/*
 * Reserves a 236-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 236), System.Runtime.CompilerServices.UnsafeValueType(
   ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ALRIRIO_ASSOCIATION_INFO
   {
      private int data;
   }
}
