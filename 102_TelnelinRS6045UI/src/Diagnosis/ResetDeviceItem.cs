// Same class as 108's (Pluto UI) first-commit ResetDeviceItem.cs (the RS-family device reset button, 040's diagnosis tool strip); copied into RS6045UI's namespace.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045UI;
using Telnelin.RS6045UI.Properties;
using Telnelin.I18N;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Toolbar button that sends a reset request to the connected device; it is enabled only while
    /// connected and the user level is at least Admin_1.
    /// </summary>
    public class ResetDeviceItem : LeToolStripButton
    {
        public ResetDeviceItem(Lookup lookup)
        {
            m_lookup = lookup;          
            // With a null lookup no services are resolved and the button stays disabled.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();              
                m_authService = m_lookup.LookFor<IAuthenticationService>();						  
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
                
            }

            this.Click += new EventHandler(ResetDeviceItem_Click);

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += new Action<Telnelin.TransactionService.ConnectionStateChangedEventArgs>(OnConnectionStateChanged);
                m_eventClient.UserLevelChanged += new Action<eUserLevel, string>(OnUserLevelChanged);
            }
        }

        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Events may arrive before the button is placed on a toolbar; the state is then set in
            // OnParentChanged instead.
            if (Parent != null)
                SetToolStripButtonEnabledMode();
        }

        private void OnUserLevelChanged(eUserLevel userLevel, string userLevelTxt)
        {
            if (Parent != null)
                SetToolStripButtonEnabledMode();
        }

        private void SetToolStripButtonEnabledMode()
        {
            if (m_transService != null && m_authService != null)
            {
                // Both services must be present as well; otherwise the button remains disabled.
                if (m_transService.Connected && m_authService.UserLevel >= eUserLevel.Admin_1)
                {
                    Enabled = true;
                }
                else
                {
                    Enabled = false;
                }
            }
            else
            {
                Enabled = false;
            }
        }

        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            if (newParent != null)
                SetToolStripButtonEnabledMode();

            base.OnParentChanged(oldParent, newParent);
        }
        
        
        #region Private methods

        private void ResetDeviceItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Connection is checked again at click time, since it may have dropped after the
                // button was enabled.
                if ((m_transService != null) && (m_transService.Connected))
                {
                    TeleResetDeviceReq teleResetDeviceReq = new TeleResetDeviceReq();
                    // Each request gets a new GUID as its transaction identifier; the response is
                    // handled asynchronously in OnTransactionCB.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleResetDeviceReq.Serialize(), m_lookup, new TransactionCB(OnTransactionCB), teleResetDeviceReq.Header2Type, teleResetDeviceReq.Header2Dest);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("ResetDeviceItem_Click:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }

        private void OnTransactionCB(ITransactionCommand command)
        {
            try
            {
                // Only a successful transaction's reply is decoded; a command that carries an
                // exception is passed over silently.
                if (command.Exception == null)
                {
                    TeleResetDeviceRes teleResetDeviceRes = new TeleResetDeviceRes();
                    teleResetDeviceRes.Deserialize(command.RecvData);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("ResetDeviceItem.OnTransactionCB:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }

        void ShowErrorMessage(Exception ex)
        {
            // Needs the CultureSwitcher from the lookup; if it was not found, this line throws
            // inside the catch handler that called it.
            string sMessage = Resources.ResourceManager.GetString("MsgErrorResetDevice", m_cultureSwitcher.Language);
            if(ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                // The exception text goes below the localized message after a blank line.
                sMessage += System.Environment.NewLine + System.Environment.NewLine + ex.Message;
            }

            MessageBox.Show(sMessage, Resources.ResourceManager.GetString("ToolResetDevice", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion // Private methods

        #region Private members

        private Lookup m_lookup;
        private IRS6045TransactionService m_transService;
        private IAuthenticationService m_authService;
        private EventClient m_eventClient;
        private CultureSwitcher m_cultureSwitcher;
        private log4net.ILog m_logger = null;

        #endregion // Private members

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
        }
        #endregion Component Designer generated code
    }
}
