/*
 * Search criteria for a Bluetooth scan; BTScan reads FastScan to choose discovery parameters and
 * Pin when it must pair a device to read its services.
 */
using Telnelin.DriverInterface;

namespace Telnelin.BTInterface
{
    public class BTDeviceTypeDescription : DeviceTypeDescription
    {
        public bool FastScan { get; set; }
        private string m_pin = string.Empty;
        public string Pin
        {
            get
            {
                return m_pin;
            }
            set
            {
                m_pin = value;
            }
        }
    }
}
