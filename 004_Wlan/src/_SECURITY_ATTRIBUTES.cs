/*
 * Reserves a 24-byte sequential native block; a private long names 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), StructLayout(LayoutKind.Sequential
   , Size = 24), Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(
   )]
   internal struct _SECURITY_ATTRIBUTES
   {
      private long data;
   }
}
