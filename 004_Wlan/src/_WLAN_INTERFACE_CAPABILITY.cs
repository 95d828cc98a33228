/*
 * Reserves a 276-byte sequential native block whose private int names the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   StructLayout(LayoutKind.Sequential, Size = 276), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _WLAN_INTERFACE_CAPABILITY
   {
      private int data;
   }
}
