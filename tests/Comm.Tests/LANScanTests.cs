/*
 * Starts a LAN device on loopback and runs a LAN scan for its service name, then checks the one
 * entry carrying the device's name. The handler stores the found items before setting the event,
 * so the test thread reads them only after the wait succeeds.
 */
using System.Linq;
using System.Threading;
using LeStdDevice;
using Telnelin.DriverInterface;
using Telnelin.LANInterface;
using Xunit;

namespace Comm.Tests
{
    public class LANScanTests
    {
        /// <summary>A LAN scan finds the device stand-in that answers mDNS for _le_std_prot._tcp.local on loopback.</summary>
        [Fact]
        public void LANScan_FindsDeviceAnsweringMdnsOnLoopback()
        {
            using (LanDevice device = new LanDevice(0, "00A0B1C2", new ParameterTable()))
            using (LANScan scan = new LANScan(null))
            using (ManualResetEvent complete = new ManualResetEvent(false))
            {
                DeviceItem[] found = null;
                scan.OnDiscoveryComplete += (s, e) => { found = e.DeviceItems; complete.Set(); };
                scan.DiscoverDevices(new LANDeviceTypeDescription { ServiceName = "_le_std_prot" }, 1, null);

                Assert.True(complete.WaitOne(5000), "discovery does not complete");
                // Assert.Single fails if no item or more than one item has that name.
                DeviceItem item = Assert.Single(found, d => d.Name == "00A0B1C2");
                Assert.Equal("127.0.0.1", item.Address);
                Assert.Equal("LeStdDevice", item.DevType);
                Assert.True(item.Hit);
            }
        }
    }
}
