using System.Runtime.InteropServices;

namespace Wlan
{
   /// <summary>
   /// 16 bytes, allocated natively and deleted in Uninit through NativeMethods.delete.
   /// </summary>
   [Microsoft.VisualC.DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16
   ), Microsoft.VisualC.MiscellaneousBits(65), System.Runtime.CompilerServices.NativeCppClass(
   )]
   internal struct _ENET_CALLBACK_COMPOSITE_INFO
   {
      private long data;
   }
}
