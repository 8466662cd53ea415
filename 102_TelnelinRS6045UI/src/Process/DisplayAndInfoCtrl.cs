/*
 * A WinForms panel that polls a device for its operating parameters and shows the results: display
 * text, LEDs, the field state of two protection sets, and the optics cover state, plus the device
 * name and serial number. The constructor fetches services from the lookup, builds the designer
 * layout, applies the language and blanks every field. RequestDynamicData, a base-class override,
 * sends one operating-parameter request at a time; its callback fills the fields or resets them. A
 * lock-guarded flag links the two, so a new request is only sent once the previous callback has
 * run. Name and serial number come from identity data, read when the control gets a parent and
 * again on each change event.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using log4net;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045UI.Properties;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.Services;
using Telnelin.LogService;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.Common;
using Telnelin.I18N;
using CyclicDataUpdateCtrl = Alrotra.PlutoUI.Process.CyclicDataUpdateCtrl;

namespace Telnelin.RS6045UI.Process
{
    /// <summary>
    /// The base class supplies m_lookup, m_transService, m_eventClient and Connected, and decides
    /// when RequestDynamicData and ResetDisplay are called.
    /// </summary>
    public class DisplayAndInfoCtrl : CyclicDataUpdateCtrl
    {
        private ILog m_logger;
        /// <summary>
        /// Lock object taken both when a request is sent and when its callback clears
        /// m_waitOnCyclicResponse.
        /// </summary>
        private object m_lockWaitOnCyclicResponse = new object();
        private IDeviceIdentityService<IdentParamsRsl400> m_identityService;
        /// <summary>
        /// True from the moment a request is issued until its callback's finally block runs, so
        /// RequestDynamicData skips cycles while a response is pending.
        /// </summary>
        private bool m_waitOnCyclicResponse;
        /// <summary>
        /// Provides the language for every resource string lookup here, and translates the
        /// control's own texts once after construction.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        protected override System.ComponentModel.IContainer Components
        {
            get { return components; }
            set { components = value; }
        }

        public DisplayAndInfoCtrl(Lookup lookup)
            : base(lookup, 200.0)
        {
            // With a null lookup, no services are fetched and these fields stay null.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }

            // Must run before ApplyLanguage and ResetDisplay, because both touch controls that
            // only exist once InitializeComponent has created them.
            InitializeComponent();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            ResetDisplay();
        }

        /// <summary>
        /// Subscribes to identity changes only while the control sits in a parent and unsubscribes
        /// when it is removed. Before subscribing it fills in the current identity data once.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                UpdateStaticValues(m_identityService.DeviceIdentData);
                m_eventClient.DeviceIdentDataChanged += DeviceIdentDataChanged;
            }
            else
            {
                m_eventClient.DeviceIdentDataChanged -= DeviceIdentDataChanged;
            }
        }

        private void DeviceIdentDataChanged(object obj)
        {
            // The as-cast turns an argument of any other type into null, which UpdateStaticValues
            // ignores.
            UpdateStaticValues(obj as IDeviceIdentityData<IdentParamsRsl400>);
        }

        private void UpdateStaticValues(IDeviceIdentityData<IdentParamsRsl400> identityData)
        {
            // When not connected or given null, the text boxes keep whatever they showed before;
            // only ResetDisplay empties them.
            if (Connected && identityData != null)
            {
                m_tbDeviceName.Text = identityData.IdentParams.ComConfig.DevName;
                m_tbSerialNr.Text = identityData.IdentParams.StatorSnr;
            }
        }

        protected override void RequestDynamicData()
        {
            // Returns without sending anything when disconnected or while the previous response is
            // still outstanding.
            if (!Connected)
                return;

            if (m_waitOnCyclicResponse)
                return;

            if (m_transService != null && m_transService.Connected)
            {
                // The request is sent and the flag set inside the same lock the callback uses to
                // clear it.
                lock (m_lockWaitOnCyclicResponse)
                {
                    TeleOperatingParameterReq teleOperatingParameterReq = new TeleOperatingParameterReq();
                    // Each request gets a fresh GUID in "D" format (32 hex digits with hyphens) as
                    // its transaction id, and OnDynamicDataResponseCB as its completion callback.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleOperatingParameterReq.Serialize(), m_lookup,
                        OnDynamicDataResponseCB, teleOperatingParameterReq.Header2Type, teleOperatingParameterReq.Header2Dest,
                        Telnelin.TransactionService.eSpecialBehavior.requesterSendsResponse);
                    m_waitOnCyclicResponse = true;
                }
            }
        }

        /// <summary>
        /// On success it deserializes the response and fills display, LEDs, field-state colours and
        /// cover text. A command that carries an exception resets the display instead; any
        /// exception thrown here also resets it and is logged when a logger exists. In every case
        /// the finally block clears the pending flag, so the next cycle may send again.
        /// </summary>
        private void OnDynamicDataResponseCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleOperatingParameterRes teleOperatingParameterRes = new TeleOperatingParameterRes();
                    teleOperatingParameterRes.Deserialize(command.RecvData);

                    // Shows the device display text in the form the response gives as its scanner
                    // character set.
                    m_devDisplayCtrl.DisplayText = teleOperatingParameterRes.Content.Display.Text_InScannerCharacterSet;
                    m_devDisplayCtrl.SetLeds(teleOperatingParameterRes);

                    // Each field box's background colour comes from the matching IsPfFree or
                    // IsWfFree flag of protection function A or B.
                    m_protSetA_Pf.BackColor = ConvertOperatingParameterValue.DetermineFieldStateColor(teleOperatingParameterRes.Content.StateImage.ProtectionFunctionA.IsPfFree);
                    m_protSetA_Wf.BackColor = ConvertOperatingParameterValue.DetermineFieldStateColor(teleOperatingParameterRes.Content.StateImage.ProtectionFunctionA.IsWfFree);

                    m_protSetB_Pf.BackColor = ConvertOperatingParameterValue.DetermineFieldStateColor(teleOperatingParameterRes.Content.StateImage.ProtectionFunctionB.IsPfFree);
                    m_protSetB_Wf.BackColor = ConvertOperatingParameterValue.DetermineFieldStateColor(teleOperatingParameterRes.Content.StateImage.ProtectionFunctionB.IsWfFree);

                    // Clean, Dirty1 and Dirty2 each map to their own resource string; any other
                    // cover state falls through to the OpticsCoverStateUndef text.
                    if (teleOperatingParameterRes.Content.CoverState == TeleOperatingParameterRes.XmlDataContent.eCoverState.CoverClean)
                    {
                        m_tbOpticsCoverStatus.Text = Resources.ResourceManager.GetString("OpticsCoverStateClean", m_cultureSwitcher.Language);
                    }
                    else if (teleOperatingParameterRes.Content.CoverState == TeleOperatingParameterRes.XmlDataContent.eCoverState.CoverDirty1)
                    {
                        m_tbOpticsCoverStatus.Text = Resources.ResourceManager.GetString("OpticsCoverStateDirty1", m_cultureSwitcher.Language);
                    }
                    else if (teleOperatingParameterRes.Content.CoverState == TeleOperatingParameterRes.XmlDataContent.eCoverState.CoverDirty2)
                    {
                        m_tbOpticsCoverStatus.Text = Resources.ResourceManager.GetString("OpticsCoverStateDirty2", m_cultureSwitcher.Language);
                    }
                    else
                    {
                        m_tbOpticsCoverStatus.Text = Resources.ResourceManager.GetString("OpticsCoverStateUndef", m_cultureSwitcher.Language);
                    }
                }
                else
                {
                    ResetDisplay();
                }
            }
            catch (Exception ex)
            {
                ResetDisplay();
                if (m_logger != null)
                    m_logger.Error("Error in DisplayAndInfoCtrl:OnDynamicDataResponseCB!", ex);
            }
            finally
            {
                // Runs after both success and failure; without it a single exception would block
                // all further requests.
                lock (m_lockWaitOnCyclicResponse)
                    m_waitOnCyclicResponse = false;
            }
        }

        /// <summary>
        /// Puts every field back to the no-device state. Display and cover text show
        /// MessageNoDeviceConnected, LEDs are reset, all four field boxes take COLOR_STATE_UNDEF,
        /// and name and serial number are emptied. It runs at construction and after a failed or
        /// faulty response.
        /// </summary>
        protected override void ResetDisplay()
        {
            m_devDisplayCtrl.DisplayText = Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);
            m_devDisplayCtrl.ResetLeds();

            m_protSetA_Pf.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_protSetA_Wf.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_protSetB_Pf.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_protSetB_Wf.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;

            m_tbOpticsCoverStatus.Text = Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);

            m_tbDeviceName.Text = string.Empty;
            m_tbSerialNr.Text = string.Empty;
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayAndInfoCtrl));
            m_layout = new AppContentLayout();
            m_gbDisplay = new LeGroupBox();
            m_devDisplayLayout = new GroupBoxLayout();
            m_devDisplayCtrl = new DevDisplayCtrl();
            m_gbDevInfo = new LeGroupBox();
            m_devInfoLayout = new GroupBoxLayout();
            m_lblDeviceName = new Label();
            m_lblSerialNr = new Label();
            m_tbDeviceName = new ReadOnlyTextBox();
            m_tbSerialNr = new ReadOnlyTextBox();
            m_gbFieldState = new LeGroupBox();
            m_fieldStateLayout = new GroupBoxLayout();
            m_lblSfState = new Label();
            m_lblWfState = new Label();
            m_lblProtSetA = new Label();
            m_protSetA_Wf = new ReadOnlyTextBox();
            m_protSetA_Pf = new ReadOnlyTextBox();
            m_lblProtSetB = new Label();
            m_protSetB_Pf = new ReadOnlyTextBox();
            m_protSetB_Wf = new ReadOnlyTextBox();
            m_gbOpticsCoverStatus = new LeGroupBox();
            m_opticsCoverStateLayout = new GroupBoxLayout();
            m_lblOpticsCoverStatus = new Label();
            m_tbOpticsCoverStatus = new ReadOnlyTextBox();
            m_layout.SuspendLayout();
            m_gbDisplay.SuspendLayout();
            m_devDisplayLayout.SuspendLayout();
            m_gbDevInfo.SuspendLayout();
            m_devInfoLayout.SuspendLayout();
            m_gbFieldState.SuspendLayout();
            m_fieldStateLayout.SuspendLayout();
            m_gbOpticsCoverStatus.SuspendLayout();
            m_opticsCoverStateLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(m_layout, "m_layout");
            m_layout.BackColor = System.Drawing.Color.Transparent;
            m_layout.Controls.Add(m_gbDisplay, 0, 0);
            m_layout.Controls.Add(m_gbDevInfo, 0, 3);
            m_layout.Controls.Add(m_gbFieldState, 0, 1);
            m_layout.Controls.Add(m_gbOpticsCoverStatus, 0, 2);
            m_layout.Name = "m_layout";
            // 
            // m_gbDisplay
            // 
            resources.ApplyResources(m_gbDisplay, "m_gbDisplay");
            m_gbDisplay.Controls.Add(m_devDisplayLayout);
            m_gbDisplay.Name = "m_gbDisplay";
            // 
            // m_devDisplayLayout
            // 
            resources.ApplyResources(m_devDisplayLayout, "m_devDisplayLayout");
            m_devDisplayLayout.BackColor = System.Drawing.Color.Transparent;
            m_devDisplayLayout.Controls.Add(m_devDisplayCtrl, 0, 0);
            m_devDisplayLayout.Name = "m_devDisplayLayout";
            // 
            // m_devDisplayCtrl
            // 
            resources.ApplyResources(m_devDisplayCtrl, "m_devDisplayCtrl");
            m_devDisplayCtrl.BackColor = System.Drawing.Color.Transparent;
            m_devDisplayCtrl.DisplayText = "Hallo vom RS5";
            m_devDisplayCtrl.Name = "m_devDisplayCtrl";
            // 
            // m_gbDevInfo
            // 
            resources.ApplyResources(m_gbDevInfo, "m_gbDevInfo");
            m_gbDevInfo.Controls.Add(m_devInfoLayout);
            m_gbDevInfo.Name = "m_gbDevInfo";
            // 
            // m_devInfoLayout
            // 
            resources.ApplyResources(m_devInfoLayout, "m_devInfoLayout");
            m_devInfoLayout.BackColor = System.Drawing.Color.Transparent;
            m_devInfoLayout.Controls.Add(m_lblDeviceName, 0, 0);
            m_devInfoLayout.Controls.Add(m_lblSerialNr, 0, 1);
            m_devInfoLayout.Controls.Add(m_tbDeviceName, 1, 0);
            m_devInfoLayout.Controls.Add(m_tbSerialNr, 1, 1);
            m_devInfoLayout.Name = "m_devInfoLayout";
            // 
            // m_lblDeviceName
            // 
            resources.ApplyResources(m_lblDeviceName, "m_lblDeviceName");
            m_lblDeviceName.Name = "m_lblDeviceName";
            // 
            // m_lblSerialNr
            // 
            resources.ApplyResources(m_lblSerialNr, "m_lblSerialNr");
            m_lblSerialNr.Name = "m_lblSerialNr";
            // 
            // m_tbDeviceName
            // 
            resources.ApplyResources(m_tbDeviceName, "m_tbDeviceName");
            m_tbDeviceName.Name = "m_tbDeviceName";
            m_tbDeviceName.ReadOnly = true;
            // 
            // m_tbSerialNr
            // 
            resources.ApplyResources(m_tbSerialNr, "m_tbSerialNr");
            m_tbSerialNr.Name = "m_tbSerialNr";
            m_tbSerialNr.ReadOnly = true;
            // 
            // m_gbFieldState
            // 
            resources.ApplyResources(m_gbFieldState, "m_gbFieldState");
            m_gbFieldState.Controls.Add(m_fieldStateLayout);
            m_gbFieldState.Name = "m_gbFieldState";
            // 
            // m_fieldStateLayout
            // 
            resources.ApplyResources(m_fieldStateLayout, "m_fieldStateLayout");
            m_fieldStateLayout.BackColor = System.Drawing.Color.Transparent;
            m_fieldStateLayout.Controls.Add(m_lblSfState, 0, 1);
            m_fieldStateLayout.Controls.Add(m_lblWfState, 0, 2);
            m_fieldStateLayout.Controls.Add(m_lblProtSetA, 1, 0);
            m_fieldStateLayout.Controls.Add(m_protSetA_Wf, 1, 2);
            m_fieldStateLayout.Controls.Add(m_protSetA_Pf, 1, 1);
            m_fieldStateLayout.Controls.Add(m_lblProtSetB, 3, 0);
            m_fieldStateLayout.Controls.Add(m_protSetB_Pf, 3, 1);
            m_fieldStateLayout.Controls.Add(m_protSetB_Wf, 3, 2);
            m_fieldStateLayout.Name = "m_fieldStateLayout";
            // 
            // m_lblSfState
            // 
            resources.ApplyResources(m_lblSfState, "m_lblSfState");
            m_lblSfState.Name = "m_lblSfState";
            // 
            // m_lblWfState
            // 
            resources.ApplyResources(m_lblWfState, "m_lblWfState");
            m_lblWfState.Name = "m_lblWfState";
            // 
            // m_lblProtSetA
            // 
            resources.ApplyResources(m_lblProtSetA, "m_lblProtSetA");
            m_lblProtSetA.Name = "m_lblProtSetA";
            // 
            // m_protSetA_Wf
            // 
            resources.ApplyResources(m_protSetA_Wf, "m_protSetA_Wf");
            m_protSetA_Wf.Name = "m_protSetA_Wf";
            m_protSetA_Wf.ReadOnly = true;
            // 
            // m_protSetA_Pf
            // 
            resources.ApplyResources(m_protSetA_Pf, "m_protSetA_Pf");
            m_protSetA_Pf.Name = "m_protSetA_Pf";
            m_protSetA_Pf.ReadOnly = true;
            // 
            // m_lblProtSetB
            // 
            resources.ApplyResources(m_lblProtSetB, "m_lblProtSetB");
            m_lblProtSetB.Name = "m_lblProtSetB";
            // 
            // m_protSetB_Pf
            // 
            resources.ApplyResources(m_protSetB_Pf, "m_protSetB_Pf");
            m_protSetB_Pf.Name = "m_protSetB_Pf";
            m_protSetB_Pf.ReadOnly = true;
            // 
            // m_protSetB_Wf
            // 
            resources.ApplyResources(m_protSetB_Wf, "m_protSetB_Wf");
            m_protSetB_Wf.Name = "m_protSetB_Wf";
            m_protSetB_Wf.ReadOnly = true;
            // 
            // m_gbOpticsCoverStatus
            // 
            resources.ApplyResources(m_gbOpticsCoverStatus, "m_gbOpticsCoverStatus");
            m_gbOpticsCoverStatus.Controls.Add(m_opticsCoverStateLayout);
            m_gbOpticsCoverStatus.Name = "m_gbOpticsCoverStatus";
            // 
            // m_opticsCoverStateLayout
            // 
            resources.ApplyResources(m_opticsCoverStateLayout, "m_opticsCoverStateLayout");
            m_opticsCoverStateLayout.BackColor = System.Drawing.Color.Transparent;
            m_opticsCoverStateLayout.Controls.Add(m_lblOpticsCoverStatus, 0, 0);
            m_opticsCoverStateLayout.Controls.Add(m_tbOpticsCoverStatus, 1, 0);
            m_opticsCoverStateLayout.Name = "m_opticsCoverStateLayout";
            // 
            // m_lblOpticsCoverStatus
            // 
            resources.ApplyResources(m_lblOpticsCoverStatus, "m_lblOpticsCoverStatus");
            m_lblOpticsCoverStatus.Name = "m_lblOpticsCoverStatus";
            // 
            // m_tbOpticsCoverStatus
            // 
            resources.ApplyResources(m_tbOpticsCoverStatus, "m_tbOpticsCoverStatus");
            m_tbOpticsCoverStatus.Name = "m_tbOpticsCoverStatus";
            m_tbOpticsCoverStatus.ReadOnly = true;
            // 
            // DisplayAndInfoCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_layout);
            this.Name = "DisplayAndInfoCtrl";
            m_layout.ResumeLayout(false);
            m_layout.PerformLayout();
            m_gbDisplay.ResumeLayout(false);
            m_gbDisplay.PerformLayout();
            m_devDisplayLayout.ResumeLayout(false);
            m_devDisplayLayout.PerformLayout();
            m_gbDevInfo.ResumeLayout(false);
            m_gbDevInfo.PerformLayout();
            m_devInfoLayout.ResumeLayout(false);
            m_devInfoLayout.PerformLayout();
            m_gbFieldState.ResumeLayout(false);
            m_gbFieldState.PerformLayout();
            m_fieldStateLayout.ResumeLayout(false);
            m_fieldStateLayout.PerformLayout();
            m_gbOpticsCoverStatus.ResumeLayout(false);
            m_gbOpticsCoverStatus.PerformLayout();
            m_opticsCoverStateLayout.ResumeLayout(false);
            m_opticsCoverStateLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container of components, exposed through the Components override so the base
        /// class can reach it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevDisplayCtrl m_devDisplayCtrl;
        private System.Windows.Forms.Label m_lblSfState;
        private System.Windows.Forms.Label m_lblWfState;
        private System.Windows.Forms.Label m_lblDeviceName;
        private ReadOnlyTextBox m_tbSerialNr;
        private ReadOnlyTextBox m_tbDeviceName;
        private System.Windows.Forms.Label m_lblSerialNr;
        private System.Windows.Forms.Label m_lblProtSetA;
        private ReadOnlyTextBox m_protSetA_Wf;
        private ReadOnlyTextBox m_protSetA_Pf;
        private System.Windows.Forms.Label m_lblProtSetB;
        private ReadOnlyTextBox m_protSetB_Pf;
        private ReadOnlyTextBox m_protSetB_Wf;
        private LeGroupBox m_gbDisplay;
        private LeGroupBox m_gbFieldState;
        private LeGroupBox m_gbDevInfo;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_devDisplayLayout;
        private GroupBoxLayout m_fieldStateLayout;
        private GroupBoxLayout m_devInfoLayout;
        private LeGroupBox m_gbOpticsCoverStatus;
        private GroupBoxLayout m_opticsCoverStateLayout;
        private System.Windows.Forms.Label m_lblOpticsCoverStatus;
        private ReadOnlyTextBox m_tbOpticsCoverStatus;
    }
}
