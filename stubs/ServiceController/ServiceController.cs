// Stand-in for System.ServiceProcess.ServiceController, whose Mono version throws
// NotImplementedException on Linux. It holds only what InstallUtil calls and works through the
// service manager's advapi32 calls, here those of the stand-in in stubs/advapi32.
using System;
using System.Runtime.InteropServices;

namespace System.ServiceProcess
{
	public class ServiceController : IDisposable
	{
		[StructLayout(LayoutKind.Sequential)]
		struct SERVICE_STATUS
		{
			public uint dwServiceType, dwCurrentState, dwControlsAccepted, dwWin32ExitCode,
				dwServiceSpecificExitCode, dwCheckPoint, dwWaitHint;
		}

		const uint SC_MANAGER_CONNECT = 0x0001;
		const uint SERVICE_ALL_ACCESS = 0x000F01FD;
		const uint SERVICE_ACCEPT_STOP = 0x1;
		const uint SERVICE_ACCEPT_PAUSE_CONTINUE = 0x2;

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern IntPtr OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", SetLastError = true)]
		static extern bool CloseServiceHandle(IntPtr hSCObject);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool StartService(IntPtr hService, uint dwNumServiceArgs, string lpServiceArgVectors);

		[DllImport("advapi32.dll", SetLastError = true)]
		static extern bool QueryServiceStatus(IntPtr hService, out SERVICE_STATUS lpServiceStatus);

		[DllImport("advapi32.dll", SetLastError = true)]
		static extern bool ControlService(IntPtr hService, uint dwControl, out SERVICE_STATUS lpServiceStatus);

		readonly string serviceName;

		public ServiceController(string name)
		{
			serviceName = name;
		}

		public ServiceControllerStatus Status
		{
			// This stub asks the service manager on every read of Status, CanStop and
			// CanPauseAndContinue, while the real class caches the status until Refresh is called.
			get { return (ServiceControllerStatus)Query().dwCurrentState; }
		}

		public bool CanStop
		{
			get { return (Query().dwControlsAccepted & SERVICE_ACCEPT_STOP) != 0; }
		}

		public bool CanPauseAndContinue
		{
			get { return (Query().dwControlsAccepted & SERVICE_ACCEPT_PAUSE_CONTINUE) != 0; }
		}

		public void Start()
		{
			WithService(h => StartService(h, 0, null), "start");
		}

		public void Stop()
		{
			// This stops only this service, while the real Stop first stops the services that
			// depend on it.
			Control(1, "stop");
		}

		public void Pause()
		{
			Control(2, "pause");
		}

		public void Continue()
		{
			Control(3, "continue");
		}

		public void ExecuteCommand(int command)
		{
			Control((uint)command, "execute command " + command + " on");
		}

		/// <summary>
		/// Close is empty here because each call opens and closes its own handles, while the real
		/// Close releases the handle the instance holds.
		/// </summary>
		public void Close()
		{
		}

		public void Dispose()
		{
			Close();
		}

		SERVICE_STATUS Query()
		{
			SERVICE_STATUS status = new SERVICE_STATUS();
			WithService(h => QueryServiceStatus(h, out status), "query");
			return status;
		}

		void Control(uint control, string what)
		{
			SERVICE_STATUS status;
			WithService(h => ControlService(h, control, out status), what);
		}

		// Opens the service, runs one call on it and closes it; a name the manager doesn't know, or a
		// call that fails, throws InvalidOperationException as the real class does.
		void WithService(Func<IntPtr, bool> call, string what)
		{
			IntPtr scm = OpenSCManager(null, null, SC_MANAGER_CONNECT);
			if (scm == IntPtr.Zero)
				throw new InvalidOperationException("Cannot open Service Control Manager.");
			try
			{
				IntPtr service = OpenService(scm, serviceName, SERVICE_ALL_ACCESS);
				if (service == IntPtr.Zero)
					throw new InvalidOperationException("Service " + serviceName + " was not found.");
				try
				{
					if (!call(service))
						throw new InvalidOperationException("Cannot " + what + " service " + serviceName + ".");
				}
				finally
				{
					CloseServiceHandle(service);
				}
			}
			finally
			{
				CloseServiceHandle(scm);
			}
		}
	}
}
