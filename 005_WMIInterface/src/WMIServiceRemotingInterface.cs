/*
 * Declares a contract for reading and changing hardware state: device presence and enabled status
 * keyed by an integer device type or class, PCI bus/device/function lookup, raw device values,
 * processor and platform queries, power-plane bytes and an alert event.
 */
using System.Runtime.InteropServices;

namespace WMIInterface
{
    public interface WMIServiceRemotingInterface
    {
        /// <summary>
        /// Each bool result or parameter carrying this attribute crosses interop as a single byte,
        /// zero false and nonzero true, instead of the default BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool WMIGetDeviceExist(int iDeviceType);

        [return: MarshalAs(UnmanagedType.U1)]
        bool WMIGetDeviceStatus(int iDeviceType);

        [return: MarshalAs(UnmanagedType.U1)]
        bool WMISetDeviceStatus(int iDeviceType, [MarshalAs(UnmanagedType.U1)] bool bEnabled);

        int WMIGetPCICount(int nPCIDeviceType);

        /// <summary>
        /// Bus, device and function numbers come from separate calls keyed by the same type and
        /// index, so a caller assembles one PCI address from three results.
        /// </summary>
        int WMIGetPCIBusNumber(int nPCIDeviceType, int nIndex);

        int WMIGetPCIDeviceNumber(int nPCIDeviceType, int nIndex);

        int WMIGetPCIFunctionNumber(int nPCIDeviceType, int nIndex);

        uint GetDeviceValue(int iDeviceType);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetDeviceValue(int iDeviceType, uint ulValue);

        string GetPlatformType();

        int GetProcessorVendor();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SupportEIST();

        byte ReadPowerPlane(byte bPlaneIndex);

        [return: MarshalAs(UnmanagedType.U1)]
        bool WritePowerPlane(byte bPlaneIndex, byte bState);

        uint GetMaxBrightness();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetAeroGlass([MarshalAs(UnmanagedType.U1)] bool bEnable);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsAlririoPlatform();

        uint ReadSBThrottle();

        [return: MarshalAs(UnmanagedType.U1)]
        bool WriteSBThrolle(uint uLevel);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ReadC4OnC3();

        [return: MarshalAs(UnmanagedType.U1)]
        bool WriteC4OnC3([MarshalAs(UnmanagedType.U1)] bool bEnabled);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetupDIGetDeviceEnabled(ref ePowerDeviceNode DeviceNode);

        /// <summary>
        /// The node is passed by ref, so its changes reach the caller; bEnabled is a plain int
        /// without byte marshaling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetupDISetDeviceEnabled(ref ePowerDeviceNode DeviceNode, int bEnabled);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetupDISetDeviceStatus(int iDeviceClass, uint DeviceIDs, int bEnabled);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetupDIGetDeviceStatus(int iDeviceClass, uint DeviceIDs);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetupDIGetDeviceExist(int iDeviceClass, uint DeviceIDs);

        /// <summary>
        /// Raised with the RemoteAlert delegate signature.
        /// </summary>
        event RemoteAlert RemoteAlertEvent;
    }
}
