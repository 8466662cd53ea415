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

namespace MC6040.Tests
{
    /// <summary>
    /// The MC6040 stand-in (stubs/devices/MC6040) on one end of a socat pty pair, the communication
    /// DTM (090) and 106's MC6040 DTM brought up the way examples/FdtFrame does it (persistence
    /// InitNew, Environment, InitNew(device type), Config, SetLanguage, the bus information's port
    /// set through Get/SetParameters, SetCommunication with the communication DTM's channel).
    /// Message boxes are answered and their texts kept.
    /// </summary>
    internal sealed class FrameChain : IFdtContainer, IFdtTopology, IDisposable
    {
        private readonly string m_dir;
        private readonly Process m_socat;
        private readonly Process m_device;
        public readonly Alrotra.FDT.MC6040DTM.CdmDTMCore Dtm;
        public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm;
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Set by Dispose and read by the box-answering thread; volatile so that thread sees the
        /// change without a lock.
        /// </summary>
        private volatile bool m_stop;

        public FrameChain(string deviceOptions = "")
        {
            // A GUID-named folder keeps the pty links of parallel or leftover runs apart.
            m_dir = Path.Combine(Path.GetTempPath(), "mc6040-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            string host = Path.Combine(m_dir, "host"), dev = Path.Combine(m_dir, "dev");
            // The two pty links are created by socat asynchronously, so they may not exist yet
            // when Start returns.
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", host, dev)) { UseShellExecute = false });
            // Polls up to 50 times, 100 ms apart, which is about 5 s. Startup goes on even if the
            // links never appear.
            for (int i = 0; i < 50 && !(File.Exists(host) && File.Exists(dev)); i++) Thread.Sleep(100);
            m_device = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", StandIn(), dev, deviceOptions))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            m_device.StandardOutput.ReadLine(); // "ready on ..."
            // The thread starts before any DTM runs, so a box raised during startup is already
            // answered.
            new Thread(AnswerBoxes) { IsBackground = true }.Start();

            Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
            // The communication DTM must be up before SetCommunication below, which takes its
            // first channel.
            Start(Comm, "comm", "LeCommInterface");
            Dtm = new Alrotra.FDT.MC6040DTM.CdmDTMCore();
            Start(Dtm, "dtm", "MSIMDFB");
            XElement document = XElement.Parse(Dtm.GetParameters(""));
            // Every PortName element, wherever it is nested, is pointed at the host end of the pty
            // pair.
            foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = host;
            Dtm.SetParameters("", document.ToString());
            Dtm.SetCommunication((IFdtCommunication)Comm.GetChannels()[0]);
        }

        /// <summary>Changes a value of the stand-in's state (a key of its state.txt).</summary>
        public void Set(string key, string value)
        {
            m_device.StandardInput.WriteLine(key + "=" + value);
            m_device.StandardInput.Flush();
        }

        private void Start(object dtm, string systemTag, string deviceType)
        {
            ((UCOMIPersistStreamInit)dtm).InitNew();
            IDtm idtm = (IDtm)dtm;
            idtm.Environment(systemTag, this);
            idtm.InitNew(deviceType);
            // Maintenance user level, passed as Config XML.
            idtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>");
            idtm.SetLanguage(1033);
        }

        /// <summary>The DTM's services, handed to a control that registers as its views do.</summary>
        public Telnelin.Services.Lookup Lookup()
        {
            // Each call registers a new view under a fresh GUID invoke id. The lookup is taken
            // from what the DTM associates with it during registration.
            View view = new View();
            Dtm.RegisterActiveXControl("MC6040.Tests.View", Guid.NewGuid().ToString("D"), view, false);
            return view.Lookup;
        }

        /// <summary>Pumps this thread's messages until the condition holds or the time is up.</summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMs = 30000)
        {
            // The condition is checked before the deadline, so a condition that already holds
            // returns true at once. DoEvents keeps this thread's message loop running while it
            // waits.
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Accepts every Init and release request. Its only job is to keep the lookup the DTM hands
        /// over.
        /// </summary>
        private sealed class View : IDtmActiveXControl, Telnelin.Services.IAssociatableLookup
        {
            public Telnelin.Services.Lookup Lookup;
            public void AssociateLookup(Telnelin.Services.Lookup lookup) { Lookup = lookup; }
            public bool Init(string invokeId, string functionCall, IDtm dtm) { return true; }
            public bool PrepareToRelease() { return true; }
        }

        /// <summary>Closes every message box (wherever it was opened) and keeps caption and texts.</summary>
        private void AnswerBoxes()
        {
            // Polls every 100 ms until Dispose sets m_stop. OpenForms is copied to an array first
            // because boxes open and close while it is walked.
            while (!m_stop)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Tag marks a box as already queued, so each box is read and closed only once
                    // even though polling sees it again.
                    if (form.GetType().Name != "MessageBoxForm" || form.Tag != null) continue;
                    form.Tag = this;
                    // BeginInvoke runs the work on the box's own UI thread. The text is the joined
                    // non-empty private string fields; setting DialogResult closes the modal box.
                    form.BeginInvoke(new Action(() =>
                    {
                        string text = string.Join(" | ", form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(s => !string.IsNullOrEmpty(s)));
                        lock (Boxes) Boxes.Add(form.Text + ": " + text);
                        form.DialogResult = DialogResult.OK;
                    }));
                }
                Thread.Sleep(100);
            }
        }

        private static string StandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holds stubs/devices/MC6040; the
            // exe is then expected under its bin/Debug.
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "devices", "MC6040")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "stubs", "devices", "MC6040", "bin", "Debug", "MC6040Device.exe");
        }

        /// <summary>Releases the communication as a frame does before the device goes away.</summary>
        public void Dispose()
        {
            // The state service is fetched before the release starts, so its ConnectionState can
            // be watched during the wait.
            var state = Lookup().LookFor<Telnelin.TransactionService.IConnectionState>();
            ((IDtm)Dtm).PrepareToReleaseCommunication();
            // Waits up to 10 s for Offline and ignores a timeout, so ReleaseCommunication runs
            // either way.
            WaitUntil(() => state.ConnectionState == Telnelin.TransactionService.eConnectionState.Offline, 10000);
            ((IDtm)Dtm).ReleaseCommunication();
            m_stop = true;
            // Kill can throw when the process has already exited; that is ignored, and WaitForExit
            // bounds the wait to 2 s.
            try { m_device.Kill(); } catch (Exception) { }
            m_device.WaitForExit(2000);
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(2000);
            Directory.Delete(m_dir, true);
        }

        // IFdtContainer
        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        /// <summary>
        /// Unlike OpenActiveXRequest, closing is always reported as granted, so the DTM's own close
        /// requests succeed.
        /// </summary>
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { return string.Empty; }

        // IFdtTopology
        public string GetParentNodes(string systemTag) { return string.Empty; }
        /// <summary>
        /// Answers only the two system tags that Start gave the DTMs, and null for anything else.
        /// </summary>
        public object GetDtmForSystemTag(string systemTag) { return systemTag == "dtm" ? Dtm : systemTag == "comm" ? Comm : null; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return true; }
        public string GetDtmInfoList() { return string.Empty; }
    }
}
