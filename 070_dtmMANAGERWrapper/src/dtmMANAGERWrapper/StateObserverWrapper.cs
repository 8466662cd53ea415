/*
 * Pairs a managed IdmStateObserver with a native observer pointer and hands each out through a
 * getter; CdmStateTracker.AddTrigger passes the native one to the tracker.
 */
namespace dtmMANAGERWrapper
{
	using System;

internal partial class StateObserverWrapper : IDisposable
{
	private unsafe _StateObserver* _pdmStateObserver;

	private IdmStateObserver _pObserver;

	public unsafe _StateObserver* GetUnmanagedStateObserver()
	{
		return this._pdmStateObserver;
	}

	public IdmStateObserver GetStateObserver()
	{
		return this._pObserver;
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
