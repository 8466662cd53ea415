using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Alrotra.DCR40.Communication.UI;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace DCR40.Tests
{
    /// <summary>
    /// 097's DCR40 DTM brought up the way examples/FdtFrame does it (persistence InitNew or Load,
    /// Environment, InitNew(device type), Config, SetLanguage) and, given a port, below the
    /// communication DTM (090) with its bus information pointing at the stand-in's pty (GetParameters,
    /// swap, SetParameters, as the communication DTM's ChildDtmHandler sets it) and SetCommunication
    /// with the channel. As in the frame, the thread that starts the DTMs is its UI thread: the DTM
    /// shows its dialogs there and its transfers report their progress to it (Dialogs.WaitFor pumps
    /// its messages). The DTM asks and reports through dialogs; Dialogs answers them.
    /// </summary>
    internal sealed class FrameChain : IFdtContainer, IFdtTopology, IDisposable
    {
        public readonly Alrotra.FDT.DCR40DTM.CdmDTMCore Dtm;
        public readonly Telnelin.FDT.StdCommDTM.CdmDTMCore Comm;
        public readonly Dialogs Dialogs;

        public FrameChain(string port, string deviceType = "DCR40", int versionChoice = 0, byte[] dataSet = null)
        {
            // Installing the Windows Forms context makes the constructing thread the UI thread
            // that the DTMs post to. Every later call that waits on them must pump this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The watcher starts before the DTMs, so dialogs shown during startup are answered
            // too.
            Dialogs = new Dialogs(versionChoice);
            // With no port, only the device DTM is started, unconnected. With a port, the
            // communication DTM comes first, because the device DTM is bound to its channel below.
            if (port != null)
            {
                Comm = new Telnelin.FDT.StdCommDTM.CdmDTMCore();
                Start(Comm, "comm", "LeCommInterface", null);
            }
            Dtm = new Alrotra.FDT.DCR40DTM.CdmDTMCore();
            Start(Dtm, "dtm", deviceType, dataSet);
            if (port == null) return;

            // Every element named PortName, whatever its namespace, gets the pty path, and the
            // edited document is written back whole.
            XElement document = XElement.Parse(Dtm.GetParameters(""));
            foreach (XElement e in document.Descendants().Where(e => e.Name.LocalName == "PortName")) e.Value = port;
            Dtm.SetParameters("", document.ToString());

            // After binding to the first channel, polling waits up to 100 times 100 ms, about 10
            // s. The constructor returns whether or not Connected became true, so tests must check
            // the connection themselves.
            Dtm.SetCommunication((IFdtCommunication)Comm.GetChannels()[0]);
            for (int i = 0; i < 100 && !Transactions.Connected; i++) Thread.Sleep(100);
        }

        /// <summary>
        /// The order is persistence init or Load, then Environment with this object as container,
        /// then the device type, then user level and language. A loaded data set skips
        /// InitNew(deviceType).
        /// </summary>
        private void Start(object dtm, string systemTag, string deviceType, byte[] dataSet)
        {
            if (dataSet != null) ((UCOMIPersistStreamInit)dtm).Load(new MemoryComStream(dataSet));
            else ((UCOMIPersistStreamInit)dtm).InitNew();
            IDtm idtm = (IDtm)dtm;
            idtm.Environment(systemTag, this);
            if (dataSet == null) idtm.InitNew(deviceType);
            idtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>");
            idtm.SetLanguage(System.Globalization.CultureInfo.CurrentUICulture.LCID);
        }

        /// <summary>
        /// Each read builds and registers a fresh view to reach the service, so polling this
        /// property in a loop registers one view per iteration.
        /// </summary>
        public Alrotra.DCR40.TransactionService.IDCR40TransactionService Transactions
        {
            get { return Lookup().LookFor<Alrotra.DCR40.TransactionService.IDCR40TransactionService>(); }
        }

        /// <summary>The DTM's services, handed to a control that registers as its views do.</summary>
        public Telnelin.Services.Lookup Lookup()
        {
            // The view only stores the lookup handed to AssociateLookup, so the result is null
            // unless the DTM calls that during registration. A new GUID keeps each registration's
            // invoke id distinct.
            View view = new View();
            Dtm.RegisterActiveXControl("DCR40.Tests.View", Guid.NewGuid().ToString("D"), view, false);
            return view.Lookup;
        }

        public byte[] Save()
        {
            // The stream starts empty, and passing true to Save clears the dirty flag. The
            // returned bytes are the data set that Start loads when they are passed back to the
            // constructor.
            MemoryComStream stream = new MemoryComStream(new byte[0]);
            ((UCOMIPersistStreamInit)Dtm).Save(stream, true);
            return stream.Data.ToArray();
        }

        /// <summary>
        /// A minimal ActiveX control: Init and PrepareToRelease always succeed, and it keeps only
        /// the lookup.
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
            Dialogs.Dispose();
        }

        // IFdtContainer
        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        /// <summary>
        /// Returning false refuses every request to open a user interface, and UserDialog below
        /// answers with an empty string.
        /// </summary>
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { return string.Empty; }

        // IFdtTopology
        public string GetParentNodes(string systemTag) { return string.Empty; }
        /// <summary>
        /// Resolves the two system tags given in Start; any other tag yields null.
        /// </summary>
        public object GetDtmForSystemTag(string systemTag) { return systemTag == "dtm" ? Dtm : systemTag == "comm" ? Comm : null; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return true; }
        public string GetDtmInfoList() { return string.Empty; }
    }

    /// <summary>
    /// Answers the DTM's dialogs and keeps their texts: a question of 006's DialogBox with Yes, its
    /// reports and message boxes with OK; in the version selection it chooses the given entry.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly List<string> m_texts = new List<string>();
        private readonly Thread m_thread;
        private volatile bool m_stop;

        public Dialogs(int versionChoice)
        {
            m_thread = new Thread(() =>
            {
                // Polls the open forms every 100 ms from a background thread. The collection is
                // copied first because it changes as forms open and close.
                while (!m_stop)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // The form's Tag marks a dialog as already answered, so each dialog gets
                        // exactly one answer even though it stays open across several polls.
                        // Hidden forms are left until they are shown.
                        if (form.Tag == this || !form.Visible) continue;
                        Action answer = null;
                        DialogBox box = form as DialogBox;
                        if (box != null)
                        {
                            answer = () =>
                            {
                                Add(form.Text + ": " + box.Message);
                                // A question is answered Yes and any other DialogBox type OK.
                                // Setting DialogResult closes the modal form.
                                form.DialogResult = box.Type == DialogBox.DialogType.Question ? DialogResult.Yes : DialogResult.OK;
                            };
                        }
                        else if (form is Alrotra.FDT.DCR40DTM.VersionSelection.VersionSelectionDialog)
                        {
                            answer = () =>
                            {
                                // Single throws unless the dialog holds exactly one combo box, and
                                // below exactly one button. The text recorded is the entry shown
                                // before the choice is applied.
                                ComboBox versions = form.Controls.OfType<ComboBox>().Single();
                                Add(form.Text + ": " + versions.Text);
                                versions.SelectedIndex = versionChoice;
                                form.Controls.OfType<Button>().Single().PerformClick();
                            };
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                        {
                            answer = () => { Add(form.Text); form.DialogResult = DialogResult.OK; };
                        }
                        if (answer == null) continue;
                        // Answers run through BeginInvoke on the thread that owns the form, so
                        // they wait until that thread pumps messages, which WaitFor does.
                        form.Tag = this;
                        form.BeginInvoke(answer);
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            m_thread.Start();
        }

        private void Add(string text)
        {
            lock (m_texts) m_texts.Add(text);
        }

        public string[] Texts { get { lock (m_texts) return m_texts.ToArray(); } }

        /// <summary>Waits for a dialog whose text holds the given text, the UI thread's messages pumped.</summary>
        public bool WaitFor(string text, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            // Rechecks every text recorded so far, including those recorded before the call.
            // DoEvents lets queued answers run, and the 20 ms sleep keeps the loop from spinning.
            while (!Texts.Any(t => t.Contains(text)))
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// The volatile flag ends the poll loop at its next pass, and Join gives the thread up to 1
        /// s. As a background thread it cannot keep the process alive.
        /// </summary>
        public void Dispose() { m_stop = true; m_thread.Join(1000); }
    }

    /// <summary>An IStream over memory: what the frame hands the DTM's persistence.</summary>
    internal sealed class MemoryComStream : UCOMIStream
    {
        public readonly MemoryStream Data = new MemoryStream();
        /// <summary>
        /// Copies the data and rewinds, so a Load reads from the first byte.
        /// </summary>
        public MemoryComStream(byte[] data) { Data.Write(data, 0, data.Length); Data.Position = 0; }
        /// <summary>
        /// Reports the count actually read, which is fewer than cb at the end of the data. The out
        /// pointers are optional and are skipped when zero.
        /// </summary>
        public void Read(byte[] pv, int cb, IntPtr pcbRead) { int n = Data.Read(pv, 0, cb); if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, n); }
        public void Write(byte[] pv, int cb, IntPtr pcbWritten) { Data.Write(pv, 0, cb); if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb); }
        /// <summary>
        /// The COM seek origins (set, current, end) line up with SeekOrigin's Begin, Current and
        /// End, so the cast maps them directly.
        /// </summary>
        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { long p = Data.Seek(dlibMove, (SeekOrigin)dwOrigin); if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, p); }
        public void SetSize(long libNewSize) { Data.SetLength(libNewSize); }
        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { }
        public void LockRegion(long libOffset, long cb, int dwLockType) { }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
        /// <summary>
        /// Only the size and the type are filled in.
        /// </summary>
        public void Stat(out STATSTG pstatstg, int grfStatFlag) { pstatstg = new STATSTG { cbSize = Data.Length, type = 2 }; }
        public void Clone(out UCOMIStream ppstm) { throw new NotSupportedException(); }
    }
}
