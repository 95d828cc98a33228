/*
 * Reserves a 92-byte sequential native block; its private int names only the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   StructLayout(LayoutKind.Sequential, Size = 92), System.Runtime.CompilerServices.UnsafeValueType(
   ), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ALRIRIO_ENM_WLAN_AP_SETTINGS
   {
      private int data;
   }
}
