/*
 * Wraps a native CStateTracker: each AddTrigger wraps the managed observer in a new
 * StateObserverWrapper, passes its native observer with the target state, and optionally a source
 * state, to Module1, and returns a uint cookie that RemoveTrigger takes.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Runtime.InteropServices;

public class CdmStateTracker : IDisposable
{
	private unsafe CStateTracker* _pStateTracker;

	public unsafe CdmStateTracker(CStateTracker* pStateTracker)
	{
		this._pStateTracker = pStateTracker;
	}

	public unsafe uint AddTrigger(CdmDTMStateMachine.DTMState eTo, IdmStateObserver poObserver)
	{
		StateObserverWrapper stateObserverWrapper = new StateObserverWrapper(poObserver);
		// The DTM state is cast by numeric value to the native enum, and this class keeps no
		// reference to the wrapper after returning.
		return Module1.StateTrackerAddTrigger(this._pStateTracker, (CDTMStateMachine.DTMState)eTo, (IStateObserver*)stateObserverWrapper.GetUnmanagedStateObserver());
	}

	public unsafe uint AddTrigger(CdmDTMStateMachine.DTMState eFrom, CdmDTMStateMachine.DTMState eTo, IdmStateObserver poObserver)
	{
		StateObserverWrapper stateObserverWrapper = new StateObserverWrapper(poObserver);
		return Module1.StateTrackerAddTrigger(this._pStateTracker, (CDTMStateMachine.DTMState)eFrom, (CDTMStateMachine.DTMState)eTo, (IStateObserver*)stateObserverWrapper.GetUnmanagedStateObserver());
	}

	public unsafe void RemoveTrigger(uint dwCookie)
	{
		Module1.StateTrackerRemoveTrigger(this._pStateTracker, dwCookie);
	}

	public unsafe void Clear()
	{
		Module1.StateTrackerClear(this._pStateTracker);
	}

	/// <summary>
	/// Empty, so disposing releases nothing held here.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
