/*
 * Connection parameters for one Bluetooth device: display name, address, PIN and serial-port
 * channel number, carried as shared ConnectData.
 */
using wcl;
using Telnelin.DriverInterface;

namespace Telnelin.BTInterface
{
    public class BTConnectData : ConnectData
    {
        public string DeviceName { get; set; }
        public string Address { get; set; }
        public string Pin { get; set; }
        public uint SppChannel { get; set; }

        public BTConnectData()
        {


        }
    }
}
