/*
 * Tests WlanMgr's handle lifetime, its profile connection and its freeing of capabilities. The
 * fixture maps one page at a low address. LowString writes a NUL-ended ASCII string at the start
 * of that page and returns its address as a uint. Each call overwrites the same bytes, so only the
 * latest string is there.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Wlan;
using Xunit;

// WlanMgr over the Native Wifi stand-in; what it takes as a uint address lies below 4 GB.
public class WlanTests : IDisposable
{
	[DllImport("libc")]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("libc")]
	static extern int munmap(IntPtr addr, UIntPtr length);

	[DllImport("libc")]
	static extern IntPtr malloc(UIntPtr size);

	readonly IntPtr low = mmap(new IntPtr(0x10000000), new UIntPtr(4096), 3, 0x22, -1, IntPtr.Zero);
	readonly WlanMgr mgr = new WlanMgr();

	public void Dispose()
	{
		mgr.Dispose();
		munmap(low, new UIntPtr(4096));
	}

	uint LowString(string text)
	{
		Assert.True((ulong)low.ToInt64() < uint.MaxValue);
		byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
		Marshal.Copy(bytes, 0, low, bytes.Length);
		return (uint)low.ToInt64();
	}

	[Fact]
	public void InitSelectsOnlyListedInterfacesAndUninitClosesTheHandleOnce()
	{
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.Init());
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.SetInterfaceIndex(1));
		// Only indexes 0 and 1 are accepted, because the interface list here has two entries.
		Assert.Equal(_WLAN_RET.eNM_INVALID_PARAMETER, mgr.SetInterfaceIndex(2));
		Assert.Equal(_WLAN_RET.eNM_INVALID_PARAMETER, mgr.SetInterfaceIndex(-1));
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.Uninit());
		Assert.Equal(_WLAN_RET.eNM_DRIVER_ERROR, mgr.Uninit());
	}

	[Fact]
	public void BothOverloadsConnectTheCurrentInterfaceAndAnEmptyNameIsRefused()
	{
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.Init());
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.SetInterfaceIndex(1));
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.eNMApplyMurocProfile(LowString("HomeNetwork")));
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.eNMApplyMurocProfile(LowString("Office"), 1));
		Assert.Equal(_WLAN_RET.eNM_INVALID_PARAMETER, mgr.eNMApplyMurocProfile(LowString("")));
		Assert.Equal(_WLAN_RET.eNM_OK, mgr.Uninit());
	}

	[Fact]
	public void FreeingACapabilityClearsItsSlot()
	{
		// The slot sits 64 bytes into the page, and LowString("") is called only for its address.
		// The slot holds a malloc'd block that FreeInterfaceCapability must free and zero, and a
		// second call on the zeroed slot must not fail.
		uint slot = LowString("") + 64;
		Marshal.WriteIntPtr(new IntPtr(slot), malloc(new UIntPtr(276)));
		mgr.FreeInterfaceCapability(slot);
		Assert.Equal(IntPtr.Zero, Marshal.ReadIntPtr(new IntPtr(slot)));
		mgr.FreeInterfaceCapability(slot);
	}
}
