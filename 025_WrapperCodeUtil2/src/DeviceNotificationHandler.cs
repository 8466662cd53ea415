/*
 * Event signature for the device notifications raised by CodeDeviceFactory.
 */
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
	public delegate void DeviceNotificationHandler(object sender, DeviceNotificationHandlerArgs args);
}
