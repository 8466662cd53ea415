/*
 * Drives the CR50 DTM through FrameChain, and the firmware reload service, against a reader
 * process on a pty, with a fresh process for each test. Parameter tests set or read values through
 * the ParameterDataService and judge the outcome by the message boxes the frame collected and by
 * the lines the reader printed. Reload tests write an image to a temporary file and wait for the
 * service's finished callback. The scan test runs the scan dialog's serial search on a single port
 * and returns the devices it listed. The nested using blocks dispose the frame before the device.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alrotra.CR50.FirmwareReload;
using Alrotra.CR50.Parameter;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.DeviceDiscovery;
using Telnelin.DriverInterface;
using Telnelin.I18N;
using Telnelin.Services;
using Xunit;

namespace CR50.Tests
{
    /// <summary>
    /// 028's CR50 DTM under the communication DTM, as the frame runs it, and the firmware reload
    /// (026), against the reader stand-in on a pty.
    /// </summary>
    public class CR50Tests
    {
        /// <summary>A parameter by the last part of its name (names are dotted paths from the root).</summary>
        private static Parameter Param(ParameterDataService parameters, string name)
        {
            // Matching on "." plus the name keeps a short name from hitting a longer one:
            // "enabled" does not match "x.code39_enabled". Single throws when no parameter, or
            // more than one, ends that way.
            return (Parameter)parameters.ParameterDictionary.Values.Single(p => p.Name.EndsWith("." + name));
        }

        [Fact]
        public void Download_ChangesTheReadersRegistersToTheParameterValues()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                ParameterDataService parameters = frame.Lookup().LookFor<ParameterDataService>();
                // TempValue holds the value as text; only these two parameters are changed before
                // the download.
                Param(parameters, "code39_enabled").TempValue = "0";
                Param(parameters, "codeUpcEan_ean13Identifier").TempValue = "Z";

                Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                // The box texts collected so far serve as the failure message.
                Assert.True(frame.Boxes.WaitFor("Parameter Download Finished"), string.Join("\n", frame.Boxes.Texts));
                // Besides the box, the download is checked from the reader's side: its printed
                // register line and one bit of register 1.
                Assert.True(device.WaitFor("REG 23 015A"));
                Assert.Equal(0x00, device.Register(1)[3] & 0x10);
            }
        }

        [Fact]
        public void Upload_BringsTheReadersRegistersIntoTheParameters()
        {
            // The arguments preset the reader's settings, and the values asserted below must be
            // those read back from it.
            using (DeviceOnPty device = new DeviceOnPty("--apply QB01,$CDA=Q,$CME=9"))
            using (FrameChain frame = new FrameChain(device.Host))
            {
                Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("Parameter Upload Finished"), string.Join("\n", frame.Boxes.Texts));

                ParameterDataService parameters = frame.Lookup().LookFor<ParameterDataService>();
                Assert.Equal("1", Param(parameters, "code39_enabled").TempValue);
                Assert.Equal("Q", Param(parameters, "codeUpcEan_ean13Identifier").TempValue);
                Assert.Equal("9", Param(parameters, "code39_minimumLength").TempValue);
            }
        }

        [Fact]
        public void Upload_MsiPlesseyCheckDigit_IsReadWhateverTheReadCheck()
        {
            // LR03: double check digit, not transmitted; CB70: read check off (the 0x60 bits of the same byte)
            using (DeviceOnPty device = new DeviceOnPty("--apply LR03,CB70"))
            using (FrameChain frame = new FrameChain(device.Host))
            {
                Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("Parameter Upload Finished"), string.Join("\n", frame.Boxes.Texts));

                ParameterDataService parameters = frame.Lookup().LookFor<ParameterDataService>();
                Assert.Equal("1", Param(parameters, "msiPlessey_checkDigit").TempValue);
                Assert.Equal("0", Param(parameters, "msiPlessey_dataRedundantCheck").TempValue);
            }
        }

        [Fact]
        public void Upload_WithoutAnAnswer_IsShownAsFailed()
        {
            // This reader gives no answer, so the upload must still end, and end with the failure
            // box.
            using (DeviceOnPty empty = new DeviceOnPty(null))
            using (FrameChain frame = new FrameChain(empty.Host))
            {
                Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("Parameter Upload Failed"), string.Join("\n", frame.Boxes.Texts));
            }
        }

        [Fact]
        public void Download_CommandTheReaderLacks_IsNakedShownAsErrorAndStops()
        {
            using (DeviceOnPty device = new DeviceOnPty("--lack QC13"))
            using (FrameChain frame = new FrameChain(device.Host))
            {
                Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                // The refusal box comes first, then the failure box for the download as a whole.
                Assert.True(frame.Boxes.WaitFor("the device refused a setting"), string.Join("\n", frame.Boxes.Texts));
                Assert.True(frame.Boxes.WaitFor("Parameter Download Failed"), string.Join("\n", frame.Boxes.Texts));
                // the RS-232 settings go last: after the refusal they are not sent
                Assert.False(device.WaitFor("set telegram of 62 bytes", 2000));
            }
        }

        private static int Reload(DeviceOnPty device, byte[] image)
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            // int.MinValue means no result yet; the callback overwrites it before setting the
            // event, so the value read after WaitOne is the callback's.
            int status = int.MinValue;
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                ReloadService reload = new ReloadService();
                // The callback is set before the reload starts, so a quick finish is not missed.
                reload.SetFinishedCallback(result => { status = result; finished.Set(); });
                Assert.True(reload.InitializeReload(file, device.Host));
                reload.StartReloadProcess();
                Assert.True(finished.WaitOne(30000), "reload did not finish");
                // Terminated only after the finish has been seen; the temporary file is removed
                // afterwards.
                reload.TerminateReloadProcess();
            }
            File.Delete(file);
            return status;
        }

        [Fact]
        public void FirmwareReload_SmallImage_Completes()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            {
                byte[] image = Encoding.ASCII.GetBytes("CR50 Series\0V 1.07\02024-01-01\0").Concat(Enumerable.Repeat((byte)0x5A, 3000)).ToArray();
                // The header fields are NUL-terminated ASCII strings followed by 3000 filler
                // bytes; success is reported as 0, and the reader's log must show it took the
                // image in two blocks.
                Assert.Equal(0, Reload(device, image));
                Assert.True(device.WaitFor("firmware of 2 blocks"));
            }
        }

        [Fact]
        public void FirmwareReload_AfterTheDtmReleasedItsCommunication_Completes()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                // as 096's FirmwareReloadCtrl does on the UI thread before the reload: the comm DTM closes the port
                dtmMANAGERWrapper.CdmDTMBase dtm = frame.Lookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                // The release runs on its own STA thread, as on a UI thread; SetBusy(false) comes
                // first, then the two release steps in this order.
                Thread ui = new Thread(() => { dtm.SetBusy(false); dtm._PrepareToReleaseCommunication(); dtm._ReleaseCommunication(); });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                // Join gives the release up to 40 seconds; only after the port is closed can the
                // reload open the same Host.
                Assert.True(ui.Join(40000));
                // This image carries only the series and version fields before the filler.
                byte[] image = Encoding.ASCII.GetBytes("CR50 Series\0V 1.07\0").Concat(Enumerable.Repeat((byte)0x5A, 3000)).ToArray();
                Assert.Equal(0, Reload(device, image));
            }
        }

        /// <summary>
        /// The CR50 row's Device scan (013's scan dialog over 116's serial scan, with the CR50's bus
        /// information: the reader protocol, its port): the child's port is offered and the reader
        /// answering the DTM's version query there is listed with family, type and version; where
        /// nothing answers, no device is listed.
        /// </summary>
        [Fact]
        public void DeviceScan_FindsTheReaderThatAnswersOnTheChildsPort_NotAnEmptyPort()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (DeviceOnPty empty = new DeviceOnPty(null))
            {
                ListViewItem row = Assert.Single(DeviceScan(device.Host));
                // The row's columns are expected in this order; the version text is the reader's
                // own answer to the version query.
                Assert.Equal(new[] { "CR50", device.Host, "CR50", "CR50", "CR50 Series V 1.05" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                // A port where nothing answers must give an empty list, not a row.
                Assert.Empty(DeviceScan(empty.Host));
            }
        }

        private static ListViewItem[] DeviceScan(string port)
        {
            // The bus information names the CR50 family and its protocol and carries the single
            // serial port to search.
            LeStdBusInfoXml busInfo = new LeStdBusInfoXml { TypeIdentification = new TypeIdentification { DevFamily = "CR50" }, ComConfig = new LeStdComConfig { Protocol = "Alrotra.MX1020Protocol" } };
            busInfo.ComConfig.Interfaces.Add(new SerialInterface { PortName = port });
            // Not shown, so that no "No device found" box waits for an answer.
            using (ScanDeviceDlg dialog = new ScanDeviceDlg(Lookups.Fixed(new CultureSwitcher())))
            {
                dialog.LeStdBusInfo = busInfo;
                ScanDeviceCtrl scan = dialog.ScanDeviceCtrl;
                scan.DiscoveryOptions.SelInterface = eInterfaceList.Serial;
                // The child's port, offered beside the machine's, is searched alone.
                ComboBox adapters = (ComboBox)scan.Controls.Find("m_cboAdapter", true)[0];
                // Single fails unless the port is offered exactly once among the adapters.
                adapters.SelectedItem = adapters.Items.Cast<object>().Single(a => a.ToString() == port);
                scan.StartSearch();
                Stopwatch watch = Stopwatch.StartNew();
                // The search runs while the UI thread's messages are pumped, for at most 30
                // seconds; Started turning false marks its end.
                while (scan.Started && watch.ElapsedMilliseconds < 30000)
                {
                    Application.DoEvents();
                }
                // A search still running after 30 seconds fails here instead of returning a
                // partial list.
                Assert.False(scan.Started);
                return scan.DiscoveryCtrl.LvDevices.Items.Cast<ListViewItem>().ToArray();
            }
        }

        [Fact]
        public void FirmwareReload_ImageOfAnotherSeries_IsRefused()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            {
                byte[] image = Encoding.ASCII.GetBytes("XY99 Series\0V 1.07\0").Concat(Enumerable.Repeat((byte)0x5A, 3000)).ToArray();
                // The header names another series, so the service reports -1 and the reader must
                // not log an installation.
                Assert.Equal(-1, Reload(device, image));
                // Only 100 ms are allowed because the reload has already finished when this is
                // checked.
                Assert.False(device.WaitFor("installed", 100));
            }
        }
    }
}
