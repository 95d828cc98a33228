/*
 * Reserves an 8-byte sequential native block whose private int covers 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   StructLayout(LayoutKind.Sequential, Size = 8), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_AUTH_CIPHER_PAIR
   {
      private int data;
   }
}
