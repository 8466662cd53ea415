/*
 * Runs the BCL148 DTM end to end against a reader process over a pseudo-terminal pair. Device
 * starts socat and the reader, and it rebuilds the reader's image from the reader's log. Frame
 * acts as the FDT container: it brings up both DTMs, points the BCL148's port at the pty, joins it
 * to the communication DTM's first channel and answers every message box. Each test drives an
 * upload, a download or a terminal action, waits through WaitForBox or Pump for the result, then
 * checks the reader's image or the page. Device and Frame live in using blocks, so the processes
 * are killed and the box thread stops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Alrotra.BCL148UI.Configuration;
using Alrotra.BCL148UI.Diagnosis;
using Alrotra.FDT.BCL148DTM;
using Alrotra.FDT.BCL148UI;
using Alrotra.PT.Parameter;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using TestSupport;
using Xunit;

namespace BCL148.Tests
{
    /// <summary>
    /// 100's BCL148 DTM under the communication DTM, as examples/FdtFrame joins them (the bus information's
    /// port set to a pty), against the reader stand-in (stubs/devices/BCL148) on the other end; its view
    /// is initialised with the DTM as the frame does, and the pages are hosted on the view's lookup.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void Download_WritesAPageValueIntoTheReadersImage()
        {
            UiThread.Run(() =>
            {
                using (var device = new Device(""))
                using (var frame = new Frame(device.Host))
                {
                    var parameters = frame.View.GetLookup().LookFor<ParameterDataService>();
                    // The new value is set straight on the parameter's TempValue, with no page
                    // open; only the download can carry it to the reader.
                    var type = parameters.GetParameterById("decode.code2.type");
                    ((Alrotra.PT.Parameter.DataModel.ByteSelection)type).TempValue = 7;

                    // The invokeId is a fresh GUID. The outcome shows up as a message box, which
                    // WaitForBox awaits for up to 20 s; on failure the assert prints every
                    // recorded box.
                    Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                    Assert.True(frame.WaitForBox("successfully transferred"), string.Join("\n", frame.Boxes));
                    // Image() rebuilds the reader's bytes from its log, so a 7 at the parameter's
                    // address shows that the value crossed the pty.
                    Assert.Equal(7, device.Image()[(int)type.Address]);
                }
            });
        }

        [Fact]
        public void Upload_ShowsTheReadersValueInTheOpenPage()
        {
            UiThread.Run(() =>
            {
                using (var device = new Device("--set 11=02"))
                using (var frame = new Frame(device.Host))
                {
                    // The page is built before the upload so the test can watch it update. Its
                    // combo box is read from the private field code1TypeCtrl by reflection.
                    var page = new DecodeTableCtrl(frame.View.GetLookup()) { Parent = new Panel() };
                    var code1 = (Ixmerix.UIControlLibrary.SelectParamCtrl)typeof(DecodeTableCtrl).GetField("code1TypeCtrl",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
                    Assert.Equal(0, code1.EditCtrl.SelectedIndex);

                    Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                    Assert.True(frame.WaitForBox("successfully received"), string.Join("\n", frame.Boxes));
                    // The page takes the uploaded value later, so the message loop is processed
                    // until the index becomes 2.
                    Assert.True(frame.Pump(() => code1.EditCtrl.SelectedIndex == 2), "the page shows " + code1.EditCtrl.SelectedIndex);
                }
            });
        }

        [Fact]
        public void Download_WritesAFramingPageValueIntoTheReadersImage()
        {
            UiThread.Run(() =>
            {
                using (var device = new Device(""))
                using (var frame = new Frame(device.Host))
                {
                    var page = new FramingProtocolCtrl(frame.View.GetLookup()) { Parent = new Panel() };
                    var prefix = page.Controls.Find("tx_prefix2Ctrl", true).Cast<Ixmerix.UIControlLibrary.SelectParamCtrl>().Single();
                    // the user's pick: ETX
                    prefix.EditCtrl.SelectedIndex = 3;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                    // WinForms raises only for a user's choice. The protected
                    // OnSelectionChangeCommitted is therefore invoked by reflection so the page
                    // handles the pick as it would the user's.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(prefix.EditCtrl, new object[] { EventArgs.Empty });

                    Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                    Assert.True(frame.WaitForBox("successfully transferred"), string.Join("\n", frame.Boxes));
                    var parameter = frame.View.GetLookup().LookFor<ParameterDataService>().GetParameterById(prefix.Id);
                    // The expected byte is the chosen index 3, read at the address of the
                    // parameter whose id the control carries.
                    Assert.Equal(3, device.Image()[(int)parameter.Address]);
                }
            });
        }

        [Fact]
        public void Upload_KeepsTheReadersNonZeroControlValueInItsField()
        {
            UiThread.Run(() =>
            {
                // scans without data (address 9) 44, which checks the page's enable box
                using (var device = new Device("--set 9=2C"))
                using (var frame = new Frame(device.Host))
                {
                    var page = new DecodeControlCtrl(frame.View.GetLookup()) { Parent = new Panel() };
                    var scans = page.Controls.Find("scansWithoutDataCtrl", true).Cast<Ixmerix.UIControlLibrary.NumericParamCtrl>().Single();
                    var enabled = page.Controls.Find("scansWithoutDataEnabledCheck", true).Cast<CheckBox>().Single();
                    Assert.False(enabled.Checked);

                    Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                    Assert.True(frame.WaitForBox("successfully received"), string.Join("\n", frame.Boxes));
                    // Once the upload's box has appeared, the enable box must become checked. The
                    // numeric control must then show 44, and the parameter's TempValue must keep
                    // 44.
                    Assert.True(frame.Pump(() => enabled.Checked), "the page did not take the uploaded value");
                    Assert.Equal(44, scans.EditCtrl.Value);
                    var parameter = (Alrotra.PT.Parameter.DataModel.ByteParameter)frame.View.GetLookup().LookFor<ParameterDataService>().GetParameterById(scans.Id);
                    Assert.Equal(44, parameter.TempValue);
                }
            });
        }

        [Fact]
        public void Terminal_ShowsTheReadersAnswerToTheVersionRequest()
        {
            UiThread.Run(() =>
            {
                using (var device = new Device("--version \"BCL148 V 9.99\""))
                using (var frame = new Frame(device.Host))
                {
                    // Showing the form creates the terminal's handles before the button is
                    // clicked.
                    var host = new Form();
                    var terminal = new TerminalCtrl(frame.View.GetLookup());
                    host.Controls.Add(terminal);
                    host.Show();
                    var output = terminal.Controls.Find("terminalOutput", true).Single();
                    ((Button)terminal.Controls.Find("versionBtn", true).Single()).PerformClick();

                    // The output must contain the reader's version text from the --version
                    // argument, and also the outgoing request line.
                    Assert.True(frame.Pump(() => output.Text.Contains("BCL148 V 9.99")), output.Text);
                    Assert.Contains("PC     -> V", output.Text);
                    host.Close();
                }
            });
        }

        [Fact]
        public void Upload_WithTheTerminalShown_ShowsItsBoxOnTheUiThread()
        {
            UiThread.Run(() =>
            {
                using (var device = new Device(""))
                using (var frame = new Frame(device.Host))
                {
                    // the terminal writes the upload's telegrams on the UI thread, the box must come there too
                    var host = new Form();
                    host.Controls.Add(new TerminalCtrl(frame.View.GetLookup()));
                    host.Show();

                    Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                    Assert.True(frame.WaitForBox("successfully received"), string.Join("\n", frame.Boxes));
                    // Frame tags each box with the managed id of the thread its BeginInvoke ran
                    // on, which is the box's own thread; that id must equal this test's thread.
                    Assert.Contains(frame.Boxes, b => b.Contains("successfully received") && b.EndsWith(" | thread " + Thread.CurrentThread.ManagedThreadId));
                    host.Close();
                }
            });
        }

        /// <summary>The stand-in on one end of a socat pty pair; it prints each part of its image it writes.</summary>
        private sealed class Device : IDisposable
        {
            /// <summary>
            /// A new temp folder for each device holds the two pty links, and Dispose deletes it.
            /// </summary>
            private readonly string m_dir = Path.Combine(Path.GetTempPath(), "bcl148-tests-" + Guid.NewGuid().ToString("N"));
            private readonly Process m_socat;
            private readonly Process m_device;
            private readonly List<string> m_log = new List<string>();

            /// <summary>The DTM's parameter image (BCL148V6100.std).</summary>
            private const int ImageSize = 157;

            /// <summary>
            /// Host is the pty link path given to the DTM as its port; the reader is started on the
            /// other link, dev.
            /// </summary>
            public readonly string Host;

            public Device(string arguments)
            {
                Directory.CreateDirectory(m_dir);
                Host = Path.Combine(m_dir, "host");
                string dev = Path.Combine(m_dir, "dev");
                // socat joins two raw pseudo-terminals without echo and links them at Host and
                // dev. The loop then waits up to 50 × 100 ms = 5 s for both links to exist.
                m_socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, dev)) { UseShellExecute = false });
                for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(dev)); i++) Thread.Sleep(100);
                // Starting from the test's base directory, the loop climbs parent folders until
                // one holds stubs/devices/BCL148. TrimEnd('/') is needed because GetDirectoryName
                // of a path ending in a slash returns that same folder.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs", "devices", "BCL148"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // The reader runs under mono on the dev end with --size 157, followed by the
                // test's own arguments. Its standard output is redirected so that its lines can be
                // logged.
                m_device = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" --size {2} {3}",
                    Path.Combine(dir, "stubs", "devices", "BCL148", "bin", "Debug", "BCL148Device.exe"), dev, ImageSize, arguments))
                { UseShellExecute = false, RedirectStandardOutput = true });
                // Every output line is appended under the m_log lock, and PulseAll wakes the
                // constructor's wait; a null Data marks the end of the stream and is skipped.
                m_device.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_log) { m_log.Add(e.Data); Monitor.PulseAll(m_log); } };
                m_device.BeginOutputReadLine();
                // The constructor blocks until a line starting with "ready on" arrives. Each Wait
                // allows 10 s for the next line, so the assert fails only after 10 s with no
                // output at all.
                lock (m_log) while (!m_log.Any(l => l.StartsWith("ready on"))) Assert.True(Monitor.Wait(m_log, 10000), "the stand-in did not start");
            }

            /// <summary>The image as the stand-in's "image from..to: hex" lines wrote it.</summary>
            public byte[] Image()
            {
                // Bytes that no log line wrote stay 0. Example: "image 10..12: 0A0B0C" gives from
                // = 10, the text between "image " and the first dot, and writes 0x0A, 0x0B and
                // 0x0C at 10, 11 and 12. Lines are applied in log order, so the last write of each
                // byte wins.
                var image = new byte[ImageSize];
                lock (m_log)
                {
                    foreach (string line in m_log.Where(l => l.StartsWith("image ")))
                    {
                        int from = int.Parse(line.Substring(6, line.IndexOf('.') - 6));
                        string hex = line.Substring(line.IndexOf(": ") + 2);
                        for (int i = 0; i < hex.Length / 2; i++) image[from + i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                    }
                }
                return image;
            }

            public void Dispose()
            {
                // A Kill that throws, such as for a process that has already exited, is ignored.
                // Each process then gets up to 2 s to exit before the folder holding the links is
                // removed.
                try { m_device.Kill(); } catch (Exception) { }
                try { m_socat.Kill(); } catch (Exception) { }
                m_device.WaitForExit(2000);
                m_socat.WaitForExit(2000);
                Directory.Delete(m_dir, true);
            }
        }

        /// <summary>
        /// The communication DTM and the BCL148 DTM brought up as the frame does, the BCL148's port set in its
        /// bus information, its view initialised; the DTM's message boxes are answered Yes and their texts kept, each
        /// with the thread it runs on.
        /// </summary>
        private sealed class Frame : IFdtContainer, IFdtTopology, IDisposable
        {
            public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
            public readonly CdmDTMCore Dtm = new CdmDTMCore();
            public readonly BCL148View View = new BCL148View();
            /// <summary>
            /// One entry per message box: its string fields joined by " | ", then " | thread " and
            /// the thread id. Every access takes its lock.
            /// </summary>
            public readonly List<string> Boxes = new List<string>();
            /// <summary>
            /// Set by Dispose; it is volatile so the box thread sees the change and ends its loop.
            /// </summary>
            private volatile bool m_stop;

            public Frame(string port)
            {
                // The DTM asks and reports in message boxes, some of them on its worker thread: each is answered Yes.
                new Thread(() =>
                {
                    while (!m_stop)
                    {
                        // Every 100 ms, open forms whose type is named MessageBoxForm and whose
                        // Tag is still null are collected; ToArray copies them before the loop.
                        // Setting Tag marks a box as taken, so later passes skip it.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Tag == null).ToArray())
                        {
                            box.Tag = this;
                            // BeginInvoke runs the recording and the Yes answer on the box's own
                            // thread. Setting DialogResult on a modal form closes it, so the call
                            // that showed the box returns Yes.
                            box.BeginInvoke(new Action(() =>
                            {
                                lock (Boxes) Boxes.Add(string.Join(" | ", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))) + " | thread " + Thread.CurrentThread.ManagedThreadId);
                                box.DialogResult = DialogResult.Yes;
                            }));
                        }
                        Thread.Sleep(100);
                    }
                }) { IsBackground = true }.Start();
                // Both DTMs come up through Start, with the system tags that GetDtmForSystemTag
                // maps back to them.
                Start(Comm, "comm", "LeCommInterface");
                Start(Dtm, "dtm", "BCL148");
                // Every PortName element in the BCL148's parameter document is set to the pty
                // path, matched by local name whatever its namespace, and the document is written
                // back.
                XElement document = XElement.Parse(Dtm.GetParameters(""));
                foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = port;
                Dtm.SetParameters("", document.ToString());
                Assert.True(((IDtmActiveXControl)View).Init(Guid.NewGuid().ToString("D"),
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", Dtm));
                // The BCL148 is joined to the communication DTM's first channel. Connecting
                // completes later, so the message loop is processed until the view's transaction
                // service reports Connected.
                Dtm.SetCommunication((IFdtCommunication)Comm.GetChannels()[0]);
                Assert.True(Pump(() => View.GetLookup().LookFor<Telnelin.TransactionService.ITransactionService>().Connected), "not connected");
            }

            /// <summary>
            /// Brings a DTM up in the frame's order: stream InitNew, Environment with this object
            /// as container, InitNew with the device type, Config at Maintenance user level, then
            /// SetLanguage 1033 (English, United States).
            /// </summary>
            private void Start(object dtm, string systemTag, string deviceType)
            {
                ((UCOMIPersistStreamInit)dtm).InitNew();
                ((IDtm)dtm).Environment(systemTag, this);
                ((IDtm)dtm).InitNew(deviceType);
                ((IDtm)dtm).Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>");
                ((IDtm)dtm).SetLanguage(1033);
            }

            /// <summary>Runs the message loop until the condition holds or 20 s pass.</summary>
            public bool Pump(Func<bool> condition)
            {
                // The condition is tested before each pass, so a condition that already holds
                // returns at once; each pass processes queued messages and then sleeps 20 ms.
                var watch = Stopwatch.StartNew();
                while (!condition())
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(20)) return false;
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return true;
            }

            /// <summary>
            /// Boxes is read under the same lock that the box callbacks take when they add to it.
            /// </summary>
            public bool WaitForBox(string text) { return Pump(() => { lock (Boxes) return Boxes.Any(b => b.Contains(text)); }); }

            /// <summary>
            /// Only the box thread is stopped here.
            /// </summary>
            public void Dispose() { m_stop = true; }

            /// <summary>
            /// The container and topology answers are fixed: data-set locks always succeed, ActiveX
            /// open requests are refused, and the dialog and list answers are empty.
            /// </summary>
            public bool LockDataSet(string systemTag) { return true; }
            public bool UnlockDataSet(string systemTag) { return true; }
            public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
            public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
            public void OnFunctionChanged(string systemTag) { }
            public string UserDialog(string systemTag, string userMessage) { return string.Empty; }
            public string GetParentNodes(string systemTag) { return string.Empty; }
            /// <summary>
            /// Maps the tags used in Start back to the DTM objects; any other tag gives null.
            /// </summary>
            public object GetDtmForSystemTag(string systemTag) { return systemTag == "dtm" ? Dtm : systemTag == "comm" ? Comm : null; }
            public bool ReleaseDtmForSystemTag(string systemTag) { return true; }
            public string GetDtmInfoList() { return string.Empty; }
        }
    }
}
