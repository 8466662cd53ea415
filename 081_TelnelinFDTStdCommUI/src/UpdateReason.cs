using Telnelin.FDT.StdCommInterfaceBLUI;

namespace Telnelin.FDT.StdCommUI
{
    /// <summary>
    /// The reasons the communication DTM gives when it updates this view (the ids of eUpdateReason
    /// that 090 sends: 12 with UpdateDetails&lt;bool&gt;, 13-16 with a system tag).
    /// </summary>
    public enum UpdateReason
    {
        /// <summary>The DTM's state changed; details: the DtmInfo XML.</summary>
        DtmStateUpdateRequest = 1,
        DeviceIsConnectingUpdate = eUpdateReason.ChildConnectionStateChanged,
        AddChildDtm = eUpdateReason.DeviceListAddItem,
        RemoveChildDtm = eUpdateReason.DeviceListRemoveItem,
        RefreshChildDtms = eUpdateReason.DeviceListRefresh,
        RefreshChildDtm = eUpdateReason.DeviceListRefreshItem,
    }
}
