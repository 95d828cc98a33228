/*
 * Puts a NUL-terminated ASCII profile name and a heap-pointer slot in one page below 4 GB, then
 * passes their 32-bit addresses to WlanMgr between Init and Uninit.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Wlan;

// Opens WlanMgr, selects an interface, connects a profile and frees a capability block, printing each _WLAN_RET.
class WlanExample
{
	[DllImport("libc")]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("libc")]
	static extern IntPtr malloc(UIntPtr size);

	static int Main()
	{
		// WlanMgr takes addresses as uint: place what it reads below 4 GB (PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS).
		IntPtr low = mmap(new IntPtr(0x10000000), new UIntPtr(4096), 3, 0x22, -1, IntPtr.Zero);
		// mmap returns -1 on failure, and the address is only a hint, so the page could still land
		// above 4 GB.
		if (low == new IntPtr(-1) || (ulong)low.ToInt64() > uint.MaxValue)
		{
			Console.WriteLine("no memory below 4 GB");
			return 1;
		}
		// This cast keeps every bit because the check above holds.
		uint profileName = (uint)low.ToInt64();
		byte[] name = Encoding.ASCII.GetBytes("HomeNetwork\0");
		Marshal.Copy(name, 0, low, name.Length);
		// The slot sits 256 bytes into the same page, past the 12-byte name.
		uint capabilitySlot = profileName + 256;
		Marshal.WriteIntPtr(new IntPtr(capabilitySlot), malloc(new UIntPtr(276)));

		using (WlanMgr mgr = new WlanMgr())
		{
			Console.WriteLine("Init: " + mgr.Init());
			Console.WriteLine("SetInterfaceIndex(1): " + mgr.SetInterfaceIndex(1));
			Console.WriteLine("SetInterfaceIndex(2): " + mgr.SetInterfaceIndex(2));
			Console.WriteLine("eNMApplyMurocProfile(\"HomeNetwork\"): " + mgr.eNMApplyMurocProfile(profileName));
			Console.WriteLine("eNMApplyMurocProfile(\"HomeNetwork\", 1): " + mgr.eNMApplyMurocProfile(profileName, 1));
			mgr.FreeInterfaceCapability(capabilitySlot);
			// Reading the slot back shows what FreeInterfaceCapability left in it.
			Console.WriteLine("FreeInterfaceCapability: slot now " + Marshal.ReadIntPtr(new IntPtr(capabilitySlot)));
			Console.WriteLine("Uninit: " + mgr.Uninit());
		}
		return 0;
	}
}
