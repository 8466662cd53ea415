/*
 * Wraps a native CPersistenceManager: locking, storage state, size, cache and publish calls
 * forward to Module1 with its pointer. RegisterPersistentItem records a CdmPersistenceItem in a
 * managed list and also wraps the same object in a native CWrappedIdmPersistence, which it hands
 * to the native manager; PersistentItems exposes the managed list.
 */
namespace dtmMANAGERWrapper
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.InteropServices;

public class CdmPersistenceManager
{
	private unsafe CPersistenceManager* m_pPersistenceManager;

	/// <summary>
	/// Only grows: each registration appends, nothing here removes entries, and the same object may
	/// be listed more than once.
	/// </summary>
	private List<CdmPersistenceItem> m_items;

	public ReadOnlyCollection<CdmPersistenceItem> PersistentItems
	{
		get
		{
			// ReadOnlyCollection wraps the live list without copying it, so a view obtained
			// earlier also shows items registered afterwards.
			return new ReadOnlyCollection<CdmPersistenceItem>(this.m_items);
		}
	}

	public unsafe CdmPersistenceManager(CPersistenceManager* pPersistenceManager)
	{
		this.m_pPersistenceManager = pPersistenceManager;
		this.m_items = new List<CdmPersistenceItem>();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool HasLock()
	{
		return Module1.PersistenceManagerHasLock(this.m_pPersistenceManager);
	}

	public unsafe dmLibConst.StorageState GetStorageState()
	{
		return (dmLibConst.StorageState)Module1.PersistenceManagerGetStorageState(this.m_pPersistenceManager);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool LockDataSet()
	{
		return Module1.PersistenceManagerLockDataSet(this.m_pPersistenceManager);
	}

	public unsafe void UnlockDataSet()
	{
		Module1.PersistenceManagerUnlockDataSet(this.m_pPersistenceManager);
	}

	public unsafe void SetExternalLock([MarshalAs(UnmanagedType.U1)] bool bLocked)
	{
		Module1.PersistenceManagerSetExternalLock(this.m_pPersistenceManager, bLocked);
	}

	public unsafe uint GetPersistSizeInBytes()
	{
		return Module1.PersistenceManagerGetPersistSizeInBytes(this.m_pPersistenceManager);
	}

	public unsafe void RegisterPersistentItem(IdmPersistence poItem, string tag, CdmPersistenceItem.eImportState importState, CdmPersistenceItem.eOnlineParameterState onlineParameterState)
	{
		// The managed entry is added before native allocation, so if
		// WrappedIdmPersistenceConstruct throws, the item stays in PersistentItems without being
		// registered natively.
		this.m_items.Add(new CdmPersistenceItem(poItem, tag, importState, onlineParameterState));
		CWrappedIdmPersistence* ptr = (CWrappedIdmPersistence*)Module1.@new(8u);
		bool constructed = false;
		CWrappedIdmPersistence* pPersistInterface;
		try
		{
			if (ptr != null)
			{
				pPersistInterface = Module1.WrappedIdmPersistenceConstruct(ptr, poItem);
			}
			else
			{
				pPersistInterface = null;
			}
			constructed = true;
		}
		finally
		{
			// Only the raw 8-byte block is deleted on a throw; the exception still propagates to
			// the caller.
			if (!constructed)
			{
				Module1.delete(ptr);
			}
		}
		// A failed allocation reaches this call as a null interface pointer.
		Module1.PersistenceManagerRegisterPersistentItem(this.m_pPersistenceManager, (IPersistence*)pPersistInterface);
	}

	public void RegisterPersistentItem(IdmPersistence poItem)
	{
		this.RegisterPersistentItem(poItem, null, CdmPersistenceItem.eImportState.Ignore, CdmPersistenceItem.eOnlineParameterState.Ignore);
	}

	public unsafe void ForceTransient()
	{
		Module1.PersistenceManagerForceTransient(this.m_pPersistenceManager);
	}

	public unsafe void Publish([MarshalAs(UnmanagedType.U1)] bool sendSaveRequest, [MarshalAs(UnmanagedType.U1)] bool force)
	{
		Module1.PersistenceManagerPublish(this.m_pPersistenceManager, sendSaveRequest, force);
	}

	public unsafe void Publish([MarshalAs(UnmanagedType.U1)] bool sendSaveRequest)
	{
		Module1.PersistenceManagerPublish(this.m_pPersistenceManager, sendSaveRequest, false);
	}

	/// <summary>
	/// The parameterless form sends a save request without forcing: sendSaveRequest is true and
	/// force is false.
	/// </summary>
	public unsafe void Publish()
	{
		Module1.PersistenceManagerPublish(this.m_pPersistenceManager, true, false);
	}

	public unsafe void CopyDataSetToCache()
	{
		Module1.PersistenceManagerCopyDataSetToCache(this.m_pPersistenceManager);
	}

	public unsafe void SetCacheSize(uint nCacheSizeInBytes)
	{
		Module1.PersistenceManagerSetCacheSize(this.m_pPersistenceManager, nCacheSizeInBytes);
	}
}

}
