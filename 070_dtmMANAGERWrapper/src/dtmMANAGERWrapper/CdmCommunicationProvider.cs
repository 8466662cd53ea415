/*
 * Wraps a native communication-provider pointer: queries, forced abort and job-handler
 * notification are forwarded to Module1 with that pointer, while OnAbort raises the managed
 * SignalOnAbort event with an OnAbortEventArgs carrying the reference string. Short overloads fill
 * in defaults, passing false to TransactionRequest and uint.MaxValue as the WaitOnResponse
 * timeout. Both dispose paths end in Destroy.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

public class OnAbortEventArgs : EventArgs
{
	private string m_commReference;

	public string GetCommReference()
	{
		return this.m_commReference;
	}

	public OnAbortEventArgs(string commReference)
	{
		this.m_commReference = commReference;
	}
}

public partial class CdmCommunicationProvider : IDisposable
{
	/// <summary>
	/// The values count up instead of being distinct bits, so Connecting (3) shares bits with
	/// Online (1) and Offline (2), and HasFlag(Aborted) is true for every value because Aborted is
	/// 0.
	/// </summary>
	[Flags]
	public enum ConnectionState
	{
		Aborted = 0,
		Online = 1,
		Offline = 2,
		Connecting = 3,
		Disconnecting = 4
	}

	private unsafe _CCommunicationProvider* m_pCommunicationProvider;

	private EventHandler<OnAbortEventArgs> onAbortEvent;

	private void DestroyOnFinalize()
	{
		this.Destroy();
	}

	/// <summary>
	/// Add and remove are synchronized on the instance, so concurrent subscribers do not overwrite
	/// each other's combined delegate.
	/// </summary>
	public event EventHandler<OnAbortEventArgs> SignalOnAbort
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.onAbortEvent = (EventHandler<OnAbortEventArgs>)Delegate.Combine(this.onAbortEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.onAbortEvent = (EventHandler<OnAbortEventArgs>)Delegate.Remove(this.onAbortEvent, value);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool Initialized()
	{
		return Module1.CommunicationProviderIsInitialized((CCommunicationProvider*)this.m_pCommunicationProvider);
	}

	public virtual void OnAbort(string oCommunicationReference)
	{
		OnAbortEventArgs e = new OnAbortEventArgs(oCommunicationReference);
		// Copying the field into a local first means an unsubscribe between the null check and the
		// call cannot leave a null delegate to invoke.
		EventHandler<OnAbortEventArgs> eventHandler = this.onAbortEvent;
		if (eventHandler != null)
		{
			eventHandler(this, e);
		}
	}

	public virtual void TransactionRequest(string oInvokeId, string oFieldbusFrame)
	{
		this.TransactionRequest(oInvokeId, oFieldbusFrame, false);
	}

	public unsafe IntPtr GetOwnershipHandle()
	{
		return new IntPtr(Module1.CommunicationProviderGetOwnershipHandle((CCommunicationProvider*)this.m_pCommunicationProvider));
	}

	public unsafe void ForceAbort()
	{
		Module1.CommunicationProviderForceAbort((CCommunicationProvider*)this.m_pCommunicationProvider);
	}

	public unsafe void InformJobHandlerOnAbort(IJobHandlerBase* poJobHandlerBase)
	{
		Module1.CommunicationProviderInformJobHandlerOnAbort((CCommunicationProvider*)this.m_pCommunicationProvider, poJobHandlerBase);
	}

	public unsafe uint GetActiveRequestCount()
	{
		return Module1.CommunicationProviderGetActiveRequestCount((CCommunicationProvider*)this.m_pCommunicationProvider);
	}

	public CdmResponseBuffer.WaitResult WaitOnResponse(string oInvokeId, CdmRequestItem oItem)
	{
		return this.WaitOnResponse(oInvokeId, oItem, uint.MaxValue);
	}

	/// <summary>
	/// b is true when called from Dispose(); the other branch reaches Destroy through
	/// DestroyOnFinalize, so both branches end the same way.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
		if (b)
		{
			this.Destroy();
			return;
		}
		this.DestroyOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
