/*
 * Device connection modes; NumDeviceTypes ends the list with value six.
 */
namespace Wrapper.CodeUtil2.Def
{
    public enum DeviceType
    {
        Serial,
        UsbKb,
        UsbVendor,
        UsbVcom,
        UsbCdc,
        InvalidMode,
        NumDeviceTypes,
    };
}
