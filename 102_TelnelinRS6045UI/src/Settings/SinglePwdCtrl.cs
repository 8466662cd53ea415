/*
 * Settings page for two password steps on the device. In the upper group a button sends
 * TeleCreateSinglePwdReq and puts the returned credential into a read-only box. In the lower group
 * the user types that single password into the confirmation box and a new password into
 * RepeatPwdSubCtrl, whose TransmitPwd event encrypts it for the setup user level and sends
 * TeleChangeBySinglePwdReq. Both requests go through the transaction service under a new GUID
 * invoke id and block on a modal progress dialog that the response callback closes. The cached
 * connection flag, updated from EventClient, enables or disables the inputs, and every connection
 * change or re-parenting clears the lower group.
 */
using Telnelin.Services;
using Telnelin.RS6045.TransactionService;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;

using Ixmerix.UIControlLibrary;

using System;
using System.Text;
using System.Windows.Forms;
using log4net;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.AuthenticationService;




namespace Telnelin.RS6045UI.Settings
{
    public class SinglePwdCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        private Lookup m_lookup = null;
        private IRS6045TransactionService m_transService = null;
        private RS6045AuthenticationService m_authService = null;
        private ILog m_logger = null;
        private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Cached connection flag that drives every Enabled setting on this page; it starts from
        /// the transaction service and is then updated only by OnConnectionStateChanged.
        /// </summary>
        private bool m_connected = false;
        /// <summary>
        /// Holds the GUID of the most recent request; each new request overwrites it.
        /// </summary>
        private String m_invokeId = null;
        #region Oberflächen-Elemente
        private LeGroupBox m_gbCreateSinglePwd;
        private LeGroupBox m_gbSetNewPwd;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_NewPwdLayout;
        private GroupBoxLayout m_createSinglePwdLayout;
        #region Elemente auf GB_CreateSinglePwd
        private Button m_btnCreate;
        #endregion
        #region Elemente auf GB_NewPwdReqNum
        private Label m_lblConfSinglePwd;
        private TextBox m_txtConfSinglePwd;
        [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        private RepeatPwdSubCtrl m_repeatPwdSubCtrl = null;
        #endregion
        [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        private ReadOnlyTextBox m_txtCredential;
        #endregion
        #region Initialisierung und Hilfsmethoden
        /// <summary>
        /// The services are resolved only when a lookup is given; without one, the services, logger
        /// and culture switcher stay null.
        /// </summary>
        public SinglePwdCtrl(Lookup lookup)
            :
            base(lookup)
        {
            m_lookup = lookup;
            // Must run first: it creates m_repeatPwdSubCtrl, m_txtCredential and the group boxes
            // that the rest of the constructor touches.
            InitializeComponent();
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                if (m_transService != null) 
                { 
                    m_connected = m_transService.Connected; 
                }
                m_authService = m_lookup.LookFor<RS6045AuthenticationService>();
                EventClient eventClient = m_lookup.LookFor<EventClient>();
                if (eventClient != null)
                {
                    eventClient.ConnectionStateChanged += OnConnectionStateChanged;
                }
                Telnelin.LogService.ILogService logger = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logger != null)
                {
                    m_logger = logger.GetLogger(this.GetType().ToString());
                }
                m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
                // Applied after InitializeComponent so the localized texts reach controls that
                // already exist.
                m_cultureSwitcher.ApplyLanguage(this);
            }
            // The designer code sets Lookup to null, so the real lookup is handed to the
            // sub-control here.
            m_repeatPwdSubCtrl.Lookup = m_lookup;
            // RepeatPwdSubCtrl raises TransmitPwd with the new password; this is the only route
            // into TransmitPwd.
            m_repeatPwdSubCtrl.TransmitPwd += this.TransmitPwd;
            // Overrides the grey (210, 210, 210) from the designer so the credential box blends
            // into its group box.
            m_txtCredential.BackColor = m_gbCreateSinglePwd.BackColor;
        }

        /// <summary>
        /// Builds the control tree: m_layout holds the create group in row 0 and the new-password
        /// group in row 1, and hooks the create button's Click and the confirmation box's
        /// TextChanged and KeyPress handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinglePwdCtrl));
            this.m_gbCreateSinglePwd = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_createSinglePwdLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtCredential = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_btnCreate = new System.Windows.Forms.Button();
            this.m_lblHintCreate = new Ixmerix.UIControlLibrary.TableLayoutLabel();
            this.m_gbSetNewPwd = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_NewPwdLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblHintSet = new Ixmerix.UIControlLibrary.TableLayoutLabel();
            this.m_repeatPwdSubCtrl = new Telnelin.RS6045UI.Settings.RepeatPwdSubCtrl();
            this.m_txtConfSinglePwd = new System.Windows.Forms.TextBox();
            this.m_lblConfSinglePwd = new System.Windows.Forms.Label();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbCreateSinglePwd.SuspendLayout();
            this.m_createSinglePwdLayout.SuspendLayout();
            this.m_gbSetNewPwd.SuspendLayout();
            this.m_NewPwdLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbCreateSinglePwd
            // 
            resources.ApplyResources(this.m_gbCreateSinglePwd, "m_gbCreateSinglePwd");
            this.m_gbCreateSinglePwd.Controls.Add(this.m_createSinglePwdLayout);
            this.m_gbCreateSinglePwd.Name = "m_gbCreateSinglePwd";
            // 
            // m_createSinglePwdLayout
            // 
            resources.ApplyResources(this.m_createSinglePwdLayout, "m_createSinglePwdLayout");
            this.m_createSinglePwdLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_createSinglePwdLayout.Controls.Add(this.m_txtCredential, 0, 1);
            this.m_createSinglePwdLayout.Controls.Add(this.m_btnCreate, 0, 2);
            this.m_createSinglePwdLayout.Controls.Add(this.m_lblHintCreate, 0, 0);
            this.m_createSinglePwdLayout.Name = "m_createSinglePwdLayout";
            // 
            // m_txtCredential
            // 
            resources.ApplyResources(this.m_txtCredential, "m_txtCredential");
            this.m_txtCredential.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_txtCredential.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCredential.ForeColor = System.Drawing.Color.Red;
            this.m_txtCredential.Name = "m_txtCredential";
            this.m_txtCredential.ReadOnly = true;
            // 
            // m_btnCreate
            // 
            resources.ApplyResources(this.m_btnCreate, "m_btnCreate");
            this.m_btnCreate.Name = "m_btnCreate";
            this.m_btnCreate.UseVisualStyleBackColor = true;
            this.m_btnCreate.Click += new System.EventHandler(this.BtnCreate_Click);
            // 
            // m_lblHintCreate
            // 
            resources.ApplyResources(this.m_lblHintCreate, "m_lblHintCreate");
            this.m_lblHintCreate.Name = "m_lblHintCreate";
            // 
            // m_gbSetNewPwd
            // 
            resources.ApplyResources(this.m_gbSetNewPwd, "m_gbSetNewPwd");
            this.m_gbSetNewPwd.Controls.Add(this.m_NewPwdLayout);
            this.m_gbSetNewPwd.Name = "m_gbSetNewPwd";
            // 
            // m_NewPwdLayout
            // 
            resources.ApplyResources(this.m_NewPwdLayout, "m_NewPwdLayout");
            this.m_NewPwdLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_NewPwdLayout.Controls.Add(this.m_lblHintSet, 0, 0);
            this.m_NewPwdLayout.Controls.Add(this.m_repeatPwdSubCtrl, 0, 2);
            this.m_NewPwdLayout.Controls.Add(this.m_txtConfSinglePwd, 1, 1);
            this.m_NewPwdLayout.Controls.Add(this.m_lblConfSinglePwd, 0, 1);
            this.m_NewPwdLayout.Name = "m_NewPwdLayout";
            // 
            // m_lblHintSet
            // 
            resources.ApplyResources(this.m_lblHintSet, "m_lblHintSet");
            this.m_NewPwdLayout.SetColumnSpan(this.m_lblHintSet, 2);
            this.m_lblHintSet.Name = "m_lblHintSet";
            // 
            // m_repeatPwdSubCtrl
            // 
            resources.ApplyResources(this.m_repeatPwdSubCtrl, "m_repeatPwdSubCtrl");
            this.m_repeatPwdSubCtrl.BackColor = System.Drawing.Color.Transparent;
            this.m_NewPwdLayout.SetColumnSpan(this.m_repeatPwdSubCtrl, 2);
            this.m_repeatPwdSubCtrl.Lookup = null;
            this.m_repeatPwdSubCtrl.Name = "m_repeatPwdSubCtrl";
            // 
            // m_txtConfSinglePwd
            // 
            resources.ApplyResources(this.m_txtConfSinglePwd, "m_txtConfSinglePwd");
            this.m_txtConfSinglePwd.Name = "m_txtConfSinglePwd";
            this.m_txtConfSinglePwd.TextChanged += new System.EventHandler(this.TxtConfSinglePwd_TextChanged);
            this.m_txtConfSinglePwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPwd_KeyPressed);
            // 
            // m_lblConfSinglePwd
            // 
            resources.ApplyResources(this.m_lblConfSinglePwd, "m_lblConfSinglePwd");
            this.m_lblConfSinglePwd.Name = "m_lblConfSinglePwd";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbCreateSinglePwd, 0, 0);
            this.m_layout.Controls.Add(this.m_gbSetNewPwd, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // SinglePwdCtrl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "SinglePwdCtrl";
            this.m_gbCreateSinglePwd.ResumeLayout(false);
            this.m_gbCreateSinglePwd.PerformLayout();
            this.m_createSinglePwdLayout.ResumeLayout(false);
            this.m_createSinglePwdLayout.PerformLayout();
            this.m_gbSetNewPwd.ResumeLayout(false);
            this.m_gbSetNewPwd.PerformLayout();
            this.m_NewPwdLayout.ResumeLayout(false);
            this.m_NewPwdLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Each time the page is attached to a parent it hides the panel's action area,
            // re-evaluates the create button and empties the new-password inputs.
            if (Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
                SetBtnCreateEnabled();
                ResetNewPwdGroupContent();
                SetNewPwdGroupEnabled();
            }
        }
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Any connection change, up or down, clears the lower group so half-typed passwords do
            // not survive a reconnect.
            m_connected = e.Connected;
            SetBtnCreateEnabled();
            ResetNewPwdGroupContent();
            SetNewPwdGroupEnabled();
        }
        private void SetBtnCreateEnabled()
        {
            if (m_connected) { m_btnCreate.Enabled = true; } else { m_btnCreate.Enabled = false; }
        }
        #endregion
        #region 1 - GB_CreateSinglePwd
        #region UI
        #region UI-Event-Handler
        private void BtnCreate_Click(object sender, EventArgs e)
        {
            TeleCreateSinglePwdReq tele = new TeleCreateSinglePwdReq();
            // Nothing is sent and no dialog appears unless the service exists and reports a live
            // connection.
            if (m_transService != null && m_transService.Connected)
            {
                // Format "D" yields the 36-character hyphenated GUID form used as the invoke id.
                m_invokeId = System.Guid.NewGuid().ToString("D");
                m_transService.TransactionRequest(m_invokeId, tele.Serialize(), m_lookup, OnCreateSinglePwdCB, tele.Header2Type, tele.Header2Dest);
                ProgressDlg.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgSinglePwd", m_cultureSwitcher.Language);
                ProgressDlg.Hinweis.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgSinglePwdCreation", m_cultureSwitcher.Language);
                // ShowDialog blocks this handler until OnCreateSinglePwdCB calls SynchronizedClose
                // or the user presses cancel.
                ProgressDlg.ShowDialog(this);
            }
        }
        #endregion
        private void OnCreateSinglePwdCB(ITransactionCommand command)
        {
            try
            {
                // The dialog is closed first so it also goes away when the response carries an
                // exception or fails to deserialize.
                ProgressDlg.SynchronizedClose();
                // When the transaction itself failed, the credential box keeps its old text and no
                // message is shown; only deserialization errors reach the log.
                if (command.Exception == null)
                {
                    TeleCreateSinglePwdRes tele = new TeleCreateSinglePwdRes();
                    tele.Deserialize(command.RecvData);
                    m_txtCredential.Text = tele.Content.Credential;
                }
            }
            catch (Exception exc)
            {
                if (m_logger != null) { m_logger.Error("Fehler beim Anfordern des Einzelpasswortes!", exc); }
            }
        }
        #endregion
        #region 3 - GB_NewPwd
        #region UI-Callbacks
        private void TxtPwd_KeyPressed(Object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) is swallowed and focus moves forward to the next tab stop in
            // the same container, including nested controls and wrapping at the end.
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
                Control container = ((Control)sender).Parent;
                if (container != null)
                {
                    container.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
        }
        #endregion
        #region UI-Event-Handler
        private void TxtConfSinglePwd_TextChanged(object sender, EventArgs e)
        {
            // Editing the single password clears any earlier success or error text, then
            // re-evaluates which fields may be used.
            m_repeatPwdSubCtrl.Message.Text = string.Empty;
            SetNewPwdGroupEnabled();
        }
        #endregion
        #region UI-Methoden
        /// <summary>
        /// Order matters little but the rule is shared: when connected and the confirmation box is
        /// empty, only that box is enabled; its first character enables the new-password, repeat
        /// and accept controls.
        /// </summary>
        private void SetNewPwdGroupEnabled()
        {
            SetTxtConfirmedPwdEnabled();
            SetTxtPwdEnabled();
            SetTxtPwdReplyEnabled();
            SetBtnAcceptEnabled();
        }
        private void ResetNewPwdGroupContent()
        {
            m_txtConfSinglePwd.Text = string.Empty;
            m_repeatPwdSubCtrl.ResetContent();
        }
        private void SetTxtConfirmedPwdEnabled()
        {
            if (m_connected) { m_txtConfSinglePwd.Enabled = true; } else { m_txtConfSinglePwd.Enabled = false; }
        }
        private void SetTxtPwdEnabled()
        {
            if (m_connected && (m_txtConfSinglePwd.Text.Length > 0)) { m_repeatPwdSubCtrl.MTxtPwd.Enabled = true; } else { m_repeatPwdSubCtrl.MTxtPwd.Enabled = false; }
        }
        private void SetTxtPwdReplyEnabled()
        {
            if (m_connected && (m_txtConfSinglePwd.Text.Length > 0)) { m_repeatPwdSubCtrl.MTxtRepeat.Enabled = true; } else { m_repeatPwdSubCtrl.MTxtRepeat.Enabled = false; }
        }
        private void SetBtnAcceptEnabled()
        {
            if (m_connected && (m_txtConfSinglePwd.Text.Length > 0)) { m_repeatPwdSubCtrl.BtnAccept.Enabled = true; } else { m_repeatPwdSubCtrl.BtnAccept.Enabled = false; }
        }
        #endregion
        #region Modelanbindung
        private void TransmitPwd(string password)
        {
            // The new password is encrypted for the setup user level before the connection is
            // checked; the telegram carries the typed single password and this encrypted
            // credential.
            string credential = m_authService.EncryptUlPwd(eUserLevel.USERLEVEL_SETUP, password);
            TeleChangeBySinglePwdReq tele = new TeleChangeBySinglePwdReq(m_txtConfSinglePwd.Text, credential);
            
            if (m_transService != null && m_transService.Connected)
            {
                m_invokeId = System.Guid.NewGuid().ToString("D");
                m_transService.TransactionRequest(m_invokeId, tele.Serialize(), m_lookup, OnChangeBySinglePwdCB, tele.Header2Type, tele.Header2Dest);
                ProgressDlg.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgChangePwdCaption", m_cultureSwitcher.Language);
                ProgressDlg.Hinweis.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgChangePwdProgress", m_cultureSwitcher.Language);
                ProgressDlg.ShowDialog(this);
            }
        }
        private void OnChangeBySinglePwdCB(ITransactionCommand command)
        {
            String message = null;
            try
            {
                // Closed first so that both success and failure paths leave no dialog open.
                ProgressDlg.SynchronizedClose();
                if (command.Exception == null)
                {
                    TeleChangeBySinglePwdRes tele = new TeleChangeBySinglePwdRes();
                    tele.Deserialize(command.RecvData);
                    // On success the credential, the single password and both new-password fields
                    // are cleared, so SetNewPwdGroupEnabled below disables the password fields and
                    // the accept button again.
                    m_txtCredential.Text = string.Empty;
                    m_repeatPwdSubCtrl.ResetContent();
                    m_txtConfSinglePwd.Text = string.Empty;
                    // The success text is formatted with the localized name of the setup user
                    // level.
                    m_repeatPwdSubCtrl.Message.Text = String.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgPwdChanged", m_cultureSwitcher.Language), Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(eUserLevel.USERLEVEL_SETUP.ToString(), m_cultureSwitcher.Language));
                    SetNewPwdGroupEnabled();
                }
            }
            catch (Alrotra.Telegrams.RS.Base.ResponseNegativeException nexc)
            {
                // A negative response with ErrorId 0 is reported as a wrong single password; any
                // other id as a general failure to change.
                if (nexc.NegativeResponse.ErrorId == 0x00)
                {
                    message = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgSinglePwdWrong", m_cultureSwitcher.Language);
                }
                else
                {
                    message = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgPwdNotChanged", m_cultureSwitcher.Language);
                }
                if (m_logger != null)
                {
                    m_logger.WarnFormat("Neg. Antwort beim Ändern des Einzelpasswortes! Reason: {0}", nexc.NegativeResponse.Details, nexc);
                }
            }
            catch (Exception exc)
            {
                message = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgPwdNotChanged", m_cultureSwitcher.Language);
                if (m_logger != null) { m_logger.Error("Fehler beim Ändern des Einzelpasswortes!", exc); }
            }
            // A message is set only by the two catch blocks; a transaction exception in
            // command.Exception closes the dialog without any message.
            if (!string.IsNullOrEmpty(message))
            {
                // BeginInvoke queues the box on this control's thread so the callback returns
                // before the user dismisses it.
                this.BeginInvoke(new Action(() => MessageBox.Show(this, message, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgSinglePwd", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }           
        }
        #endregion


        
        #endregion
        #endregion

        #region Handler für ProgressDlg
        private Telnelin.UIControlLibrary.Progress.ProgressDlg m_progressDlg = null;

        /// <summary>
        /// Created lazily on first use and then reused for every request, with a marquee bar and
        /// the cancel handler wired once.
        /// </summary>
        public Telnelin.UIControlLibrary.Progress.ProgressDlg ProgressDlg
        {
            get 
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new Telnelin.UIControlLibrary.Progress.ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.StartPosition = FormStartPosition.CenterParent;
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Click += BtnCancel_Click;
                }
                return m_progressDlg; 
            }
        }

        /// <summary>
        /// Callback für den BTN 'Abbrechen' im ProgressStatusDialog.
        /// </summary>
        /// <param name="sender">Die Quelle (Button).</param>
        /// <param name="e">Die zugehörigen Event-Informationen.</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Only the dialog is closed; the pending transaction is not touched.
            this.ProgressDlg.Close();
        }
        #endregion

        #region Oberflächen-Elemente
        #region 1 - GB_CreateSinglePwd
        /// <summary>
        /// Hint text in row 0 of the create group.
        /// </summary>
        private TableLayoutLabel m_lblHintCreate;
        #endregion 
        #region 3 - GB_NewPwd
        /// <summary>
        /// Hint text in row 0 of the new-password group, spanning both columns.
        /// </summary>
        private TableLayoutLabel m_lblHintSet;
        #endregion
        #endregion
    }
}
