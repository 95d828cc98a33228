/*
 * Reserves a 12-byte sequential native block whose private int names the first 4 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [StructLayout(LayoutKind.Sequential, Size = 12), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _WLAN_AUTH_CIPHER_PAIR_LIST
   {
      private int data;
   }
}
