namespace WMIInterface
{
	/// <summary>
	/// The type of WMIServiceRemotingInterface.RemoteAlertEvent; EventType tells which alert the service raised.
	/// </summary>
	public delegate void RemoteAlert(int EventType);
}
