using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alrotra.MC6040;
using Jigfdt.Fdt100;
using Xunit;
using TestSupport;

namespace MC6040.Tests
{
    /// <summary>
    /// The MC6040 DTM as the frame joins it, listening to the stand-in's cyclic telegrams.
    /// </summary>
    public class MC6040Tests
    {
        private const string FunctionCall = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"6\"/></FDT>";

        /// <summary>
        /// The view of function 6, found by the ProgId the DTM names, as the frame opens it; its
        /// Sensor data page, shown (active), fills the software version from the telegrams.
        /// </summary>
        [Fact]
        public void Sensor_data_page_shows_the_stand_ins_software_version()
        {
            UiThread.Run(() =>
            {
                using (var chain = new FrameChain("--version 3.4.5.6"))
                using (var form = new Form())
                {
                    Control view = OpenView(chain, form);
                    var page = Page<Alrotra.MC6040UI.Identification.DeviceIdentData>(view);
                    var version = Descendants(page).OfType<Ixmerix.UIControlLibrary.TextParamCtrl>().Single(c => c.Id == Constants.ParamSwVersion);
                    page.Active = true;

                    Assert.True(FrameChain.WaitUntil(() => version.EditCtrl.Text == "3.4.5.6"), "version shown: '" + version.EditCtrl.Text + "'");
                    Assert.Equal("Software version", version.ParamNameCtrl.Text);
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });
        }

        /// <summary>
        /// The Introduction page's viewer shows the quick help page QHID_MSI-MD.htm from the help
        /// folder that the DTM information names beside the DTM.
        /// </summary>
        [Fact]
        public void Introduction_page_shows_the_help_page_beside_the_DTM()
        {
            UiThread.Run(() =>
            {
                using (var chain = new FrameChain())
                using (var form = new Form())
                {
                    Control view = OpenView(chain, form);
                    var page = Page<Alrotra.MC6040UI.Identification.IntroCtrl>(view);
                    var viewer = Descendants(page).OfType<Telnelin.Help.HtmlHelpViewer>().Single();
                    string dtmDir = Path.GetDirectoryName(chain.Dtm.GetType().Assembly.Location);

                    Assert.Equal(Path.Combine(dtmDir, "Help", "QHID_MSI-MD.htm"), viewer.Url.LocalPath);
                    Assert.True(File.Exists(viewer.Url.LocalPath));
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });
        }

        /// <summary>
        /// The data logger (the view hands it to the adapter) writes a row when a logged value
        /// changes: the stand-in's voltage goes from 24.0 V to 22.5 V.
        /// </summary>
        [Fact]
        public void Data_logger_writes_a_row_that_follows_a_changed_voltage()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var chain = new FrameChain())
                {
                    var adapter = chain.Lookup().LookFor<MC6040DataAdapter>();
                    Assert.True(FrameChain.WaitUntil(adapter.IsExchangingData), "no telegram reached the adapter");
                    var logger = new MC6040DataLogger { FilePath = file };
                    adapter.DataLogger = logger;
                    logger.StartLogger();
                    System.Threading.Thread.Sleep(500);
                    chain.Set("voltage", "22.5");
                    System.Threading.Thread.Sleep(1000);
                    logger.StopLogger();
                }

                string[] lines = File.ReadAllLines(file);
                int column = Array.IndexOf(lines[0].Split(';'), "\"" + Telnelin.Parameter.PathTool.ToMetaPath(Constants.ParamVoltage) + "\"");
                var voltages = lines.Skip(1).Select(l => l.Split(';')[column]).ToArray();
                Assert.Equal(new[] { "\"24.0\"", "\"22.5\"" }, voltages);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The view enables its Device summary button once every block kind and each history
        /// (sent twice) has arrived; the summary it then creates is a PDF file.
        /// </summary>
        [Fact]
        public void Device_summary_pdf_is_written_once_the_data_is_complete()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                UiThread.Run(() =>
                {
                    using (var chain = new FrameChain())
                    using (var form = new Form())
                    {
                        var view = (Alrotra.FDT.MC6040UI.MC6040View)OpenView(chain, form);
                        ToolStripItem summary = view.ToolStripItemCollection["Device summary"];
                        Assert.True(FrameChain.WaitUntil(() => summary.Enabled), "the device summary stayed disabled");

                        var adapter = view.GetLookup().LookFor<MC6040DataAdapter>();
                        Alrotra.MC6040UI.DeviceSummaryCreator.Create(view, adapter, file, view.GetLookup().LookFor<Telnelin.I18N.CultureSwitcher>());
                        Assert.True(FrameChain.WaitUntil(() => File.Exists(file) && new FileInfo(file).Length > 0), "no summary written");
                        ((IDtmActiveXControl)view).PrepareToRelease();
                    }
                });
                Assert.StartsWith("%PDF", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A device that sends another device id is reported once ("Logic Connection").</summary>
        [Fact]
        public void Wrong_device_id_is_reported()
        {
            using (var chain = new FrameChain("--deviceId 5"))
            {
                Assert.True(FrameChain.WaitUntil(() => { lock (chain.Boxes) return chain.Boxes.Count > 0; }), "nothing was reported");
                System.Threading.Thread.Sleep(1000);
                lock (chain.Boxes)
                {
                    string box = Assert.Single(chain.Boxes);
                    Assert.StartsWith("Logic Connection: ", box);
                    Assert.Contains("Wrong device id 5 (expected 4).", box);
                }
            }
        }

        /// <summary>After a foreign device id, the DTM reconnected to the right device reads its telegrams again.</summary>
        [Fact]
        public void Telegrams_are_read_again_after_reconnecting_to_the_right_device()
        {
            using (var chain = new FrameChain("--deviceId 5"))
            {
                Assert.True(FrameChain.WaitUntil(() => { lock (chain.Boxes) return chain.Boxes.Count > 0; }), "nothing was reported");
                var adapter = chain.Lookup().LookFor<MC6040DataAdapter>();
                var state = chain.Lookup().LookFor<Telnelin.TransactionService.IConnectionState>();
                ((IDtm)chain.Dtm).PrepareToReleaseCommunication();
                FrameChain.WaitUntil(() => state.ConnectionState == Telnelin.TransactionService.eConnectionState.Offline, 10000);
                ((IDtm)chain.Dtm).ReleaseCommunication();
                chain.Set("deviceId", "4");
                chain.Dtm.SetCommunication((IFdtCommunication)chain.Comm.GetChannels()[0]);

                Assert.True(FrameChain.WaitUntil(adapter.IsExchangingData), "no telegram reached the adapter after reconnecting");
            }
        }

        /// <summary>Two events whose numbers and hour counters overlap in bits both reach the event history.</summary>
        [Fact]
        public void Event_history_keeps_events_whose_number_and_hours_overlap()
        {
            using (var chain = new FrameChain("--events U3@100,U1@101"))
            {
                var adapter = chain.Lookup().LookFor<MC6040DataAdapter>();
                Assert.True(FrameChain.WaitUntil(() => adapter.EventHistory.Count == 2, 10000), "events kept: " + adapter.EventHistory.Count);
            }
        }

        /// <summary>A whole telegram that arrives in one piece is handed on at once by 083's reader.</summary>
        [Fact]
        public void Telegram_received_in_one_piece_is_handed_on_at_once()
        {
            byte[] telegram = { 0xA9, 1, 1, 0, 4, 0x1B, 1, 7 };
            telegram[3] = new Telnelin.Common.Checksum.Crc8(Telnelin.Common.Checksum.Crc8.Polynom_9B, 0).ComputeHash(telegram, 0, 3)[0];
            var stream = new MemoryStream();
            stream.Write(telegram, 0, telegram.Length);
            var received = new System.Collections.Generic.List<byte[]>();
            var serializer = new Alrotra.TelnelinStdComProtocol.ProtSerializer(null)
            {
                ProcessDataRequest = new Alrotra.StdProtocol.TransactionRequest(),
                SendProcessDataResponse = r => received.Add(r.Data),
            };

            serializer.Deserialize(stream, null, null);

            Assert.Equal(telegram, Assert.Single(received));
        }

        private static Control OpenView(FrameChain chain, Form form)
        {
            string progId = ((IDtmActiveXInformation)chain.Dtm).GetActiveXProgId(FunctionCall);
            Type viewType = typeof(Alrotra.FDT.MC6040UI.MC6040View).Assembly.GetTypes().Single(t =>
                Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false) is ProgIdAttribute a && a.Value == progId);
            var view = (Control)Activator.CreateInstance(viewType);
            form.Controls.Add(view);
            Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), FunctionCall, chain.Dtm));
            return view;
        }

        /// <summary>The page of type T that one of the view's tab nodes holds.</summary>
        private static T Page<T>(Control view)
        {
            return Descendants(view).OfType<Ixmerix.UIControlLibrary.TabReiter>()
                .SelectMany(tab => tab.TreeNodes.Cast<Ixmerix.UIControlLibrary.LeTreeNode>())
                .Select(node => node.Content.AppContent == null ? null : node.Content.AppContent.Control)
                .OfType<T>().Single();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }
    }
}
