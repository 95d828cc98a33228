// Stand-in for WMIPkg, the native device layer under WMIService: the machine's BIOS WMI interface
// (WMI) and its SetupAPI device manager (CSetupDI). Those are hardware, absent here, so this plain
// stand-in simulates one machine in memory: a write is read back, and a device status change raises
// the WMIClassEventIssue handed to InitWMI, as the firmware's event would.
using System.Collections.Generic;
using WMIInterface;

public struct WMI
{
	public uint ulDeviceMapping;
	public uint ulDevice3G;
}

public struct CSetupDI
{
}

namespace WMIPkg
{
	public static unsafe class NET
	{
		class PCIDevice
		{
			public int Type, Bus, Device, Function;
			public PCIDevice(int type, int bus, int device, int function) { Type = type; Bus = bus; Device = device; Function = function; }
		}

		class SetupDIDevice
		{
			public bool Enabled = true, Status = true;
		}

		static WMIClassEventIssue s_Issue;
		static Dictionary<int, bool> s_DeviceStatus;
		static Dictionary<int, uint> s_DeviceValue;
		static byte[] s_PowerPlanes;
		static uint s_SBThrottle;
		static bool s_C4OnC3, s_AeroGlass;
		static Dictionary<long, SetupDIDevice> s_SetupDIDevices;
		static readonly PCIDevice[] s_PCIDevices =
		{
			new PCIDevice(1, 2, 0, 0),
			new PCIDevice(2, 0, 28, 0),
			new PCIDevice(2, 0, 28, 1),
		};

		// Devices 1 and 5 are mapped, 11 is not; a 3G modem (12) is present.
		public static void InitWMI(WMI* pWMI, WMIClassEventIssue issue)
		{
			pWMI->ulDeviceMapping = 0x17;
			pWMI->ulDevice3G = 1;
			s_Issue = issue;
			s_DeviceStatus = new Dictionary<int, bool> { { 1, true }, { 5, false }, { 12, false } };
			s_DeviceValue = new Dictionary<int, uint> { { 1, 0 }, { 5, 0 }, { 12, 0 } };
			s_PowerPlanes = new byte[8];
			s_SBThrottle = 0;
			s_C4OnC3 = false;
			s_AeroGlass = false;
		}

		public static void UninitWMI(WMI* pWMI)
		{
			s_Issue = null;
		}

		public static void InitSetupDI(CSetupDI* pSetupDI)
		{
			s_SetupDIDevices = new Dictionary<long, SetupDIDevice>
			{
				{ Key(1, 0x4222), new SetupDIDevice() },
				{ Key(2, 0x0150), new SetupDIDevice() },
				{ Key(3, 0x2A42), new SetupDIDevice() },
			};
		}

		public static int WMIGetDeviceStatus(WMI* pWMI, int iDeviceType)
		{
			bool status;
			return s_DeviceStatus.TryGetValue(iDeviceType, out status) && status ? 1 : 0;
		}

		public static int WMISetDeviceStatus(WMI* pWMI, int iDeviceType, int bEnabled)
		{
			if (!s_DeviceStatus.ContainsKey(iDeviceType))
				return 0;
			bool changed = s_DeviceStatus[iDeviceType] != (bEnabled != 0);
			s_DeviceStatus[iDeviceType] = bEnabled != 0;
			if (changed && s_Issue != null)
				s_Issue(iDeviceType);
			return 1;
		}

		public static uint GetDeviceValue(WMI* pWMI, int iDeviceType)
		{
			uint value;
			return s_DeviceValue.TryGetValue(iDeviceType, out value) ? value : 0;
		}

		public static bool SetDeviceValue(WMI* pWMI, int iDeviceType, uint ulValue)
		{
			if (!s_DeviceValue.ContainsKey(iDeviceType))
				return false;
			s_DeviceValue[iDeviceType] = ulValue;
			return true;
		}

		public static int WMIGetPCICount(WMI* pWMI, int nPCIDeviceType)
		{
			return FindPCI(nPCIDeviceType).Count;
		}

		public static int WMIGetPCIBusNumber(WMI* pWMI, int nPCIDeviceType, int nIndex)
		{
			PCIDevice device = PCIAt(nPCIDeviceType, nIndex);
			return device == null ? -1 : device.Bus;
		}

		public static int WMIGetPCIDeviceNumber(WMI* pWMI, int nPCIDeviceType, int nIndex)
		{
			PCIDevice device = PCIAt(nPCIDeviceType, nIndex);
			return device == null ? -1 : device.Device;
		}

		public static int WMIGetPCIFunctionNumber(WMI* pWMI, int nPCIDeviceType, int nIndex)
		{
			PCIDevice device = PCIAt(nPCIDeviceType, nIndex);
			return device == null ? -1 : device.Function;
		}

		public static string GetPlatformType(WMI* pWMI)
		{
			return "Notebook";
		}

		public static int GetProcessorVendor(WMI* pWMI)
		{
			return 1;
		}

		public static bool SupportEIST(WMI* pWMI)
		{
			return true;
		}

		public static bool IsAlririoPlatform(WMI* pWMI)
		{
			return true;
		}

		public static uint GetMaxBrightness(WMI* pWMI)
		{
			return 15;
		}

		public static bool SetAeroGlass(WMI* pWMI, int bEnable)
		{
			s_AeroGlass = bEnable != 0;
			return true;
		}

		public static bool ReadPowerPlane(WMI* pWMI, byte bPlaneIndex, ref byte bStatus)
		{
			if (bPlaneIndex >= s_PowerPlanes.Length)
				return false;
			bStatus = s_PowerPlanes[bPlaneIndex];
			return true;
		}

		public static bool WritePowerPlane(WMI* pWMI, byte bPlaneIndex, byte bState)
		{
			if (bPlaneIndex >= s_PowerPlanes.Length)
				return false;
			s_PowerPlanes[bPlaneIndex] = bState;
			return true;
		}

		public static uint ReadSBThrottle(WMI* pWMI)
		{
			return s_SBThrottle;
		}

		// The throttle has eight levels, 0 to 7.
		public static bool WriteSBThrolle(WMI* pWMI, uint uLevel)
		{
			if (uLevel > 7)
				return false;
			s_SBThrottle = uLevel;
			return true;
		}

		public static int ReadC4OnC3(WMI* pWMI)
		{
			return s_C4OnC3 ? 1 : 0;
		}

		public static bool WriteC4OnC3(WMI* pWMI, int bEnabled)
		{
			s_C4OnC3 = bEnabled != 0;
			return true;
		}

		public static int SetupDIGetDeviceExist(CSetupDI* pSetupDI, int iDeviceClass, uint DeviceIDs)
		{
			return s_SetupDIDevices.ContainsKey(Key(iDeviceClass, DeviceIDs)) ? 1 : 0;
		}

		public static int SetupDIGetDeviceStatus(CSetupDI* pSetupDI, int iDeviceClass, uint DeviceIDs)
		{
			SetupDIDevice device;
			return s_SetupDIDevices.TryGetValue(Key(iDeviceClass, DeviceIDs), out device) && device.Status ? 1 : 0;
		}

		public static int SetupDISetDeviceStatus(CSetupDI* pSetupDI, int iDeviceClass, uint DeviceIDs, int bEnabled)
		{
			SetupDIDevice device;
			if (!s_SetupDIDevices.TryGetValue(Key(iDeviceClass, DeviceIDs), out device))
				return 0;
			device.Status = bEnabled != 0;
			return 1;
		}

		public static int SetupDIGetDeviceEnabled(CSetupDI* pSetupDI, ePowerDeviceNode DeviceNode)
		{
			SetupDIDevice device;
			return s_SetupDIDevices.TryGetValue(Key(DeviceNode.iDeviceClass, DeviceNode.DeviceIDs), out device) && device.Enabled ? 1 : 0;
		}

		public static int SetupDISetDeviceEnabled(CSetupDI* pSetupDI, ePowerDeviceNode DeviceNode, int bEnabled)
		{
			SetupDIDevice device;
			if (!s_SetupDIDevices.TryGetValue(Key(DeviceNode.iDeviceClass, DeviceNode.DeviceIDs), out device))
				return 0;
			device.Enabled = bEnabled != 0;
			return 1;
		}

		static long Key(int iDeviceClass, uint DeviceIDs)
		{
			return ((long)iDeviceClass << 32) | DeviceIDs;
		}

		static List<PCIDevice> FindPCI(int nPCIDeviceType)
		{
			return new List<PCIDevice>(System.Array.FindAll(s_PCIDevices, d => d.Type == nPCIDeviceType));
		}

		static PCIDevice PCIAt(int nPCIDeviceType, int nIndex)
		{
			List<PCIDevice> devices = FindPCI(nPCIDeviceType);
			return nIndex >= 0 && nIndex < devices.Count ? devices[nIndex] : null;
		}
	}
}
