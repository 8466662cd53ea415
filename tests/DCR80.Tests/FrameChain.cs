using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace DCR80.Tests
{
    /// <summary>
    /// The DCR80 stand-in (stubs/devices/DCR80) on one end of a socat pty pair; Host is the end the
    /// DTM side opens. The stand-in prints each command it receives and each register it writes.
    /// </summary>
    internal sealed class DeviceOnPty : IDisposable
    {
        private readonly string m_dir;
        private readonly Process m_socat;
        private readonly Process m_device;
        private readonly List<string> m_log = new List<string>();

        public string Host { get; private set; }

        public DeviceOnPty(string arguments = "")
        {
            m_dir = Path.Combine(Path.GetTempPath(), "dcr80-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            Host = Path.Combine(m_dir, "host");
            string dev = Path.Combine(m_dir, "dev");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, dev)) { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, about 5 s, for socat's links, and goes on even if
            // they never appear.
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(dev)); i++) Thread.Sleep(100);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "devices", "DCR80"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            string standIn = Path.Combine(dir, "stubs", "devices", "DCR80", "bin", "Debug", "DCR80Device.exe");
            m_device = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", standIn, dev, arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            m_device.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                // Each stdout line is appended under the lock, and PulseAll wakes any WaitFor so
                // it rescans.
                lock (m_log) { m_log.Add(e.Data); Monitor.PulseAll(m_log); }
            };
            m_device.BeginOutputReadLine();
            if (!WaitFor("ready on")) throw new InvalidOperationException("DCR80 stand-in did not start");
        }

        /// <summary>
        /// A copy taken under the lock, so callers can enumerate it while lines keep arriving.
        /// </summary>
        public string[] Log { get { lock (m_log) return m_log.ToArray(); } }

        public bool WaitFor(string text, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (m_log)
            {
                // Matches any line so far, including ones printed before the call. Wait releases
                // the lock until a new line arrives or the remaining time runs out, and the method
                // returns false once the deadline has passed.
                while (!m_log.Any(line => line.Contains(text)))
                {
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(m_log, left);
                }
                return true;
            }
        }

        public void Dispose()
        {
            // Kill throws for a process that has already exited, so its failures are ignored. Each
            // process gets up to 2 s to exit before the directory holding the links is deleted.
            try { m_device.Kill(); } catch (Exception) { }
            m_device.WaitForExit(2000);
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(2000);
            Directory.Delete(m_dir, true);
        }
    }

    /// <summary>
    /// The communication DTM (090) and 065's DCR80 DTM, brought up the way examples/FdtFrame does it
    /// (persistence InitNew, Environment, InitNew(device type), Config, SetCommunication with the
    /// communication DTM's channel), with the DCR80's bus information pointing at the stand-in's pty.
    /// The DTM asks and reports through message boxes; Boxes answers them and keeps their texts.
    /// </summary>
    internal sealed class FrameChain : IFdtContainer, IFdtTopology, IDisposable
    {
        public readonly Alrotra.FDT.DCR80DTM.CdmDTMCore Dtm;
        public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm;
        /// <summary>
        /// Created together with the chain, so boxes shown while the DTMs start are answered too.
        /// </summary>
        public readonly MessageBoxes Boxes = new MessageBoxes();

        public FrameChain(string port)
        {
            // The communication DTM starts first because the device DTM is bound to its channel
            // below.
            Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
            Start(Comm, "comm", "LeCommInterface");
            Dtm = new Alrotra.FDT.DCR80DTM.CdmDTMCore();
            Start(Dtm, "dtm", "DCR80");

            // Every element whose local name is PortName receives the pty path before the document
            // is written back.
            XElement document = XElement.Parse(Dtm.GetParameters(""));
            foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = port;
            Dtm.SetParameters("", document.ToString());

            Dtm.SetCommunication((IFdtCommunication)Comm.GetChannels()[0]);
            // Polls up to 100 times at 100 ms, about 10 s, without pumping messages. The
            // constructor returns even if no connection was made.
            for (int i = 0; i < 100 && !Connected; i++) Thread.Sleep(100);
        }

        private bool Connected
        {
            // Asks the transaction service found through the view's lookup, so the first check
            // also creates and initialises the view.
            get { return View().GetLookup().LookFor<Telnelin.TransactionService.ITransactionService>().Connected; }
        }

        /// <summary>
        /// The order follows the frame's: persistence init, Environment with this object as
        /// container, device type, user level, then language.
        /// </summary>
        private void Start(object dtm, string systemTag, string deviceType)
        {
            ((UCOMIPersistStreamInit)dtm).InitNew();
            IDtm idtm = (IDtm)dtm;
            idtm.Environment(systemTag, this);
            idtm.InitNew(deviceType);
            idtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>");
            idtm.SetLanguage(System.Globalization.CultureInfo.CurrentUICulture.LCID);
        }

        private Alrotra.FDT.DCR80UI.DCR80View m_view;

        /// <summary>The DCR80 view of the Configuration function, initialised as the frame does; its pages take its lookup.</summary>
        public Alrotra.FDT.DCR80UI.DCR80View View()
        {
            // The view is created once and reused, so every page and every Parameters call shares
            // one lookup. Init passes a function call with functionId 1 and the DTM itself.
            if (m_view == null)
            {
                m_view = new Alrotra.FDT.DCR80UI.DCR80View();
                ((IDtmActiveXControl)m_view).Init(Guid.NewGuid().ToString("D"),
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", Dtm);
            }
            return m_view;
        }

        /// <summary>Runs the message loop of the test thread (the view's and its pages') until done holds.</summary>
        public static bool Pump(Func<bool> done, int timeoutMs = 30000)
        {
            // The condition is checked once more after the loop, so a result that turns true at
            // the deadline still counts. DoEvents runs the queued messages, and the 20 ms sleep
            // limits spinning.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public void Dispose()
        {
            Boxes.Dispose();
        }

        // IFdtContainer
        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { return string.Empty; }

        // IFdtTopology
        public string GetParentNodes(string systemTag) { return string.Empty; }
        public object GetDtmForSystemTag(string systemTag) { return systemTag == "dtm" ? Dtm : systemTag == "comm" ? Comm : null; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return true; }
        public string GetDtmInfoList() { return string.Empty; }
    }

    /// <summary>Answers every message box with Yes (an OK box closes on it too) and keeps its texts.</summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly List<string> m_texts = new List<string>();
        private readonly Thread m_thread;
        private volatile bool m_stop;

        public MessageBoxes()
        {
            m_thread = new Thread(() =>
            {
                while (!m_stop)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Only forms whose type is named MessageBoxForm and that are not yet
                        // tagged are taken. The Tag marks a box as claimed, so later passes skip
                        // it while it is still open.
                        if (form.GetType().Name != "MessageBoxForm" || form.Tag != null) continue;
                        form.Tag = this;
                        // Reading and closing happen on the box's own thread through BeginInvoke,
                        // and so only once that thread pumps messages.
                        form.BeginInvoke(new Action(() =>
                        {
                            // The box text is gathered by reflection from the form's non-public
                            // string fields. Empty ones are dropped, and the rest are joined with
                            // " | " after the caption.
                            string text = string.Join(" | ", form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(s => !string.IsNullOrEmpty(s)));
                            lock (m_texts) { m_texts.Add(form.Text + ": " + text); Monitor.PulseAll(m_texts); }
                            form.DialogResult = DialogResult.Yes;
                        }));
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            m_thread.Start();
        }

        public string[] Texts { get { lock (m_texts) return m_texts.ToArray(); } }

        /// <summary>Whether a box whose text holds the given text has been shown (pumping the test thread's messages meanwhile).</summary>
        public bool WaitFor(string text, int timeoutMs = 30000)
        {
            // Delegates to Pump, so waiting also lets queued answers run on the test thread.
            return FrameChain.Pump(() => Texts.Any(t => t.Contains(text)), timeoutMs);
        }

        /// <summary>
        /// Ends the loop at its next pass, and the background thread gets up to 1 s to finish.
        /// </summary>
        public void Dispose() { m_stop = true; m_thread.Join(1000); }
    }
}
