/*
 * Declares the unmanaged calls WlanMgr relies on. The Native Wifi calls return a Win32 error code,
 * where 0 means success. Release each resource with the call that matches it: a handle from
 * WlanOpenHandle goes to WlanCloseHandle, not CloseHandle, and a list from WlanEnumInterfaces goes
 * to WlanFreeMemory, not delete.
 */
using System.Runtime.InteropServices;

namespace Wlan
{
   /// <summary>
   /// The module's native calls: the kernel, the Native Wifi API and the C runtime's release.
   /// </summary>
   internal static unsafe class NativeMethods
   {
      [DllImport("kernel32.dll")]
      internal static extern int CloseHandle(void* hObject);

      [DllImport("wlanapi.dll")]
      internal static extern uint WlanOpenHandle(uint dwClientVersion, void* pReserved, uint* pdwNegotiatedVersion, void** phClientHandle);

      [DllImport("wlanapi.dll")]
      internal static extern uint WlanEnumInterfaces(void* hClientHandle, void* pReserved, _WLAN_INTERFACE_INFO_LIST** ppInterfaceList);

      [DllImport("wlanapi.dll")]
      internal static extern uint WlanConnect(void* hClientHandle, _GUID* pInterfaceGuid, _WLAN_CONNECTION_PARAMETERS* pConnectionParameters, void* pReserved);

      [DllImport("wlanapi.dll")]
      internal static extern void WlanFreeMemory(void* pMemory);

      [DllImport("wlanapi.dll")]
      internal static extern uint WlanCloseHandle(void* hClientHandle, void* pReserved);

      /// <summary>
      /// The C runtime's free is exposed under the name delete, and it releases only blocks that
      /// runtime allocated.
      /// </summary>
      [DllImport("msvcrt.dll", EntryPoint = "free")]
      internal static extern void delete(void* pMemory);
   }
}
