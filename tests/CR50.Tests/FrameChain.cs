/*
 * Builds an in-process frame around a communication DTM and a CR50 DTM, acting as their container
 * and topology, and points the CR50's port at a given device path. The constructor initialises
 * both DTMs in the same order, rewrites every PortName element in the device DTM's parameters,
 * hands it the communication DTM's first channel, and polls until the transaction service reports
 * a connection. Lookup registers a throwaway control to reach the DTM's services. MessageBoxes
 * runs a background thread that closes message boxes and records their texts so tests can wait on
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace CR50.Tests
{
    /// <summary>
    /// The communication DTM (090) and 028's CR50 DTM, brought up the way examples/FdtFrame does it
    /// (persistence InitNew, Environment, InitNew(device type), Config, SetCommunication with the
    /// communication DTM's channel), with the CR50's bus information pointing at the stand-in's pty
    /// (set as the communication DTM's ChildDtmHandler sets it: GetParameters, swap, SetParameters).
    /// The DTM asks and reports through message boxes; MessageBoxes answers them and keeps their texts.
    /// </summary>
    internal sealed class FrameChain : IFdtContainer, IFdtTopology, IDisposable
    {
        /// <summary>
        /// Public so tests can call the DTMs directly; GetDtmForSystemTag maps the tags "dtm" and
        /// "comm" to these two.
        /// </summary>
        public readonly Alrotra.FDT.CR50DTM.CdmDTMCore Dtm;
        public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm;
        public readonly MessageBoxes Boxes = new MessageBoxes();

        public FrameChain(string port)
        {
            Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
            Start(Comm, "comm", "LeCommInterface");
            Dtm = new Alrotra.FDT.CR50DTM.CdmDTMCore();
            Start(Dtm, "dtm", "CR50");

            XElement document = XElement.Parse(Dtm.GetParameters(""));
            // Every descendant named PortName is set, whatever its namespace, because LocalName
            // ignores the prefix.
            foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = port;
            Dtm.SetParameters("", document.ToString());

            // The port is already in the parameters when the channel is attached. The loop then
            // polls up to 100 times at 100 ms, about 10 seconds, and does not throw if no
            // connection comes.
            Dtm.SetCommunication((IFdtCommunication)Comm.GetChannels()[0]);
            for (int i = 0; i < 100 && !Connected; i++) Thread.Sleep(100);
        }

        private bool Connected
        {
            // Each read goes through Lookup, so every poll registers one more View with the DTM.
            get { return Lookup().LookFor<Telnelin.TransactionService.ITransactionService>().Connected; }
        }

        /// <summary>
        /// The return values of Environment, InitNew and Config are ignored here, so a failed step
        /// only shows up later.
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

        /// <summary>The DTM's services, handed to a control that registers as its views do.</summary>
        public Telnelin.Services.Lookup Lookup()
        {
            // A fresh GUID is the invoke id on each call. view.Lookup is read right after
            // registration, so it is non-null only if the DTM calls AssociateLookup during
            // RegisterActiveXControl.
            View view = new View();
            Dtm.RegisterActiveXControl("CR50.Tests.View", Guid.NewGuid().ToString("D"), view, false);
            return view.Lookup;
        }

        /// <summary>
        /// Minimal control: Init and PrepareToRelease always succeed, and the only state it keeps
        /// is the lookup handed to it.
        /// </summary>
        private sealed class View : IDtmActiveXControl, Telnelin.Services.IAssociatableLookup
        {
            public Telnelin.Services.Lookup Lookup;
            public void AssociateLookup(Telnelin.Services.Lookup lookup) { Lookup = lookup; }
            public bool Init(string invokeId, string functionCall, IDtm dtm) { return true; }
            public bool PrepareToRelease() { return true; }
        }

        public void Dispose()
        {
            // Only stops the message box thread; the DTMs themselves are not released here.
            Boxes.Dispose();
        }

        // IFdtContainer
        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        /// <summary>
        /// Refuses every request to open a control through the frame.
        /// </summary>
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { return string.Empty; }

        // IFdtTopology
        public string GetParentNodes(string systemTag) { return string.Empty; }
        /// <summary>
        /// Any other tag gives null.
        /// </summary>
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
            // Every 100 ms, scans a snapshot of the open forms for the MessageBoxForm type until
            // Dispose sets m_stop.
            m_thread = new Thread(() =>
            {
                while (!m_stop)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Tag marks a form as already handled, so each box is answered only once
                        // even if it stays open across scans.
                        if (form.GetType().Name != "MessageBoxForm" || form.Tag != null) continue;
                        form.Tag = this;
                        // The text is read and the result set on the form's own thread through
                        // BeginInvoke, because WinForms controls must be touched on the thread
                        // that created them.
                        form.BeginInvoke(new Action(() =>
                        {
                            // The box's message is read from the form's non-public string fields;
                            // with caption "Error" and one field "Port busy" the stored entry is
                            // "Error: Port busy".
                            string text = string.Join(" | ", form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(s => !string.IsNullOrEmpty(s)));
                            lock (m_texts) { m_texts.Add(form.Text + ": " + text); Monitor.PulseAll(m_texts); }
                            // Setting DialogResult on a modal form closes it; every box gets Yes.
                            form.DialogResult = DialogResult.Yes;
                        }));
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            m_thread.Start();
        }

        /// <summary>
        /// A copy taken under the lock, so enumerating it does not race with new entries.
        /// </summary>
        public string[] Texts { get { lock (m_texts) return m_texts.ToArray(); } }

        /// <summary>Waits for a box whose text holds the given text.</summary>
        public bool WaitFor(string text, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (m_texts)
            {
                // Matches any recorded text, including boxes that closed before the call.
                while (!m_texts.Any(t => t.Contains(text)))
                {
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(m_texts, left);
                }
                return true;
            }
        }

        /// <summary>
        /// Waits at most a second; the thread is a background thread, so it never keeps the process
        /// alive.
        /// </summary>
        public void Dispose() { m_stop = true; m_thread.Join(1000); }
    }
}
