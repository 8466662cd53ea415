/*
 * A tool-strip button that, when clicked while the transaction service reports a connection, sends
 * two show-text-on-display request telegrams. The first carries the fixed text "PING RECEIVED",
 * and the second carries the device name from the device identity service. Services come from the
 * Lookup in the constructor and may be null, and each step that needs a missing service is
 * skipped. Enabled follows the service's Connected flag, refreshed on connection-state events
 * while the item is on a tool strip and whenever it gets a new parent. Both replies go to one
 * parsing callback, and send or parse exceptions are logged and shown in a localized error box.
 */
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using Telnelin.Services;
using Alrotra.RS.Common;
using Telnelin.LogService;
using log4net;
using Telnelin.I18N;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class DetectDeviceItem : LeToolStripButton
    {
        Lookup m_lookup;
        IRS6045TransactionService m_transService;
        EventClient m_eventClient;
        IDeviceIdentityService<IdentParamsRsl400> m_identityService;
        CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private IContainer components;

        /// <summary>
        /// A null lookup leaves every service null, so there is no subscription, no logger, and
        /// clicks send nothing.
        /// </summary>
        public DetectDeviceItem(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor< IDeviceIdentityService<IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            this.Click += DetectDeviceItem_Click;

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
        }

        #region Member functions that keep button state synchronized to communication state
        /// <summary>
        /// Ignored while the item is not on a strip; OnParentChanged sets the state once it is
        /// added.
        /// </summary>
        void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (this.Parent != null)
            {
                SetConnectionStateDependencies();
            }
        }

        /// <summary>
        /// Without a transaction service Enabled is left unchanged.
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


        void DetectDeviceItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_transService != null) && (m_transService.Connected))
                {
                    // Default text sent as the device name. It is replaced only when the identity
                    // service, its ident data and a non-empty DevName are all present.
                    string deviceID = "XXXXXXXX";
            
                    // DeviceIdentData is checked for null, but IdentParams and ComConfig are read
                    // directly, so a null there ends in the catch block below and the error box.
                    if ((m_identityService != null) &&
                        (m_identityService.DeviceIdentData != null) &&
                        !string.IsNullOrEmpty(m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName))
                    {
                        deviceID = m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName;
                    }

                    // The two requests are queued one after the other, each with its own GUID, and
                    // both replies land in OnTransactionCB. The fixed text goes first and the
                    // device name second; the first constructor argument differs (10, then 0)
                    // while the second is the same (1000).
                    var teleRequest = new TeleShowTextOnDisplayReq(10, 1000, "PING RECEIVED");
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                    teleRequest.Serialize(),
                                                    m_lookup,
                                                    OnTransactionCB,
                                                    teleRequest.Header2Type, teleRequest.Header2Dest);

                    // Both sends share one try block, so if the first throws, the second is never
                    // sent.
                    teleRequest = new TeleShowTextOnDisplayReq(0, 1000, deviceID);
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
                    m_logger.Error("DetectDeviceItem_Click:" + ex.Message, ex);

                ShowErrorMessage(ex);
            }
        }


        /// <summary>
        /// Only replies without an exception are deserialized; a deserialization failure is logged
        /// and shown.
        /// </summary>
        private void OnTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    var teleResponse = new TeleShowTextOnDisplayRes();
                    teleResponse.Deserialize(command.RecvData);
                }
            }

            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("DetectDeviceItem.OnTransactionCB:" + ex.Message, ex);

                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Caption and text come from the resources in the culture switcher's language, with the
        /// exception message appended after an empty line when it has one.
        /// </summary>
        private void ShowErrorMessage(Exception ex)
        {
            var text = Properties.Resources.ResourceManager.GetString("MsgErrorDetectDevice", m_cultureSwitcher.Language);
            if (ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                text += Environment.NewLine + Environment.NewLine + ex.Message;
            }
            MessageBox.Show(text,
                            Properties.Resources.ResourceManager.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// Disposes the component container only if one was created.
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
