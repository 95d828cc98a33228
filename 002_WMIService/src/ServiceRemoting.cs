/*
 * Exposes the native WMI and SetupDI device calls to other processes through .NET remoting. Most
 * methods enter an unsafe block and forward to WMIPkg.NET with the m_WMI or m_SetupDI pointer,
 * converting some results with BOOL.BOOL. Both pointers must be assigned before any call that uses
 * them. The constructor records the instance in a static list so that the static Alert can reach
 * its RemoteAlertEvent subscribers, and the lease override keeps the object alive.
 */
using System;

using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

using System.Timers;

using System.Collections;

using WMIInterface;

public delegate void WMIClassEventIssue(int EventType);

namespace WMIService
{
	public class ServiceRemoting : MarshalByRefObject, WMIServiceRemotingInterface
	{
		/// <summary>
		/// Each constructor call replaces the list, so it holds only the most recently built
		/// instance, which Alert reads at index 0; until an instance exists it stays null.
		/// </summary>
		static ArrayList WMIAlerts = null;

		/// <summary>
		/// WMIGetDeviceExist dereferences this pointer directly, so it must point at valid native
		/// state before that method is called.
		/// </summary>
		public unsafe WMI *		m_WMI;
		public unsafe CSetupDI* m_SetupDI;

		public ServiceRemoting()
		{
			// Alert is static: it reaches the subscribers through the published instance.
			WMIAlerts = new ArrayList();
			WMIAlerts.Add(this);
		}

		public bool WMIGetDeviceStatus(int iDeviceType)
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.WMIGetDeviceStatus(m_WMI, iDeviceType) );
			}
		}
		public int WMIGetPCICount(int nPCIDeviceType)
		{
			unsafe
			{
				return WMIPkg.NET.WMIGetPCICount(m_WMI, nPCIDeviceType);
			}
		}
		public int WMIGetPCIBusNumber(int nPCIDeviceType, int nIndex)
		{
			unsafe
			{
				return WMIPkg.NET.WMIGetPCIBusNumber(m_WMI, nPCIDeviceType, nIndex);
			}
		}
		public int WMIGetPCIDeviceNumber(int nPCIDeviceType, int nIndex)
		{
			unsafe
			{
				return WMIPkg.NET.WMIGetPCIDeviceNumber(m_WMI, nPCIDeviceType, nIndex);
			}
		}
		public int WMIGetPCIFunctionNumber(int nPCIDeviceType, int nIndex)
		{
			unsafe
			{
				return WMIPkg.NET.WMIGetPCIFunctionNumber(m_WMI, nPCIDeviceType, nIndex);
			}
		}
		public uint GetDeviceValue(int iDeviceType)
		{
			unsafe
			{
				return WMIPkg.NET.GetDeviceValue(m_WMI, iDeviceType);
			}
		}
		public string GetPlatformType()
		{
			unsafe
			{
				return WMIPkg.NET.GetPlatformType(m_WMI);
			}
		}
		public uint GetMaxBrightness()
		{
			unsafe
			{
				return WMIPkg.NET.GetMaxBrightness(m_WMI);
			}
		}
		public bool SetAeroGlass(bool bEnable)
		{
			unsafe
			{
				return WMIPkg.NET.SetAeroGlass(m_WMI, BOOL.BOOL(bEnable));
			}
		}
		public uint ReadSBThrottle()
		{
			unsafe
			{
				return WMIPkg.NET.ReadSBThrottle(m_WMI);
			}
		}
		public bool ReadC4OnC3()
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.ReadC4OnC3(m_WMI) );
			}
		}
		public bool SetupDIGetDeviceEnabled(ref WMIInterface.ePowerDeviceNode DeviceNode)
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.SetupDIGetDeviceEnabled(m_SetupDI, DeviceNode) );
			}
		}
		public bool WMISetDeviceStatus(int iDeviceType, bool bEnabled)
		{

			unsafe
			{

				return BOOL.BOOL( WMIPkg.NET.WMISetDeviceStatus(m_WMI, iDeviceType, BOOL.BOOL(bEnabled)) );

			}

		}
		public bool SetDeviceValue(int iDeviceType, uint ulValue)
		{
			unsafe
			{
				return WMIPkg.NET.SetDeviceValue(m_WMI, iDeviceType, ulValue);
			}
		}
		public int GetProcessorVendor()
		{
			unsafe
			{
				return WMIPkg.NET.GetProcessorVendor(m_WMI);
			}
		}
		public bool SupportEIST()
		{
			unsafe
			{
				return WMIPkg.NET.SupportEIST(m_WMI);
			}
		}
		/// <summary>
		/// The native call writes the plane state into bStatus by reference; its own return value
		/// is ignored and bStatus starts at 0.
		/// </summary>
		public byte ReadPowerPlane(byte bPlaneIndex)
		{
			byte bStatus = 0;
			unsafe
			{


				WMIPkg.NET.ReadPowerPlane(m_WMI, bPlaneIndex, ref bStatus);
			}

			return bStatus;
		}
		public bool WritePowerPlane(byte bPlaneIndex, byte bState)
		{
			unsafe
			{
				return WMIPkg.NET.WritePowerPlane(m_WMI, bPlaneIndex, bState);
			}
		}
		public bool IsAlririoPlatform()
		{
			unsafe
			{
				return WMIPkg.NET.IsAlririoPlatform(m_WMI);
			}
		}
		public bool WriteSBThrolle(UInt32 uLevel)
		{
			unsafe
			{
				return WMIPkg.NET.WriteSBThrolle(m_WMI, uLevel);
			}
		}
		public bool WriteC4OnC3(bool bEnabled)
		{
			unsafe
			{
				return WMIPkg.NET.WriteC4OnC3( m_WMI, BOOL.BOOL(bEnabled) );
			}
		}
		public bool SetupDISetDeviceStatus(int iDeviceClass, UInt32 DeviceIDs, int bEnabled)
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.SetupDISetDeviceStatus(m_SetupDI, iDeviceClass, DeviceIDs, bEnabled) );
			}
		}
		public bool SetupDIGetDeviceStatus(int iDeviceClass, UInt32 DeviceIDs)
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.SetupDIGetDeviceStatus( m_SetupDI, iDeviceClass, DeviceIDs) );
			}
		}
		/// <summary>
		/// Returns the requested bEnabled converted with BOOL.BOOL, not anything reported by the
		/// native call.
		/// </summary>
		public bool SetupDISetDeviceEnabled ( ref WMIInterface.ePowerDeviceNode DeviceNode, int bEnabled )
		{
			unsafe
			{
				WMIPkg.NET.SetupDISetDeviceEnabled(m_SetupDI, DeviceNode, bEnabled);
			}
			return BOOL.BOOL(bEnabled);
		}
		public bool WMIGetDeviceExist(int iDeviceType)
		{
			unsafe
			{
				// Tests bits of ulDeviceMapping: type 1 is true if any of the low three bits (mask
				// 7) is set, so a mapping of 4 gives true; type 5 tests bit 4 (16), type 11 tests
				// bit 6 (64), type 12 tests whether ulDevice3G is nonzero, and every other type
				// gives false.
				switch(iDeviceType)
				{
					case 1:
						return (m_WMI->ulDeviceMapping & 7) != 0;

					case 5:
						return (m_WMI->ulDeviceMapping & 16) != 0;

					case 11:
						return (m_WMI->ulDeviceMapping & 64) != 0;

					case 12:
						return m_WMI->ulDevice3G != 0;

					default:
						break;
				}

				return false;
			}
		}
		public bool SetupDIGetDeviceExist(int iDeviceClass, UInt32 DeviceIDs)
		{
			unsafe
			{
				return BOOL.BOOL( WMIPkg.NET.SetupDIGetDeviceExist(m_SetupDI, iDeviceClass, DeviceIDs) );
			}
		}
		/// <summary>
		/// Clients subscribe through the remoting proxy, and Alert raises the event for them.
		/// </summary>
		public event RemoteAlert RemoteAlertEvent;

		/// <summary>
		/// Static so that code without a reference to the remoted object can raise alerts; it needs
		/// a constructed instance in WMIAlerts first.
		/// </summary>
		static public void Alert(int EventType)
		{
			// check the list of Alert objects            
			ServiceRemoting alert = (ServiceRemoting)WMIAlerts[0];
	
			// if multicast delegate referenced isn't null
			//  enumerate all of the delegates in its invocation
			//  list and fire each object async.
			if(alert.RemoteAlertEvent != null)
			{
				Delegate[] list;
           
				// The invocation list is a copy, so subscribers added or removed during the loop
				// do not disturb the enumeration.
				list = alert.RemoteAlertEvent.GetInvocationList();
				IEnumerator ie = list.GetEnumerator();
            
				RemoteAlert delegateinstance;
				while (ie.MoveNext()) 
				{
					delegateinstance = ie.Current as RemoteAlert;
					// BeginInvoke starts each subscriber asynchronously, so a slow client does not
					// hold up the caller or the other subscribers; no callback is given and the
					// results are not collected.
					delegateinstance.BeginInvoke (EventType, null, null);
				}
			}
		}

		public override Object InitializeLifetimeService()
		{
			System.Runtime.Remoting.Lifetime.ILease Lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			// Lease times can only be set while the lease is in its Initial state, and an
			// InitialLeaseTime of zero makes the lease never expire, so the published object stays
			// alive while clients are idle.
			if(Lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
			{
				Lease.InitialLeaseTime = TimeSpan.Zero;
			}
			return Lease;
		}
	}
}
