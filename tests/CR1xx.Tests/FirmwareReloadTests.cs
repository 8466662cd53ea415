using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelmeVio.FirmwareReload.Reload;
using BelmeVioUI.Maintenance;
using Xunit;

namespace CR1xx.Tests
{
    /// <summary>103's firmware reload against the CR1xx stand-in on a pty.</summary>
    public class FirmwareReloadTests
    {
        [Fact]
        public void FirmwareReload_AfterTheDtmReleasedItsCommunication_CompletesASmallImage()
        {
            // On the tests' UI thread: the first thread that makes a control owns Mono's
            // WindowsFormsSynchronizationContext, which the views of the other tests send to.
            FrameChain.OnUiThread(() =>
            {
                using (DeviceOnPty device = new DeviceOnPty())
                using (FrameChain frame = new FrameChain(device.Host))
                {
                    // as 041's FirmwareReloadCtrl does on the UI thread before the reload: the comm DTM closes the port
                    dtmMANAGERWrapper.CdmDTMBase dtm = frame.Lookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                    Thread ui = new Thread(() => { dtm.SetBusy(false); dtm._PrepareToReleaseCommunication(); dtm._ReleaseCommunication(); });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(FrameChain.Pump(() => !ui.IsAlive, 40000));

                    string file = Path.GetTempFileName();
                    File.WriteAllBytes(file, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
                    string error = null;
                    using (Reload reload = new Reload(file, device.Host, 115200, false))
                    {
                        reload.Error += (s, e) => error = e.Message;
                        reload.Connect();
                        Assert.True(reload.CheckConnection(), error);
                        reload.StartReload();
                    }
                    File.Delete(file);
                    Assert.Null(error);
                    Assert.True(device.WaitFor("reload: firmware of 300 bytes installed"));
                }
            });
        }

        /// <summary>
        /// 041's Firmware Reload page on the DTM's lookup (as CR1xxView opens it): a file of another
        /// series is cancelled at the mismatch warning (No), then Start Reload with a CR 110 file
        /// finishes on the stand-in. Before, the second start found the DTM already released ("Wrong
        /// DTM state") and the first reload's port reader, left blocked after its close, took the
        /// stand-in's answer to the second one's "V".
        /// </summary>
        [Fact]
        public void FirmwareReload_CancelledAtTheMismatchWarning_ThenARightFileCompletes()
        {
            FrameChain.OnUiThread(() =>
            {
                string other = WriteIad("CR 100");
                string right = WriteIad("CR 110");
                using (DeviceOnPty device = new DeviceOnPty())
                using (FrameChain frame = new FrameChain(device.Host))
                using (Form form = new Form())
                {
                    frame.AnswerNoTo = "does not match";
                    FirmwareReloadCtrl page = new FirmwareReloadCtrl(frame.Lookup()) { Dock = DockStyle.Fill };
                    form.Controls.Add(page);
                    form.Show();
                    FileDialog fileDialog = (FileDialog)typeof(FirmwareReloadCtrl).GetField("openReloadFileDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    ComboBox port = (ComboBox)page.Controls.Find("comPortSelectComboBox", true)[0];
                    ComboBox baudRate = (ComboBox)page.Controls.Find("baudRateSelectComboBox", true)[0];
                    Button start = (Button)page.Controls.Find("startReloadButton", true)[0];
                    Control status = page.Controls.Find("statusTextBox", true)[0];

                    // the file chosen, then the port: its selection reads the file's header
                    fileDialog.FileName = other;
                    port.SelectedIndex = port.Items.Add(device.Host);
                    start.PerformClick();
                    Assert.True(FrameChain.Pump(() => status.Text == "Reload cancelled"), status.Text + "\n" + frame.Boxes);
                    Assert.False(device.WaitFor("reload: started", 0));

                    fileDialog.FileName = right;
                    baudRate.SelectedIndex = 0;
                    start.PerformClick();
                    Assert.True(FrameChain.Pump(() => status.Text == "Reload finished", 60000), status.Text + "\n" + frame.Boxes);
                    Assert.True(device.WaitFor("reload: firmware of " + new FileInfo(right).Length + " bytes installed", 0), frame.Boxes);
                    Assert.DoesNotContain("Wrong DTM state", frame.Boxes);
                    Assert.Contains("Update completed successfully", frame.Boxes);
                }
                File.Delete(other);
                File.Delete(right);
            });
        }

        /// <summary>A firmware file as FirmwareFileHeaderParser reads it: zlib data XOR 0xAA, its 1024-byte header naming the series.</summary>
        private static string WriteIad(string series)
        {
            byte[] data = new byte[1024 + 200];
            Encoding.ASCII.GetBytes(series).CopyTo(data, 264);
            byte[] file = Ionic.Zlib.ZlibStream.CompressBuffer(data).Select(b => (byte)(b ^ 0xAA)).ToArray();
            string path = Path.Combine(Path.GetTempPath(), "cr1xx-tests-" + series.Replace(" ", "") + "-" + System.Guid.NewGuid().ToString("N") + ".iad");
            File.WriteAllBytes(path, file);
            return path;
        }
    }
}
