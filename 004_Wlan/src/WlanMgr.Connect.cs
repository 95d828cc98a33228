namespace Wlan
{
   public partial class WlanMgr
   {
      private const uint ERROR_INVALID_PARAMETER = 87;
      // WLAN_INTERFACE_INFO_LIST on Windows x64: dwNumberOfItems, dwIndex, then 532-byte entries
      // that begin with the interface GUID.
      private const int InterfaceInfoOffset = 8;
      private const int InterfaceInfoSize = 532;

      /// <summary>
      /// Opens the Native Wifi client handle and loads the interface list; Uninit releases both.
      /// </summary>
      unsafe public _WLAN_RET Init()
      {
         uint dwNegotiatedVersion = 0;
         void* hClientHandle = null;
         if (NativeMethods.WlanOpenHandle(2, null, &dwNegotiatedVersion, &hClientHandle) != 0)
            return _WLAN_RET.eNM_DRIVER_ERROR;
         _WLAN_INTERFACE_INFO_LIST* pIfaceInfoList = null;
         if (NativeMethods.WlanEnumInterfaces(hClientHandle, null, &pIfaceInfoList) != 0)
         {
            NativeMethods.WlanCloseHandle(hClientHandle, null);
            return _WLAN_RET.eNM_DRIVER_ERROR;
         }
         m_hClientHandle = hClientHandle;
         m_pInterfaceList = pIfaceInfoList;
         m_iCurrentInterfaceIndex = 0;
         return _WLAN_RET.eNM_OK;
      }

      /// <summary>
      /// Connects the current interface with the named profile.
      /// </summary>
      unsafe private _WLAN_RET Connect(string strProfileName)
      {
         if (m_pInterfaceList == null)
            return _WLAN_RET.eNM_INVALID_PARAMETER;
         _GUID* pInterfaceGuid = (_GUID*)((byte*)m_pInterfaceList + InterfaceInfoOffset + InterfaceInfoSize * m_iCurrentInterfaceIndex);
         // WLAN_CONNECTION_PARAMETERS on Windows x64: wlanConnectionMode at 0, strProfile at 8,
         // pDot11Ssid at 16, pDesiredBssidList at 24, dot11BssType at 32, dwFlags at 36.
         _WLAN_CONNECTION_PARAMETERS connectionParameters = new _WLAN_CONNECTION_PARAMETERS();
         byte* p = (byte*)&connectionParameters;
         uint dwResult;
         fixed (char* pProfile = strProfileName)
         {
            *(int*)p = 0; // wlan_connection_mode_profile
            *(char**)(p + 8) = pProfile;
            *(int*)(p + 32) = 1; // dot11_BSS_type_infrastructure
            dwResult = NativeMethods.WlanConnect(m_hClientHandle, pInterfaceGuid, &connectionParameters, null);
         }
         if (dwResult == 0)
            return _WLAN_RET.eNM_OK;
         return dwResult == ERROR_INVALID_PARAMETER ? _WLAN_RET.eNM_INVALID_PARAMETER : _WLAN_RET.eNM_DRIVER_ERROR;
      }
   }
}
