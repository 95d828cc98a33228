/*
 * Installs, uninstalls or sends control requests to a Windows service from the command line, with
 * the exit code reporting success (0) or failure (1). Main reads a single switch or a three-part
 * operation from the arguments. For install and uninstall it fills an Installer's fields from the
 * application's appSettings, then calls the Service Control Manager through advapi32 P/Invoke
 * declarations. The service's executable path is built relative to this program's own folder.
 * Service operations such as start, stop, pause, resume and custom commands go through
 * ServiceController instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Configuration;
using System.Windows.Forms;
namespace InstallUtil
{
	class Installer
	{
		/// <summary>
		/// These settings stay null until Main copies them from appSettings, so InstallService and
		/// UninstallService must only run after that step.
		/// </summary>
		private string serviceName = null;
		private string displayName = null;
		private string startType = null;
		private string path = null;
		private string dependency = null;
		/// <summary>
		/// Passed straight to CreateService as the service account password; a null value passes no
		/// password.
		/// </summary>
		private string password = null;

		// Standard Access Rights
		public const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;

		// Service Manager Accessing Rights
		public const uint SC_MANAGER_CONNECT = 0x0001;
		public const uint SC_MANAGER_CREATE_SERVICE = 0x0002;
		public const uint SC_MANAGER_ENUMERATE_SERVICE = 0x0004;
		public const uint SC_MANAGER_LOCK = 0x0008;
		public const uint SC_MANAGER_QUERY_LOCK_STATUS = 0x0010;
		public const uint SC_MANAGER_MODIFY_BOOT_CONFIG = 0x0020;
		public const uint SC_MANAGER_ALL_ACCESS = 0x000F003F;

		// Service Accessing Rights
		public const uint SERVICE_QUERY_CONFIG = 0x0001;
		public const uint SERVICE_CHANGE_CONFIG = 0x0002;
		public const uint SERVICE_QUERY_STATUS = 0x0004;
		public const uint SERVICE_ENUMERATE_DEPENDENTS = 0x0008;
		public const uint SERVICE_START = 0x0010;
		public const uint SERVICE_STOP = 0x0020;
		public const uint SERVICE_PAUSE_CONTINUE = 0x0040;
		public const uint SERVICE_INTERROGATE = 0x0080;
		public const uint SERVICE_USER_DEFINED_CONTROL = 0x0100;
		public const uint SERVICE_ALL_ACCESS = 0x000F01FD;

		// Generic Access Rights
		public const uint GENERIC_ALL = 0x10000000;
		public const uint GENERIC_EXECUTE = 0x20000000;
		public const uint GENERIC_WRITE = 0x40000000;
		public const uint GENERIC_READ = 0x80000000;

		// Standard Access Rights
		public const uint ACCESS_SYSTEM_SECURITY = 0x01000000;
		public const uint DELETE = 0x00010000;
		public const uint READ_CONTROL = 0x00020000;
		public const uint WRITE_DAC = 0x00040000;
		public const uint WRITE_OWNER = 0x00080000;

		public const uint SERVICE_KERNEL_DRIVER = 0x00000001;
		public const uint SERVICE_FILE_SYSTEM_DRIVER = 0x00000002;
		public const uint SERVICE_ADAPTER = 0x00000004;
		public const uint SERVICE_RECOGNIZER_DRIVER = 0x00000008;
		public const uint SERVICE_DRIVER = 0x0000000B;

		public const uint SERVICE_WIN32_OWN_PROCESS = 0x00000010;
		public const uint SERVICE_WIN32_SHARE_PROCESS = 0x00000020;
		public const uint SERVICE_WIN32 = 0x00000030;
		public const uint SERVICE_INTERACTIVE_PROCESS = 0x00000100;
		public const uint SERVICE_TYPE_ALL = 0x0000013F;

		public const uint SERVICE_BOOT_START = 0x00000000;
		public const uint SERVICE_SYSTEM_START = 0x00000001;
		public const uint SERVICE_AUTO_START = 0x00000002;
		public const uint SERVICE_DEMAND_START = 0x00000003;
		public const uint SERVICE_DISABLED = 0x00000004;

		public const uint SERVICE_ERROR_IGNORE = 0x00000000;
		public const uint SERVICE_ERROR_NORMAL = 0x00000001;
		public const uint SERVICE_ERROR_SEVERE = 0x00000002;
		public const uint SERVICE_ERROR_CRITICAL = 0x00000003;

		public const uint SERVICE_CONTROL_STOP = 0x00000001;
		public const uint SERVICE_CONTROL_PAUSE = 0x00000002;
		public const uint SERVICE_CONTROL_CONTINUE = 0x00000003;
		public const uint SERVICE_CONTROL_INTERROGATE = 0x00000004;
		public const uint SERVICE_CONTROL_SHUTDOWN = 0x00000005;
		public const uint SERVICE_CONTROL_PARAMCHANGE = 0x00000006;
		public const uint SERVICE_CONTROL_NETBINDADD = 0x00000007;
		public const uint SERVICE_CONTROL_NETBINDREMOVE = 0x00000008;
		public const uint SERVICE_CONTROL_NETBINDENABLE = 0x00000009;
		public const uint SERVICE_CONTROL_NETBINDDISABLE = 0x0000000A;

		/// <summary>
		/// CharSet.Auto makes these bind to the Unicode (W) versions of the Win32 functions on
		/// NT-based Windows.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool CloseServiceHandle(IntPtr hSCObject);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr CreateService(IntPtr hSCManager, string lpServiceName, string lpDisplayName,
			uint dwDesiredAccess, uint dwServiceType, uint dwStartType, uint dwErrorControl,
			string lpBinaryPathName, string lpLoadOrderGroup, Int32 lpdwTagId,
			string lpDependencies, string lpServiceStartName, string lpPassword);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int DeleteService(IntPtr hService);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool StartService(IntPtr hService, uint dwNumServiceArgs, string lpServiceArgVectors);

		[DllImport("kernel32.dll")]
		public static extern uint GetLastError();

		/// <summary>
		/// Prints only a one-line description and lists no switches; Main calls it for any argument
		/// count other than 1 or 3.
		/// </summary>
		private static void usage()
		{
			Console.WriteLine("This utility enables the user to install/uninstall/manipulate services.");
		}

		/// <summary>
		/// Returns true only if CreateService yields a handle; any exception, including one from a
		/// null StartType, is swallowed and reported as false.
		/// </summary>
		public bool InstallService()
		{
			IntPtr scm = IntPtr.Zero;
			if (serviceName == null || displayName == null || path == null)
				return false;
			try
			{
				// Requests only the create-service right, which is all CreateService needs on this
				// handle.
				scm = OpenSCManager(null, null, SC_MANAGER_CREATE_SERVICE);
				if (scm.ToInt32() > 0)
				{
					uint st = 0;
					// Matching ignores case, so "AutoStart" and "autostart" both select automatic
					// start; any other value closes the manager handle and fails before anything
					// is created.
					startType = startType.ToLower();
					if (startType.Equals("autostart")) st = SERVICE_AUTO_START;
					else if (startType.Equals("bootstart")) st = SERVICE_BOOT_START;
					else if (startType.Equals("disabled")) st = SERVICE_DISABLED;
					else
					{
						CloseServiceHandle(scm);
						return false;
					}

					// Creates a standalone own-process service with normal error control; per
					// Win32, the null account name runs it as LocalSystem, and dependency is
					// passed through unchanged as the dependency list.
					IntPtr sc = CreateService(scm, serviceName, displayName,
						SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS,
						st, SERVICE_ERROR_NORMAL,
						path, null, 0, dependency, null, password);

					if (sc.ToInt32() > 0)
					{
						// Only auto-start services are started at once, and the result of
						// StartService is ignored, so install still reports success if the start
						// fails.
						if (st == SERVICE_AUTO_START) StartService(sc, 0, null);
						CloseServiceHandle(sc);
						CloseServiceHandle(scm);
						return true;
					}
				}
			}
			catch
			{
			}
			// Reached on every failure path after the handle may have been opened, so the manager
			// handle is released exactly once.
			if (!scm.Equals(IntPtr.Zero)) CloseServiceHandle(scm);
			return false;
		}

		/// <summary>
		/// The service must be stopped, or a stop must be requested, before deletion is attempted;
		/// otherwise the method returns false and leaves the service in place.
		/// </summary>
		public bool UninstallService()
		{
			IntPtr scm = IntPtr.Zero;
			if (serviceName == null) return false;
			try
			{
				bool stop_ok = false;
				// For an unknown service name, reading Status throws InvalidOperationException,
				// which the catch turns into a false return.
				ServiceController sc = new ServiceController(serviceName);
				if (sc != null)
				{
					if (sc.Status.Equals(ServiceControllerStatus.Stopped))
						stop_ok = true;
					else if (sc.Status.Equals(ServiceControllerStatus.Paused))
					{
						// A paused service is resumed before Stop is called, and only when it can
						// both continue and stop; if either is missing, stop_ok stays false.
						if (sc.CanPauseAndContinue && sc.CanStop)
						{
							sc.Continue();
							sc.Stop();
							stop_ok = true;
						}
					}
					else if (sc.CanStop && sc.Status.Equals(ServiceControllerStatus.Running))
					{
						sc.Stop();
						stop_ok = true;
					}
					sc.Close();
					sc.Dispose();
				}
				if (!stop_ok) return false;

				// GENERIC_WRITE on the manager plus DELETE on the service handle are the rights
				// this deletion path uses.
				scm = OpenSCManager(null, null, GENERIC_WRITE);
				if (scm.ToInt32() > 0)
				{
					IntPtr hService = OpenService(scm, serviceName, DELETE);
					if (hService.ToInt32() > 0)
					{
						bool result = false;
						// DeleteService returns nonzero on success, so any positive value counts
						// as deleted.
						if (DeleteService(hService) > 0) result = true;
						CloseServiceHandle(hService);
						CloseServiceHandle(scm);
						return result;
					}
				}
			}
			catch
			{
			}
			if (!scm.Equals(IntPtr.Zero)) CloseServiceHandle(scm);
			return false;
		}

		[STAThread]
		static int Main(string[] args)
		{
			// One argument selects /i or /u, three select /o with a service name and an operation,
			// and anything else prints usage; every path that does not return earlier falls
			// through to exit code 1.
			switch (args.Length)
			{
				case 1:
					string file = Application.ExecutablePath;
					// Cuts everything after the last backslash, keeping the trailing separator, so
					// "dir\tool.exe" becomes "dir\" and the Path setting is resolved next to this
					// executable.
					file = file.Remove(file.LastIndexOf('\\') + 1, file.Length - file.LastIndexOf("\\") - 1);
					Installer si = new Installer();
					si.serviceName = ConfigurationSettings.AppSettings["ServiceName"];
					si.displayName = ConfigurationSettings.AppSettings["DisplayName"];
					si.startType = ConfigurationSettings.AppSettings["StartType"];
					si.path = file + ConfigurationSettings.AppSettings["Path"];
					si.dependency = ConfigurationSettings.AppSettings["Dependency"];
					si.password = ConfigurationSettings.AppSettings["Password"];
					// A single argument other than /i or /u falls to the break and exits with 1
					// without printing anything.
					if (args[0].ToLower().Equals("/i"))
					{
						if (si.InstallService())
						{
							Console.WriteLine("install successfully");
							return 0;
						}
						else
						{
							Console.WriteLine("failed to install");
							return 1;
						}
					}
					else if (args[0].ToLower().Equals("/u"))
					{
						if (si.UninstallService())
						{
							Console.WriteLine("uninstall successfully");
							return 0;
						}
						else
						{
							Console.WriteLine("failed to unistall");
							return 1;
						}
					}
					break;
				case 3:
					// The operation is valid only from the matching state: start from Stopped,
					// stop and pause from Running, resume from Paused; a wrong state sets ret to 1
					// without throwing.
					if (args[0].ToLower().Equals("/o"))
					{
						try
						{
							int ret = 0;
							ServiceController sc = new ServiceController(args[1]);
							if (sc != null)
							{
								if (args[2].ToLower().Equals("start"))
									if (sc.Status.Equals(ServiceControllerStatus.Stopped))
										sc.Start();
									else ret = 1;
								else if (args[2].ToLower().Equals("stop"))
									if (sc.CanStop && sc.Status.Equals(ServiceControllerStatus.Running))
										sc.Stop();
									else ret = 1;
								else if (args[2].ToLower().Equals("pause"))
									if (sc.CanPauseAndContinue && sc.Status.Equals(ServiceControllerStatus.Running))
										sc.Pause();
									else ret = 1;
								else if (args[2].ToLower().Equals("resume"))
									if (sc.CanPauseAndContinue && sc.Status.Equals(ServiceControllerStatus.Paused))
										sc.Continue();
									else ret = 1;
								else
								{
									// Any other word is parsed as a number; non-numeric text
									// throws FormatException, which the catch below reports as
									// "failed to execute operation".
									int i = Convert.ToInt32(args[2]);
									// ServiceController accepts custom command codes only in the
									// 128–255 range, so for example 200 is sent and 100 is
									// rejected as unknown.
									if (i > 127 && i < 256)
										sc.ExecuteCommand(i);
									else
									{
										Console.WriteLine("unknown command: " + args[2]);
										ret = 1;
									}
								}
								sc.Close();
								sc.Dispose();
								// The controller is released before the result is reported, so
								// both success and state mismatches leave no handle open.
								if (ret == 1) Console.WriteLine("operation failure");
								return ret;
							}
						}
						catch
						{
							Console.WriteLine("failed to execute operation");
						}
					}
					break;
				default:
					usage();
					break;
			}
			return 1;
		}
	}
}
