/*
 * A WinForms control that shows a device's process state and lets a user pick an FR entry from a
 * combo box, which sends a selection request to the device. The constructor takes services from
 * the lookup. While the control has a parent it is subscribed to user-level and
 * configuration-change events. A configuration change rebuilds the combo list, but only when the
 * device identity matches the loaded configuration; a user-level change only re-evaluates whether
 * the combo is enabled. State answers are reduced by the base class and painted into read-only
 * text boxes, and a committed selection runs a transaction whose failures are logged and shown in
 * a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Alrotra.Telegrams.RS.Pluto;
using Alrotra.Telegrams.RS.Base;

using Telnelin.Services;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.AuthenticationService;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.FieldEditor;

using Ixmerix.UIControlLibrary.Utils;

using log4net;

namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// Relies on m_lookup and m_cultureSwitcher from ProcessInfoBaseCtrl, and implements
    /// IProcessInfoBaseCtrl so the owner can drive InitDisplay, ShowInfoData and ResetDisplay.
    /// </summary>
    public class SimulateModeInfoCtrl : ProcessInfoBaseCtrl, IProcessInfoBaseCtrl
    {
        #region members

        IRS6045TransactionService m_transService = null;
        IAuthenticationService m_authService = null;
        /// <summary>
        /// Provides the identity data read from the device, which InitializeFpSelect compares with
        /// the loaded configuration before it offers any entries.
        /// </summary>
        IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> m_identityService;

        ILog m_logger = null;
        IModelDataService m_configService = null;
        /// <summary>
        /// Source of the UserLevelChanged and Config_ContentChanged events that this control
        /// attaches to in OnParentChanged.
        /// </summary>
        Alrotra.RS.Common.EventClient m_eventClient = null;
        Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile = null;

        /// <summary>
        /// Width of m_txtSelectedFp after layout and language are applied; FillDisplayData never
        /// makes the box narrower than this.
        /// </summary>
        int m_defaultCtrlWidth;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox m_txtSelectedFp;
        private System.Windows.Forms.TextBox m_txtWf1State;
        private System.Windows.Forms.TextBox m_txtSfState;
        private System.Windows.Forms.Label m_lblSelectedFr;
        private System.Windows.Forms.Label m_lblWf1State;
        private System.Windows.Forms.Label m_lblSfState;
        private System.Windows.Forms.ComboBox m_cbFrSelect;
        private System.Windows.Forms.Label m_lblFrSelect;
        private System.Windows.Forms.Label m_lblSeparationLine;
        private System.Windows.Forms.Label m_lblWf2Sate;
        private System.Windows.Forms.TextBox m_txtWf2State;
        
        #endregion

        #region ctors

        public SimulateModeInfoCtrl(Telnelin.Services.Lookup lookup)
            : base(lookup)
        {
            // Without a lookup every service field stays null, and the methods below treat each
            // null service as unavailable.
            if (m_lookup != null)
            {
                // store the port references for later usage
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_authService = m_lookup.LookFor<IAuthenticationService>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();
                
                // The configuration model is selected by the "Config" key rather than by type.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();

                // logging
                ILogService logger = m_lookup.LookFor<ILogService>();
                if (logger != null)
                {
                    m_logger = logger.GetLogger(this.GetType().ToString());
                }

                m_parameterAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>();
            }

            // Must run before ApplyLanguage and before the width is read, because both use the
            // designer-created controls.
            InitializeComponent();

            // language
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            // Captured after localization so the localized designer width becomes the minimum
            // display width.
            m_defaultCtrlWidth = this.m_txtSelectedFp.Width;
        }

        #endregion

        #region event handling

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Handlers are attached when the control is placed in a parent and detached when it is
        /// removed, so a detached control stops receiving event client notifications.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent == null)
            {
                if (m_eventClient != null)
                {
                    m_eventClient.UserLevelChanged -= OnUserLevelChanged;
                    m_eventClient.Config_ContentChanged -= OnConfigContentChanged;
                }
            }
            else
            {
                if (m_eventClient != null)
                {
                    m_eventClient.UserLevelChanged += OnUserLevelChanged;
                    m_eventClient.Config_ContentChanged += OnConfigContentChanged;
                }
            }
        }

        private void OnUserLevelChanged(eUserLevel userLevel, string userLevelTxt)
        {
            // Guards against an event that is raised after the control has been removed from its
            // parent.
            if (this.Parent == null)
            {
                return;
            }

            // Only the enabled state is re-evaluated here; the item list stays as it is.
            SetFpSelectEnabledMode();
        }

        private void OnConfigContentChanged(IParameterContainer paramContainer)
        {
            if (this.Parent == null)
            {
                return;
            }

            // The FR list depends on the configuration, so it is rebuilt completely on every
            // content change.
            InitializeFpSelect();
        }
        
        #endregion

        #region IProcessInfoBaseCtrl Member

        /// <summary>
        /// Initializes all display fields of this process info control
        /// </summary>
        public void InitDisplay()
        {
            InitializeFpSelect();
        }

        /// <summary>
        /// Shows the process info on this control
        /// </summary>
        /// <param name="data">The answer data of a TeleMeaStd1Req telegram</param>
        public void ShowInfoData(TeleMeaStd1Res data)
        {
            // The base class turns the raw state image into the display text and the three state
            // colors.
            ProcessInfoValues procInfoVals = base.GetRelevantProcessInfoValues(data.Content.StateImage);

            this.FillDisplayData(procInfoVals);
        }

        /// <summary>
        /// Shows the process info on this control
        /// </summary>
        /// <param name="data">The answer data of a TeleOperatingParameterReq telegram</param>
        public void ShowInfoData(TeleOperatingParameterRes data)
        {
            ProcessInfoValues procInfoVals = base.GetRelevantProcessInfoValues(data.Content.StateImage);

            this.FillDisplayData(procInfoVals);
        }
        
        /// <summary>
        /// Sets all display fields of this process info control to undefined in case
        /// no answer on the read command has been received.
        /// </summary>
        public void ResetDisplay()
        {
            //set state PF/WF1/WF2
            this.m_txtSelectedFp.Text = string.Empty;

            this.m_txtSfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            this.m_txtWf1State.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            this.m_txtWf2State.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;

            // The list stays empty until InitializeFpSelect fills it again on InitDisplay or on a
            // configuration change.
            this.m_cbFrSelect.Items.Clear();
            this.m_cbFrSelect.Enabled = false;
        }


        /// <summary>
        /// Fills data into display
        /// </summary>
        private void FillDisplayData(ProcessInfoValues values)
        {
            // Example: if the text measures 150 px and the default width is 120 px, the box
            // becomes 150 px wide; if the text measures 90 px, the box stays at 120 px.
            int neededDisplayWidth = System.Windows.Forms.TextRenderer.MeasureText(values.SelectedFpText, m_txtSelectedFp.Font).Width;
            if (neededDisplayWidth < m_defaultCtrlWidth)
            {
                neededDisplayWidth = m_defaultCtrlWidth;
            }
            this.m_txtSelectedFp.Width = neededDisplayWidth;
                
            //set state PF/WF1/WF2
            this.m_txtSelectedFp.Text = values.SelectedFpText;
            // A fixed light gray replaces any background set earlier for the selected-entry box.
            this.m_txtSelectedFp.BackColor = Color.FromArgb(210, 210, 210);
            
            this.m_txtSfState.BackColor = values.PfColor;
            this.m_txtWf1State.BackColor = values.Wf1Color;
            this.m_txtWf2State.BackColor = values.Wf2Color;
        }

        private void InitializeFpSelect()
        {
            // The combo is cleared and disabled first, so every early return below leaves an
            // empty, disabled combo.
            m_cbFrSelect.Items.Clear();
            m_cbFrSelect.Text = " ";
            m_cbFrSelect.SelectedIndex = -1;
            m_cbFrSelect.Enabled = false;

            // If the configuration or the device identity is missing, no entries are offered.
            if ((m_configService == null) ||
                (m_configService.ParamContainer == null) ||
                (!m_configService.ParamContainer.HasModel()) ||
                (m_identityService == null) ||
                (m_identityService.DeviceIdentData == null))
            {
                return;
            }

            // The checksum, the signature and the configuration time must all match before entries
            // are listed; any mismatch leaves the combo empty and disabled.
            if (m_identityService.DeviceIdentData.IdentParams.ChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum))
            {
                if (m_identityService.DeviceIdentData.IdentParams.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature))
                {
                    if (m_identityService.DeviceIdentData.IdentParams.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime))
                    {
                        ComboBoxItem<Path>[] frs = SimulateModeCommon.EnumerateFRs(1L, m_configService, m_parameterAccessProfile);
                        // A null result adds nothing, so SetFpSelectEnabledMode then disables the
                        // combo because it has no items.
                        if (frs != null)
                        {
                            m_cbFrSelect.Items.AddRange(frs);
                        }
                        
                        SetFpSelectEnabledMode();
                    }
                }
            }
        }

        private void SetFpSelectEnabledMode()
        {
            // An empty list is shown blank and disabled, whatever the user level.
            if (m_cbFrSelect.Items.Count <= 0)
            {
                m_cbFrSelect.Text = " ";
                m_cbFrSelect.Enabled = false;
                return;
            }

            // Without an authentication service the level defaults to public; the combo is enabled
            // only when the level compares at or above service.
            eUserLevel userLevel = eUserLevel.@public;
            if (m_authService != null)
            {
                userLevel = m_authService.UserLevel;
            }

            if (userLevel < eUserLevel.service)
            {
                m_cbFrSelect.Enabled = false;
            }
            else
            {
                m_cbFrSelect.Enabled = true;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user interaction, so the programmatic resets in
        /// InitializeFpSelect do not send requests. The selected item is passed with an "as" cast,
        /// and any exception while building or sending the request is logged and shown.
        /// </summary>
        private void m_cbFpSelect_SelectionChangeCommitted(object sender, EventArgs evnt)
        {
            try
            {
                SimulateModeCommon.SendSimulateSelBankFrReq(m_cbFrSelect.SelectedItem as ComboBoxItem<Path>, 
                                                            new TransactionCB(OnTransactionCB),
                                                            m_lookup,
                                                            m_transService, 
                                                            m_configService, 
                                                            m_parameterAccessProfile);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error(("SimulateModeInfoCtrl.RequestData:" + ex.Message), ex);
                }

                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// The transaction calls back with its result. A null command or one that carries an
        /// exception returns without any message.
        /// </summary>
        private void OnTransactionCB(ITransactionCommand command)
        {
            if (command == null)
            {
                return;
            }

            if (command.Exception != null)
            {
                return;
            }

            try
            {
                // Deserializing the received bytes is the only check made on the answer; a parse
                // failure is logged and reported to the user.
                TeleResponse resp = new TeleSimulateSelBankFpRes();
                resp.Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error(("SimulateModeInfoCtrl.OnTransactionCB:" + ex.Message), ex);
                }

                ShowErrorMessage(ex);
            }
        }


        private void ShowErrorMessage(Exception ex)
        {
            // The localized base message comes first, and the exception text is added after a
            // blank line when it is not empty.
            string sMsg = PlutoUI.Properties.Resources.ResourceManager.GetString("MsgErrorSimulateBankFr", m_cultureSwitcher.Language);
            if ((ex != null) && (!string.IsNullOrEmpty(ex.Message)))
            {
                sMsg += System.Environment.NewLine + System.Environment.NewLine + ex.Message;
            }

            MessageBox.Show(sMsg, PlutoUI.Properties.Resources.ResourceManager.GetString("NodeSimulateMode", m_cultureSwitcher.Language), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
        }
        #endregion

        #region designer

        /// <summary>
        /// Disposes the designer component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo uses DropDownList style so only listed entries can be chosen,
        /// and its commit event is wired to the selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulateModeInfoCtrl));
            this.m_txtSelectedFp = new System.Windows.Forms.TextBox();
            this.m_txtWf1State = new System.Windows.Forms.TextBox();
            this.m_txtSfState = new System.Windows.Forms.TextBox();
            this.m_lblSelectedFr = new System.Windows.Forms.Label();
            this.m_lblWf1State = new System.Windows.Forms.Label();
            this.m_lblSfState = new System.Windows.Forms.Label();
            this.m_cbFrSelect = new System.Windows.Forms.ComboBox();
            this.m_lblFrSelect = new System.Windows.Forms.Label();
            this.m_lblSeparationLine = new System.Windows.Forms.Label();
            this.m_lblWf2Sate = new System.Windows.Forms.Label();
            this.m_txtWf2State = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_txtSelectedFp
            // 
            resources.ApplyResources(this.m_txtSelectedFp, "m_txtSelectedFp");
            this.m_txtSelectedFp.Name = "m_txtSelectedFp";
            this.m_txtSelectedFp.ReadOnly = true;
            // 
            // m_txtWf1State
            // 
            resources.ApplyResources(this.m_txtWf1State, "m_txtWf1State");
            this.m_txtWf1State.Name = "m_txtWf1State";
            this.m_txtWf1State.ReadOnly = true;
            // 
            // m_txtSfState
            // 
            resources.ApplyResources(this.m_txtSfState, "m_txtSfState");
            this.m_txtSfState.Name = "m_txtSfState";
            this.m_txtSfState.ReadOnly = true;
            // 
            // m_lblSelectedFr
            // 
            resources.ApplyResources(this.m_lblSelectedFr, "m_lblSelectedFr");
            this.m_lblSelectedFr.Name = "m_lblSelectedFr";
            // 
            // m_lblWf1State
            // 
            resources.ApplyResources(this.m_lblWf1State, "m_lblWf1State");
            this.m_lblWf1State.Name = "m_lblWf1State";
            // 
            // m_lblSfState
            // 
            resources.ApplyResources(this.m_lblSfState, "m_lblSfState");
            this.m_lblSfState.Name = "m_lblSfState";
            // 
            // m_cbFrSelect
            // 
            this.m_cbFrSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFrSelect.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbFrSelect, "m_cbFrSelect");
            this.m_cbFrSelect.Name = "m_cbFrSelect";
            this.m_cbFrSelect.SelectionChangeCommitted += new System.EventHandler(this.m_cbFpSelect_SelectionChangeCommitted);
            // 
            // m_lblFrSelect
            // 
            resources.ApplyResources(this.m_lblFrSelect, "m_lblFrSelect");
            this.m_lblFrSelect.Name = "m_lblFrSelect";
            // 
            // m_lblSeparationLine
            // 
            resources.ApplyResources(this.m_lblSeparationLine, "m_lblSeparationLine");
            this.m_lblSeparationLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblSeparationLine.Name = "m_lblSeparationLine";
            // 
            // m_lblWf2Sate
            // 
            resources.ApplyResources(this.m_lblWf2Sate, "m_lblWf2Sate");
            this.m_lblWf2Sate.Name = "m_lblWf2Sate";
            // 
            // m_txtWf2State
            // 
            resources.ApplyResources(this.m_txtWf2State, "m_txtWf2State");
            this.m_txtWf2State.Name = "m_txtWf2State";
            this.m_txtWf2State.ReadOnly = true;
            // 
            // SimulateModeInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtWf2State);
            this.Controls.Add(this.m_lblWf2Sate);
            this.Controls.Add(this.m_lblSeparationLine);
            this.Controls.Add(this.m_lblFrSelect);
            this.Controls.Add(this.m_cbFrSelect);
            this.Controls.Add(this.m_txtSelectedFp);
            this.Controls.Add(this.m_txtWf1State);
            this.Controls.Add(this.m_txtSfState);
            this.Controls.Add(this.m_lblSelectedFr);
            this.Controls.Add(this.m_lblWf1State);
            this.Controls.Add(this.m_lblSfState);
            this.Name = "SimulateModeInfoCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
