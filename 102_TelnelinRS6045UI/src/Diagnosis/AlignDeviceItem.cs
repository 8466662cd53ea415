/*
 * A tool-strip button that sends an align-device request telegram when clicked while the
 * transaction service reports a connection, and parses the align-device reply in a callback. The
 * constructor takes the transaction service, event client, culture switcher and logger from the
 * Lookup, and any of them may stay null. Enabled mirrors the service's Connected flag. It is
 * refreshed on connection-state events while the item sits on a tool strip, and again whenever the
 * item gets a new parent. Exceptions from sending or parsing are logged when a logger exists and
 * are shown in a localized error box.
 */
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Telnelin.Services;
using Alrotra.RS.Common;
using Telnelin.LogService;
using log4net;
using Telnelin.I18N;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class AlignDeviceItem : LeToolStripButton
    {
        Lookup m_lookup;
        IRS6045TransactionService m_transService;
        EventClient m_eventClient;
        CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private IContainer components;

        /// <summary>
        /// With a null lookup every service field stays null, so there is no event subscription and
        /// clicks send nothing.
        /// </summary>
        public AlignDeviceItem(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            this.Click += AlignDeviceItem_Click;

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
        }

        #region Member functions that keep button state synchronized to communication state
        /// <summary>
        /// Events that arrive while the item has no parent are ignored, and OnParentChanged brings
        /// the state up to date once the item is added to a strip.
        /// </summary>
        void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (this.Parent != null)
            {
                SetConnectionStateDependencies();
            }
        }

        /// <summary>
        /// Enabled is copied from Connected; without a transaction service the flag keeps whatever
        /// value it had.
        /// </summary>
        void SetConnectionStateDependencies()
        {
            if (m_transService != null)
            {
                if (m_transService.Connected == true)
                {
                    this.Enabled = true;
                }
                else
                {
                    this.Enabled = false;
                }
            }
        }

        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            if (newParent != null)
            {
                SetConnectionStateDependencies();
            }
            base.OnParentChanged(oldParent, newParent);
        }
        #endregion


        void AlignDeviceItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_transService != null) && (m_transService.Connected))
                {
                    var teleRequest = new TeleAlignDeviceReq();

                    // Each request gets a fresh GUID in "D" format (32 hex digits split by
                    // hyphens) as its transaction id. The reply comes back later through
                    // OnTransactionCB, together with the telegram's own Header2 type and
                    // destination.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                        teleRequest.Serialize(),
                                                        m_lookup,
                                                        OnTransactionCB,
                                                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }
            }

            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("AlignDeviceItem_Click:" + ex.Message, ex);

                ShowErrorMessage(ex);
            }
        }


        /// <summary>
        /// Only a command whose Exception is null is parsed, and a command that carries an
        /// exception gets no log entry or message here. A reply that throws while being
        /// deserialized is logged and shown just like a send error.
        /// </summary>
        private void OnTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    var teleResponse = new TeleAlignDeviceRes();
                    teleResponse.Deserialize(command.RecvData);
                }
            }

            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("AlignDeviceItem.OnTransactionCB:" + ex.Message, ex);

                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Text and caption are read from the resources in the culture switcher's current language,
        /// and a non-empty exception message is appended after one empty line.
        /// </summary>
        private void ShowErrorMessage(Exception ex)
        {
            var text = Properties.Resources.ResourceManager.GetString("MsgErrorActivateJustagemodus", m_cultureSwitcher.Language);
            if (ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                text += Environment.NewLine + Environment.NewLine + ex.Message;
            }
            MessageBox.Show(text,
                            Properties.Resources.ResourceManager.GetString("Justagemodus", m_cultureSwitcher.Language),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// The component container is disposed only when InitializeComponent has created one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
