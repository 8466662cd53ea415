/*
 * Shows each raw data block that the MC6040 adapter reads as a size line plus a hex dump in a
 * multiline text box. The constructor takes its services from the lookup. Activation subscribes to
 * the adapter's ReadRawData event and deactivation unsubscribes. The handler is marshalled onto
 * the UI thread before the text box is written, and after each dump the non-empty histories are
 * queried.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Services;
using Alrotra.Serial.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.LogService;
using log4net;

namespace Alrotra.MC6040UI.Development {
    public partial class TestCtrl : DtmAppContent {
        private ISerialTransactionService m_TransactionService;
        private Lookup m_Lookup = null;
        private ILog m_Logger;
        private EventClient m_EventClient;
        private Alrotra.MC6040.MC6040DataAdapter m_Mc6040Adapter;

        public TestCtrl(Lookup lookup)
            : base(lookup) {
            // With a null lookup every service field stays null, including the adapter that
            // activation uses.
            if (lookup != null) {
                m_Lookup = lookup;
                m_TransactionService = m_Lookup.LookFor<ISerialTransactionService>();
                m_Logger = m_Lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                m_Mc6040Adapter = m_Lookup.LookFor<Alrotra.MC6040.MC6040DataAdapter>();
                m_EventClient = m_Lookup.LookFor<EventClient>();
            }

            InitializeComponent();
        }

        protected override void OnActiveStateChanged(EventArgs e) {
            base.OnActiveStateChanged(e);
            if (base.Active == true) {
                m_Mc6040Adapter.ReadRawData += new Alrotra.MC6040.ReadRawDataHandler(this.Sync_Mc6040Adapter_ReadRawData);
            }
            else {
                // Removing a newly created delegate still detaches the one added above, because
                // delegates compare equal by target and method.
                m_Mc6040Adapter.ReadRawData -= new Alrotra.MC6040.ReadRawDataHandler(this.Sync_Mc6040Adapter_ReadRawData);
            }
        }

        private void Sync_Mc6040Adapter_ReadRawData(object sender, Alrotra.MC6040.ReadRawDataHandlerArgs args) {
            // The adapter may raise the event off the UI thread. Invoke runs the handler
            // synchronously on the control's thread, so the raising thread blocks until the text
            // box has been updated.
            if (this.InvokeRequired == true) {
                this.Invoke(new System.Action(()=> {
                    this.Mc6040Adapter_ReadRawData(sender, args);
                }));
            }
            else {
                this.Mc6040Adapter_ReadRawData(sender, args);
            }
        }

        private void Mc6040Adapter_ReadRawData(object sender, Alrotra.MC6040.ReadRawDataHandlerArgs args) {
            // For a 16-byte block the text starts with "Size: 16" and a CRLF, followed by
            // HexTool's dump of bytes 0 to 15.
            string text = string.Format("Size: {0}\r\n", args.Data.Length) + Telnelin.Common.Utils.HexTool.Dump(args.Data, 0, args.Data.Length);
            
            this.textBox1.Text = text;
            if(m_Mc6040Adapter.ErrorHistory.Count > 0) {
                m_Mc6040Adapter.ErrorHistory.IsComplete();
            }
            if (m_Mc6040Adapter.EventHistory.Count > 0) {
                m_Mc6040Adapter.EventHistory.IsComplete();
            }
            if (m_Mc6040Adapter.OpModeHistory.Count > 0) {
                m_Mc6040Adapter.OpModeHistory.IsComplete();
            }
        }

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            // The action area is hidden only when the control has a parent and the app panel
            // reference is set.
            if (this.Parent != null) {
                if(m_parentAppPanel != null) { 
                    m_parentAppPanel.ActionArea.Hide();
                }
            }
        }
    }
}
