using System;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Settings {
    public class OpticsCoverCtrl : Telnelin.UIControlLibrary.DtmAppContent {
        public override Ixmerix.UIControlLibrary.LeTreeNode AssignedNode {
            set {
                base.AssignedNode = value;
                if (AssignedNode != null) {
                    AssignedNode.AfterSelectAction = OnAfterSelect;
                }
            }
        }

        #region private data

        private Telnelin.Services.Lookup m_lookup;
        private Ixmerix.UIControlLibrary.ToolStripItemList m_toolStripItems = null;
        private Ixmerix.UIControlLibrary.LeToolStrip m_toolStripService;
        private Telnelin.RS6045.TransactionService.IRS6045TransactionService m_transService;
        private Telnelin.AuthenticationService.IAuthenticationService m_authService;
        private Alrotra.RS.Common.EventClient m_eventClient;
        private log4net.ILog m_logger = null;
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400> m_identityService;
        private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;

        private const string TOOLSTRIPITEM_NAME_REFRESHSTATE = "RefreshCoverState";

        #endregion

        #region public members

        public OpticsCoverCtrl(Telnelin.Services.Lookup lookup) : base(lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<Ixmerix.UIControlLibrary.LeToolStrip>();
                m_transService = m_lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                m_authService = m_lookup.LookFor<Telnelin.AuthenticationService.IAuthenticationService>();
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_identityService = m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }
            InitializeComponent();
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
                m_eventClient.UserLevelChanged += OnUserLevelChanged;
            }

            InitializeToolBar();
        }

        private void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            if (Parent != null)
            {
                SetConnectionStateDependencies();
                SetOpticsCoverAdjustButtonEnabledMode();
                
                RequestData();
            }
        }

        private void OnUserLevelChanged(Telnelin.AuthenticationService.eUserLevel userLevel, string userLevelTxt)
        {
            if (Parent != null)
            {
                SetOpticsCoverAdjustButtonEnabledMode();
            }
        }

        private void SetConnectionStateDependencies()
        {
            if (m_transService != null)
            {
                bool enable = m_transService.Connected ? true : false;
                foreach (ToolStripItem item in m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_REFRESHSTATE, true))
                {
                    item.Enabled = enable;
                }
            }
        }

        private void SetOpticsCoverAdjustButtonEnabledMode()
        {
            bool enable = true;
            Telnelin.AuthenticationService.eUserLevel userLevel = Telnelin.AuthenticationService.eUserLevel.Guest;
            if (m_authService != null)
            {
                userLevel = m_authService.UserLevel;
            }

            if (userLevel < Telnelin.AuthenticationService.eUserLevel.Installer)
            {
                enable = false;
            }

            if ((m_transService == null) || !m_transService.Connected)
            {
                enable = false;
            }

            m_btnOpticsCoverAdjust.Enabled = enable;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                SetConnectionStateDependencies();
                SetOpticsCoverAdjustButtonEnabledMode();
            }
        }

        /// <summary>
        /// Initializes the tool bar.
        /// </summary>
        public void InitializeToolBar()
        {
            Ixmerix.UIControlLibrary.LeToolStripButton tsItem = null;

            m_toolStripItems = new Ixmerix.UIControlLibrary.ToolStripItemList(5);
                
            Ixmerix.UIControlLibrary.LeToolStripSeparator separator = new Ixmerix.UIControlLibrary.LeToolStripSeparator();
            separator.Name = "Sep2Left";
            separator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
            m_toolStripItems.Add(separator);

            // Read State
            tsItem = new Ixmerix.UIControlLibrary.LeToolStripButton();
            tsItem.Name = TOOLSTRIPITEM_NAME_REFRESHSTATE;
            tsItem.ToolTipText = Properties.Resources.ResourceManager.GetString("RefreshOpticsCoverState", m_cultureSwitcher.Language);
            tsItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsItem.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.Refresh32;
            tsItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
            tsItem.Click += new System.EventHandler(this.RefreshCoverState_Click);
            m_toolStripItems.Add(tsItem);
        }

        private void RefreshCoverState_Click(object sender, System.EventArgs e)
        {
            RequestData();
        }

        /// <summary>
        /// Gets called from the framework's DtmRootCtrl when a tree node was selected.
        /// </summary>
        /// <param name="args">TreeViewEventArgs.</param>
        public void OnAfterSelect(TreeViewEventArgs args)
        {
            RequestData();
        }

        private void RequestData()
        {
            if (Parent == null)
            {
                return;     // Control is not visible
            }

            try
            {
                m_tbOpticsCoverStatus.Text = string.Empty;
                if ((m_transService != null) && m_transService.Connected)
                {
                    Telnelin.RS6045.Telegrams.TeleOperatingParameterReq req = new Telnelin.RS6045.Telegrams.TeleOperatingParameterReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), req.Serialize(),
                        m_lookup, OnOperatingParameterTransactionCB, req.Header2Type, req.Header2Dest);
                }
                else
                {
                    m_tbOpticsCoverStatus.Text = Properties.Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);
                }
            }
            catch (Exception exc)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OpticsCoverCtrl.RequestData:" + exc.Message, exc);
                }
                ShowOpticsCoverStateErrorMessage(exc);
            }
        }

        public void OnOperatingParameterTransactionCB(Telnelin.TransactionService.ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    Telnelin.RS6045.Telegrams.TeleOperatingParameterRes cmdRes = new Telnelin.RS6045.Telegrams.TeleOperatingParameterRes();
                    cmdRes.Deserialize(command.RecvData);
                    if (cmdRes.Content.CoverState == Telnelin.RS6045.Telegrams.TeleOperatingParameterRes.XmlDataContent.eCoverState.Clean)
                    {
                        m_tbOpticsCoverStatus.Text = Properties.Resources.ResourceManager.GetString("OpticsCoverStateClean", m_cultureSwitcher.Language);
                    }
                    else if (cmdRes.Content.CoverState == Telnelin.RS6045.Telegrams.TeleOperatingParameterRes.XmlDataContent.eCoverState.Dirty1)
                    {
                        m_tbOpticsCoverStatus.Text = Properties.Resources.ResourceManager.GetString("OpticsCoverStateDirty1", m_cultureSwitcher.Language);
                    }
                    else if (cmdRes.Content.CoverState == Telnelin.RS6045.Telegrams.TeleOperatingParameterRes.XmlDataContent.eCoverState.Dirty2)
                    {
                        m_tbOpticsCoverStatus.Text = Properties.Resources.ResourceManager.GetString("OpticsCoverStateDirty2", m_cultureSwitcher.Language);
                    }
                    else // OpticsCoverState.Undefined
                    {
                        m_tbOpticsCoverStatus.Text = Properties.Resources.ResourceManager.GetString("OpticsCoverStateUndef", m_cultureSwitcher.Language);
                    }
                }
                else
                {
                    m_tbOpticsCoverStatus.Text = string.Empty;
                }
            }
            catch (Exception exc)
            {
                m_tbOpticsCoverStatus.Text = string.Empty;
                if (m_logger != null)
                {
                    m_logger.Error("Error in OpticsCoverCtrl:OnOperatingParameterTransactionCB !", exc);
                }
                ShowOpticsCoverStateErrorMessage(exc);
            }
        }

        private void ShowOpticsCoverStateErrorMessage(Exception ex)
        {
            string message = Properties.Resources.ResourceManager.GetString("MsgErrorOpticsCoverState", m_cultureSwitcher.Language);
            if (ex != null)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    message += System.Environment.NewLine + System.Environment.NewLine + ex.Message;
                }
            }
            MessageBox.Show(message,
                        Properties.Resources.ResourceManager.GetString("NodeOpticsCover", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private Telnelin.UIControlLibrary.Progress.ProgressDlg m_progressDlg;
        public Telnelin.UIControlLibrary.Progress.ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new Telnelin.UIControlLibrary.Progress.ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = Properties.Resources.ResourceManager.GetString("NodeOpticsCover", m_cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }
                m_progressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("MsgCalibOpticsCoverInWork", m_cultureSwitcher.Language);

                return m_progressDlg;
            }
        }

        private void m_btnOpticsCoverAdjust_Click(object sender, EventArgs e)
        {
            try
            {
                // Check password
                if (m_tbOpticsCoverAdjustPassword.Text.Equals("SERVICE_PASSWORD_PLACEHOLDER", StringComparison.OrdinalIgnoreCase) == false)
                {
                    MessageBox.Show(Properties.Resources.ResourceManager.GetString("MsgCalibOpticsCoverWrongPassword", m_cultureSwitcher.Language),
                        Properties.Resources.ResourceManager.GetString("NodeOpticsCover", m_cultureSwitcher.Language), 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                m_tbOpticsCoverAdjustPassword.Text = String.Empty;

                if ((m_transService != null) && m_transService.Connected)
                {
                    Alrotra.Telegrams.RS.Common.TeleCalibOpticsCoverReq req = new Alrotra.Telegrams.RS.Common.TeleCalibOpticsCoverReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), req.Serialize(),
                                                  m_lookup, OnCalibOpticsCoverTransactionCB, req.Header2Type, req.Header2Dest);

                    ProgressDlg.ShowDialog(this);
                }
            }
            catch (Exception exc)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OpticsCoverCtrl.m_btnOpticsCoverAdjust_Click:" + exc.Message, exc);
                }
                ShowCalibOpticsCoverErrorMessage(exc);
            }
        }

        public void OnCalibOpticsCoverTransactionCB(Telnelin.TransactionService.ITransactionCommand command)
        {
            try
            {
                if ((command != null) && command.FollowFlag)
                {
                    return;
                }

                ProgressDlg.SynchronizedClose();

                if (command == null)
                {
                    return;
                }
                if (command.Exception == null)
                {
                    Alrotra.Telegrams.RS.Common.TeleCalibOpticsCoverRes cmdRes = new Alrotra.Telegrams.RS.Common.TeleCalibOpticsCoverRes();
                    cmdRes.Deserialize(command.RecvData);
                    this.BeginInvoke((Action)(() =>
                    {
                        RequestData();
                        MessageBox.Show(Properties.Resources.ResourceManager.GetString("MsgSuccessCalibOpticsCover", m_cultureSwitcher.Language),
                            Properties.Resources.ResourceManager.GetString("NodeOpticsCover", m_cultureSwitcher.Language), 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }));
                }
            }
            catch (Exception exc)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in OpticsCoverCtrl:OnCalibOpticsCoverTransactionCB !", exc);
                }

                this.BeginInvoke((Action)(() =>
                {
                    ShowCalibOpticsCoverErrorMessage(exc);
                }));
            }
        }

        private void ShowCalibOpticsCoverErrorMessage(Exception ex)
        {
            string message = Properties.Resources.ResourceManager.GetString("MsgErrorCalibOpticsCover", m_cultureSwitcher.Language);
            if (ex != null)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    message += System.Environment.NewLine + System.Environment.NewLine;
                    var responseNegativeExc = ex as Alrotra.Telegrams.RS.Base.ResponseNegativeException; 
                    if (responseNegativeExc != null)
                    {
                        message += "Negative Response -> Code: " + responseNegativeExc.NegativeResponse.ErrorId + System.Environment.NewLine;
                        message += "Content: " + (responseNegativeExc.NegativeResponse.Details != null ? responseNegativeExc.NegativeResponse.Details.InnerXml : string.Empty);
                    }
                    else
                    {
                        message += ex.Message;
                    }
                }
            }
            MessageBox.Show(message,
                        Properties.Resources.ResourceManager.GetString("NodeOpticsCover", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region private members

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpticsCoverCtrl));
            this.m_gbOpticsCoverStatus = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_opticsCoverStateLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblOpticsCoverStatus = new System.Windows.Forms.Label();
            this.m_tbOpticsCoverStatus = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_gbOpticsCoverAdjust = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_opticsCoverAdjustLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblOpticsCoverAdjustPassword = new System.Windows.Forms.Label();
            this.m_tbOpticsCoverAdjustPassword = new System.Windows.Forms.TextBox();
            this.m_btnOpticsCoverAdjust = new System.Windows.Forms.Button();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbOpticsCoverStatus.SuspendLayout();
            this.m_opticsCoverStateLayout.SuspendLayout();
            this.m_gbOpticsCoverAdjust.SuspendLayout();
            this.m_opticsCoverAdjustLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbOpticsCoverStatus
            // 
            resources.ApplyResources(this.m_gbOpticsCoverStatus, "m_gbOpticsCoverStatus");
            this.m_gbOpticsCoverStatus.Controls.Add(this.m_opticsCoverStateLayout);
            this.m_gbOpticsCoverStatus.Name = "m_gbOpticsCoverStatus";
            // 
            // m_opticsCoverStateLayout
            // 
            resources.ApplyResources(this.m_opticsCoverStateLayout, "m_opticsCoverStateLayout");
            this.m_opticsCoverStateLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_opticsCoverStateLayout.Controls.Add(this.m_lblOpticsCoverStatus, 0, 0);
            this.m_opticsCoverStateLayout.Controls.Add(this.m_tbOpticsCoverStatus, 1, 0);
            this.m_opticsCoverStateLayout.Name = "m_opticsCoverStateLayout";
            // 
            // m_lblOpticsCoverStatus
            // 
            resources.ApplyResources(this.m_lblOpticsCoverStatus, "m_lblOpticsCoverStatus");
            this.m_lblOpticsCoverStatus.Name = "m_lblOpticsCoverStatus";
            // 
            // m_tbOpticsCoverStatus
            // 
            resources.ApplyResources(this.m_tbOpticsCoverStatus, "m_tbOpticsCoverStatus");
            this.m_tbOpticsCoverStatus.Name = "m_tbOpticsCoverStatus";
            this.m_tbOpticsCoverStatus.ReadOnly = true;
            // 
            // m_gbOpticsCoverAdjust
            // 
            resources.ApplyResources(this.m_gbOpticsCoverAdjust, "m_gbOpticsCoverAdjust");
            this.m_gbOpticsCoverAdjust.Controls.Add(this.m_opticsCoverAdjustLayout);
            this.m_gbOpticsCoverAdjust.Name = "m_gbOpticsCoverAdjust";
            // 
            // m_opticsCoverAdjustLayout
            // 
            resources.ApplyResources(this.m_opticsCoverAdjustLayout, "m_opticsCoverAdjustLayout");
            this.m_opticsCoverAdjustLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_opticsCoverAdjustLayout.Controls.Add(this.m_lblOpticsCoverAdjustPassword, 0, 0);
            this.m_opticsCoverAdjustLayout.Controls.Add(this.m_tbOpticsCoverAdjustPassword, 1, 0);
            this.m_opticsCoverAdjustLayout.Controls.Add(this.m_btnOpticsCoverAdjust, 1, 1);
            this.m_opticsCoverAdjustLayout.Name = "m_opticsCoverAdjustLayout";
            // 
            // m_lblOpticsCoverAdjustPassword
            // 
            resources.ApplyResources(this.m_lblOpticsCoverAdjustPassword, "m_lblOpticsCoverAdjustPassword");
            this.m_lblOpticsCoverAdjustPassword.Name = "m_lblOpticsCoverAdjustPassword";
            // 
            // m_tbOpticsCoverAdjustPassword
            // 
            resources.ApplyResources(this.m_tbOpticsCoverAdjustPassword, "m_tbOpticsCoverAdjustPassword");
            this.m_tbOpticsCoverAdjustPassword.Name = "m_tbOpticsCoverAdjustPassword";
            this.m_tbOpticsCoverAdjustPassword.UseSystemPasswordChar = true;
            // 
            // m_btnOpticsCoverAdjust
            // 
            resources.ApplyResources(this.m_btnOpticsCoverAdjust, "m_btnOpticsCoverAdjust");
            this.m_btnOpticsCoverAdjust.Name = "m_btnOpticsCoverAdjust";
            this.m_btnOpticsCoverAdjust.UseVisualStyleBackColor = true;
            this.m_btnOpticsCoverAdjust.Click += new System.EventHandler(this.m_btnOpticsCoverAdjust_Click);
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbOpticsCoverStatus, 0, 0);
            this.m_layout.Controls.Add(this.m_gbOpticsCoverAdjust, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // OpticsCoverCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "OpticsCoverCtrl";
            this.m_gbOpticsCoverStatus.ResumeLayout(false);
            this.m_gbOpticsCoverStatus.PerformLayout();
            this.m_opticsCoverStateLayout.ResumeLayout(false);
            this.m_opticsCoverStateLayout.PerformLayout();
            this.m_gbOpticsCoverAdjust.ResumeLayout(false);
            this.m_gbOpticsCoverAdjust.PerformLayout();
            this.m_opticsCoverAdjustLayout.ResumeLayout(false);
            this.m_opticsCoverAdjustLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbOpticsCoverStatus;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbOpticsCoverAdjust;
        private Label m_lblOpticsCoverStatus;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbOpticsCoverStatus;
        private Button m_btnOpticsCoverAdjust;
        private Label m_lblOpticsCoverAdjustPassword;
        private TextBox m_tbOpticsCoverAdjustPassword;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_opticsCoverStateLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_opticsCoverAdjustLayout;

        #endregion private members
    }
}
