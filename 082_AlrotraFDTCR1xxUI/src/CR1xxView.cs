/*
 * Hosts the user interface of an FDT DTM for a code reader as a COM-visible ActiveX view.
 * OnInitialize registers the view with the DTM and pulls configuration, culture, authentication
 * and help services from the lookup. It then builds the head area with four permission tabs and
 * their navigation trees, the toolbar, both side columns and the status area, restoring sizes and
 * visibility from DataStorage, and picks the start tab from the FunctionCall XML. DTM
 * notifications arrive through IUpdateUI.UpdateUI, are posted to the UI synchronization context
 * and are dispatched by reason to callbacks, the event client and the status area.
 * OnPrepareToRelease detaches the persistence handlers and unregisters from the DTM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.FDT.Xml.DTMInformation;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Authentication;
using Telnelin.Xml;
using BelmeVioUI.Configuration;
using BelmeVioUI.Diagnosis;
using BelmeVioUI.Identification;
using BelmeVioUI.Maintenance;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using Ixmerix.ELC.AuthenticationService;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using log4net;
using dtmMANAGERWrapper;

namespace Alrotra.FDT.CR1xxUI
{
    [ComVisible(true), ProgId(MyProgId), Guid(MyGuid)]
    public partial class CR1xxView : FdtActiveXImpl, IUpdateUI, Lookup.IProvider, IAssociatableLookup
    {
        // ReSharper disable InconsistentNaming

        #region Constants
        /// <summary>
        /// GUID of class as string used by compiler to give the class an COM-type GUID.
        /// </summary>
        private const string MyGuid = "CF89A50F-561D-4164-BD66-E799979D8E7F";
        /// <summary>
        /// Type associated COM VisibleID of the class (Progammatic Identifier).
        /// </summary>
        private const string MyProgId = "Alrotra.FDT.CR1xxUI.CR1xxView";
        #endregion

        #region Member variables
        /// <summary>
        /// Holds the boolean returned by RegisterActiveXControl in RegisterDtm; it stays false if
        /// the DTM lacks IDTMBaseServices or registration throws.
        /// </summary>
        private bool _dataSetLocked;
        protected IdmContainerServices m_dmContainerServices;

        /// <summary>
        /// Built once, on the first GetLookup call, and reused for the life of the view.
        /// </summary>
        private Lookup m_DefaultLookup;
        /// <summary>
        /// Set at most once through AssociateLookup; while null, GetLookup returns the default
        /// lookup alone.
        /// </summary>
        private Lookup m_AssocLookup;

        /// <summary>
        /// Created inside GetLookup, so it stays null until the lookup is first requested;
        /// SynchronizedUpdateUi checks for null before every use.
        /// </summary>
        private BelmeVioUI.EventClient m_eventClient;

        /// <summary>
        /// Filled lazily by the Logger property; stays null when no ILogService can be found.
        /// </summary>
        private ILog m_logger;
        /// <summary>
        /// Named registry of toolbar items; ConfigureToolBar adds the area split button and both
        /// separators to it by name.
        /// </summary>
        protected LeToolStripItemCollection m_ToolStripItemCollection;
        /// <summary>
        /// The four tabs are created in ConfigureHeadArea and stay null before it runs;
        /// SynchronizedUpdateUi and OnInitialize dereference them.
        /// </summary>
        protected PermissionTabReiter<eUserLevel> m_tabIdent;
        protected PermissionTabReiter<eUserLevel> m_tabConfig;
        protected PermissionTabReiter<eUserLevel> m_tabDiagnosis;
        protected PermissionTabReiter<eUserLevel> m_tabMaintenance;

        /// <summary>
        /// Created in ConfigureToolBar; AllAreas_VisibleChanged writes its Checked state, so that
        /// handler needs the toolbar to be configured first.
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;
        /// <summary>
        /// Persistent settings resolved in OnInitialize; holds "Dtm.Help", "Dtm.Lang" and the
        /// per-area ".Visible" and ".Width" keys.
        /// </summary>
        private DataStorage m_DtmUserConfig;
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Resolved in OnInitialize; ConfigureHeadArea reads UserLevel from it without a null
        /// check, so it must be present by then.
        /// </summary>
        private IAuthenticationService _authenticationService;
        #endregion

        #region Public member functions
        /// <summary>
        /// On the first call, builds a LazyServiceLookup that exposes the view itself, the toolbar,
        /// the HTML help viewer, the status area and a new event client. Later calls reuse that
        /// default lookup. If an associated lookup has been set, every call wraps both in a new
        /// ProxyLookup with the associated one passed first; otherwise the default lookup is
        /// returned directly.
        /// </summary>
        public override Lookup GetLookup()
        {
            if (m_DefaultLookup == null)
            {
                LazyServiceLookup defLookup = new LazyServiceLookup();

                defLookup.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);

                // The event client is wired to OnParameterValueChanged here, so parameter-change
                // notifications only reach the status area once GetLookup has run.
                m_eventClient = new BelmeVioUI.EventClient();
                m_eventClient.OnParameterValueChanged += OnParameterValueChanged;

                defLookup.Add(m_eventClient);
                
                m_DefaultLookup = defLookup;
            }

            if (m_AssocLookup == null)
            {
                return m_DefaultLookup;
            }

            // A new ProxyLookup object is created on every call while an associated lookup exists.
            return new ProxyLookup(m_AssocLookup, m_DefaultLookup);
        }

        /// <summary>
        /// Lazy accessor: on each access while the field is still null it asks the lookup for
        /// ILogService again, so a logger that becomes available later is picked up; it returns
        /// null while none exists.
        /// </summary>
        public ILog Logger
        {
            get
            {
                // Lazzy constructor
                if (m_logger == null)
                {
                    ILogService log = GetLookup().LookFor<ILogService>();
                    if (log != null)
                    {
                        m_logger = log.GetLogger(MyProgId);
                    }
                }

                return m_logger;
            }
        }

        public LeToolStripItemCollection ToolStripItemCollection
        {
            get { return m_ToolStripItemCollection; }
        }

        #endregion

        /// <summary>
        /// The view starts hidden and only becomes visible in the finally block of OnInitialize,
        /// whether or not initialization succeeds.
        /// </summary>
        public CR1xxView()
            : base(MyProgId)
        {
            Hide();
            Name = "CR1xxView";

            m_ToolStripItemCollection = new LeToolStripItemCollection(10);

        }

        #region IUpdateUI

        /// <summary>
        /// May be called off the UI thread; the reason and details are wrapped and posted
        /// asynchronously, so this returns at once and SynchronizedUpdateUi runs later on the
        /// synchronization context's thread.
        /// </summary>
        void IUpdateUI.UpdateUI(int reason, object details)
        {
            UpdateUiArgs args = new UpdateUiArgs(reason, details);
            SynchronizationContext.Post(SynchronizedUpdateUi, args);
        }

        #endregion

        #region FdtActiveXImpl overrides

        /// <summary>
        /// <para>For a description of this interface function have a look at the base class.</para>
        /// </summary>
        protected override void OnInitialize()
        {
            // The order of steps matters. Registration comes first, then the services are
            // resolved, because ConfigureHeadArea and the other Configure methods read
            // m_DtmUserConfig and _authenticationService. Any exception skips all remaining steps
            // and is logged only if m_logger was already created, since the catch uses the field
            // rather than the Logger property.
            try
            {
                RegisterDtm();
                if (Logger != null)
                {
                    Logger.Info("OnInitialize: UI on DTM registered");
                }

                // These lookups must succeed before the Configure calls; a missing DataStorage or
                // help service ends initialization with an exception.
                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                this._authenticationService = GetLookup().LookFor<IAuthenticationService>();

                IHelpSupport helpSupport = GetLookup().LookFor<IHelpSupport>();
                helpSupport.Parent = this;
                // The "Dtm.Help" namespace is applied to both the HelpProvider and the embedded
                // HTML viewer, so both show help from the same source.
                helpSupport.HelpProvider = new HelpProvider { HelpNamespace = m_DtmUserConfig.Get<string>("Dtm.Help") };
                helpSupport.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
                helpSupport.HtmlHelpViewer.HelpNamespace = helpSupport.HelpProvider.HelpNamespace;

                // ConfigureHeadArea creates the tabs and attaches the IdentPanel handler.
                // ConfigureToolBar then creates m_allAreasMenuItem, which that handler uses, and
                // the column and status methods restore their stored state.
                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureActionArea();
                ConfigureStatusArea();

                // Check: FunctionCall == Identification -> Select Ident. / Configuration -> Select Config.
                const string fA = "x-schema:DTMFunctionCallSchema.xml";
                const string fB = "x-schema:DTMFunctionsSchema.xml";
                XNamespace nsA = fA;
                XNamespace nsB = fB;
                // Parses FunctionCall, finds the FDTFunctionCall element in the first namespace
                // and reads its functionId attribute in the second. For example, functionId="1"
                // checks the Configuration tab, and any other number checks Identification. A
                // missing element or attribute throws a NullReferenceException, and a non-numeric
                // or out-of-range value makes Convert.ToUInt16 throw; in either case no tab is
                // checked here.
                XElement call = XDocument.Parse(FunctionCall).Root.Element(nsA + "FDTFunctionCall");
                if (Convert.ToUInt16(call.Attribute(nsB + "functionId").Value) == 1)
                {
                    m_tabConfig.Checked = true;
                }
                else
                {
                    m_tabIdent.Checked = true;
                }
            }
            catch (Exception e)
            {
                if (m_logger != null)
                {
                    m_logger.Fatal("CR1xxView.OnInitialize", e);
                }
            }
            finally
            {
                // Anyway -> Show viewer
                Show();
            }
        }

        #endregion

        #region HeadArea

        /// <summary>
        /// Reads the device name from CdmDTMBase and fills the identification labels. It creates
        /// the Identification, Configuration, Diagnosis and Maintenance tabs in that bar order,
        /// each seeded with the current user level and its navigation tree, and restores whether
        /// the head area is minimized.
        /// </summary>
        public void ConfigureHeadArea()
        {
            // Make sure that settings and controls have been initialized
            ResourceManager rm = Resources.ResourceManager;

            // Determine device
            String deviceName = GetLookup().LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();

            // Regex.IsMatch without anchors is a substring test, so any device name containing
            // "CR110", such as "CR110-X", gets the CR110 image below.
            m_HeadArea.IdentPanel.LabelGroup.DeviceName = deviceName;
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Code Reader";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";

            // Show device image according to device
            if (Regex.IsMatch(deviceName, "CR110")) m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR1xxUI.Properties.Resources.CR110;

            // Add some pixels above and alow the image
            Padding p = m_HeadArea.DevicePicture.Padding;
            // Padding is a struct, so it is copied, changed and assigned back; changing
            // DevicePicture.Padding.Top directly would not compile.
            p.Top = 7; p.Bottom = 7; p.Left = 7;
            m_HeadArea.DevicePicture.Padding = p;

            // - Create a tab for Identification
            m_tabIdent = new PermissionTabReiter<eUserLevel>(this);
            m_tabIdent.Text = "Identification";
            m_tabIdent.PermissionObject.UserLevel = _authenticationService.UserLevel;
            InitializeSubNavIdentification(m_tabIdent);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabIdent);

            // - Create a tab for Configuration
            m_tabConfig = new PermissionTabReiter<eUserLevel>(this);
            m_tabConfig.Text = "Configuration";
            m_tabConfig.PermissionObject.UserLevel =_authenticationService.UserLevel;
            InitializeSubNavConfig(m_tabConfig);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabConfig);

            // - Create a tab for Diagnosis
            m_tabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
            m_tabDiagnosis.Text = "Diagnosis";
            m_tabDiagnosis.PermissionObject.UserLevel =_authenticationService.UserLevel;
            InitializeSubNavDiagnosis(m_tabDiagnosis);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabDiagnosis);

            // - Create a tab for Maintenance
            m_tabMaintenance = new PermissionTabReiter<eUserLevel>(this);
            m_tabMaintenance.Text = "Maintenance";
            m_tabMaintenance.PermissionObject.UserLevel =_authenticationService.UserLevel;
            this.InitializeSubNavMaintenance(m_tabMaintenance);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabMaintenance);

            // ArrangeItems runs once after all four AddItem calls so the tab bar lays out the
            // complete set.
            m_HeadArea.TabPanel.ArrangeItems();

            m_HeadArea.SetMinSize();
            string k = CreateVisibleKey(m_HeadArea.IdentPanel);
            // The stored value means "ident panel visible" and defaults to true, so with no entry
            // the head area starts expanded (Minimized false).
            m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(k, true);

            // Subscribed only after Minimized has been restored, so restoring the stored state
            // does not immediately write it back to DataStorage.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        #endregion

        private void ConfigureActionArea()
        {

        }

        #region Statusbar

        /// <summary>
        /// Restores the status line's visibility before subscribing to VisibleChanged, so the
        /// restore itself is not persisted. A missing ITransactionService is shown as Disconnected.
        /// Communication starts as Idle, the Offline item is hidden, and the authentication text
        /// falls back to empty when the service or its text is null.
        /// </summary>
        private void ConfigureStatusArea()
        {
            String k = CreateVisibleKey(StatusArea);
            StatusArea.Visible = m_DtmUserConfig.Get<bool>(k, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;

            // Detect the initial culture
            StatusArea.CultureInfo = new CultureInfo("EN-us");

            ITransactionService transService = GetLookup().LookFor<ITransactionService>();
            if (transService != null && transService.Connected)
            {
                StatusArea[eStatusAreaItems.ConnectionStatus].State = Ixmerix.UIControlLibrary.StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                StatusArea[eStatusAreaItems.ConnectionStatus].State = Ixmerix.UIControlLibrary.StatusItem.eConnectionState.Disconnected.ToString();
            }

            StatusArea[eStatusAreaItems.CommunicationStatus].State = Ixmerix.UIControlLibrary.StatusItem.eCommunicationState.Idle.ToString();
            StatusArea.SetItemVisibility(eStatusAreaItems.Offline, false);
            if(_authenticationService != null && _authenticationService.UserLevelTxt!=null)
            {
                StatusArea[eStatusAreaItems.AuthenticationStatus].Text = _authenticationService.UserLevelTxt;
            }
            else
            {
                StatusArea[eStatusAreaItems.AuthenticationStatus].Text = string.Empty;
            }
           
            StatusArea[eStatusAreaItems.Unknown].Text = string.Empty;
        }

        #endregion

        #region NavColumn

        /// <summary>
        /// Builds two Identification nodes that share the help IDs derived from "Technical-Data".
        /// Each node's control is bound to those IDs through HelpSupport.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            LeTreeNode node;

            string deviceName = GetLookup().LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            string technDataName = "Technical-Data";
            // - Device image tree node
            node = new LeTreeNode("Device Image");
            node.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
            node.Name = "Ident-DeviceImage";
            node.Content.HelpId = HelpID.CreateHtmlID(technDataName);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(technDataName);
            // - Help
            GetLookup()
                .LookFor<HelpSupport>()
                .BindHelpToControl(node.Content.AppContent.Control, node.Content.HelpId, node.Content.QuickHelpId);


            tabReiter.TreeNodes.Add(node);

            // - Reading field tree node
            node = new LeTreeNode("Reading Field");
            // CR110 supports ReadingCurves & the use of two laser scanners -> Overwrite regular content
            if (Regex.IsMatch(deviceName, "CR110"))
            {
                node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrl), GetLookup());
            }
            node.Name = "Ident-ReadingCurves";
            node.Content.HelpId = HelpID.CreateHtmlID(technDataName);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(technDataName);
            // - Help
            GetLookup()
                .LookFor<HelpSupport>()
                .BindHelpToControl(node.Content.AppContent.Control, node.Content.HelpId, node.Content.QuickHelpId);

            tabReiter.TreeNodes.Add(node);
        }


        /// <summary>
        /// A single Terminal node whose HTML and quick help IDs are derived from its node name,
        /// "Diagnosis-Terminal".
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            LeTreeNode node;
            
            // - Subnav node for Terminal usage
            node = new LeTreeNode("Terminal");
            node.Content.AppContent = new ControlTag(typeof(TerminalCtrl), GetLookup());
            node.Name = "Diagnosis-Terminal";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            tabReiter.TreeNodes.Add(node);
        }

        /// <summary>
        /// Clears the tab's nodes first because SynchronizedUpdateUi calls this again on every user
        /// level change for the same tab. Without the clear, each rebuild would append a second
        /// copy of every node. Node names double as help ID sources, except the Decode Properties
        /// subnode, which gets none.
        /// </summary>
        public void InitializeSubNavConfig(TabReiter tabReiter)
        {
            tabReiter.TreeNodes.Clear();

            LeTreeNode node;

            // - Subnav node for Decode slection
            node = new LeTreeNode("Decode");
            node.Content.AppContent = new ControlTag(typeof(DecodeTableCtrl), GetLookup());
            node.Name = "Config-Decode";            
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            
            LeTreeNode subNode;
            // - Symbologies
            subNode = new LeTreeNode("Symbologies");
            subNode.Content.AppContent = new ControlTag(typeof(SymbologiesCtrl), GetLookup());
            subNode.Name = "Config-Decode-Symbologies";
            subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
            node.Nodes.Add(subNode);

            // The level is read at call time, so a rebuild after a user level change adds or drops
            // the Decode Properties subnode to match the new level.
            if (GetLookup().LookFor<IAuthenticationService>().UserLevel == eUserLevel.Service)
            {
                // - Properties only visible for ServicetLevel
                subNode = new LeTreeNode("Properties");
                subNode.Content.AppContent = new ControlTag(typeof(DecodePropertiesCtrl), GetLookup());
                subNode.Name = "Config-Decode-Properties";
                node.Nodes.Add(subNode);
            }

            tabReiter.TreeNodes.Add(node);
            
            // - Subnav node Ausgabeformat
            node = new LeTreeNode("Output");
            node.Content.AppContent = new ControlTag(typeof(OutputFormatCtrl), GetLookup());
            node.Name = "Config-Output";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            subNode = new LeTreeNode("Properties");
            subNode.Content.AppContent = new ControlTag(typeof(OutputProperties), GetLookup());
            subNode.Name = "Config-Output-Properties";
            subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
            node.Nodes.Add(subNode);
            tabReiter.TreeNodes.Add(node);

            // - Decode Control
            node = new LeTreeNode("Control");
            node.Content.AppContent = new ControlTag(typeof(DecodeControlCtrl), GetLookup());
            node.Name = "Config-Control";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            tabReiter.TreeNodes.Add(node);

            // - Interface properties
            node = new LeTreeNode("Host Interface");
            node.Content.AppContent = new ControlTag(typeof(HostInterfaceCtrl), GetLookup());
            node.Name = "Config-HostInterface";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            subNode = new LeTreeNode("Framing Protocol");
            subNode.Content.AppContent = new ControlTag(typeof(FramingProtocolCtrl), GetLookup());
            subNode.Name = "Config-FramingProtocol";
            subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
            node.Nodes.Add(subNode);
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode("Reference Code");
            node.Content.AppContent = new ControlTag(typeof(ReferenceCodeCtrl), GetLookup());
            node.Name = "Config-ReferenceCode";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            subNode = new LeTreeNode("Properties");
            subNode.Content.AppContent = new ControlTag(typeof(ReferenceCodePropertiesCtrl), GetLookup());
            subNode.Name = "Config-ReferenceCode-Properties";
            subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
            node.Nodes.Add(subNode);
            tabReiter.TreeNodes.Add(node);

            // - Subnav node for Digital Sensors pin
            node = new LeTreeNode("Sensor");
            // The node Tag carries a string identifier alongside the content control; the Switch
            // node below does the same.
            node.Tag = "sensor0";
            node.Content.AppContent = new ControlTag(typeof(IOSensorCtrl), GetLookup());
            node.Name = "Config-Sensor";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            tabReiter.TreeNodes.Add(node);

            // - Subnav node for Digital Switches
            node = new LeTreeNode("Switch");
            node.Tag = "switch0";
            node.Content.AppContent = new ControlTag(typeof(IOSwitchCtrl), GetLookup());
            node.Name = "Config-Switch";
            node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
            tabReiter.TreeNodes.Add(node);

        }  

        /// <summary>
        /// Adds a single Firmware Reload node; its name and both help IDs all derive from
        /// "Firmware-Reload".
        /// </summary>
        public void InitializeSubNavMaintenance(TabReiter tabReiter)
        {
            string deviceName = GetLookup().LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();

            LeTreeNode node;

            // - Subnav node for Firewmare Reload
            string helpIdBase = "Firmware-Reload";
            string helpId = helpIdBase;
            node = new LeTreeNode("Firmware Reload");
            node.Content.AppContent = new ControlTag(typeof(FirmwareReloadCtrl), GetLookup());
            node.Name = helpIdBase;
            node.Content.HelpId = HelpID.CreateHtmlID(helpId);
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(helpId);
            tabReiter.TreeNodes.Add(node);
        }

        #endregion

        #region ToolStrip

        /// <summary>
        /// Builds the left-aligned area-visibility split button with five toggle entries, followed
        /// by the authentication item and a separator. It then builds the right-aligned Help split
        /// button and its separator. Each toggle entry keeps a ToggleVisibility delegate in its Tag
        /// and follows its area's VisibleChanged event to stay checked in step.
        /// </summary>
        public void ConfigureToolBar()
        {
            ToolStripSeparator sep = null;

            // Make sure that settings and controls have been initialized
            ResourceManager rm = Resources.ResourceManager;

            LeToolStripSplitButton splitBtn;
            LeToolStripMenuItem menuItem;


            // Activate / Deactivate area visibility
            splitBtn = new LeToolStripSplitButton(true);
            splitBtn.Name = "AreaVisibility";
            splitBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitBtn.Alignment = ToolStripItemAlignment.Left;
            splitBtn.ButtonClick += AreaVisibility_Click;

            // Identification
            LeToolStripAreaVisibilityMenuItem toggleMenuItem = new LeToolStripAreaVisibilityMenuItem();
            toggleMenuItem.Text = "Identification Area";
            toggleMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            toggleMenuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            toggleMenuItem.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += toggleMenuItem.Area_VisibleChanged;
            splitBtn.DropDownItems.Add(toggleMenuItem);

            // The split button shows the Identification entry's face and tracks its Checked state
            // through CheckedChanged. Its Tag holds that entry, the same Tag chain
            // Help_ButtonClick follows for the Help button.
            splitBtn.Image = toggleMenuItem.Image;
            splitBtn.Text = toggleMenuItem.Text;
            splitBtn.Checked = toggleMenuItem.Checked;
            toggleMenuItem.CheckedChanged += splitBtn.MenuItem_CheckedChanged;
            splitBtn.Tag = toggleMenuItem;

            // NavColumn
            toggleMenuItem = new LeToolStripAreaVisibilityMenuItem();
            toggleMenuItem.Text = "Navigation Area";
            toggleMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
            toggleMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            toggleMenuItem.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += toggleMenuItem.Area_VisibleChanged;
            splitBtn.DropDownItems.Add(toggleMenuItem);

            // DescriptionColumn
            toggleMenuItem = new LeToolStripAreaVisibilityMenuItem();
            toggleMenuItem.Text = "Description Area";
            toggleMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
            toggleMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            toggleMenuItem.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += toggleMenuItem.Area_VisibleChanged;
            splitBtn.DropDownItems.Add(toggleMenuItem);

            // StatusArea
            toggleMenuItem = new LeToolStripAreaVisibilityMenuItem();
            toggleMenuItem.Text = "Status Line";
            toggleMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
            toggleMenuItem.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            toggleMenuItem.Checked = true;
            m_StatusArea.VisibleChanged += toggleMenuItem.Area_VisibleChanged;
            splitBtn.DropDownItems.Add(toggleMenuItem);

            // All Areas
            m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            m_allAreasMenuItem.Text = "All Areas";
            m_allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            // Not subscribed to any area event; its Checked state is set by
            // AllAreas_VisibleChanged instead.
            m_allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            m_allAreasMenuItem.Checked = true;
            splitBtn.DropDownItems.Add(m_allAreasMenuItem);

            m_toolStripItems.Add(splitBtn);
            m_ToolStripItemCollection.Add(splitBtn.Name, splitBtn);

            // A single dialog instance is created here and handed to the authentication item.
            ChangeUserLevelDlg _changeUserLevelDlg = new ChangeUserLevelDlg(GetLookup());

            // - Authentication
            TSAuthenticationItem tsUserLevelItem = new TSAuthenticationItem(GetLookup());
            tsUserLevelItem.ChangeUserLevelDlg = _changeUserLevelDlg;
            tsUserLevelItem.Name = "Authentication";
            tsUserLevelItem.ToolTipText = "Change access level";
            tsUserLevelItem.Alignment = ToolStripItemAlignment.Left;
            tsUserLevelItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsUserLevelItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.UserControl32;
            m_toolStripItems.Add(tsUserLevelItem);

            sep = new ToolStripSeparator();
            sep.Name = "Sep1Left";
            sep.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            // - Help
            splitBtn = new LeToolStripSplitButton(true);
            splitBtn.Name = "Help";
            splitBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitBtn.Alignment = ToolStripItemAlignment.Right;
            splitBtn.ButtonClick += Help_ButtonClick;
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = "Help";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            // Help_ButtonClick reaches this Action through the split button's Tag, then this
            // item's Tag, so the button's own click always runs ShowHelp; About is reachable only
            // from the drop-down.
            menuItem.Tag = new Action(ShowHelp);
            splitBtn.Image = menuItem.Image;
            splitBtn.Text = menuItem.Text;
            splitBtn.Tag = menuItem;
            splitBtn.DropDownItems.Add(menuItem);
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = "About";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            menuItem.Tag = new Action(ShowAbout);
            splitBtn.DropDownItems.Add(menuItem);
            m_toolStripItems.Add(splitBtn);

            sep = new ToolStripSeparator();
            sep.Name = "Sep1Right";
            sep.Alignment = ToolStripItemAlignment.Right;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            // Clearing first means the toolstrip ends up holding exactly the entries of
            // m_toolStripItems, in the order they were added.
            m_ToolStrip.Items.Clear();
            m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
            
        }      

        /// <summary>
        /// Detect which language is beeing active and show this on the Button image.
        /// </summary>
        /// <param name="dropDownButton">LeToolStripDropDownButton</param>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            ToolStripMenuItem currMenuItem = null;

            // Identify culture in initial start-up mode -> LCID of language is entered by DtmConfigFile
            int lcid = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            CultureInfo currentCulture = GetLookup().LookFor<CultureSwitcher>().Language;

            foreach (object curr in dropDownButton.DropDownItems)
            {
                currMenuItem = curr as ToolStripMenuItem;
                if (currMenuItem != null && (int)currMenuItem.Tag == lcid)
                {
                    dropDownButton.Text = currMenuItem.Text;
                    if (currentCulture.LCID == lcid)
                    {
                        dropDownButton.Image = currMenuItem.Image;
                    }
                    else
                    {
                        dropDownButton.Image = ImageTool.MergeImages(currMenuItem.Image, Resources.LanguageChanged32);
                    }
                    return;
                }
            }
        }


        /// <summary>
        /// Takes the selected item from the button's Tag, not from the event args, so the Tag must
        /// already point at the chosen entry. It stores that entry's LCID under "Dtm.Lang" with
        /// DtmUserConfig storage so it survives closing. The culture is not switched here; the
        /// merged image only marks that the stored language differs from the active one.
        /// </summary>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem currMenuItem = null;

            LeToolStripDropDownButton ddb = sender as LeToolStripDropDownButton;
            if (ddb != null)
            {
                currMenuItem = ddb.Tag as ToolStripMenuItem;
            }

            if (currMenuItem != null)
            {
                DataStorage userConfigFile = GetLookup().LookFor<DataStorage>();

                // Make sure that language will be stored if Device is closed
                userConfigFile.Set("Dtm.Lang", currMenuItem.Tag);
                userConfigFile.SetStorageType("Dtm.Lang", StorageType.DtmUserConfig);

                int lcid = (int)currMenuItem.Tag;
                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == lcid)
                {
                    ddb.Image = currMenuItem.Image;
                }
                else
                {
                    ddb.Image = ImageTool.MergeImages(currMenuItem.Image, Resources.LanguageChanged32);
                }
            }
        }


        #endregion

        #region 'Area visibility' functions

        /// <summary>
        /// Restores the navigation column's width (default 200) and visibility (default true)
        /// before attaching Resize and VisibleChanged, so the restore is not written back as a user
        /// change.
        /// </summary>
        public void ConfigureNavColumn()
        {
            String k;
            k = CreateWidthKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumn.Width = m_DtmUserConfig.Get<int>(k, 200);
            m_DtmClientArea.NavColumn.Resize += Column_Resized;
            k = CreateVisibleKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumnVisible = m_DtmUserConfig.Get<bool>(k, true);
            m_DtmClientArea.NavColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Same pattern as the navigation column for the right column, whose top panel is hidden
        /// first.
        /// </summary>
        public void ConfigureAppArea()
        {
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            String k;
            k = CreateWidthKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(k, 200);
            m_DtmClientArea.RightColumn.Resize += Column_Resized;
            k = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(k, true);
            m_DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// If any area is visible, all four are hidden; only when all are already hidden are they
        /// shown. For example, with only the status line visible, visible becomes true, flips to
        /// false, every area is hidden and false is returned. Suspending layout lets the four
        /// changes cost one layout pass.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                       m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            visible = !visible;

            SuspendLayout();
            m_HeadArea.Minimized = !visible;
            m_DtmClientArea.NavColumnVisible = visible;
            m_DtmClientArea.RightColumnVisible = visible;
            m_StatusArea.Visible = visible;
            ResumeLayout(false);
            PerformLayout();

            return visible;
        }

        /// <summary>
        /// Checks the All Areas item when every area is hidden. A stored key is updated only when
        /// its value differs. A missing key is added only when the area became hidden, so areas
        /// left at the default visible state create no entry. The key comes from the sender's
        /// runtime type, so two areas of the same control type share one entry.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                       m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;

            m_allAreasMenuItem.Checked = !visible;

            Control c = null;
            if ((c = sender as Control) != null)
            {
                string k = CreateVisibleKey(sender);

                if (m_DtmUserConfig.Contains(k))
                {
                    if (m_DtmUserConfig.Get<bool>(k) != c.Visible)
                    {
                        // Update stored value if it has been changed
                        m_DtmUserConfig.Set(k, c.Visible);
                    }
                }
                else
                {
                    // Only add to user's area list if this has been changed to be not visible
                    if (!c.Visible)
                    {
                        m_DtmUserConfig.Add(k, StorageType.DtmUserConfig, c.Visible);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike visibility, widths are added on the first resize whatever the value. This handler
        /// runs for every Resize event, so dragging a splitter updates the stored width repeatedly.
        /// </summary>
        void Column_Resized(object sender, EventArgs e)
        {
            Control c = null;
            if ((c = sender as Control) != null)
            {
                string k = CreateWidthKey(sender);
                if (m_DtmUserConfig.Contains(k))
                {
                    if (m_DtmUserConfig.Get<int>(k) != c.Width)
                    {
                        // Update stored value if it has been changed
                        m_DtmUserConfig.Set(k, c.Width);
                    }
                }
                else
                {
                    m_DtmUserConfig.Add(k, StorageType.DtmUserConfig, c.Width);
                }
            }
        }

        /// <summary>
        /// String concatenation uses Type.ToString, which gives the full type name; a control of
        /// type Ns.Panel yields "Ns.Panel.Visible".
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType() + ".Visible";
        }

        private string CreateWidthKey(object obj)
        {
            return obj.GetType() + ".Width";
        }

        #endregion

        #region Commands

        /// <summary>
        /// Follows sender, then its Tag menu item, then that item's Tag Action; if any link is null
        /// or of another type, the click does nothing.
        /// </summary>
        void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsMenuItem = null;
            Action performFunc = null;

            LeToolStripSplitButton itemSelected = sender as LeToolStripSplitButton;
            if (itemSelected != null)
            {
                tsMenuItem = itemSelected.Tag as ToolStripMenuItem;
            }

            if (tsMenuItem != null)
            {
                performFunc = tsMenuItem.Tag as Action;
            }

            if (performFunc != null)
            {
                performFunc.Invoke();
            }
        }

        void ShowHelp()
        {
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        /// <summary>
        /// Version data is deserialized from CdmDTMBase._GetInformation on every call. Any
        /// exception is swallowed and the dialog is still shown with whatever fields were set
        /// before the failure. The dialog always uses en-US.
        /// </summary>
        void ShowAbout()
        {
            AboutDlg about = new AboutDlg(new CultureInfo("EN-us"));
            try
            {
                // Nur lesen, was FDT für Versionsinformationen bereitstellt
                // Immer von der Datenbank holen, da dieser Wert dynamisch sein könnte.
                Telnelin.FDT.Xml.DTMInformation.FDT devInfo = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(GetLookup().LookFor<CdmDTMBase>()._GetInformation());
                about.DtmName = devInfo.DtmInfo.VersionInformation.Name;
                about.Version = devInfo.DtmInfo.VersionInformation.Version;
                about.Date = devInfo.DtmInfo.VersionInformation.Date;
            }
            catch (Exception) { }
            about.ShowDialog(this);
        }

        private void PerformDeviceSelection()
        {

        }

        #endregion

        #region Event handling

        /// <summary>
        /// Resets the SUM parameter indicator to Normal; called after the DTM reports saved SUM
        /// parameters.
        /// </summary>
        private void UpdateSumParamState()
        {
            // Update SUM Parameter State  first of all
            StatusArea[eStatusAreaItems.SUMParamStatus].State = Ixmerix.UIControlLibrary.StatusItem.eSumParamState.Normal.ToString();
        }

        /// <summary>
        /// Subscribed in GetLookup to the event client's OnParameterValueChanged; marks the SUM
        /// parameter indicator as Modified.
        /// </summary>
        private void OnParameterValueChanged()
        {
            StatusArea[eStatusAreaItems.SUMParamStatus].State = Ixmerix.UIControlLibrary.StatusItem.eSumParamState.Modified.ToString();
        }

        /// <summary>
        /// Called from the COM thread if UpdateUI() is called from DTM.
        /// </summary>
        /// <param name="args"></param>
        private void SynchronizedUpdateUi(object args)
        {
            // Only UpdateUI posts here, always with an UpdateUiArgs, so the cast is expected to
            // succeed.
            UpdateUiArgs arg = args as UpdateUiArgs;
            switch ((dmComUpdateReason)arg.Reason)
            {
                case dmComUpdateReason.CustomEvent:
                    // The command's own callback is invoked with the command itself, now on the UI
                    // thread; commands without a callback are ignored.
                    ITransactionCommand command = arg.Details as ITransactionCommand;
                    if (command != null && command.OnTransactionCB != null)
                    {
                        command.OnTransactionCB(command);
                    }
                    break;

                case dmComUpdateReason.ConnectionStateTransitionFinished:
                    // Subscribers of the event client are notified before the status item text is
                    // set from the new connection state.
                    ConnectionStateChangedEventArgs connArgs = arg.Details as ConnectionStateChangedEventArgs;
                    if (connArgs != null)
                    {
                        if (m_eventClient != null)
                        {
                            m_eventClient.FireConnectionStateChanged(connArgs);
                        }

                        StatusArea[eStatusAreaItems.ConnectionStatus].State = connArgs.ConnectionState.ToString();
                    }
                    break;

                case dmComUpdateReason.ApplicationLevelTimeout:
                    // The callback receives the stored Result; details of any other type, or a
                    // missing callback, are ignored.
                    FinishedULChangeObject ulco = arg.Details as FinishedULChangeObject;
                    if (ulco != null && ulco.CB != null)
                    {
                        ulco.CB(ulco.Result);
                    }
                    break;

                // FireAfterSave runs first, then the indicator is reset to Normal, undoing the
                // Modified state set by OnParameterValueChanged.
                case dmComUpdateReason.SUMParamValueChanged:
                    if (m_eventClient != null)
                    {
                        m_eventClient.FireAfterSave();
                    }

                    UpdateSumParamState();
                    break;

                // Both reasons only forward a parameter-changed notification through the event
                // client.
                case dmComUpdateReason.ParamValueChanged:
                case dmComUpdateReason.Refresh:
                    if (m_eventClient != null)
                    {
                        m_eventClient.FireParameterValuechanged();
                    }
                    break;

                case dmComUpdateReason.UserLevelChange:
                    // Order matters: subscribers learn of the new level first and the status text
                    // is updated. Next, Identification is selected if the current tab is now
                    // hidden or disabled. Tab widths are then recomputed and the Configuration
                    // tree is rebuilt, since its Properties node depends on the level. The visible
                    // tree is refreshed only when Configuration is the selected tab.
                    UserLevelChangedEventArgs ulEvtArgs = arg.Details as UserLevelChangedEventArgs;
                    if (ulEvtArgs != null)
                    {
                        if (m_eventClient != null)
                        {
                            m_eventClient.FireUserLevelChanged(ulEvtArgs);
                        }

                        // Update Userlevel
                        StatusArea[eStatusAreaItems.AuthenticationStatus].Text = ulEvtArgs.UserLevelTxt;

                        if (!SelTab.Visible || !SelTab.Enabled)
                        {
                            // select Identification TabPage if actual selected TabPage is not visible or disabled
                            m_tabIdent.Checked = true;
                        }

                        // TabPages recalculate theirs Width on userlevelchange
                        HeadArea.TabPanel.ReorgContent();

                        InitializeSubNavConfig(m_tabConfig);

                        if (m_tabConfig.Checked)
                        {
                            UpdateTreeView(m_tabConfig.TreeNodes.ToArray(), m_tabConfig.Text);
                        }

                    }
                    break;

                // Still unknown
                case dmComUpdateReason.SettingCreated:
                case dmComUpdateReason.SettingDeleted:
                case dmComUpdateReason.SettingsChanged:
                // ... add here more cases as required for this DTM
                default:
                    if (Logger != null)
                    {
                        Logger.WarnFormat("Unknown UpdateReason: {0} received", arg.Reason);
                    }
                    break;
            }
        }

        #endregion

        #region FDT

        /// <summary>
        /// Called before the control is released; removes the persistence handlers and deregisters
        /// from the DTM.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            UnregisterDtm();
        }

        /// <summary>
        /// Registration is skipped silently when Dtm does not implement IDTMBaseServices. A failure
        /// is logged, or shown in a message box when no logger exists, and _dataSetLocked keeps its
        /// previous value.
        /// </summary>
        private void RegisterDtm()
        {
            IDTMBaseServices dtmServices = Dtm as IDTMBaseServices;
            if (dtmServices != null)
            {
                try
                {
                    _dataSetLocked = dtmServices.RegisterActiveXControl(this.ProgId, this.InvokeId, this, true);
                }
                catch (Exception e)
                {
                    if (Logger != null)
                    {
                        Logger.Error("CR1xxView.RegisterDtm", e);
                    }
                    else
                    {
                        MessageBox.Show(this, e.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the Resize and VisibleChanged handlers attached in ConfigureHeadArea,
        /// ConfigureNavColumn, ConfigureAppArea and ConfigureStatusArea, so area changes during
        /// teardown are no longer written to DataStorage. It then unregisters by InvokeId.
        /// </summary>
        private void UnregisterDtm()
        {
            m_DtmClientArea.NavColumn.Resize -= Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= Column_Resized;

            m_HeadArea.IdentPanel.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= AllAreas_VisibleChanged;
            
            IDTMBaseServices dtmServices = Dtm as IDTMBaseServices;
            if (dtmServices != null)
            {
                dtmServices.UnregisterActiveXControl(InvokeId, true);
            }
        }

        #endregion FDT

        #region IAssociatableLookup Members

        /// <summary>
        /// Allows one non-null association; a second call throws ArgumentException. Passing null
        /// leaves the view unassociated, so a later call can still succeed. The Logger property
        /// keeps any logger it found before the association.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if (m_AssocLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }

            m_AssocLookup = lookup;
        }

        #endregion
    }
}
