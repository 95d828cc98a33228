/*
 * Wraps a native WLAN client session kept in raw pointer fields: a client handle, an interface
 * list, a stop event and a callback info block. Uninit releases each one and clears its field, and
 * Dispose calls Uninit. Several methods take a uint holding a native address and read or free
 * memory through it.
 */
using System;

namespace Wlan
{
   public partial class WlanMgr : IDisposable  
   {
      unsafe private void* m_hClientHandle;
      unsafe private _WLAN_INTERFACE_INFO_LIST* m_pInterfaceList;
      private int m_iCurrentInterfaceIndex;
      private string m_strCurrentInterfaceIndexName;

	   unsafe private void* m_hAcmScanStopEvt;
	   unsafe private _ENET_CALLBACK_COMPOSITE_INFO* m_pCallbackCompositeInfo;


	   public WlanMgr()
	   {
		
	   }
      private void Noop()   
	   {
		
	   }

	   unsafe public _WLAN_RET Uninit() 
	   {  
		   // The stop event is closed and its field cleared, so a second Uninit does not close
		   // the same handle again.
		   void* pHandle = m_hAcmScanStopEvt;
		   if (pHandle != null)
		   {
			   NativeMethods.CloseHandle(pHandle);
			   m_hAcmScanStopEvt = null;
		   }
		   // The callback info block is deleted and its field cleared, so it is deleted only once.
		   _ENET_CALLBACK_COMPOSITE_INFO* pCallbackInfo = m_pCallbackCompositeInfo;
		   if (pCallbackInfo != null)
		   {
			   NativeMethods.delete(pCallbackInfo);
			   m_pCallbackCompositeInfo = null;
		   }
		   _WLAN_INTERFACE_INFO_LIST* pIfaceInfoList = m_pInterfaceList;
		   if (pIfaceInfoList != null)
		   {
			   NativeMethods.WlanFreeMemory(pIfaceInfoList);
			   m_pInterfaceList = null;
		   }
		   // If WlanCloseHandle returns nonzero, Uninit returns eNM_DRIVER_ERROR with
		   // m_hClientHandle still set, after the other three resources have already been
		   // released.
		   if(NativeMethods.WlanCloseHandle(m_hClientHandle, null) != 0)
			   return _WLAN_RET.eNM_DRIVER_ERROR;
		   m_hClientHandle = null;
		   return _WLAN_RET.eNM_OK;
	   }

	   unsafe public _WLAN_RET SetInterfaceIndex(int iInterfaceIndex) 
	   {
		   // Accepts 0 through dwNumberOfItems - 1; with 2 interfaces, 1 is stored and 2 returns
		   // eNM_INVALID_PARAMETER. m_pInterfaceList is dereferenced here, so it must be non-null.
		   if ((iInterfaceIndex < 0) || (iInterfaceIndex >= m_pInterfaceList->dwNumberOfItems))
			   return _WLAN_RET.eNM_INVALID_PARAMETER;
		   m_iCurrentInterfaceIndex = iInterfaceIndex;
		   return _WLAN_RET.eNM_OK;
	   }

	   public _WLAN_RET IpRelease() 
	   {
		   return _WLAN_RET.eNM_OK;
	   }


	   unsafe public void FreeInterfaceCapability(uint dwCapability) 
	   {
		   // dwCapability holds the address of the caller's pointer variable; the block it points
		   // to is deleted and that variable set to null, so a second call does nothing.
		   _ENET_INTERFACE_CAPABILITY** ppInterfaceCapabilities = (_ENET_INTERFACE_CAPABILITY**)dwCapability;
		   _ENET_INTERFACE_CAPABILITY* pInterfaceCapabilities = *ppInterfaceCapabilities;
		   if (pInterfaceCapabilities != null)
		   {
			   NativeMethods.delete(pInterfaceCapabilities);
			   *ppInterfaceCapabilities = null;
		   }
	   }

	   unsafe public void FreeConnectionAttributes(uint dwConnectionAttributes) 
	   {
		  _ENET_CONNECTION_ATTRIBUTES** ppConnectionAttributes = (_ENET_CONNECTION_ATTRIBUTES**)dwConnectionAttributes;
		  _ENET_CONNECTION_ATTRIBUTES* pConnectionAttributes = *ppConnectionAttributes;
		  if (pConnectionAttributes != null)
		  {
			  NativeMethods.delete(pConnectionAttributes);
			  *ppConnectionAttributes = null;
		  }
	   }

	   unsafe public _WLAN_RET eNMApplyMurocProfile(uint dwpALRIRIOStructure) 
	   {
		   // Reads a null-terminated byte string at that address and passes it to Connect, whose
		   // result is returned unchanged.
		   string alririoName = new string((sbyte*)dwpALRIRIOStructure);
		   return Connect(alririoName);
	   }

	   unsafe public _WLAN_RET eNMApplyMurocProfile(uint dwpALRIRIOStructure, 
      int bSSOEnabled) 
	   {
		   string alririoName = new string((sbyte*)dwpALRIRIOStructure);
		   return Connect(alririoName);
	   }

	   unsafe public void eNMFreeScanList(uint dwpScanList) 
	   {
		   // The caller's pointer is left unchanged here, so each scan list must be passed in
		   // once.
		   NativeMethods.delete((void*)dwpScanList);
	   }
	

      #region IDisposable Support

      protected virtual void Dispose( bool disposing )
      {   
         // Uninit runs whether disposing is true or false, and its return code is discarded.
         Uninit();
      }

      public void Dispose() 
      {   
         Dispose(true);
         GC.SuppressFinalize(this);
      }


      #endregion

   }
}
