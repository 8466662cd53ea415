using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Alrotra.StdProtocol.BusInformation;
using LeStdDevice;
using Telnelin.DeviceDiscovery;
using Telnelin.DriverInterface;
using Telnelin.I18N;
using Telnelin.Services;
using Xunit;
using TestSupport;

namespace Comm.Tests
{
    public class ScanDeviceTests
    {
        /// <summary>
        /// 013's scan dialog searches the LAN (LANScan over mDNS on loopback) for a child of family
        /// RSL 400 and OEM LE (the RS6045's type identification), lists the device stand-in that
        /// announces both, and accepting the row stores its address in the child's bus information.
        /// </summary>
        [Fact]
        public void ScanDialog_LanSearchFindsDeviceOfTheChildsFamilyAndOem_AcceptStoresItsAddress()
        {
            UiThread.Run(() =>
            {
                using (new LanDevice(0, "00A0B1C4", new ParameterTable(), "RSL 400"))
                using (ScanDeviceDlg dialog = new ScanDeviceDlg(Lookups.Fixed(new TestLogService(), new CultureSwitcher())))
                {
                    LeStdBusInfoXml busInfo = new LeStdBusInfoXml { ComConfig = new LeStdComConfig(), TypeIdentification = new TypeIdentification("RSL 400", "LE", "RSL 420") };
                    busInfo.ComConfig.Interfaces.Add(new LANInterface());
                    dialog.LeStdBusInfo = busInfo;
                    ScanDeviceCtrl scan = dialog.ScanDeviceCtrl;
                    scan.DiscoveryOptions.SelInterface = eInterfaceList.LAN;
                    bool selected = false;
                    scan.DeviceSelected += (s, e) => selected = true;

                    // Not shown, so that no "No device found" box waits for an answer.
                    scan.StartSearch();
                    Stopwatch watch = Stopwatch.StartNew();
                    while (scan.Started && watch.ElapsedMilliseconds < 15000)
                    {
                        Application.DoEvents();
                    }

                    ListViewItem row = scan.DiscoveryCtrl.LvDevices.Items.Cast<ListViewItem>().Single(r => r.Text == "00A0B1C4");
                    Assert.Equal("RSL 400", row.SubItems[2].Text);
                    scan.SelectDevice(row);
                    Assert.True(selected);
                    Assert.Equal("127.0.0.1", busInfo.ComConfig.GetInterface<LANInterface>().IPAddress);
                    Assert.Equal(LeStdComConfig.eInterfaceList.LAN, busInfo.ComConfig.SelectedInterface);
                }
            });
        }

        /// <summary>
        /// The same dialog over Bluetooth (059's BTScan on the wcl stand-in's radio), shown modally
        /// as the child list shows it: loading the Bluetooth API closes its progress dialog, the
        /// device whose class of device matches a sub device type is listed (the scan thread's end
        /// leaves the dialog open), and Accept stores its address and SPP channel.
        /// </summary>
        [Fact]
        public void ScanDialog_BluetoothSearchFindsDeviceByClassOfDevice_AcceptStoresAddressAndChannel()
        {
            UiThread.Run(() =>
            {
                using (ScanDeviceDlg dialog = new ScanDeviceDlg(Lookups.Fixed(new TestLogService(), new CultureSwitcher())))
                using (Timer poll = new Timer { Interval = 200 })
                {
                    LeStdBusInfoXml busInfo = new LeStdBusInfoXml { ComConfig = new LeStdComConfig(), TypeIdentification = new TypeIdentification("RSL 400", "LE", "RSL 420") };
                    busInfo.ComConfig.Interfaces.Add(new BTInterface { Pin = "0000" });
                    busInfo.SubDeviceList = new SubDeviceListXml { SubDevices = new[] { new SubDeviceXml { DeviceFamily = "RSL 400", DeviceType = "RSL 420", OemId = "LE", Entries = new[] { new Entry("COD", "1F00") } } } };
                    dialog.LeStdBusInfo = busInfo;
                    dialog.EnableAccept = true;
                    ScanDeviceCtrl scan = dialog.ScanDeviceCtrl;
                    Stopwatch watch = Stopwatch.StartNew();
                    dialog.Shown += (s, e) =>
                    {
                        scan.DiscoveryOptions.SelInterface = eInterfaceList.BT;
                        scan.StartSearch();
                        poll.Start();
                    };
                    poll.Tick += (s, e) =>
                    {
                        if (scan.Started && watch.ElapsedMilliseconds < 15000)
                        {
                            return;
                        }
                        poll.Stop();
                        if (scan.DiscoveryCtrl.LvDevices.Items.Count > 0)
                        {
                            scan.DiscoveryCtrl.LvDevices.Items[0].Selected = true;
                        }
                        ((Button)dialog.Controls.Find("btnAccept", true)[0]).PerformClick();
                        dialog.Close();
                    };
                    dialog.ShowDialog();

                    BTInterface bt = busInfo.ComConfig.GetInterface<BTInterface>();
                    Assert.Equal("00:80:25:4C:11:01", bt.Address);
                    Assert.Equal(1u, bt.SppChannel);
                    Assert.Equal(LeStdComConfig.eInterfaceList.Bluetooth, busInfo.ComConfig.SelectedInterface);
                }
            });
        }
    }
}
