/*
 * Reserves a 24-byte sequential native block whose private long names the first 8 bytes, with a
 * chain of nested types: a 24-byte union holding 24-byte fields, which hold a 16-byte union of
 * 16-byte record fields.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [System.Runtime.CompilerServices.NativeCppClass(), StructLayout(LayoutKind.Sequential
   , Size = 24), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(
   65)]
   internal struct tagVARIANT
   {
      private long data;
      
      /// <summary>
      /// Nested declarations add no fields, so tagVARIANT stays at 24 bytes whatever its inner
      /// types declare.
      /// </summary>
      [StructLayout(LayoutKind.Explicit, Size = 24), System.Runtime.CompilerServices.NativeCppClass(
      ), Microsoft.VisualC.DebugInfoInPDB(), Microsoft.VisualC.MiscellaneousBits(66)]
      internal struct VariantUnion
      {
         
         [StructLayout(LayoutKind.Sequential, Size = 24), Microsoft.VisualC.MiscellaneousBits(
         65), System.Runtime.CompilerServices.NativeCppClass(), Microsoft.VisualC.DebugInfoInPDB(
         )]
         internal struct VariantFields
         {
            private long data;
            
            /// <summary>
            /// This ValueUnion differs from tagPROPVARIANT.ValueUnion: it sits inside VariantFields
            /// and is sized 16 bytes, not 24.
            /// </summary>
            [StructLayout(LayoutKind.Explicit, Size = 16), Microsoft.VisualC.DebugInfoInPDB(
            ), Microsoft.VisualC.MiscellaneousBits(66), System.Runtime.CompilerServices.NativeCppClass(
            )]
            internal struct ValueUnion
            {
               
               [Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(
               ), StructLayout(LayoutKind.Sequential, Size = 16), System.Runtime.CompilerServices.NativeCppClass(
               )]
               internal struct RecordFields
               {
                  private long data;
               }
            }
         }
      }
   }
}
