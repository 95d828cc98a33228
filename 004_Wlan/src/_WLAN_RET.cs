namespace Wlan
{
   /// <summary>
   /// The result of WlanMgr's calls.
   /// </summary>
   public enum _WLAN_RET
   {
      eNM_OK = 0,
      eNM_DRIVER_ERROR = 1,
      eNM_INVALID_PARAMETER = 2
   }
}
