/*
 * One device found by a Bluetooth scan, adding the library device object, class of device, range
 * state, signal strength and PIN to the shared device item.
 */
using wcl;
using Telnelin.DriverInterface;

namespace Telnelin.BTInterface
{
    public class BTDeviceItem : DeviceItem
    {
        public uint Cod { get; set; }
        public wclBluetoothDevice BtDevice { get; set; }
        /// <summary>
        /// Set by the scan's range check; true for unpaired devices, which cannot be tested.
        /// </summary>
        public bool IsInRange { get; set; }
        public sbyte RSSI { get; set; }
        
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

        public BTDeviceItem()
        {
        }

        public BTDeviceItem(string address)
        {
            m_address = address;
        }
    }
}
