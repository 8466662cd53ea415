/*
 * Wraps a DevicePort so it can be offered as a local adapter.
 */
using Telnelin.DriverInterface;
using Wrapper.CodeUtil2;

namespace Alrotra.CodeInterface
{
    public class CodePortItem : LocalAdapterItem
    {
        public DevicePort Port { get; private set; }

        public CodePortItem(DevicePort port)
        {
            Port = port;
        }

        /// <summary>
        /// Shows the OEM device type when the connector matches a known id prefix, otherwise the
        /// port's own text.
        /// </summary>
        public override string ToString()
        {
            var device = Com.DCR40.OemDeviceMap.GetDeviceByIdPrefix(Port.Connector);
            if (device == null)
            {
                return Port.ToString();
            }
            return device.DeviceType;
        }
    }
}
