using Telnelin.FDT.StdCommInterfaceBLUI;

namespace Telnelin.FDT.StdCommDTM
{
    /// <summary>
    /// The update ids this DTM sends its view when the child list changes (the ids of eUpdateReason:
    /// 13 added, 14 removed, 15 the whole list).
    /// </summary>
    public enum EnumUpdateUiId
    {
        AddedChildToTopList = eUpdateReason.DeviceListAddItem,
        DeletedChildToTopList = eUpdateReason.DeviceListRemoveItem,
        AllSubDevicesLoaded = eUpdateReason.DeviceListRefresh,
    }
}
