/*
 * Tests the service through its remoting interface, as a client would use it. HostedService runs
 * WMIService.exe under mono-service and waits until it answers. WMIServiceTests shares one host
 * across all its tests, so state written by one test is still there for the next.
 * WMIServiceLifetimeTests drives a hosted service through pause, continue and stop, and also
 * starts and shuts down one service inside the test process.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using WMIInterface;
using Xunit;

static class ServiceClient
{
	static bool registered;

	// The client's own channel carries alerts back to its RemoteHandler.
	public static WMIServiceRemotingInterface Connect()
	{
		// A second channel named client in the same process would throw, so the flag keeps it to
		// one. The process id in the port name keeps separate test runs apart.
		if (!registered)
		{
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			IDictionary props = new Hashtable();
			props["name"] = "client";
			props["portName"] = "WMIServiceTests" + Process.GetCurrentProcess().Id;
			ChannelServices.RegisterChannel(new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider), false);
			registered = true;
		}
		return (WMIServiceRemotingInterface)Activator.GetObject(typeof(WMIServiceRemotingInterface), "ipc://WMIService/ServiceRemoting");
	}

	// Waits until the service answers.
	public static WMIServiceRemotingInterface WaitForService()
	{
		WMIServiceRemotingInterface remote = Connect();
		for (int i = 0; ; i++)
		{
			try
			{
				remote.GetPlatformType();
				return remote;
			}
			catch (Exception) when (i < 100)
			{
				Thread.Sleep(200);
			}
		}
	}
}

// WMIService under mono-service, Mono's service host, as its users start it.
public class HostedService : IDisposable
{
	public readonly Process Host;
	public readonly WMIServiceRemotingInterface Remote;

	public HostedService()
	{
		string lockFile = Path.Combine(Path.GetTempPath(), "WMIServiceTests-" + Guid.NewGuid().ToString("N") + ".lock");
		// With --no-daemon the host stays in the foreground, so Host.Id is the process that the
		// signals must reach. Each host gets a lock file name of its own.
		Host = BuildOutput.Start("mono-service", "--no-daemon -l:" + lockFile + " WMIService.exe", BuildOutput.Folder);
		Remote = ServiceClient.WaitForService();
	}

	public void Signal(string signal)
	{
		// mono-service pauses on USR1, continues on USR2 and stops on TERM.
		BuildOutput.Start("kill", "-" + signal + " " + Host.Id, ".").WaitForExit();
	}

	public void Dispose()
	{
		if (!Host.HasExited)
		{
			Signal("TERM");
			Host.WaitForExit(10000);
		}
	}
}

public class WMIServiceTests : IClassFixture<HostedService>
{
	readonly WMIServiceRemotingInterface remote;

	public WMIServiceTests(HostedService service)
	{
		remote = service.Remote;
	}

	[Fact]
	public void DevicesExistByTheirMappingAndKeepWhatIsWritten()
	{
		Assert.True(remote.WMIGetDeviceExist(1));
		Assert.True(remote.WMIGetDeviceExist(12));
		Assert.False(remote.WMIGetDeviceExist(11));
		Assert.True(remote.WMISetDeviceStatus(12, true));
		Assert.True(remote.WMIGetDeviceStatus(12));
		Assert.True(remote.WMISetDeviceStatus(12, false));
		Assert.False(remote.WMIGetDeviceStatus(12));
		Assert.True(remote.SetDeviceValue(12, 77));
		Assert.Equal(77u, remote.GetDeviceValue(12));
		Assert.False(remote.WMISetDeviceStatus(42, true));
		Assert.False(remote.SetDeviceValue(42, 1));
	}

	[Fact]
	public void PCIDevicesAreListedByTypeAndIndex()
	{
		Assert.Equal(2, remote.WMIGetPCICount(2));
		// Index 1 is the second device of type 2, and index 2 is past the two there are, so it
		// gives -1.
		Assert.Equal(new[] { 0, 28, 1 }, new[] { remote.WMIGetPCIBusNumber(2, 1), remote.WMIGetPCIDeviceNumber(2, 1), remote.WMIGetPCIFunctionNumber(2, 1) });
		Assert.Equal(-1, remote.WMIGetPCIBusNumber(2, 2));
		Assert.Equal(0, remote.WMIGetPCICount(9));
	}

	[Fact]
	public void PlatformFactsReachTheClient()
	{
		Assert.Equal("Notebook", remote.GetPlatformType());
		Assert.Equal(1, remote.GetProcessorVendor());
		Assert.True(remote.SupportEIST() && remote.IsAlririoPlatform() && remote.SetAeroGlass(true));
		Assert.Equal(15u, remote.GetMaxBrightness());
	}

	[Fact]
	public void PowerSettingsAreReadBack()
	{
		Assert.True(remote.WritePowerPlane(3, 1));
		Assert.Equal(1, remote.ReadPowerPlane(3));
		// Index 8 is one past both the eight power planes and the throttle levels 0 to 7.
		Assert.False(remote.WritePowerPlane(8, 1));
		Assert.True(remote.WriteSBThrolle(5));
		Assert.Equal(5u, remote.ReadSBThrottle());
		Assert.False(remote.WriteSBThrolle(8));
		Assert.True(remote.WriteC4OnC3(true));
		Assert.True(remote.ReadC4OnC3());
		Assert.True(remote.WriteC4OnC3(false));
		Assert.False(remote.ReadC4OnC3());
	}

	[Fact]
	public void SetupDIDevicesAreNamedByClassAndIDs()
	{
		Assert.True(remote.SetupDIGetDeviceExist(2, 0x0150));
		Assert.False(remote.SetupDIGetDeviceExist(2, 0x0151));
		Assert.True(remote.SetupDISetDeviceStatus(2, 0x0150, 0));
		Assert.False(remote.SetupDIGetDeviceStatus(2, 0x0150));
		Assert.False(remote.SetupDISetDeviceStatus(2, 0x0151, 1));
		ePowerDeviceNode node = new ePowerDeviceNode { iDeviceClass = 3, DeviceIDs = 0x2A42 };
		Assert.False(remote.SetupDISetDeviceEnabled(ref node, 0));
		Assert.False(remote.SetupDIGetDeviceEnabled(ref node));
		Assert.True(remote.SetupDISetDeviceEnabled(ref node, 1));
		Assert.True(remote.SetupDIGetDeviceEnabled(ref node));
	}

	[Fact]
	public void ADeviceStatusChangeAlertsTheSubscribedHandler()
	{
		RemoteHandler handler = new RemoteHandler();
		int received = -1;
		ManualResetEvent alerted = new ManualResetEvent(false);
		handler.ClientAlertEvent += delegate(int EventType) { received = EventType; alerted.Set(); };
		remote.RemoteAlertEvent += new RemoteAlert(handler.Alert);
		try
		{
			remote.WMISetDeviceStatus(5, !remote.WMIGetDeviceStatus(5));
			Assert.True(alerted.WaitOne(10000), "no alert");
			Assert.Equal(5, received);
		}
		finally
		{
			// Unsubscribes so that later changes in the shared host don't try to reach this
			// handler.
			remote.RemoteAlertEvent -= new RemoteAlert(handler.Alert);
			handler.deq();
		}
	}
}

public class WMIServiceLifetimeTests
{
	class InProcessService : WMIService.WMIServiceWinService
	{
		public void Start() { OnStart(new string[0]); }
		public void Shutdown() { OnShutdown(); }
	}

	[Fact]
	public void PauseContinueAndStopUnderTheHost()
	{
		using (HostedService service = new HostedService())
		{
			service.Signal("USR1");
			service.Signal("USR2");
			Assert.Equal("Notebook", service.Remote.GetPlatformType());
			service.Signal("TERM");
			Assert.True(service.Host.WaitForExit(10000));
			Assert.Throws<RemotingException>(() => service.Remote.GetPlatformType());
		}
	}

	[Fact]
	public void ShutdownReleasesWhatStartMade()
	{
		InProcessService service = new InProcessService();
		// This service runs in the test process on the same WMIService port as HostedService, so
		// it relies on tests not running in parallel.
		service.Start();
		WMIServiceRemotingInterface remote = ServiceClient.WaitForService();
		Assert.True(remote.WMIGetDeviceExist(5));
		service.Shutdown();
		Assert.Null(service.myRemote);
		Assert.ThrowsAny<Exception>(() => remote.GetPlatformType());
		// The second start must register the channel and publish the object again, which works
		// only if the shutdown released them.
		service.Start();
		Assert.True(ServiceClient.WaitForService().WMIGetDeviceExist(5));
		service.Shutdown();
	}
}
