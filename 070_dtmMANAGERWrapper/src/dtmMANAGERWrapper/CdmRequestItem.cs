/*
 * Wraps a native RequestItem, either passed in or allocated here as a 28-byte block and
 * constructed, and forwards state queries, clearing and termination to Module1. The managed
 * RequestType is converted on the way in through MarshalHelper.EnumToInt and cast back on the way
 * out.
 */
namespace dtmMANAGERWrapper
{
	using System;
	using System.Runtime.InteropServices;
	using Telnelin.Interop;

public partial class CdmRequestItem : IDisposable
{
	private unsafe RequestItem* m_pRequestItem;
	public unsafe CdmRequestItem(RequestItem* pRequestItem)
	{
		m_pRequestItem = pRequestItem;
	}

	/// <summary>
	/// Only one pointer field exists, so nothing here records whether the item was allocated by
	/// this constructor or borrowed; if RequestItemConstruct throws, the finally block deletes the
	/// raw block.
	/// </summary>
	public unsafe CdmRequestItem()
	{
		RequestItem* ptr = (RequestItem*)Module1.@new(28u);
		bool constructed = false;
		RequestItem* pRequestItem;
		try
		{
			if (ptr != null)
			{
				pRequestItem = Module1.RequestItemConstruct(ptr);
			}
			else
			{
				pRequestItem = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(ptr);
			}
		}
		m_pRequestItem = pRequestItem;
	}

	public unsafe RequestItem* GetUnmanagedObject()
	{
		return m_pRequestItem;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsKeepAlive()
	{
		return Module1.RequestItemIsKeepAlive(m_pRequestItem);
	}

	public unsafe void Clear()
	{
		Module1.RequestItemClear(m_pRequestItem);
	}

	public unsafe void ResetFlags()
	{
		Module1.RequestItemResetFlags(m_pRequestItem);
	}

	public unsafe CdmRequestItem.RequestType GetRequestType()
	{
		return (CdmRequestItem.RequestType)Module1.RequestItemGetRequestType(m_pRequestItem);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsTerminated()
	{
		return Module1.RequestItemIsTerminated(m_pRequestItem);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsValid()
	{
		return Module1.RequestItemIsValid(m_pRequestItem);
	}

	public unsafe void Terminate()
	{
		Module1.RequestItemTerminate(m_pRequestItem);
	}

	public unsafe void SetRequestType(CdmRequestItem.RequestType eType)
	{
		Module1.RequestItemSetRequestType(m_pRequestItem, (RequestItem.RequestType)MarshalHelper.EnumToInt(typeof(CdmRequestItem.RequestType), eType));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsMatch(CdmRequestItem oSearchCriteria)
	{
		// Reads the other wrapper's private pointer directly, so a null oSearchCriteria throws
		// NullReferenceException before the native call.
		RequestItem* pOtherRequestItem = oSearchCriteria.m_pRequestItem;
		return Module1.RequestItemIsMatch(m_pRequestItem, pOtherRequestItem);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Connect is 0, so HasFlag(Connect) is true for every value, and Unspecific (3) is Disconnect
	/// and Transaction combined.
	/// </summary>
	[Flags]
	public enum RequestType
	{
		Connect = 0,
		Disconnect = 1,
		Transaction = 2,
		Unspecific = RequestType.Disconnect | RequestType.Transaction,
		btSplitted = 4
	}
}

}
