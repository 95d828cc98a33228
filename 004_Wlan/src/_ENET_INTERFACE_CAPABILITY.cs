/*
 * Reserves a 276-byte native block of the kind FreeInterfaceCapability deletes through a caller's
 * pointer.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   [Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB(), 
   System.Runtime.CompilerServices.NativeCppClass(
   ), StructLayout(LayoutKind.Sequential, Size = 276)]
   internal struct _ENET_INTERFACE_CAPABILITY
   {
      private int data;
   }
}
