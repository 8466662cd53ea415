using System;
using System.Linq;

namespace Telnelin.FDT.StdCommInterfaceBLUI
{
	/// <summary>
	/// Enumeration to pass reason for update to frame application. This can be used to
	/// appropriately update frame application UI when change is notified.
	/// </summary>
	public enum eUpdateReason
	{
		/// <summary>
		/// One of the child connection's state is changed.
		/// </summary>
		ChildConnectionStateChanged = 12,

		/// <summary>
		/// Item is added in device list in device view of bus DTM.
		/// </summary>
		DeviceListAddItem = 13,

		/// <summary>
		/// Item is removed from device list in device view of bus DTM.
		/// </summary>
		DeviceListRemoveItem = 14,
		
		/// <summary>
		/// Complete device list is refreshed in device view of bus DTM..
		/// </summary>
		DeviceListRefresh = 15,
		
		/// <summary>
		/// Single device is refreshed in device view of bus DTM.
		/// </summary>
		DeviceListRefreshItem = 16,
	}
}
