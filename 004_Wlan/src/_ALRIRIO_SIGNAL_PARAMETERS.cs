/*
 * Reserves an 8-byte sequential native block whose private int covers the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 8)]
   internal struct _ALRIRIO_SIGNAL_PARAMETERS
   {
      private int data;
   }
}
