using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Security.Principal;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace WMIService
{
	public partial class WMIServiceWinService : System.ServiceProcess.ServiceBase
	{
		public ServiceRemoting myRemote=null;
		protected IpcChannel m_IpcChan;
		private System.ComponentModel.Container components = null;

		public WMIServiceWinService()
		{
			// This call  is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// When implemented in a derived class, executes when a Stop command is sent to the service by the Service Control Manager.  Specifies actions to take when a service stops running.
		/// </summary>
		protected override void OnStop()
		{
			// The channel is null if it was never registered. Stopping only unregisters it, so
			// clients can no longer reach the service. UninitService runs on system shutdown, not
			// here.
			if (m_IpcChan != null)
				ChannelServices.UnregisterChannel(m_IpcChan);
		}

		protected override void OnShutdown()
		{
			UninitService();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CanPauseAndContinue = true;
			this.ServiceName = "WMIService";
		}

		#endregion
	}
}
