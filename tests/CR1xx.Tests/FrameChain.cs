using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace CR1xx.Tests
{
    /// <summary>
    /// The communication DTM (090) and 105's CR1xx DTM, brought up on the calling thread the way
    /// examples/FdtFrame does it (persistence InitNew, Environment, InitNew(CR110), Config, the bus
    /// information's port set through Get/SetParameters, SetCommunication with the communication
    /// DTM's channel, OnAddChild). OpenView shows the view of a function as the frame shows it. The
    /// DTM asks and reports through message boxes: they are answered Yes (No where the text holds
    /// AnswerNoTo) and their texts kept.
    /// </summary>
    internal sealed class FrameChain : IFdtContainer, IFdtTopology, IDisposable
    {
        public readonly Alrotra.FDT.CR1xxDTM.CdmDTMCore Dtm;
        public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm;
        private readonly List<string> m_boxes = new List<string>();
        private readonly Thread m_boxAnswerer;
        private volatile bool m_stop;
        public volatile string AnswerNoTo;

        public FrameChain(string port)
        {
            ConfirmVersionDialogs();
            m_boxAnswerer = new Thread(AnswerBoxes) { IsBackground = true };
            m_boxAnswerer.Start();
            Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
            Start(Comm, "comm", "LeCommInterface");
            Dtm = new Alrotra.FDT.CR1xxDTM.CdmDTMCore();
            Start(Dtm, "dtm", "CR110");

            XElement document = XElement.Parse(Dtm.GetParameters(""));
            foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = port;
            Dtm.SetParameters("", document.ToString());

            IFdtCommunication channel = (IFdtCommunication)Comm.GetChannels()[0];
            Dtm.SetCommunication(channel);
            ((IFdtChannelSubTopology)channel).OnAddChild("dtm");
            Pump(() => Lookup().LookFor<Telnelin.TransactionService.ITransactionService>().Connected, 10000);
        }

        private void Start(object dtm, string systemTag, string deviceType)
        {
            ((UCOMIPersistStreamInit)dtm).InitNew();
            IDtm idtm = (IDtm)dtm;
            idtm.Environment(systemTag, this);
            idtm.InitNew(deviceType);
            idtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>");
            idtm.SetLanguage(System.Globalization.CultureInfo.CurrentUICulture.LCID);
        }

        private static readonly BlockingCollection<Action> s_uiBodies = new BlockingCollection<Action>();
        private static Thread s_ui;

        /// <summary>
        /// Runs the test body on the UI thread, as the frame's main window gives it: one thread for
        /// all tests, since Mono's WindowsFormsSynchronizationContext posts to the first UI thread.
        /// </summary>
        public static void OnUiThread(Action body)
        {
            lock (s_uiBodies)
            {
                if (s_ui == null)
                {
                    s_ui = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        foreach (Action a in s_uiBodies.GetConsumingEnumerable()) a();
                    });
                    s_ui.SetApartmentState(ApartmentState.STA);
                    s_ui.IsBackground = true;
                    s_ui.Start();
                }
            }
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                s_uiBodies.Add(() =>
                {
                    try { body(); } catch (Exception ex) { error = ex; } finally { done.Set(); }
                });
                if (!done.WaitOne(180000)) throw new TimeoutException("the test body did not end within 180 s");
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Processes the UI thread's messages until the condition holds; false on timeout.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The view of the function, created by the ProgId the DTM names and shown in a form.</summary>
        public Control OpenView(int functionId)
        {
            string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"" + functionId + "\"/></FDT>";
            string progId = ((IDtmActiveXInformation)Dtm).GetActiveXProgId(call);
            Type viewType = typeof(Alrotra.FDT.CR1xxUI.CR1xxView).Assembly.GetTypes().Single(t =>
                Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false) is ProgIdAttribute a && a.Value == progId);
            Control view = (Control)Activator.CreateInstance(viewType);
            Form form = new Form { Width = 1000, Height = 700 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, Dtm);
            form.Show();
            Pump(() => false, 500);
            return view;
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }

        /// <summary>The DTM's services, handed to a control that registers as its views do.</summary>
        public Telnelin.Services.Lookup Lookup()
        {
            LookupView view = new LookupView();
            Dtm.RegisterActiveXControl("CR1xx.Tests.View", Guid.NewGuid().ToString("D"), view, false);
            return view.Lookup;
        }

        private sealed class LookupView : IDtmActiveXControl, Telnelin.Services.IAssociatableLookup
        {
            public Telnelin.Services.Lookup Lookup;
            public void AssociateLookup(Telnelin.Services.Lookup lookup) { Lookup = lookup; }
            public bool Init(string invokeId, string functionCall, IDtm dtm) { return true; }
            public bool PrepareToRelease() { return true; }
        }

        /// <summary>Waits (processing messages) for a message box whose text holds the given text.</summary>
        public bool WaitForBox(string text, int timeoutMs = 30000)
        {
            return Pump(() => { lock (m_boxes) return m_boxes.Any(t => t.Contains(text)); }, timeoutMs);
        }

        public string Boxes
        {
            get { lock (m_boxes) return string.Join("\n", m_boxes); }
        }

        private void AnswerBoxes()
        {
            while (!m_stop)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name != "MessageBoxForm" || form.Tag != null) continue;
                    form.Tag = this;
                    form.BeginInvoke(new Action(() =>
                    {
                        string text = string.Join(" | ", form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(s => !string.IsNullOrEmpty(s)));
                        lock (m_boxes) m_boxes.Add(form.Text + ": " + text);
                        string no = AnswerNoTo;
                        form.DialogResult = no != null && text.Contains(no) ? DialogResult.No : DialogResult.Yes;
                    }));
                }
                Thread.Sleep(100);
            }
        }

        private static readonly List<string> s_versionDialogs = new List<string>();
        private static Thread s_versionConfirmer;

        /// <summary>The texts of the version dialogs confirmed so far.</summary>
        public static string[] VersionDialogs { get { lock (s_versionDialogs) return s_versionDialogs.ToArray(); } }

        /// <summary>
        /// From now on the version dialog a new CR1xx DTM shows at InitNew is confirmed with the version
        /// it offers first, as a user confirms it.
        /// </summary>
        public static void ConfirmVersionDialogs()
        {
            lock (s_versionDialogs)
            {
                if (s_versionConfirmer != null) return;
                s_versionConfirmer = new Thread(() =>
                {
                    while (true)
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (!(form is Alrotra.FDT.CR1xxDTM.VersionSelection.VersionSelectionDialog) || form.Tag != null) continue;
                            form.Tag = s_versionDialogs;
                            form.BeginInvoke(new Action(() =>
                            {
                                lock (s_versionDialogs) s_versionDialogs.Add(form.Controls.Find("_selectionLabel", true)[0].Text);
                                ((Button)form.Controls.Find("_confirmBtn", true)[0]).PerformClick();
                            }));
                        }
                        Thread.Sleep(100);
                    }
                }) { IsBackground = true };
                s_versionConfirmer.Start();
            }
        }

        public void Dispose()
        {
            m_stop = true;
            m_boxAnswerer.Join(1000);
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
}
