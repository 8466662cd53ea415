/*
 * Drives the communication DTM's own view to change a child DTM's serial port, then saves the
 * child and loads it into a fresh instance to check that the port persisted. A minimal frame
 * serves both DTMs by system tag, and an in-memory COM stream carries the saved data set. The UI
 * work runs inside UiThread.Run. A WinForms timer fills in and confirms the settings form that the
 * toolbar action opens, while PerformClick is still running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Alrotra.StdProtocol.BusInformation;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.StdCommUI;
using Telnelin.SerialInterface.UI;
using Xunit;
using CR50Dtm = Alrotra.FDT.CR50DTM.CdmDTMCore;
using CommDtm = Telnelin.FDT.StdCommDTM.CdmDTMCore;
using TestSupport;

namespace Comm.Tests
{
    public class ChildConnectionTests
    {
        /// <summary>The frame's part: container and topology over the DTMs it created.</summary>
        private sealed class Frame : IFdtContainer, IFdtTopology
        {
            /// <summary>
            /// Keyed by system tag; only tags added here are known to GetDtmForSystemTag and
            /// ReleaseDtmForSystemTag.
            /// </summary>
            public readonly Dictionary<string, object> Dtms = new Dictionary<string, object>();

            public bool LockDataSet(string systemTag) { return true; }
            public bool UnlockDataSet(string systemTag) { return true; }
            public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
            public bool CloseActiveXRequest(string systemTag, string invokeId) { return false; }
            public void OnFunctionChanged(string systemTag) { }
            public string UserDialog(string systemTag, string userMessage) { return string.Empty; }
            public string GetParentNodes(string systemTag) { return string.Empty; }
            public object GetDtmForSystemTag(string systemTag) { object dtm; return Dtms.TryGetValue(systemTag, out dtm) ? dtm : null; }
            public bool ReleaseDtmForSystemTag(string systemTag) { return Dtms.ContainsKey(systemTag); }
            public string GetDtmInfoList() { return string.Empty; }
        }

        /// <summary>
        /// Backs a COM stream with a MemoryStream so Save and Load need no files; each out pointer
        /// is written only when it is non-zero, because COM callers may pass null.
        /// </summary>
        private sealed class Stream : UCOMIStream
        {
            public readonly MemoryStream Data = new MemoryStream();
            public void Read(byte[] pv, int cb, IntPtr pcbRead) { int n = Data.Read(pv, 0, cb); if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, n); }
            public void Write(byte[] pv, int cb, IntPtr pcbWritten) { Data.Write(pv, 0, cb); if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb); }
            /// <summary>
            /// dwOrigin is cast directly because COM's seek origins 0, 1 and 2 line up with
            /// SeekOrigin Begin, Current and End.
            /// </summary>
            public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { long p = Data.Seek(dlibMove, (SeekOrigin)dwOrigin); if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, p); }
            public void SetSize(long libNewSize) { Data.SetLength(libNewSize); }
            public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
            public void Commit(int grfCommitFlags) { }
            public void Revert() { }
            public void LockRegion(long libOffset, long cb, int dwLockType) { }
            public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
            /// <summary>
            /// Only the size and type are filled in; type 2 is STGTY_STREAM.
            /// </summary>
            public void Stat(out STATSTG pstatstg, int grfStatFlag) { pstatstg = new STATSTG { cbSize = Data.Length, type = 2 }; }
            public void Clone(out UCOMIStream ppstm) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Depth-first search: the first match in control order wins, and null is returned if
        /// nothing matches.
        /// </summary>
        private static T FindControl<T>(System.Windows.Forms.Control parent) where T : System.Windows.Forms.Control
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                T found = child as T ?? FindControl<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The communication DTM's view edits a child's connection through its child handler: the port
        /// chosen in the Settings action's form lands in the child DTM's bus information (LeStdComConfig), and the child's data set
        /// saved by the frame brings it back when loaded into a new instance.
        /// </summary>
        [Fact]
        public void ChildPortSetThroughTheCommView_SurvivesSaveAndLoadOfTheChild()
        {
            UiThread.Run(() =>
            {
                Frame frame = new Frame();
                CommDtm comm = new CommDtm();
                ((UCOMIPersistStreamInit)comm).InitNew();
                Assert.True(comm.Environment("comm", frame));
                Assert.True(comm.InitNew("LeCommInterface"));
                CR50Dtm child = new CR50Dtm();
                ((UCOMIPersistStreamInit)child).InitNew();
                Assert.True(child.Environment("dtm", frame));
                Assert.True(child.InitNew("CR50"));
                // The child is registered under "dtm" before OnAddChild, so the channel can find
                // it through the frame by that tag.
                frame.Dtms["dtm"] = child;
                Assert.True(((IFdtChannelSubTopology)comm.GetChannels()[0]).OnAddChild("dtm"));

                using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
                using (DTMBaseView view = new DTMBaseView())
                {
                    string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>";
                    Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, comm));
                    host.Controls.Add(view);
                    host.Show();
                    // DoEvents lets the shown view build its child controls before the list is
                    // searched.
                    System.Windows.Forms.Application.DoEvents();
                    DTMList2 list = FindControl<DTMList2>(view);
                    // Selects the first row, the only child added, so the Settings action applies
                    // to it.
                    list.Rows[0].Selected = true;

                    // The Settings action opens the serial settings form; the port is typed in (a pty is not listed).
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    // Polls every 200 ms and stops itself at the first settings form, so the port
                    // is typed and OK is clicked only once.
                    timer.Tick += delegate
                    {
                        foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
                        {
                            if (open is SerialPortSettingsForm)
                            {
                                timer.Stop();
                                // Sets the combo box's Text directly instead of picking from its
                                // items.
                                open.Controls.Find("m_cboPort", true)[0].Text = "/tmp/comm/host";
                                ((System.Windows.Forms.Button)open.Controls.Find("m_btnOk", true)[0]).PerformClick();
                                return;
                            }
                        }
                    };
                    timer.Start();
                    // The toolbar item is found by its tooltip, taken from the same resource the
                    // UI uses, so the match holds in any UI language; if nothing matches, settings
                    // stays null and the next line throws.
                    string tip = new System.Resources.ResourceManager("Telnelin.FDT.StdCommUI.Properties.Resources", typeof(DTMList2).Assembly).GetString("InterfaceSettings");
                    System.Windows.Forms.ToolStripItem settings = null;
                    foreach (System.Windows.Forms.ToolStrip strip in view.Controls.Find("ToolStrip", true))
                        foreach (System.Windows.Forms.ToolStripItem item in strip.Items)
                            if (item.ToolTipText == tip)
                                settings = item;
                    Assert.True(settings.Enabled);
                    settings.PerformClick();
                    timer.Dispose();
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }

                // The saved child is loaded into a new instance under a different tag, so the port
                // can only come from the stream.
                Stream saved = new Stream();
                ((UCOMIPersistStreamInit)child).Save(saved, true);
                CR50Dtm loaded = new CR50Dtm();
                // Rewinds so Load reads from the start.
                saved.Data.Position = 0;
                ((UCOMIPersistStreamInit)loaded).Load(saved);
                Assert.True(loaded.Environment("dtm2", frame));
                // Checked as raw text in the parameter XML.
                Assert.Contains("<PortName>/tmp/comm/host</PortName>", ((IDtmParameter)loaded).GetParameters(string.Empty));
            });
        }
    }
}
