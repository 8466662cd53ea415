/*
 * Polls the device's operating mode on each cycle and lets a user switch simulation mode on or
 * off. RequestDynamicData sends one operating-parameter request at a time, using a flag shared
 * with OnDynamicDataResponseCB, which clears it in its finally block. The callback turns three
 * inputs into a status text, the enabled state of the two buttons, and whether two simulation sub
 * nodes hang under the assigned tree node: the reported mode, whether the device identity matches
 * the loaded configuration, and the user level. The activate and deactivate buttons ask the user
 * to confirm, then send an operating-mode request; its reply is only checked for parse errors, and
 * the display follows on the next cyclic response. Derived pages can supply their own sub-page
 * types, identity source and first simulation selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;

using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;
using Telnelin.LogService;
using Telnelin.FieldEditor;
using Telnelin.I18N;

using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.GW;

using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;

using log4net;

using Alrotra.Telegrams.RS.Pluto;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common.Ident;

using Alrotra.PlutoUI.Properties;
using Telnelin.Help;

namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// Represents a control for simulation mode handling.
    /// </summary>
    public class SimulateModeCtrl : CyclicDataUpdateCtrl
    {
        #region Private Member
        /// <summary>
        /// Only read in OnDynamicDataResponseCB to get the user level; when null, the default level
        /// set there is used.
        /// </summary>
        private IAuthenticationService m_authService = null;
        private ILog m_logger = null;
        /// <summary>
        /// m_waitOnCyclicResponse is set under this lock after a cyclic request is sent and cleared
        /// under it in the callback's finally block, so at most one operating-parameter request is
        /// outstanding.
        /// </summary>
        private object m_lockWaitOnCyclicResponse = new object();        
        private bool m_waitOnCyclicResponse = false;
        /// <summary>
        /// Supplies DeviceIdentParams, whose checksum, signature and config time must match the
        /// loaded configuration before activation is offered.
        /// </summary>
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<IdentParamsRsl200> m_identityService = null;
        /// <summary>
        /// The "Config" model service; its parameter container is the side of the identity
        /// comparison and the source for enumerating field records.
        /// </summary>
        protected IModelDataService m_configService = null;
        private IModelDataService m_pnCommService = null;
        private CultureSwitcher m_cultureSwitcher = null;        
        /// <summary>
        /// Passed on to SimulateModeCommon when field records are enumerated and the first
        /// selection is sent.
        /// </summary>
        protected ParameterAccessProfile m_parameterAccessProfile = null;
        /// <summary>
        /// Instantiated through ControlTag when the sub nodes are built, each with m_lookup as its
        /// only constructor argument.
        /// </summary>
        private readonly Type m_contourCtrlType, m_eaCtrlType, m_infoCtrlType;

        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbSim;
        private System.Windows.Forms.Button m_activateBtn;
        private System.Windows.Forms.Button m_deactivateBtn;
        private System.Windows.Forms.TextBox m_currentModeTB;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbLayout;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        #endregion

        /// <summary>
        /// Hands the designer container to the base class; the same field is disposed in Dispose.
        /// </summary>
        protected override System.ComponentModel.IContainer Components
        {
            get { return components; }
            set { components = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SimulateModeCtrl(Lookup lookup)
            : this(lookup, typeof(MeasureContourCtrl), typeof(EACtrl), typeof(SimulateModeInfoCtrl))
        {
        }

        /// <summary>
        /// With the pages of the simulation's sub nodes (measured contour, EA representation, their
        /// info pane): the RS6045's page hands in its own.
        /// </summary>
        protected SimulateModeCtrl(Lookup lookup, Type contourCtrlType, Type eaCtrlType, Type infoCtrlType)
            : base(lookup, 500)
        {
            m_contourCtrlType = contourCtrlType;
            m_eaCtrlType = eaCtrlType;
            m_infoCtrlType = infoCtrlType;
            // Without a lookup every service field here stays null.
            if (m_lookup != null)
            {
                // The RS6045 transaction service is stored in the inherited field that all
                // requests of this page go through.
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_authService = m_lookup.LookFor<IAuthenticationService>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                    m_logger = logService.GetLogger(this.GetType().ToString());

                m_identityService = m_lookup.LookFor<IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();

                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_pnCommService  = ModelServiceSelector.LookFor(lookup, "PnComm");

                // ResetDisplay and every message lookup read m_cultureSwitcher.Language, so they
                // depend on this service being found.
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
           }


            InitializeComponent();

            // Set color 
            // Note: This has to be done AFTER InitializeComponent() as some called subroutines reset the color to nonEditable!
            m_currentModeTB.BackColor = Ixmerix.UIControlLibrary.Konstanten.colorGroupBoxBack;

            // the texts of this page's resources, also for the RS6045's page built on it
            if (m_cultureSwitcher != null)
                m_cultureSwitcher.ApplyLanguage(this, typeof(SimulateModeCtrl));

            // Starts in the disconnected state: "no device" text, both buttons disabled, and sub
            // nodes removed, until the first cyclic response arrives.
            ResetDisplay();
        }

        /// <summary>
        /// RequestDynamicData
        /// </summary>
        protected override void RequestDynamicData()
        {
            if (!Connected)
                return;

            // Skips this cycle while the previous request is unanswered, so a slow device is not
            // sent a second request.
            if (m_waitOnCyclicResponse)
                return;

            if (m_transService == null || !m_transService.Connected)
                return;

            lock (m_lockWaitOnCyclicResponse)
            {
                TeleOperatingParameterReq request = new TeleOperatingParameterReq();

                // A new GUID serves as the transaction id, and the request is marked as cyclic;
                // the reply arrives in OnDynamicDataResponseCB.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup,
                            new TransactionCB(OnDynamicDataResponseCB), request.Header2Type, request.Header2Dest, eSpecialBehavior.CyclicRequest );

                m_waitOnCyclicResponse = true;
            }
        }

        /// <summary>
        /// OnDynamicDataResponseCB
        /// </summary>        
        private void OnDynamicDataResponseCB(ITransactionCommand command)
        {
            try
            {
                // A failed transaction is shown like a lost connection, through ResetDisplay.
                if (command.Exception == null)
                {
                    // Start with both buttons disabled and sub nodes hidden; each mode branch
                    // below overrides these.
                    bool SimulationNodeShown = false;
                    bool btnActivateEnabled = false;
                    bool btnDeactivateEnabled = false;
                    string strMessage = string.Empty;

                    TeleOperatingParameterRes response = new TeleOperatingParameterRes();
                    response.Deserialize(command.RecvData);

                    // Mode 2 means simulation is running: only deactivation is offered, and the
                    // sub nodes are shown.
                    if (response.Content.StateImage.OperationMode == 2 )    //SIM_OPMODE_AKTIVE
                    {
                        strMessage = Resources.ResourceManager.GetString("MessageSimulateModeActive", m_cultureSwitcher.Language);

                        btnActivateEnabled = false;
                        btnDeactivateEnabled = true;

                        SimulationNodeShown = true;
                    }

                    else if (response.Content.StateImage.OperationMode == 1) //SIM_OPMODE_READY
                    {
                        // Mode 1 means ready: activation is offered unless the configuration check
                        // below fails.
                        strMessage = Resources.ResourceManager.GetString("MessageSimulateModeNotActive", m_cultureSwitcher.Language);

                        btnActivateEnabled = true;
                        btnDeactivateEnabled = false;

                        CIdentParams identParams = DeviceIdentParams;
                        if( identParams != null && m_configService != null )
                        {
                            // Any single difference blocks activation. For example, a device with
                            // the same checksum and signature but a different config time still
                            // gets the can-not-activate text. If the identity or the config
                            // service is missing, the check is skipped and activation stays
                            // enabled.
                            if (!identParams.ChecksumConfig.Equals( m_configService.ParamContainer.ConfigurationChecksum)
                                    || !identParams.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature)
                                    || !identParams.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime) )
                            {
                                strMessage = Resources.ResourceManager.GetString("MessageSimulateModeCanNotActivate", m_cultureSwitcher.Language);
                                btnActivateEnabled = false;
                            }
                        }
                    }

                    else
                    {
                        // Any other mode value leaves both buttons disabled and the sub nodes
                        // hidden.
                        strMessage = Resources.ResourceManager.GetString("MessageSimulateModeCanNotActivate", m_cultureSwitcher.Language);
                        btnActivateEnabled = false;
                        btnDeactivateEnabled = false;
                    }
                   
                    // AuthenticationService is needed !
                    eUserLevel userLevel = eUserLevel.UL_OPTIONEXPERTASGUEST;
                    // Without an authentication service the guest-like default applies, which is
                    // below service, so both buttons end up disabled. If the service does not
                    // implement the generic interface, the cast throws and the catch below resets
                    // the display.
                    if (m_authService != null)
                        userLevel = ((IAuthenticationService<eUserLevel>)m_authService).UserLevel;

                    // given user level is lower than service
                    if (userLevel < eUserLevel.service)
                    {
                        // Below service level both buttons are disabled in every mode.
                        // SimulationNodeShown is left unchanged, so the sub nodes still follow the
                        // mode.
                        strMessage = Resources.ResourceManager.GetString("MessageSimulateModeCanNotActivate", m_cultureSwitcher.Language);
                        btnActivateEnabled = false;
                        btnDeactivateEnabled = false;
                    }

                    m_currentModeTB.Text = strMessage;
                    m_activateBtn.Enabled = btnActivateEnabled;
                    m_deactivateBtn.Enabled = btnDeactivateEnabled;

                    // Called on every successful response; HandleSimulationSubNodes only acts when
                    // the node count disagrees with the mode.
                    HandleSimulationSubNodes(SimulationNodeShown);
                }
                else
                {
                    ResetDisplay();
                }
            }

            catch (Exception exp)
            {
                // A parse or UI error shows the disconnected state and is logged when a logger
                // exists.
                ResetDisplay();

                if (m_logger != null)
                    m_logger.Error("Error in SimulateModeCtrl:OnDynamicDataResponseCB !", exp);
            }

            finally
            {
                // Cleared in finally so that a failed or throwing response still lets the next
                // cycle send a new request.
                lock (m_lockWaitOnCyclicResponse)
                {
                    m_waitOnCyclicResponse = false;
                }
            }
        }


        #region Nodes
        /// <summary>
        /// HandleSimulationSubNodes
        /// </summary>
        private void HandleSimulationSubNodes( bool simulateMode )
        {
            // A page that is not attached to a tree node has no sub nodes to manage.
            if (this.AssignedNode == null || this.AssignedNode.Nodes == null)
            {
                return;
            }

            // Setting simulation mode is active
            if ( simulateMode )
            {
                // Adding simulation sub nodes
                if (this.AssignedNode.Nodes.Count < 1)
                {
                    this.AssignedNode.Nodes.Clear();

                    // Nodes are built only when none exist, so repeated "active" responses on
                    // every cycle do not duplicate them.
                    LeTreeNode simulateModeMeasurecontourNode = new LeTreeNode(Resources.ResourceManager.GetString("NodeMeasureContourRepresentation", m_cultureSwitcher.Language));
                    // The contour page is set as AppArea, while the EA page below is set as
                    // AppContent; both use the same info pane type.
                    simulateModeMeasurecontourNode.Content.AppArea = new ControlTag(m_contourCtrlType, new object[] { m_lookup });
                    simulateModeMeasurecontourNode.Content.InformContent = new ControlTag(m_infoCtrlType, new object[] { m_lookup });
                    simulateModeMeasurecontourNode.Content.HelpId = HelpID.CreateHtmlID("Process-SimulateMeaContRepresentation");
                    simulateModeMeasurecontourNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-SimulateMeaContRepresentation");
                    this.AssignedNode.Nodes.Add(simulateModeMeasurecontourNode);

                    LeTreeNode simulateModeEvalAreaNode = new LeTreeNode(Resources.ResourceManager.GetString("NodeEARepresentation", m_cultureSwitcher.Language));
                    simulateModeEvalAreaNode.Content.AppContent = new ControlTag(m_eaCtrlType, new object[] { m_lookup });
                    simulateModeEvalAreaNode.Content.InformContent = new ControlTag(m_infoCtrlType, new object[] { m_lookup });
                    simulateModeEvalAreaNode.Content.HelpId = HelpID.CreateHtmlID("Process-SimulateEARepresentation");
                    simulateModeEvalAreaNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-SimulateEARepresentation");
                    this.AssignedNode.Nodes.Add(simulateModeEvalAreaNode);

                    // Expanding shows the two new sub nodes right after activation is detected.
                    this.AssignedNode.Expand();

                }
            }

            // Setting simulation mode is not active
            else
            {
                // removing simulation sub nodes
                if (this.AssignedNode.Nodes.Count > 0)
                {
                    // If a sub node is selected, selection moves to this node before the sub nodes
                    // are cleared, so the tree does not keep a removed node selected; only one
                    // node can be selected, hence the break.
                    foreach (TreeNode treeNode in this.AssignedNode.Nodes)
                    {
                        if (this.AssignedNode.TreeView != null && AssignedNode.TreeView.SelectedNode == treeNode)
                        {
                            this.AssignedNode.TreeView.SelectedNode = this.AssignedNode;
                            break;
                        }
                    }

                    this.AssignedNode.Nodes.Clear();
                }
            }
        }
        #endregion

        #region Reset

        /// <summary>
        /// Reset
        /// </summary>
        protected override void ResetDisplay()
        {
            // Used at construction, on failed transactions, and on exceptions in the cyclic
            // callback.
            m_currentModeTB.Text = Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);

            m_activateBtn.Enabled = false;
            m_deactivateBtn.Enabled = false;

            // Removing the sub nodes here keeps the tree from showing simulation pages while no
            // valid mode is known.
            HandleSimulationSubNodes(false);
        }
        #endregion

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer.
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
        /// Layout: the activate button sits at column 0, row 0, the deactivate button at column 1,
        /// row 0, and the read-only status text at row 1, spanning both columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulateModeCtrl));
            this.m_gbSim = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_gbLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_activateBtn = new System.Windows.Forms.Button();
            this.m_currentModeTB = new System.Windows.Forms.TextBox();
            this.m_deactivateBtn = new System.Windows.Forms.Button();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbSim.SuspendLayout();
            this.m_gbLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbSim
            // 
            resources.ApplyResources(this.m_gbSim, "m_gbSim");
            this.m_gbSim.Controls.Add(this.m_gbLayout);
            this.m_gbSim.Name = "m_gbSim";
            // 
            // m_gbLayout
            // 
            resources.ApplyResources(this.m_gbLayout, "m_gbLayout");
            this.m_gbLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_gbLayout.Controls.Add(this.m_activateBtn, 0, 0);
            this.m_gbLayout.Controls.Add(this.m_currentModeTB, 0, 1);
            this.m_gbLayout.Controls.Add(this.m_deactivateBtn, 1, 0);
            this.m_gbLayout.Name = "m_gbLayout";
            // 
            // m_activateBtn
            // 
            resources.ApplyResources(this.m_activateBtn, "m_activateBtn");
            this.m_activateBtn.Name = "m_activateBtn";
            this.m_activateBtn.UseVisualStyleBackColor = true;
            this.m_activateBtn.Click += new System.EventHandler(this.m_activateBtn_Click);
            // 
            // m_currentModeTB
            // 
            this.m_currentModeTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gbLayout.SetColumnSpan(this.m_currentModeTB, 2);
            resources.ApplyResources(this.m_currentModeTB, "m_currentModeTB");
            this.m_currentModeTB.Name = "m_currentModeTB";
            this.m_currentModeTB.ReadOnly = true;
            // 
            // m_deactivateBtn
            // 
            resources.ApplyResources(this.m_deactivateBtn, "m_deactivateBtn");
            this.m_deactivateBtn.Name = "m_deactivateBtn";
            this.m_deactivateBtn.UseVisualStyleBackColor = true;
            this.m_deactivateBtn.Click += new System.EventHandler(this.m_deactivateBtn_Click);
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbSim, 0, 0);
            this.m_layout.Name = "m_layout";
            // 
            // SimulateModeCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "SimulateModeCtrl";
            this.m_gbSim.ResumeLayout(false);
            this.m_gbSim.PerformLayout();
            this.m_gbLayout.ResumeLayout(false);
            this.m_gbLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// After confirmation, two requests go out back to back: the first simulation selection,
        /// then the activation itself.
        /// </summary>
        private void m_activateBtn_Click(object sender, EventArgs e)
        {
            // Handling with user interaction
            DialogResult result = MessageBox.Show(Resources.ResourceManager.GetString("MsgSimulateModeActivate", m_cultureSwitcher.Language), Resources.ResourceManager.GetString("NodeSimulateMode", m_cultureSwitcher.Language), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Any answer other than Yes, including closing the box, sends nothing.
            if (result != DialogResult.Yes)
                return;


            // Connected
            if (m_transService != null && m_transService.Connected)
            {
                // Prepare fixed frame switchover to simulation mode place holder
                SendFirstSimulateSelection();

                // Send 'SIM_OPMODE_ACTIVE' 
                TeleActivateOpModeReq request = new TeleActivateOpModeReq(eOpMode.SIM_OPMODE_ACTIVE);
                // The reply only reaches OnActivateOpModeTransactionCB; buttons and sub nodes
                // change with the next cyclic response.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup,
                            new TransactionCB(OnActivateOpModeTransactionCB), request.Header2Type, request.Header2Dest);

            }

            
        }

        /// <summary>
        /// The identity the loaded configuration is compared with (the RS6045's page gives its own).
        /// </summary>
        protected virtual CIdentParams DeviceIdentParams
        {
            // Null when no identity service is present, which makes the cyclic callback skip the
            // configuration comparison.
            get { return m_identityService != null ? m_identityService.DeviceIdentData.IdentParams : null; }
        }

        /// <summary>
        /// The simulation starts with the first field record of protective function 1 (the RS6045's page sends its
        /// first field pair).
        /// </summary>
        protected virtual void SendFirstSimulateSelection()
        {
            // Only the first enumerated entry is sent. A null or empty result sends no selection,
            // but activation is still requested.
            ComboBoxItem<Telnelin.Parameter.Path>[] enFRs = SimulateModeCommon.EnumerateFRs(1, m_configService, m_parameterAccessProfile);

            // Sending 'SIM_SEL_BNK_FP' request
            if (enFRs != null && enFRs.Length != 0)
            {
                SimulateModeCommon.SendSimulateSelBankFrReq(enFRs[0], new TransactionCB(OnSimulateSelBankFpTransactionCB), m_lookup,
                                    m_transService, m_configService, m_parameterAccessProfile);
            }
        }

        /// <summary>
        /// Deactivation switches the device back to the ready mode, not to an off state.
        /// </summary>
        private void m_deactivateBtn_Click(object sender, EventArgs e)
        {
            // Handling with user interaction
            DialogResult result = MessageBox.Show(Resources.ResourceManager.GetString("MsgSimulateModeDeactivate", m_cultureSwitcher.Language), Resources.ResourceManager.GetString("NodeSimulateMode", m_cultureSwitcher.Language), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != DialogResult.Yes)
                return;


            // Connected
            if (m_transService != null && m_transService.Connected)
            {
                // Sending request
                TeleActivateOpModeReq request = new TeleActivateOpModeReq(eOpMode.SIM_OPMODE_READY);
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup,
                            new TransactionCB(OnActivateOpModeTransactionCB), request.Header2Type, request.Header2Dest);
            }
        }



        /// <summary>
        /// OnActivateOpModeTransactionCB
        /// </summary>
        public void OnActivateOpModeTransactionCB(ITransactionCommand command)
        {
            // A missing command or a transaction exception is ignored silently; only replies that
            // fail to parse are reported.
            if (command == null)
                return;

            if (command.Exception != null)
                return;

            try
            {
                // The reply is parsed only to detect a malformed answer; its content is not used.
                TeleActivateOpModeRes response = new TeleActivateOpModeRes();
                response.Deserialize(command.RecvData);
            }

            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("SimulateModeCtrl.OnActivateTransactionCB:" + exp.Message, exp);

                // The localized error text is followed by a blank line and the exception message,
                // when there is one.
                string strMsg = Resources.ResourceManager.GetString("MsgErrorActivateOpMode", m_cultureSwitcher.Language);
                if (exp != null && !string.IsNullOrEmpty(exp.Message))
                    strMsg += Environment.NewLine + Environment.NewLine + exp.Message;
                MessageBox.Show(strMsg, Resources.ResourceManager.GetString("NodeSimulateMode", m_cultureSwitcher.Language),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }

        /// <summary>
        /// OnSimulateSelBankFpTransactionCB
        /// </summary>
        /// <param name="command"></param>
        protected void OnSimulateSelBankFpTransactionCB(ITransactionCommand command)
        {
            // Same pattern as the activation callback, except that a parse failure is only logged
            // and no message box is shown.
            if (command == null)
                return;

            if (command.Exception != null)
                return;

            try
            {
                TeleSimulateSelBankFpRes response = new TeleSimulateSelBankFpRes();
                response.Deserialize(command.RecvData);
            }

            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("SimulateModeCtrl.OnTransactionCB:" + exp.Message, exp);
            }
        }

    }
}
