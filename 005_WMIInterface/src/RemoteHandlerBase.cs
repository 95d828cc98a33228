using System;

namespace WMIInterface
{
	/// <summary>
	/// A client's handler, subscribed to the service's RemoteAlertEvent. The service calls Alert across
	/// remoting; the handler hands the alert on to the client program that owns it through ClientAlertEvent.
	/// </summary>
	public abstract class RemoteHandlerBase : MarshalByRefObject
	{
		public event RemoteAlert ClientAlertEvent;

		public void Alert(int EventType)
		{
			RemoteAlert handler = ClientAlertEvent;
			if (handler != null)
				handler(EventType);
		}
	}
}
