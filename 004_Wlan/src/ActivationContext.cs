/*
 * Reserves a 24-byte sequential native block in CrtSupport; its private long covers only the first
 * 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   namespace CrtSupport
   {
      [StructLayout(LayoutKind.Sequential, Size = 24), System.Runtime.CompilerServices.NativeCppClass(
      ), Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB(
      )]
      internal struct ActivationContext
      {
         private long data;
      }
   }
}
