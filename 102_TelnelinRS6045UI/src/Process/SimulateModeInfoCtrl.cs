/*
 * Shows simulate-mode process info: the selected FP text and two state colours taken from a
 * telegram's state image, plus a combo box listing the FPs of one bank, where committing a choice
 * sends a select request. The constructor resolves services from the lookup, and event
 * subscriptions are added or removed as the control gains or loses a parent. InitDisplay stores
 * the protection set, writes the header and fills the combo box; ShowInfoData then refreshes the
 * values, and ResetDisplay clears them. FPs are offered only when the device identity matches the
 * loaded configuration, and the combo box is enabled only at user level Service or higher.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using Telnelin.Services;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.AuthenticationService;
using Alrotra.RS.Common;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Parameter;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.FieldEditor;
using Ixmerix.UIControlLibrary.Utils;


namespace Telnelin.RS6045UI.Process
{
    public partial class SimulateModeInfoCtrl : ProcessInfoBaseCtrl, IProcessInfoBaseCtrl
    {
        /// <summary>
        /// Services come from the lookup once and stay null if the lookup is null or lacks them;
        /// most are null-checked where they are used.
        /// </summary>
        private IRS6045TransactionService m_transService;
        private IAuthenticationService m_authService;
        private IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400> m_identityService;
        private ILog m_logger;
        private IModelDataService m_configService;
        private EventClient m_eventClient;

        /// <summary>
        /// Passed on unchanged to FP enumeration and to the select request.
        /// </summary>
        private ParameterAccessProfile m_parameterAccessProfile;

        /// <summary>
        /// Minimum width for the FP text box; FillDisplayData widens the box for long texts but
        /// never makes it narrower than this.
        /// </summary>
        private int m_defaultCtrlWidth;

        /// <summary>
        /// Remembered so that the header on becoming visible and the combo refill after a config
        /// change use the same bank; bank 1 until InitDisplay sets another.
        /// </summary>
        private TeleMeasurementDefs.eProtSetIdent m_selectedProtSet = TeleMeasurementDefs.eProtSetIdent.PROG_VECTORS_FP_BANK1_ONLY;

        #region constructor...

        /// <summary>
        /// Services are resolved before InitializeComponent; language is applied after it, because
        /// it acts on the controls created there.
        /// </summary>
        public SimulateModeInfoCtrl(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_authService = m_lookup.LookFor<IAuthenticationService>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400>>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<EventClient>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }

                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            InitializeComponent();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            // Read after the resources and language have set the layout, so it holds the designed
            // width.
            m_defaultCtrlWidth = m_txtSelectedFp.Width;
        }
        #endregion


        #region Event-handler

        /// <summary>
        /// The header is set each time the control becomes visible: the page initialises it
        /// before it is put into the right column.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ShowHeaderText(m_selectedProtSet);
            }
        }

        //store eventhandler references on parent changing
        protected override void OnParentChanged(EventArgs e)
        {
            // Subscribes when attached and unsubscribes when detached, so the event client holds
            // no handlers for a control that is no longer shown.
            if (Parent != null)
            {
                if (m_eventClient != null)
                {
                    m_eventClient.UserLevelChanged += OnUserLevelChanged;
                    m_eventClient.Config_ContentChanged += OnConfigContentChanged;
                }
            }
            else
            {
                if (m_eventClient != null)
                {
                    m_eventClient.UserLevelChanged -= OnUserLevelChanged;
                    m_eventClient.Config_ContentChanged -= OnConfigContentChanged;
                }
            }
        }

        private void OnUserLevelChanged(eUserLevel userLevel,
                                                string userLevelTxt)
        {
            // Ignores events that arrive while the control has no parent.
            if (Parent != null)
            {
                SetFpSelectEnabledMode();
            }
        }

        private void OnConfigContentChanged(IParameterContainer paramContainer)
        {
            if (Parent != null)
            {
                // A new configuration can change the checksum or the FP list, so the combo box is
                // rebuilt for the remembered bank.
                InitializeFpSelect(m_selectedProtSet);
            }
        }

        #endregion Event-handler


        /// <summary>
        /// Main setup call: stores the protection set, then writes the header and fills the FP
        /// list.
        /// </summary>
        public void InitDisplay(TeleMeasurementDefs.eProtSetIdent selectedProtSet)
        {
            m_selectedProtSet = selectedProtSet;
            ShowHeaderText(m_selectedProtSet);
            InitializeFpSelect(m_selectedProtSet);
        }
        

        /// <summary>
        /// Both overloads read the state image from the telegram content, so data and its Content
        /// must not be null.
        /// </summary>
        public void ShowInfoData(TeleMeasurementDefs.eProtSetIdent selectedProtSet, TeleMeaStd1Res data)
        {
            ProcessInfoValues values;
            values = GetRelevantProcessInfoValues(selectedProtSet, data.Content.StateImage);
            FillDisplayData(values);
        }

        public void ShowInfoData(TeleMeasurementDefs.eProtSetIdent selectedProtSet, TeleOperatingParameterRes data)
        {
            ProcessInfoValues values;
            values = GetRelevantProcessInfoValues(selectedProtSet, data.Content.StateImage);
            FillDisplayData(values);
        }

        /// <summary>
        /// The combo box stays empty and disabled until InitDisplay or a config change fills it
        /// again.
        /// </summary>
        public void ResetDisplay()
        {
            m_txtSelectedFp.Text = string.Empty;
            m_txtSfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtWfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;

            m_cbFpSelect.Items.Clear();
            m_cbFpSelect.Enabled = false;
        }

        private void FillDisplayData(ProcessInfoValues values)
        {
            int textLen;
            // Example: measured width 80 with default 120 keeps the box at 120; measured 200
            // widens it to 200.
            textLen = TextRenderer.MeasureText(values.SelectedFpText, m_txtSelectedFp.Font).Width;

            if (textLen < m_defaultCtrlWidth)
            {
                textLen = m_defaultCtrlWidth;
            }

            m_txtSelectedFp.Width = textLen;
            m_txtSelectedFp.Text = values.SelectedFpText;
            m_txtSfState.BackColor = values.PfColor;
            m_txtWfState.BackColor = values.WfColor;
        }


        #region FP-Select...

        /// <summary>
        /// Clearing first means any early return below leaves an empty, disabled combo box.
        /// </summary>
        private void InitializeFpSelect(TeleMeasurementDefs.eProtSetIdent selectedProtSet)
        {
            m_cbFpSelect.Items.Clear();
            m_cbFpSelect.Text = " ";
            m_cbFpSelect.SelectedIndex = -1;
            m_cbFpSelect.Enabled = false;

            // check if config is valid... 
            if ((m_configService == null) ||
                (m_configService.ParamContainer == null) ||
                (m_configService.ParamContainer.HasModel() == false) ||
                (m_identityService == null) ||
                (m_identityService.DeviceIdentData == null))
            {
                return;
            }

            // FPs are offered only when checksum, signature and config time of the device all
            // equal those of the loaded configuration; a mismatch leaves the list empty.
            if ((m_identityService.DeviceIdentData.IdentParams.ChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum)) &&
               (m_identityService.DeviceIdentData.IdentParams.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature)))
            {
                if (m_identityService.DeviceIdentData.IdentParams.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime))
                {
                    // Bank 1 or 2 follows from the protection set; any other set passes bank 0 to
                    // EnumerateFPs.
                    long bank = 0;
                    if (selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROG_VECTORS_FP_BANK1_ONLY)
                    {
                        bank = 1;
                    }
                    else if (selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROG_VECTORS_FP_BANK2_ONLY)
                    {
                        bank = 2;
                    }

                    ComboBoxItem<Path>[] fpPaths = SimulateModeCommon.EnumerateFPs(bank, m_configService, m_parameterAccessProfile);

                    // FP's dazu pflegen...
                    if (fpPaths != null)
                    {
                        m_cbFpSelect.Items.AddRange(fpPaths);
                    }

                    // Filling the list does not enable it; that depends on the current user level.
                    SetFpSelectEnabledMode();
                }
            }
        }

        private void SetFpSelectEnabledMode()
        {
            // An empty list always leaves the combo box disabled with blank text.
            if (m_cbFpSelect.Items.Count > 0)
            {
                // determine visual state...if in service mode => TRUE
                eUserLevel userLevel = eUserLevel.USER_USER;

                // Without an authentication service the level stays USER_USER, so the combo box
                // stays disabled.
                if (m_authService != null)
                {
                    // This cast throws InvalidCastException if the service does not implement the
                    // generic interface.
                    userLevel = ((IAuthenticationService<eUserLevel>)m_authService).UserLevel;
                }

                // USER_SERVICE = 20, USER_MAINTENANCE = 10, USER_USER = 5, USER_UNDEFINED = 0
                if (userLevel >= eUserLevel.Service)
                {
                    m_cbFpSelect.Enabled = true;
                }
                else
                {
                    m_cbFpSelect.Enabled = false;
                }
            }
            else
            {
                m_cbFpSelect.Text = " ";
                m_cbFpSelect.Enabled = false;
            }
        }


        /// <summary>
        /// Fires only on a user commit; the item is cast with as, so a selection of another type is
        /// passed on as null, and any exception from building or sending the request is logged and
        /// shown.
        /// </summary>
        private void m_cbFpSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                SimulateModeCommon.SendSimulateSelBankFpReq((m_cbFpSelect.SelectedItem as ComboBoxItem<Path>), 
                                                                       new TransactionCB(OnTransactionCB), 
                                                                       m_lookup, m_transService, m_configService, m_parameterAccessProfile);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("SimulateModeInfoCtrl.RequestData:" + ex.Message, ex);
                }

                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Callback for the select request: a null command or one that carries an exception is
        /// dropped without a message.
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
                // The response is only deserialized as a check; a parse failure is logged and
                // reported, and nothing from it is shown.
                TeleSimulateSelBankFpRes response = new TeleSimulateSelBankFpRes();
                response.Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("SimulateModeInfoCtrl.OnTransactionCB:" + ex.Message, ex);
                }

                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Builds a localized error text, appends the exception message after a blank line when it
        /// has one, and titles the box with the localized simulate-mode node name.
        /// </summary>
        private void ShowErrorMessage(Exception ex)
        {
            string str;

            str = Properties.Resources.ResourceManager.GetString("MsgErrorSimulateBankFp", m_cultureSwitcher.Language);

            if ((ex != null) && (string.IsNullOrEmpty(ex.Message) == false))
            {
                str = str + Environment.NewLine + Environment.NewLine + ex.Message;
            }

            MessageBox.Show(str,
                                    Properties.Resources.ResourceManager.GetString("NodeSimulateMode", m_cultureSwitcher.Language),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion FP-Select...
    }
}
