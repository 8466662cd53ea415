/*
 * Drives a topology scan from start to finish. A CdmDTMCore is initialised inside a fake frame and
 * asked to scan on its first channel. The XML it reports back through IDtmScanEvents is checked
 * for the LAN device that the test starts. A timer clicks OK on the scan options dialog whenever
 * that dialog appears. The order matters: the device and timer exist before ScanRequest, and
 * Environment and InitNew run before GetChannels.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using LeStdDevice;
using Telnelin.DeviceDiscovery;
using Telnelin.FDT.StdCommDTM;
using Xunit;
using TestSupport;

namespace Comm.Tests
{
    public class TopologyScanTests
    {
        /// <summary>The frame's part: container, topology, and the scan responses the DTM signals.</summary>
        private sealed class Frame : IFdtContainer, IFdtTopology, IDtmScanEvents
        {
            /// <summary>
            /// OnScanResponse adds to this collection, and the polling loop takes from it, waiting
            /// up to 50 ms per take.
            /// </summary>
            public readonly BlockingCollection<string> Responses = new BlockingCollection<string>();

            /// <summary>
            /// The remaining container and topology members answer with fixed values: data sets
            /// always lock and unlock, while ActiveX requests and DTM lookups are refused or empty.
            /// </summary>
            public bool LockDataSet(string systemTag) { return true; }
            public bool UnlockDataSet(string systemTag) { return true; }
            public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
            public bool CloseActiveXRequest(string systemTag, string invokeId) { return false; }
            public void OnFunctionChanged(string systemTag) { }
            public string UserDialog(string systemTag, string userMessage) { return string.Empty; }
            public string GetParentNodes(string systemTag) { return string.Empty; }
            public object GetDtmForSystemTag(string systemTag) { return null; }
            public bool ReleaseDtmForSystemTag(string systemTag) { return false; }
            public string GetDtmInfoList() { return string.Empty; }
            public void OnScanResponse(string invokeId, string response) { Responses.Add(response); }
        }

        /// <summary>
        /// A topology scan asked of the communication DTM's channel runs 076's ToplogyScan (its
        /// options dialog accepted with the LAN interface) and answers with ScanIdentification XML
        /// that names the LAN device stand-in by its tag and address.
        /// </summary>
        [Fact]
        public void ScanRequest_OnTheChannel_AnswersWithTheLanDevice()
        {
            UiThread.Run(() =>
            {
                using (new LanDevice(0, "00A0B1C6", new ParameterTable()))
                using (Timer accept = new Timer { Interval = 200 })
                {
                    Frame frame = new Frame();
                    CdmDTMCore dtm = new CdmDTMCore();
                    ((UCOMIPersistStreamInit)dtm).InitNew();
                    Assert.True(dtm.Environment("comm", frame));
                    Assert.True(dtm.InitNew("LeCommInterface"));
                    IFdtChannelSubTopology channel = (IFdtChannelSubTopology)dtm.GetChannels()[0];

                    // Each tick looks for an open TopologyScanOptionsDlg and clicks OK only once
                    // the button is enabled. A dialog that is not ready yet is tried again 200 ms
                    // later.
                    accept.Tick += (s, e) =>
                    {
                        TopologyScanOptionsDlg dialog = Application.OpenForms.OfType<TopologyScanOptionsDlg>().FirstOrDefault();
                        Button ok = dialog == null ? null : (Button)dialog.Controls.Find("btnOK", true).FirstOrDefault();
                        if (ok != null && ok.Enabled)
                            ok.PerformClick();
                    };
                    accept.Start();
                    Assert.True(channel.ScanRequest("scan1", "LeStdProtocol"));

                    string final = null;
                    Stopwatch watch = Stopwatch.StartNew();
                    // Responses not marked resultState="final" are skipped. DoEvents keeps the
                    // timer and dialog running while the loop waits, up to 20 s in total.
                    while (final == null && watch.ElapsedMilliseconds < 20000)
                    {
                        Application.DoEvents();
                        string response;
                        if (frame.Responses.TryTake(out response, 50) && response.Contains("resultState=\"final\""))
                            final = response;
                    }
                    Assert.NotNull(final);
                    Assert.Contains("<IdDeviceTag ident:value=\"00A0B1C6\"", final);
                    Assert.Contains("<IdAddress ident:value=\"127.0.0.1\"", final);
                }
            });
        }
    }
}
