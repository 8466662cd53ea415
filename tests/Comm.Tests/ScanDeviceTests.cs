using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Alrotra.StdProtocol.BusInformation;
using LeStdDevice;
using Telnelin.DeviceDiscovery;
using Telnelin.DriverInterface;
using Telnelin.I18N;
using Telnelin.Services;
using Xunit;

namespace Comm.Tests
{
    public class ScanDeviceTests
    {
        /// <summary>
        /// 013's scan dialog searches the LAN (LANScan over mDNS on loopback), lists the device
        /// stand-in, and accepting the row stores its address in the child's bus information.
        /// </summary>
        [Fact]
        public void ScanDialog_LanSearchFindsDevice_AcceptStoresItsAddress()
        {
            using (new LanDevice(0, "00A0B1C4", new ParameterTable()))
            using (ScanDeviceDlg dialog = new ScanDeviceDlg(Lookups.Fixed(new TestLogService(), new CultureSwitcher())))
            {
                LeStdBusInfoXml busInfo = new LeStdBusInfoXml { ComConfig = new LeStdComConfig() };
                busInfo.ComConfig.Interfaces.Add(new LANInterface());
                dialog.LeStdBusInfo = busInfo;
                ScanDeviceCtrl scan = dialog.ScanDeviceCtrl;
                scan.DiscoveryOptions.SelInterface = eInterfaceList.LAN;
                bool selected = false;
                scan.DeviceSelected += (s, e) => selected = true;

                dialog.Show();
                scan.StartSearch();
                Stopwatch watch = Stopwatch.StartNew();
                while (scan.Started && watch.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                }

                ListViewItem row = scan.DiscoveryCtrl.LvDevices.Items.Cast<ListViewItem>().Single(r => r.Text == "00A0B1C4");
                scan.SelectDevice(row);
                Assert.True(selected);
                Assert.Equal("127.0.0.1", busInfo.ComConfig.GetInterface<LANInterface>().IPAddress);
                Assert.Equal(LeStdComConfig.eInterfaceList.LAN, busInfo.ComConfig.SelectedInterface);
            }
        }
    }
}
