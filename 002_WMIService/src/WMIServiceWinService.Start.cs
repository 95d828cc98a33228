/*
 * Hosts the device layer as a Windows service reached over IPC remoting. OnStart registers the
 * channel, creates the ServiceRemoting object, allocates and initializes its native WMI and
 * CSetupDI blocks with ServiceRemoting.Alert as the event callback, and only then publishes the
 * object, so no client call can reach uninitialized blocks. UninitService undoes these steps in
 * reverse order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.ServiceProcess;

namespace WMIService
{
	public partial class WMIServiceWinService
	{
		/// <summary>
		/// Clients reach the service at ipc://WMIService/ServiceRemoting.
		/// </summary>
		public const string PortName = "WMIService";
		public const string ObjectUri = "ServiceRemoting";

		static void Main()
		{
			ServiceBase.Run(new WMIServiceWinService());
		}

		protected override void OnStart(string[] args)
		{
			// Full deserialization lets clients hand in their RemoteHandler for RemoteAlertEvent.
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			IDictionary props = new Hashtable();
			// The channel's registration name and its pipe name are both WMIService. Registering
			// the same name again while it is still registered throws, so UninitService must
			// unregister the channel before OnStart can run again.
			props["name"] = PortName;
			props["portName"] = PortName;
			m_IpcChan = new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider);
			ChannelServices.RegisterChannel(m_IpcChan, false);

			myRemote = new ServiceRemoting();
			unsafe
			{
				myRemote.m_WMI = (WMI*)Marshal.AllocHGlobal(sizeof(WMI));
				WMIPkg.NET.InitWMI(myRemote.m_WMI, new WMIClassEventIssue(ServiceRemoting.Alert));
				myRemote.m_SetupDI = (CSetupDI*)Marshal.AllocHGlobal(sizeof(CSetupDI));
				WMIPkg.NET.InitSetupDI(myRemote.m_SetupDI);
			}
			RemotingServices.Marshal(myRemote, ObjectUri);
		}

		private void UninitService()
		{
			if (myRemote != null)
			{
				// The object is disconnected before the blocks are freed, so no remote call can
				// run against released memory.
				RemotingServices.Disconnect(myRemote);
				unsafe
				{
					WMIPkg.NET.UninitWMI(myRemote.m_WMI);
					Marshal.FreeHGlobal((IntPtr)myRemote.m_WMI);
					Marshal.FreeHGlobal((IntPtr)myRemote.m_SetupDI);
				}
				myRemote = null;
			}
			if (m_IpcChan != null)
			{
				ChannelServices.UnregisterChannel(m_IpcChan);
				m_IpcChan = null;
			}
		}
	}
}
