using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using dtmMANAGERWrapper;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using LeStdDevice;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Xunit;
using CommDtm = Telnelin.FDT.StdCommDTM.CdmDTMCore;

namespace RS6045.Tests
{
    /// <summary>
    /// What examples/FdtFrame starts for an RS-family device DTM, on the gateway stand-in (LeStdDevice's
    /// gateway mode, on a free port of 127.0.0.1, which the DTM's bus information template beside the tests
    /// names while the run lasts): the communication DTM and its channel, the device DTM brought up as the
    /// frame does, SetCommunication,
    /// and a registered control that is handed the DTM's lookup, as a view is. Runs on the UI thread that
    /// OnUiThread gives, as the frame's.
    /// </summary>
    internal sealed class GatewayRun : IFdtContainer, IFdtTopology, IDtmActiveXControl, IAssociatableLookup
    {
        public const string Serial = "00A0B1C2";
        public IDtm Dtm;
        public Lookup Lookup;
        private readonly Dictionary<string, object> m_dtms = new Dictionary<string, object>();

        public static void Run(IDtm dtm, string deviceType, string family, string type, Action<GatewayRun> test, params string[] features)
        {
            OnUiThread(() =>
            {
                var gateway = new GatewayDevice(family, type, Serial, new Dictionary<uint, string> { { 10, "maint" }, { 15, "commission" }, { 25, "expert" } },
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateway.txt"), features);
                string[] templates = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml"), "ComConfig.*.Templ.xml");
                string[] texts = templates.Select(File.ReadAllText).ToArray();
                using (var lan = new LanDevice(0, Serial, gateway.Answer, family))
                {
                    try
                    {
                        foreach (string template in templates)
                            File.WriteAllText(template, Regex.Replace(File.ReadAllText(template), "<Port>\\d+</Port>", "<Port>" + lan.Port + "</Port>"));
                        var run = new GatewayRun();
                        try { test(run.Start(dtm, deviceType)); }
                        finally { run.Release(); }
                    }
                    finally
                    {
                        for (int i = 0; i < templates.Length; i++)
                            File.WriteAllText(templates[i], texts[i]);
                    }
                }
            });
        }

        /// <summary>The device DTM brought up as the frame does, without a channel (offline, as before a device is chosen).</summary>
        public static void Offline(IDtm dtm, string deviceType, Action<GatewayRun> test)
        {
            OnUiThread(() =>
            {
                var run = new GatewayRun { Dtm = dtm };
                ((UCOMIPersistStreamInit)dtm).InitNew();
                Assert.True(dtm.Environment("dtm", run));
                Assert.True(dtm.InitNew(deviceType));
                Assert.True(dtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>"));
                dtm.SetLanguage(1033);
                run.m_dtms["dtm"] = dtm;
                Assert.True(((CdmDTMCoClass)dtm).RegisterActiveXControl("probe", Guid.NewGuid().ToString("D"), run, false));
                try { test(run); }
                finally { dtm.PrepareToRelease(); }
            });
        }

        /// <summary>Offline, with the RSL 420 chosen as Device selection chooses it, so that its models are loaded.</summary>
        public static void OfflineRsl420(Action<GatewayRun> test)
        {
            Offline(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", run =>
            {
                var type = new Alrotra.StdProtocol.BusInformation.TypeIdentification("RSL 400", "LE", "RSL 420") { ConfVersion = "1.0" };
                Assert.True(run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>()
                    .SetTypeIdentification(type, Telnelin.RS6045.DeviceIdentityService.eTypeOrigin.fromUi));
                test(run);
            });
        }

        /// <summary>An IStream over memory: what a frame hands the DTM's persistence to save a data set to and load it from.</summary>
        public sealed class ComStream : System.Runtime.InteropServices.UCOMIStream
        {
            public readonly MemoryStream Data = new MemoryStream();
            public void Read(byte[] pv, int cb, IntPtr pcbRead) { int n = Data.Read(pv, 0, cb); if (pcbRead != IntPtr.Zero) System.Runtime.InteropServices.Marshal.WriteInt32(pcbRead, n); }
            public void Write(byte[] pv, int cb, IntPtr pcbWritten) { Data.Write(pv, 0, cb); if (pcbWritten != IntPtr.Zero) System.Runtime.InteropServices.Marshal.WriteInt32(pcbWritten, cb); }
            public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { long p = Data.Seek(dlibMove, (SeekOrigin)dwOrigin); if (plibNewPosition != IntPtr.Zero) System.Runtime.InteropServices.Marshal.WriteInt64(plibNewPosition, p); }
            public void SetSize(long libNewSize) { Data.SetLength(libNewSize); }
            public void CopyTo(System.Runtime.InteropServices.UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
            public void Commit(int grfCommitFlags) { }
            public void Revert() { }
            public void LockRegion(long libOffset, long cb, int dwLockType) { }
            public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
            public void Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag) { pstatstg = new System.Runtime.InteropServices.STATSTG { cbSize = Data.Length, type = 2 }; }
            public void Clone(out System.Runtime.InteropServices.UCOMIStream ppstm) { throw new NotSupportedException(); }
        }

        private static Control s_uiThread;

        /// <summary>
        /// Runs the test on the tests' one lasting UI thread (STA, message loop, the first WinForms
        /// synchronization context of the process: under Mono every such context marshals to the thread
        /// that made the first one, so it must outlive the tests).
        /// </summary>
        public static void OnUiThread(Action test)
        {
            lock (typeof(GatewayRun))
            {
                if (s_uiThread == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        s_uiThread = new Control();
                        s_uiThread.CreateControl();
                        ready.Set();
                        Application.Run();
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
            }
            Exception error = null;
            var done = new ManualResetEvent(false);
            s_uiThread.BeginInvoke(new Action(() =>
            {
                try { test(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            Assert.True(done.WaitOne(120000), "the run did not end within 120 s");
            if (error != null)
                throw new Exception("run failed", error);
        }

        private const string ViewCall = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"2\"/></FDT>";

        /// <summary>Runs <paramref name="test"/> with the view of <paramref name="dtm"/> initialised (function 2) in a shown form, and releases it.</summary>
        public static void ShowView<TView>(IDtm dtm, Action<TView, Form> test) where TView : Control, new()
        {
            using (var form = new Form())
            {
                var view = new TView();
                form.Controls.Add(view);
                ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), ViewCall, dtm);
                form.Show();
                Application.DoEvents();
                test(view, form);
                ((IDtmActiveXControl)view).PrepareToRelease();
            }
        }

        /// <summary>The controls under <paramref name="control"/>, depth first.</summary>
        public static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }

        /// <summary>The tree nodes in <paramref name="nodes"/> and under them, depth first.</summary>
        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        private GatewayRun Start(IDtm dtm, string deviceType)
        {
            var comm = new CommDtm();
            ((UCOMIPersistStreamInit)comm).InitNew();
            Assert.True(comm.Environment("comm", this));
            Assert.True(comm.InitNew("LeCommInterface"));
            var channel = (IFdtCommunication)comm.GetChannels()[0];

            Dtm = dtm;
            ((UCOMIPersistStreamInit)dtm).InitNew();   // loads the bus information template, now on the stand-in's port
            Assert.True(dtm.Environment("dtm", this));
            Assert.True(dtm.InitNew(deviceType));
            Assert.True(dtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>"));
            dtm.SetLanguage(1033);
            m_dtms["dtm"] = dtm;
            Assert.True(dtm.SetCommunication(channel));
            Assert.True(((IFdtChannelSubTopology)channel).OnAddChild("dtm"));
            Assert.True(((CdmDTMCoClass)dtm).RegisterActiveXControl("probe", Guid.NewGuid().ToString("D"), this, false));
            Assert.True(Wait(() => Lookup.LookFor<IRS6045TransactionService>().Connected), "not connected");
            return this;
        }

        /// <summary>As a frame closes the project: the DTM disconnects (its heartbeat stops) and is released.</summary>
        private void Release()
        {
            if (Lookup != null && Dtm.PrepareToReleaseCommunication())
                Wait(() => !Lookup.LookFor<IRS6045TransactionService>().Connected);
            Dtm.ReleaseCommunication();
            Dtm.PrepareToRelease();
        }

        /// <summary>Pumps the UI thread's messages until the condition holds (false after 30 s).</summary>
        public static bool Wait(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 30000)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public const int WM_LBUTTONDOWN = 0x0201, WM_CHAR = 0x0102;

        /// <summary>Hands <paramref name="control"/> a window message (a click at x, y or a typed character) as the window system delivers it.</summary>
        public static void Send(Control control, int msg, int wParam, int x = 2, int y = 2)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | x));
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { m });
        }

        public void AssociateLookup(Lookup lookup) { Lookup = lookup; }
        public bool Init(string invokeId, string functionCall, IDtm dtm) { return true; }
        public bool PrepareToRelease() { return true; }

        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { return string.Empty; }
        public string GetParentNodes(string systemTag) { return string.Empty; }
        public object GetDtmForSystemTag(string systemTag) { object d; return m_dtms.TryGetValue(systemTag, out d) ? d : null; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return m_dtms.ContainsKey(systemTag); }
        public string GetDtmInfoList() { return string.Empty; }
    }
}
