/*
 * Adds deq, which runs finalization at once instead of leaving it to the collector.
 */
using System;
using System.Reflection;
using WMIInterface;

public class RemoteHandler : RemoteHandlerBase
{
	public RemoteHandler()
	{
	}

	public void deq()
	{
		// Suppressed first so the collector does not finalize this object a second time.
		GC.SuppressFinalize(this);
		// Reflection reaches the protected Finalize, and the call dispatches to the most derived
		// override.
		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
	}
}
