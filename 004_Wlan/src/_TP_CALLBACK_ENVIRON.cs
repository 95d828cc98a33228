/*
 * Reserves a 64-byte sequential native block whose private long names the first 8 bytes, and nests
 * two 4-byte types.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(65), 
   System.Runtime.CompilerServices.NativeCppClass(), StructLayout(LayoutKind.Sequential
   , Size = 64)]
   internal struct _TP_CALLBACK_ENVIRON
   {
      private long data;
      
      /// <summary>
      /// FlagsUnion and FlagBits are type declarations, not fields, so they add nothing to the
      /// outer 64 bytes.
      /// </summary>
      [Microsoft.VisualC.MiscellaneousBits(66), System.Runtime.CompilerServices.NativeCppClass(
      ), Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Explicit, Size = 4
      )]
      internal struct FlagsUnion
      {
         
         [Microsoft.VisualC.DebugInfoInPDB(), System.Runtime.CompilerServices.NativeCppClass(
         ), Microsoft.VisualC.MiscellaneousBits(65), StructLayout(LayoutKind.Sequential, 
         Size = 4)]
         internal struct FlagBits
         {
            private int data;
         }
      }
   }
}
