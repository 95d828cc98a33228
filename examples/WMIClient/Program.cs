/*
 * Registers an IPC channel of its own so the service can call back into this process, and gets a
 * proxy for the service's published object. It then flips device 5 so that an alert follows, waits
 * up to five seconds for that alert, and unsubscribes.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using WMIInterface;

// Connects to the running WMIService, subscribes a RemoteHandler to its alerts and calls a few members.
class WMIClient
{
	static int Main()
	{
		// The client's own channel carries the service's alert calls back to the handler.
		BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
		serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
		IDictionary props = new Hashtable();
		// The process id makes the port name unique, so clients running at the same time don't
		// collide.
		props["portName"] = "WMIClient" + System.Diagnostics.Process.GetCurrentProcess().Id;
		ChannelServices.RegisterChannel(new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider), false);

		WMIServiceRemotingInterface remote = (WMIServiceRemotingInterface)Activator.GetObject(
			typeof(WMIServiceRemotingInterface), "ipc://WMIService/ServiceRemoting");

		ManualResetEvent alerted = new ManualResetEvent(false);
		RemoteHandler handler = new RemoteHandler();
		handler.ClientAlertEvent += delegate(int EventType)
		{
			Console.WriteLine("alert received: EventType " + EventType);
			alerted.Set();
		};
		// The service calls handler.Alert across remoting, which needs this client's channel and
		// the Full filter level set above.
		remote.RemoteAlertEvent += new RemoteAlert(handler.Alert);

		bool status = remote.WMIGetDeviceStatus(5);
		Console.WriteLine("WMISetDeviceStatus(5, " + !status + "): " + remote.WMISetDeviceStatus(5, !status));
		Console.WriteLine("WMIGetDeviceStatus(5): " + remote.WMIGetDeviceStatus(5));
		Console.WriteLine("WritePowerPlane(2, 1): " + remote.WritePowerPlane(2, 1));
		Console.WriteLine("ReadPowerPlane(2): " + remote.ReadPowerPlane(2));
		Console.WriteLine("WMISetDeviceStatus(42, true): " + remote.WMISetDeviceStatus(42, true));
		Console.WriteLine("WMIGetDeviceExist(42): " + remote.WMIGetDeviceExist(42));
		if (!alerted.WaitOne(5000))
			Console.WriteLine("no alert received");

		// A new delegate with the same target and method equals the one added earlier, so this
		// removes it.
		remote.RemoteAlertEvent -= new RemoteAlert(handler.Alert);
		handler.deq();
		return 0;
	}
}
