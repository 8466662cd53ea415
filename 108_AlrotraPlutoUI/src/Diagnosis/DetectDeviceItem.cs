/*
 * A toolbar button that asks the connected device to identify itself visually. The constructor
 * pulls the transaction, event, identity, culture and log services from the lookup, hooks the
 * button's Click, and subscribes to connection-state changes. The button's Enabled state follows
 * the transaction service's Connected flag whenever the button gets a parent or the connection
 * changes while it has one. A click serializes an identify request and sends it through the
 * transaction service with OnTransactionCB as the callback, which parses the reply. Failures in
 * either step are logged when a logger exists and shown in a localized error box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.TransactionService;
using log4net;
using Telnelin.Services;
using Telnelin.I18N;
using Alrotra.PlutoUI.Properties;
using Alrotra.Telegrams.RS.Pluto;
using Alrotra.RS.Common;


namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Toolbar-Button um das Gerät in der Tools- und Diagnosen-Toolbar zu identifizieren
    /// </summary>
    public class DetectDeviceItem : LeToolStripButton
    {

        /// <summary>
        /// The lookup is kept because it is also passed to TransactionRequest on every click.
        /// </summary>
        private Lookup m_lookup;

        private Telnelin.RS6045.TransactionService.IRS6045TransactionService m_transService;
        private EventClient m_eventClient;
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> m_identityService;
        private CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DetectDeviceItem(Lookup lookup)
        {
            m_lookup = lookup;
            // With a null lookup every service stays null, so the button never changes its Enabled
            // state from the connection and a click does nothing.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type's full name, so a derived class
                    // would log under its own name.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            // Click is wired even without a lookup; the handler itself guards against the missing
            // transaction service.
            this.Click += DetectDeviceItem_Click;

            // Without an event client, the Enabled state is only refreshed when the button's
            // parent changes.
            if (m_eventClient != null)
            {
                // register events
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
        }


        /// <summary>
        /// Behandelt das ConnectionStateChanged-Event des EventClients
        /// </summary>
        /// <param name="e">Ereignisparameter</param>
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Events arriving while the button sits on no toolstrip are ignored; OnParentChanged
            // catches up once it is added.
            if (this.Parent != null)
            {
                SetConnectionStateDependencies();
            }
        }


        /// <summary>
        /// Überprüft ob die Transaktion verfügbar ist und setzt den Button "enabled" abhängig
        /// daran auf true/false
        /// </summary>
        private void SetConnectionStateDependencies()
        {
            // Without a transaction service, Enabled keeps whatever value it already had.
            if (m_transService != null)
            {
                if (m_transService.Connected)
                {
                    this.Enabled = true;
                }
                else
                {
                    this.Enabled = false;
                }
            }
        }

        /// <summary>
        /// OnParentChanged-Event
        /// </summary>
        /// <param name="oldParent">Altes Elternelement</param>
        /// <param name="newParent">Neues Elternelement</param>
        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            // Removal from a toolstrip (newParent null) leaves Enabled untouched.
            if (newParent != null)
            {
                SetConnectionStateDependencies();
            }

            base.OnParentChanged(oldParent, newParent);
        }




        /// <summary>
        /// Click-Event-Handler des Buttons
        /// Führt den Transactionrequest aus um das Gerät zu identifizieren
        /// </summary>
        /// <param name="sender">wer hats gesendet</param>
        /// <param name="e">Ereignisparameter</param>
        private void DetectDeviceItem_Click(object sender, EventArgs e)
        {


            try
            {

                // Connected is checked again here because Enabled may be stale, for example when
                // no event client reports changes.
                if (m_transService != null && m_transService.Connected == true)
                {

                    string devId = string.Empty;                  

                    if (m_identityService != null
                         && m_identityService.DeviceIdentData != null
                         && string.IsNullOrEmpty(m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName) == false)
                    {
                        devId = m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName;
                    }


                    TeleVisuallyIdentifyDeviceReq devName = new TeleVisuallyIdentifyDeviceReq();

                    // Each click gets a fresh id; the "D" format gives the 36-character hyphenated
                    // form of the GUID.
                    string commandId = Guid.NewGuid().ToString("D");
                    // The serialized telegram goes out together with the Header2Type and
                    // Header2Dest of the same telegram object, and the reply is handed to
                    // OnTransactionCB.
                    m_transService.TransactionRequest(commandId,
                        devName.Serialize(),
                        m_lookup,
                        OnTransactionCB,
                        devName.Header2Type, devName.Header2Dest);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while building or sending the request are logged when a logger
                // is available, then reported to the user.
                if (m_logger != null)
                {
                    m_logger.Error("DetectDeviceItem_Click:" + ex.Message, ex);
                }

                ShowErrorMessage(ex);
            } 
        }

        /// <summary>
        /// Callback event bei der Transactionsanfrage
        /// </summary>
        /// <param name="command">Die Kommandoanfrage im Callback</param>
        private void OnTransactionCB(ITransactionCommand command)
        {
            try
            {
                // When the command carries an exception, the callback neither parses anything nor
                // shows a message.
                if (command.Exception == null)
                {
                    var resp = new TeleVisuallyIdentifyDeviceRes();
                    // A reply that cannot be deserialized throws, which lands in the catch below
                    // and shows the error box.
                    resp.Deserialize(command.RecvData);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("DetectDeviceItem.OnTransactionCB:" + ex.Message, ex);
                }

                // Auswertefehler
                 ShowErrorMessage(ex); 
            }
        }


        /// <summary>
        /// Zeigt die Fehlermeldung an
        /// </summary>
        /// <param name="ex">Aufgetretene Ausnahme</param>
        private void ShowErrorMessage(Exception ex)
        {
            // The base text comes from the MsgErrorDetectDevice resource in the culture switcher's
            // current language.
            string msgStr = Resources.ResourceManager.GetString("MsgErrorDetectDevice", m_cultureSwitcher.Language);

            // A non-empty exception message is appended after one blank line, giving the base
            // text, two newlines, then the message.
            if (ex != null && string.IsNullOrEmpty(ex.Message) == false)
            {
                msgStr += Environment.NewLine + Environment.NewLine + ex.Message;
            }

            // The caption is the localized ToolIdentifyDevice text, shown with a single OK button
            // and an error icon.
            System.Windows.Forms.MessageBox.Show(msgStr,
                        Resources.ResourceManager.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
        }





        #region Member_Dispose

        /// <summary>
        /// Dispose-Methode
        /// </summary>
        /// <param name="disposing">Ressource freigeben</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and only when it has been
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Member_InitializeComponent

        /// <summary>
        /// Initialisiert die Komponente
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
