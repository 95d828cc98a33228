/*
 * Reserves a 24-byte sequential native block named by its first 8 bytes, plus nested 24-byte union
 * and field types.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
   ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, Size
    = 24)]
   internal struct tagPROPVARIANT
   {
      private long data;
      
      /// <summary>
      /// ValueUnion has explicit layout and no fields, so its Size alone makes it 24 bytes; nesting
      /// adds nothing to tagPROPVARIANT.
      /// </summary>
      [StructLayout(LayoutKind.Explicit, Size = 24), System.Runtime.CompilerServices.NativeCppClass(
      ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(66)]
      internal struct ValueUnion
      {
         
         [StructLayout(LayoutKind.Sequential, Size = 24), Microsoft.VisualC.MiscellaneousBits(
         65), System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
         )]
         internal struct ValueFields
         {
            private long data;
         }
      }
   }
}
