/*
 * Wraps a native CResponseBuffer, either borrowed or allocated here as a 100-byte block, and
 * forwards adding request items, counting, flushing, enabling and waiting to Module1. Waiting
 * passes a CdmRequestItem's native pointer and casts the native result to WaitResult; the
 * one-argument overload passes uint.MaxValue as the timeout.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

public partial class CdmResponseBuffer : IDisposable
{
	/// <summary>
	/// Non-null only when the parameterless constructor allocated the buffer; m_pResponseBuffer is
	/// the pointer every call uses.
	/// </summary>
	private unsafe CResponseBuffer* m_pMyResponseBuffer;
	private unsafe CResponseBuffer* m_pResponseBuffer;
	public unsafe CdmResponseBuffer(CResponseBuffer* pResponseBuffer)
	{
		m_pMyResponseBuffer = null;
		m_pResponseBuffer = pResponseBuffer;
	}

	public unsafe CdmResponseBuffer()
	{
		CResponseBuffer* ptr = (CResponseBuffer*)Module1.@new(100u);
		bool constructed = false;
		CResponseBuffer* pMyResponseBuffer;
		try
		{
			if (ptr != null)
			{
				pMyResponseBuffer = Module1.ResponseBufferConstruct(ptr);
			}
			else
			{
				pMyResponseBuffer = null;
			}
			constructed = true;
		}
		finally
		{
			// Deletes the raw block only if ResponseBufferConstruct threw; a null allocation
			// leaves both fields null.
			if (!constructed)
			{
				Module1.delete(ptr);
			}
		}
		m_pResponseBuffer = pMyResponseBuffer;
		m_pMyResponseBuffer = pMyResponseBuffer;
	}

	public unsafe CResponseBuffer* GetUnmanagedObject()
	{
		return m_pResponseBuffer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool AddItem(CdmRequestItem poItem)
	{
		return Module1.ResponseBufferAddItem(m_pResponseBuffer, poItem.GetUnmanagedObject());
	}

	public unsafe uint GetCount()
	{
		return Module1.ResponseBufferGetCount(m_pResponseBuffer);
	}

	public unsafe void Flush()
	{
		Module1.ResponseBufferFlush(m_pResponseBuffer);
	}

	public unsafe void Enable([MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		Module1.ResponseBufferEnable(m_pResponseBuffer, bEnable);
	}

	public unsafe void DispatchMessagesOnWait([MarshalAs(UnmanagedType.U1)] bool bDispatchMessages)
	{
		Module1.ResponseBufferDispatchMessagesOnWait(m_pResponseBuffer, bDispatchMessages);
	}

	public unsafe CdmResponseBuffer.WaitResult WaitOnResponse(CdmRequestItem oItem, uint dwTimeout)
	{
		return (CdmResponseBuffer.WaitResult)Module1.ResponseBufferWaitOnResponse(m_pResponseBuffer, oItem.GetUnmanagedObject(), dwTimeout);
	}

	public unsafe CdmResponseBuffer.WaitResult WaitOnResponse(CdmRequestItem oItem)
	{
		return (CdmResponseBuffer.WaitResult)Module1.ResponseBufferWaitOnResponse(m_pResponseBuffer, oItem.GetUnmanagedObject(), uint.MaxValue);
	}

	/// <summary>
	/// Has an empty body, so neither argument is used.
	/// </summary>
	public void SignalOnResponseTEST(EventHandler hEvent, string oInvokeId)
	{
	}

	public unsafe void ClearSignalOnResponse()
	{
		Module1.ResponseBufferClearSignalOnResponse(m_pResponseBuffer);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Success (3) is Invalid and OccupiedByAnotherThread combined, so HasFlag(Invalid) is true on
	/// success; srSuccess is an alias of Success, and Timeout is 0.
	/// </summary>
	[Flags]
	public enum WaitResult
	{
		Timeout = 0,
		Invalid = 1,
		OccupiedByAnotherThread = 2,
		Success = WaitResult.Invalid | WaitResult.OccupiedByAnotherThread,
		srSuccess = Success
	}
}

}
