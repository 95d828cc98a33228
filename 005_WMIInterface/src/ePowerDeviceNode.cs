using System;

namespace WMIInterface
{
	/// <summary>
	/// Names one device node for the SetupDI calls that take a node; it crosses remoting by value.
	/// </summary>
	[Serializable]
	public struct ePowerDeviceNode
	{
		public int iDeviceClass;
		public uint DeviceIDs;
	}
}
