/*
 * Hosts the FDT user interface of a code reader device as a COM-visible ActiveX control.
 * OnInitialize registers it with the DTM, pulls services from the lookup, builds the head tabs,
 * toolbar, columns and status line, then picks the opening tab from the FunctionCall XML. Area
 * visibility and column widths are restored from m_DtmUserConfig and written back by change
 * handlers, under keys built from each control's type name. DTM notifications arrive through
 * IUpdateUI, are posted to the synchronization context and dispatched by reason to the EventClient
 * and the status line. OnPrepareToRelease unhooks the handlers and unregisters from the DTM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.Common.Data;
using Telnelin.TransactionService;
using Telnelin.Common.Utils;
using Telnelin.Help;
using Telnelin.LogService;
using Telnelin.AuthenticationService;
using Alrotra.CR50UI;
using Alrotra.CR50UI.Identification;
using Alrotra.CR50UI.Maintenance;
using Alrotra.CR50UI.Process;
using Alrotra.CR50UI.Configuration;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using dtmMANAGERWrapper;
using log4net;
using Telnelin.FDT.Xml;
using Telnelin.Xml;
using System.Globalization;
using System.Text.RegularExpressions;


namespace Alrotra.FDT.CR50UI
{
    /// <summary>
    /// The COM attributes expose this control to the FDT frame. GetLookup acts as the service
    /// registry for every child page built here. Each ControlTag receives that lookup, so the pages
    /// and this view resolve the same services.
    /// </summary>
    [ComVisible(true)]
    [ProgId("Le.FDT.CR50UI.CR50View")]
    [Guid(MyGuid)]
    public class CR50View : FdtActiveXImpl, Interop.dtmMANAGERSatellite_01.IUpdateUI, Lookup.IProvider, IAssociatableLookup
    {
        #region Members //**************************************************

        /// <summary>
        /// COM clients find the class by this GUID together with the ProgId. Changing the value
        /// breaks existing registrations of the control.
        /// </summary>
        private const string MyGuid = "46987A04-C5BC-460b-BE45-EED74255B093";
        /// <summary>
        /// Holds the same text as the ProgId attribute above. It is also passed to the base
        /// constructor and used as the logger name, so the attribute and this constant should stay
        /// identical.
        /// </summary>
        private const string MyProgId = "Le.FDT.CR50UI.CR50View";

        /// <summary>
        /// Receives the return value of RegisterActiveXControl in RegisterDtm.
        /// </summary>
        private bool _dataSetLocked = false;

        protected IdmContainerServices m_dmContainerServices = null;
        /// <summary>
        /// Built once, on the first GetLookup call, and reused after that.
        /// </summary>
        private Lookup m_DefaultLookup = null;
        /// <summary>
        /// Set at most once by AssociateLookup. While it is non-null, GetLookup combines it with
        /// the default lookup in a ProxyLookup.
        /// </summary>
        private Lookup m_AssocLookup = null;

        /// <summary>
        /// Created inside GetLookup. SynchronizedUpdateUi forwards DTM notifications through it,
        /// and every such call checks it for null first.
        /// </summary>
        private EventClient m_eventClient = null;

        /// <summary>
        /// Filled lazily by the Logger property. It stays null when no ILogService can be found.
        /// </summary>
        private ILog m_logger = null;

        // list with child tool strip items
        protected LeToolStripItemCollection m_ToolStripItemCollection = null;
        /// <summary>
        /// The toolbar items in display order. ConfigureToolBar fills this list and then copies it
        /// into m_ToolStrip in one AddRange call.
        /// </summary>
        private ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        // Tab-Section
        protected PermissionTabReiter<eUserLevel> m_tabIdent = null;
        /// <summary>
        /// The four tabs are created in ConfigureHeadArea. OnInitialize checks one of them
        /// afterwards, so they must exist before the FunctionCall evaluation runs.
        /// </summary>
        protected PermissionTabReiter<eUserLevel> m_tabConfig = null;
        protected PermissionTabReiter<eUserLevel> m_tabDiagnosis = null;
        protected PermissionTabReiter<eUserLevel> m_tabMaintenance = null;

        // contains all area visibility menu items from the toolstrip "All Areas"
        private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;


        //Add services
        private DataStorage m_DtmUserConfig = null;
        /// <summary>
        /// Service shortcuts resolved once in OnInitialize.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;
        /// <summary>
        /// Its UserLevel seeds each tab's permission object, and its UserLevelTxt fills the status
        /// line.
        /// </summary>
        private SimpleAuthenticationService<eUserLevel> m_authService = null;

        #endregion //----------------------------------------------------

        #region Construction and Initializing  //**************************

        /// <summary>
        /// Creates the default lookup once and registers this view, the toolbar, the help viewer,
        /// the status area and a new EventClient in it. While an associated lookup is set, every
        /// call returns a new ProxyLookup that wraps both lookups.
        /// </summary>
        public override Lookup GetLookup()
        {
            // Check if we already have created a lookup object
            if (m_DefaultLookup == null)
            {
                LazyServiceLookup lookup = new LazyServiceLookup();

                // The first registration will be prefered on lookup.
                lookup.Add(new object[] {
                    this,
                    m_ToolStrip,
                    m_DtmClientArea.HtmlHelpViewer,
                    m_StatusArea
                });

                // OnParameterValueChanged marks the error-trace status item as Modified. It is
                // wired here so the handler is attached the moment the client becomes reachable
                // through the lookup.
                m_eventClient = new EventClient();
                m_eventClient.OnParameterValueChanged += OnParameterValueChanged;
                lookup.Add(m_eventClient);

                m_DefaultLookup = lookup;
            }

            // Check if a ProxyLookup is required
            if (m_AssocLookup != null)
                return new ProxyLookup(m_AssocLookup, m_DefaultLookup);

            return m_DefaultLookup;
        }
        /// <summary>
        /// Resolves the logger on first access. When no ILogService is registered, the property
        /// returns null and tries the lookup again on the next access, so every caller must check
        /// for null.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    // Call GetLookup() explicitly, because m_logger must be initialized
                    ILogService logFac = GetLookup().LookFor<ILogService>();

                    if (logFac != null)
                    {
                        m_logger = logFac.GetLogger(MyProgId);
                    }
                }

                return m_logger;
            }
        }

        /// <summary>
        /// Exposes the named toolbar items: the area visibility button and the two separators. They
        /// are keyed by their Name.
        /// </summary>
        public LeToolStripItemCollection ToolStripItemCollection
        {
            get { return this.m_ToolStripItemCollection; }
        }

        /// <summary>
        /// Main constructor
        /// </summary>
        public CR50View()
            : base(MyProgId)
        {
            // Avoid flickering when initializing our FDT1.2 client.
            // We call 'this.Show()' at the end of 'OnInitialize()'.
            this.Hide();

            // The constructor hides the control above, and OnInitialize shows it again in its
            // finally block. The collection is created here so that it already exists when
            // ConfigureToolBar adds items to it.
            this.Name = "CR50View";

            this.m_ToolStripItemCollection = new LeToolStripItemCollection(10);
        }

        #endregion //----------------------------------------------------

        #region IUpdateUI Members //**************************************
        void Interop.dtmMANAGERSatellite_01.IUpdateUI.UpdateUI(int reason, object details)
        {
            // Post queues SynchronizedUpdateUi on the synchronization context and returns at once,
            // so the DTM's call finishes before the update is handled. reason and details travel
            // together in an UpdateUiArgs object.
            SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
        }

        #endregion //----------------------------------------------------

        #region Overrides ***********************************************

        /// <summary>
        /// The order of steps matters: registering with the DTM comes first, then service lookup,
        /// then the UI areas, and last the start-tab choice, which needs the tabs built in
        /// ConfigureHeadArea. Any exception stops the remaining steps. It is logged only if
        /// m_logger already exists, and the finally block still shows the control.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                RegisterDtm();

                if (Logger != null)
                    Logger.Info("OnInitialize: UI on DTM registered");

                // Convenience shortcuts
                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                // m_DtmUserConfig is resolved first because every Configure method reads stored
                // visibility and width values from it.
                m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                m_authService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();

                // The help provider's namespace comes from the stored "Dtm.Help" entry. That
                // namespace is copied to the client area's HTML help viewer, so both show the same
                // help file.
                IHelpSupport hs = GetLookup().LookFor<IHelpSupport>();
                hs.Parent = this;
                hs.HelpProvider = new HelpProvider
                {
                    HelpNamespace = m_DtmUserConfig.Get<string>("Dtm.Help") // make helpnamespace together with lcid
                };
                hs.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
                hs.HtmlHelpViewer.HelpNamespace = hs.HelpProvider.HelpNamespace;

                // Steup all the areas

                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureActionArea();
                ConfigureStatusArea();

                #region Evaluate functionCall

                XNamespace dtmFunctionCallSchema = "x-schema:DTMFunctionCallSchema.xml";
                XNamespace fdtAttrSchema = "x-schema:DTMFunctionsSchema.xml";

                // FunctionCall is XML, and its FDTFunctionCall element carries the functionId
                // attribute in a second namespace. If the element or the attribute is missing, a
                // null reference is thrown. A non-numeric value, or one outside 0 to 65535, makes
                // Convert.ToUInt16 throw. Both cases end in the catch below.
                XElement fdtFunctionCallElement = XDocument.Parse(FunctionCall).Root.Element(dtmFunctionCallSchema + "FDTFunctionCall");
                UInt16 functionId = Convert.ToUInt16(fdtFunctionCallElement.Attribute(fdtAttrSchema + "functionId").Value);
                // An EditDevice call opens the configuration tab. Every other function id opens
                // the identification tab.
                switch (functionId)
                {
                    case (UInt16)FdtFunction.EditDevice:
                        m_tabConfig.Checked = true;
                        break;
                    default:
                        m_tabIdent.Checked = true;
                        break;
                }

                #endregion Evaluate functionCall
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Fatal("CR50View.OnInitialize", ex);
                }
            }
            finally
            {
                // We have avoided flickering up to now
                this.Show();
            }
        }


        /// <summary>
        /// Configures the HeadArea.
        /// </summary>
        public void ConfigureHeadArea()
        {
            // Reads the device type name for the head area labels. If the name contains "CR55"
            // anywhere, for example "CR55-X", the CR55 picture is chosen; any other name gets the
            // CR50 picture.
            System.Resources.ResourceManager res = Resources.ResourceManager;

            CdmDTMBase cdmDTMBase = GetLookup().LookFor<CdmDTMBase>();
            string devicename = cdmDTMBase.GetDeviceType().GetVerInfo_Name();
            // update the device identification area
            m_HeadArea.IdentPanel.LabelGroup.DeviceName = devicename;
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Code Reader";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";
            if (Regex.IsMatch(devicename, "CR55"))
                m_HeadArea.DevicePicture.Image = global::Alrotra.FDT.CR50UI.Properties.Resources.CR55;
            else
                m_HeadArea.DevicePicture.Image = global::Alrotra.FDT.CR50UI.Properties.Resources.CR50;

            // Padding is a struct, so a copy is edited and assigned back. Setting
            // DevicePicture.Padding.Top directly would not compile. The right padding keeps its
            // old value.
            Padding iconPadd = m_HeadArea.DevicePicture.Padding;
            iconPadd.Top = 7;
            iconPadd.Bottom = 7;
            iconPadd.Left = 7;
            m_HeadArea.DevicePicture.Padding = iconPadd;
            //tabIdent
            m_tabIdent = new PermissionTabReiter<eUserLevel>(this);
            m_tabIdent.Text = "Identification";
            m_tabIdent.PermissionObject.UserLevel = m_authService.UserLevel;
            InitializeSubNavIdentification(m_tabIdent);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabIdent);
            //tabConfig
            m_tabConfig = new PermissionTabReiter<eUserLevel>(this);
            m_tabConfig.Text = "Configuration";
            m_tabConfig.PermissionObject.UserLevel = m_authService.UserLevel;
            InitializeSubNavConfig(m_tabConfig);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabConfig);
            //tabDiagnosis
            m_tabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
            m_tabDiagnosis.Text = "Diagnosis";
            m_tabDiagnosis.PermissionObject.UserLevel = m_authService.UserLevel;
            InitializeSubNavDiagnosis(m_tabDiagnosis);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabDiagnosis);
            //tabMaintenence
            m_tabMaintenance = new PermissionTabReiter<eUserLevel>(this);
            m_tabMaintenance.Text = "Maintenance";
            m_tabMaintenance.PermissionObject.UserLevel = m_authService.UserLevel;
            InitializeSubNavMaintenance(m_tabMaintenance);
            m_HeadArea.TabPanel.TabBar.AddItem(m_tabMaintenance);

            // ArrangeItems and SetMinSize run only after all four tabs are in place, so the layout
            // covers the full tab bar.
            m_HeadArea.TabPanel.ArrangeItems();
            m_HeadArea.SetMinSize();

            // Restore ident visibility
            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            // A stored Visible of true, or no entry, which defaults to true, leaves the head area
            // expanded. A stored false starts it minimized. The handler is attached only
            // afterwards, so restoring the value does not write it back.
            m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }


        #region configuration area
        /// <summary>
        /// Configures the ActionArea
        /// </summary>
        private void ConfigureActionArea()
        {

        }
        #endregion configuration area

        #region status area
        /// <summary>
        /// Configures the StatusArea
        /// </summary>
        private void ConfigureStatusArea()
        {
            // Restore visibility
            string key = CreateVisibleKey(StatusArea);
            // Restores the stored status line visibility, then hooks the shared handler that saves
            // later changes and updates the All Areas item.
            StatusArea.Visible = m_DtmUserConfig.Get<bool>(key, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;

            // The status texts use a fixed English culture, independent of the culture held by
            // m_cultureSwitcher.
            StatusArea.CultureInfo = new CultureInfo("EN-us");

            // The connection item starts as Connected only when a transaction service exists and
            // reports Connected. Otherwise it starts as Disconnected. Later changes arrive as
            // UR_CONNECTIONSTATE in SynchronizedUpdateUi.
            ITransactionService ts = GetLookup().LookFor<ITransactionService>();
            if (ts != null && ts.Connected)
            {
                StatusArea[eStatusAreaItems.DeviceConnection].State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                StatusArea[eStatusAreaItems.DeviceConnection].State = StatusItem.eConnectionState.Disconnected.ToString();
            }

            // IO network communication starts Inactive. UR_CHANNELSUBSCRIPTION_CHANGED switches it
            // later.
            StatusArea[eStatusAreaItems.IONetworkCommunication].State = StatusItem.eCommunicationState.Inactive.ToString();
            StatusArea.SetItemVisibility(eStatusAreaItems.IOLSoftwareFlow, false);

            // A missing auth service or a null level text leaves the user level item empty rather
            // than null.
            if (m_authService != null && m_authService.UserLevelTxt != null)
                StatusArea[eStatusAreaItems.UserLevel].Text = m_authService.UserLevelTxt;
            else
                StatusArea[eStatusAreaItems.UserLevel].Text = String.Empty;
            
            StatusArea[eStatusAreaItems.UserName].Text = String.Empty;
        }
        #endregion status area

        #region subnavigation identification
        /// <summary>
        /// Adds two leaf pages. Each ControlTag pairs a page control type with the lookup. Unlike
        /// the other tabs, these nodes also bind their help IDs to the page control through
        /// HelpSupport.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            // Device image
            LeTreeNode treeNode = new LeTreeNode("Device Image");
            treeNode.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
            treeNode.Name = "Ident-DeviceImage";
            treeNode.Content.HelpId = HelpID.CreateHtmlID("Tecnical-Data");
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Technical-Data");
            GetLookup().LookFor<HelpSupport>().BindHelpToControl(treeNode.Content.AppContent.Control, treeNode.Content.HelpId, treeNode.Content.QuickHelpId);
            tabReiter.TreeNodes.Add(treeNode);
            // Reading field
            treeNode = new LeTreeNode("Reading Field");
            treeNode.Content.AppContent = new ControlTag(typeof(ReadingCurves), GetLookup());
            treeNode.Name = "Ident-ReadingCurves";
            treeNode.Content.HelpId = HelpID.CreateHtmlID("Tecnical-Data");
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Technical-Data");
            GetLookup().LookFor<HelpSupport>().BindHelpToControl(treeNode.Content.AppContent.Control, treeNode.Content.HelpId, treeNode.Content.QuickHelpId);
            tabReiter.TreeNodes.Add(treeNode);

        }
        #endregion subnavigation identification

        #region subnavigation diagnosis
        /// <summary>
        /// Adds the terminal page. Its help IDs are derived from the node Name, so renaming the
        /// node changes the IDs passed to HelpID.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            // Terminal
            LeTreeNode treeNode = new LeTreeNode("Terminal");
            treeNode.Content.AppContent = new ControlTag(typeof(TerminalCtrl), GetLookup());
            treeNode.Name = "Diagnosis-Terminal";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            tabReiter.TreeNodes.Add(treeNode);
        }
        #endregion subnavigation diagnosis

        #region subnavigation configuration
        /// <summary>
        /// Builds three root nodes: General, Decode and Host Interface. Decode carries one child
        /// page per symbology. Every help ID is derived from the node's Name, so the names must
        /// stay in step with the help content.
        /// </summary>
        public void InitializeSubNavConfig(TabReiter tabReiter)
        {
            LeTreeNode rootNode;
            LeTreeNode treeNode;

            // General
            rootNode = new LeTreeNode("General");
            rootNode.Content.AppContent = new ControlTag(typeof(GeneralSettingsCtrl), GetLookup());
            rootNode.Name = "Config-GeneralSettings";
            rootNode.Content.HelpId = HelpID.CreateHtmlID(rootNode.Name);
            rootNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootNode.Name);
            tabReiter.TreeNodes.Add(rootNode);

            // Decoder
            rootNode = new LeTreeNode("Decode");
            rootNode.Content.AppContent = new ControlTag(typeof(DecoderCtrl), GetLookup());
            rootNode.Name = "Config-Decoder";
            rootNode.Content.HelpId = HelpID.CreateHtmlID(rootNode.Name);
            rootNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootNode.Name);
            // node UPC/EAN
            treeNode = new LeTreeNode("UPC/EAN");
            treeNode.Content.AppContent = new ControlTag(typeof(CodeUpcEanCtrl), GetLookup());
            treeNode.Name = "Config-Decoder-UPC_EAN";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node Code 39
            treeNode = new LeTreeNode("Code 39");
            treeNode.Content.AppContent = new ControlTag(typeof(Code39Ctrl), GetLookup());
            treeNode.Name = "Config-Decoder-Code39";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node Code 93
            treeNode = new LeTreeNode("Code 93");
            treeNode.Content.AppContent = new ControlTag(typeof(Code93Ctrl), GetLookup());
            treeNode.Name = "Config-Decoder-Code93";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node Code 128
            treeNode = new LeTreeNode("Code 128");
            treeNode.Content.AppContent = new ControlTag(typeof(Code128Ctrl), GetLookup());
            treeNode.Name = "Config-Decoder-Code128";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node Codebar
            treeNode = new LeTreeNode("Codabar");
            treeNode.Content.AppContent = new ControlTag(typeof(CodeCodabarCtrl), GetLookup());
            treeNode.Name = "Config-Decoder-CodeCodabar";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node ITF 25
            treeNode = new LeTreeNode("Interleave 2 of 5");
            treeNode.Content.AppContent = new ControlTag(typeof(CodeItf2of5Ctrl), GetLookup());
            treeNode.Name = "Config-Decoder-CodeItf2of5";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node Plessey
            treeNode = new LeTreeNode("MSI/Plessey");
            treeNode.Content.AppContent = new ControlTag(typeof(CodeMsiPlesseyCtrl), GetLookup());
            treeNode.Name = "Config-Decoder-CodeMsiPlessey";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);
            // node GS1_databar
            treeNode = new LeTreeNode("GS1 Data Bar");
            treeNode.Content.AppContent = new ControlTag(typeof(CodeRssGs1Ctrl), GetLookup());
            treeNode.Name = "Config-Decoder-CodeRssGs1";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            rootNode.Nodes.Add(treeNode);

            // Decode is the second root, between General and Host Interface, matching the order of
            // the Add calls.
            tabReiter.TreeNodes.Add(rootNode);

            // Communication
            rootNode = new LeTreeNode("Host Interface");
            rootNode.Content.AppContent = new ControlTag(typeof(ComRS232Ctrl), GetLookup());
            rootNode.Name = "Config-Communication";
            rootNode.Content.HelpId = HelpID.CreateHtmlID(rootNode.Name);
            rootNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootNode.Name);
            tabReiter.TreeNodes.Add(rootNode);
        }
        #endregion subnavigation configuration

        #region subnavigation maintenance
        /// <summary>
        /// Adds the firmware reload page as the only maintenance node.
        /// </summary>
        public void InitializeSubNavMaintenance(TabReiter tabReiter)
        {
            // Reload firmware
            LeTreeNode treeNode = new LeTreeNode("Firmware Reload");
            treeNode.Content.AppContent = new ControlTag(typeof(FirmwareReloadCtrl), GetLookup());
            treeNode.Name = "Firmware-Reload";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            tabReiter.TreeNodes.Add(treeNode);
        }
        #endregion subnavigation maintenance

        /// <summary>
        /// Configures the toolbar
        /// </summary>
        public void ConfigureToolBar()
        {
            System.Resources.ResourceManager res = Resources.ResourceManager;

            #region Call area visibility dropdownbutton

            // The instance of the LeToolStripSplitButton
            LeToolStripSplitButton areaVisButton = new LeToolStripSplitButton(true);

            areaVisButton.Name = "AreaVisibility"; // must correspond with xml mount point
            areaVisButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            areaVisButton.Alignment = ToolStripItemAlignment.Left;
            // Each dropdown item's Tag holds a ToggleVisibility delegate for its area. Each item
            // also listens to its area's VisibleChanged event, so its check mark follows the area
            // however the area gets hidden or shown.
            areaVisButton.ButtonClick += AreaVisibility_Click;

            #region Head Area

            LeToolStripAreaVisibilityMenuItem areaVisMenuItem;
            areaVisMenuItem = new LeToolStripAreaVisibilityMenuItem();

            areaVisMenuItem.Text = "Identification Area";
            areaVisMenuItem.Image = Resources.IdentArea32;
            areaVisMenuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            areaVisMenuItem.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += areaVisMenuItem.Area_VisibleChanged;
            areaVisButton.DropDownItems.Add(areaVisMenuItem);

            // The split button mirrors the first item's image, text and checked state and follows
            // its CheckedChanged events. Its Tag points at that item, so the button's own face
            // stands for the identification area.
            areaVisButton.Image = areaVisMenuItem.Image;
            areaVisButton.Text = areaVisMenuItem.Text;
            areaVisButton.Checked = areaVisMenuItem.Checked;
            areaVisMenuItem.CheckedChanged += areaVisButton.MenuItem_CheckedChanged;
            areaVisButton.Tag = areaVisMenuItem;
            #endregion

            #region Nav Column

            // Nav Visibility menu item
            areaVisMenuItem = new LeToolStripAreaVisibilityMenuItem();

            areaVisMenuItem.Text = "Navigation Area";
            areaVisMenuItem.Image = Resources.NavArea32;
            areaVisMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            areaVisMenuItem.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += areaVisMenuItem.Area_VisibleChanged;

            areaVisButton.DropDownItems.Add(areaVisMenuItem);

            #endregion Nav Column

            #region Right Column

            // Right Visibility menu item
            areaVisMenuItem = new LeToolStripAreaVisibilityMenuItem();

            areaVisMenuItem.Text = "Description Area";
            areaVisMenuItem.Image = Resources.DescriptionArea32;
            areaVisMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            areaVisMenuItem.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += areaVisMenuItem.Area_VisibleChanged;

            areaVisButton.DropDownItems.Add(areaVisMenuItem);

            #endregion Right Column

            #region Status Area

            // Status Visibility menu item
            areaVisMenuItem = new LeToolStripAreaVisibilityMenuItem();

            areaVisMenuItem.Text = "Status Line";
            areaVisMenuItem.Image = Resources.StatusArea32;
            areaVisMenuItem.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            areaVisMenuItem.Checked = true;
            m_StatusArea.VisibleChanged += areaVisMenuItem.Area_VisibleChanged;

            areaVisButton.DropDownItems.Add(areaVisMenuItem);

            #endregion

            #region All Areas

            // Kept in a field because AllAreas_VisibleChanged updates its check mark whenever any
            // of the four areas changes visibility.
            m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();

            m_allAreasMenuItem.Text = "All Areas";
            m_allAreasMenuItem.Image = Resources.AllArea32;
            m_allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            m_allAreasMenuItem.Checked = true;

            areaVisButton.DropDownItems.Add(m_allAreasMenuItem);
            #endregion All Areas

            // Registered both in the display list and, by Name, in the public collection.
            m_toolStripItems.Add(areaVisButton);
            m_ToolStripItemCollection.Add(areaVisButton.Name, areaVisButton);
            #endregion Call area visibility dropdownbutton

            ToolStripSeparator toolBarSeparator = new ToolStripSeparator();
            toolBarSeparator.Name = "Sep1Left";
            toolBarSeparator.Alignment = ToolStripItemAlignment.Left;

            m_toolStripItems.Add(toolBarSeparator);
            m_ToolStripItemCollection.Add(toolBarSeparator.Name, toolBarSeparator);

            // help button
            LeToolStripSplitButton helpButton = new LeToolStripSplitButton(true);
            // Help_ButtonClick follows the Tag chain from this button to the Help menu item and
            // then to its Action, so a click on the button face runs ShowHelp. About is reachable
            // only from the dropdown.
            helpButton.Name = "Help"; // must correspond with xml mount point
            helpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            helpButton.Alignment = ToolStripItemAlignment.Right;
            helpButton.ButtonClick += Help_ButtonClick;

            LeToolStripMenuItem toolStripMenuItem;

            toolStripMenuItem = new LeToolStripMenuItem();
            toolStripMenuItem.Text = "Help";
            toolStripMenuItem.Image = Resources.Hilfe32;
            toolStripMenuItem.Tag = new Action(ShowHelp);
            helpButton.Image = toolStripMenuItem.Image;
            helpButton.Text = toolStripMenuItem.Text;
            helpButton.Tag = toolStripMenuItem;
            helpButton.DropDownItems.Add(toolStripMenuItem);

            toolStripMenuItem = new LeToolStripMenuItem();
            toolStripMenuItem.Text = "About";
            toolStripMenuItem.Image = Resources.About32; // get about image
            toolStripMenuItem.Tag = new Action(ShowAbout);
            helpButton.DropDownItems.Add(toolStripMenuItem);

            m_toolStripItems.Add(helpButton);

            toolBarSeparator = new ToolStripSeparator();
            toolBarSeparator.Name = "Sep1Right";
            toolBarSeparator.Alignment = ToolStripItemAlignment.Right;

            m_toolStripItems.Add(toolBarSeparator);
            m_ToolStripItemCollection.Add(toolBarSeparator.Name, toolBarSeparator);

            // clear it out
            m_ToolStrip.Items.Clear();

            // add toolbar items to toolstrip
            m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Shows the stored language on the dropdown button, with 1033 as the fallback when nothing
        /// is stored. Every menu item's Tag must hold a boxed int language id, or the cast throws.
        /// When the stored id differs from the loaded culture's LCID, the flag image is merged with
        /// the changed-language overlay.
        /// </summary>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            //Get stored user language
            int userCultureLanguageIdentifier = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            
            //Get current dtmculture info
            CultureInfo dtmCultureInfo = GetLookup().LookFor<CultureSwitcher>().Language;

            ToolStripMenuItem selectedLanguageMenuItem = null;

            foreach (var item in dropDownButton.DropDownItems)
            {
                selectedLanguageMenuItem = item as ToolStripMenuItem;

                if (selectedLanguageMenuItem != null && (((int)selectedLanguageMenuItem.Tag) == userCultureLanguageIdentifier))
                {
                    dropDownButton.Text = selectedLanguageMenuItem.Text;

                    if (dtmCultureInfo.LCID == userCultureLanguageIdentifier)
                        dropDownButton.Image = selectedLanguageMenuItem.Image;
                    else
                        dropDownButton.Image = ImageTool.MergeImages(selectedLanguageMenuItem.Image, Resources.LanguageChanged32);
                    break;
                }
            }
        }

        /// <summary>
        /// Takes the choice from the button's Tag, not from e.ClickedItem, so the Tag must already
        /// hold the chosen item. The choice is stored under "Dtm.Lang" in file storage; the running
        /// culture is not switched here. The overlay marks a stored choice that differs from the
        /// loaded culture.
        /// </summary>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = null;

            LeToolStripDropDownButton tsb = sender as LeToolStripDropDownButton;

            if (tsb != null)
            {
                item = tsb.Tag as ToolStripMenuItem;
            }

            if (item != null)
            {
                // Save the selected language
                DataStorage config = GetLookup().LookFor<DataStorage>();
                config.Set("Dtm.Lang", item.Tag);
                config.SetStorageType("Dtm.Lang", StorageType.File);

                // Check if the requested language is currently loaded
                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == ((int)item.Tag))
                {
                    // Remove the previously merged language image
                    tsb.Image = item.Image;
                }
                else
                {
                    // Check if the changed language image is already merged
                    tsb.Image = ImageTool.MergeImages(item.Image, Resources.LanguageChanged32);
                }
            }
        }

        /// <summary>
        /// Initialize navColumn
        /// </summary>
        public void ConfigureNavColumn()
        {
            // Width
            string key = CreateWidthKey(m_DtmClientArea.NavColumn);
            // The width falls back to 200 when nothing is stored. The Resize handler is attached
            // after the width is set, so restoring it does not write it back.
            m_DtmClientArea.NavColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
                       
            m_DtmClientArea.NavColumn.Resize += Column_Resized;

            // Visibility
            key = CreateVisibleKey(m_DtmClientArea.NavColumn);
            // Visibility falls back to true, and later changes are saved by
            // AllAreas_VisibleChanged.
            m_DtmClientArea.NavColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.NavColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Initialize the appArea
        /// </summary>
        public void ConfigureAppArea()
        {
            // Always hide the top panel
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            // Width
            string key = CreateWidthKey(m_DtmClientArea.RightColumn);
            // Mirrors ConfigureNavColumn for the right column, with the same fallbacks of width
            // 200 and visible. The column's top panel is forced off every time.
            m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.RightColumn.Resize += Column_Resized;

            // Visibility
            key = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Toggle all areas
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            // If any area is visible, everything is hidden; if all are hidden, everything is
            // shown. For example, with only the status line visible, visible becomes true, is
            // inverted to false, and all four areas are hidden. Layout is suspended so the four
            // changes cause a single layout pass.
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

            // Returns the new state for the menu item that owns this delegate.
            return visible;
        }

        /// <summary>
        /// Runs whenever one of the four areas changes visibility. The All Areas item is checked
        /// only when all four are hidden. The sender's state is then saved under its type-based
        /// key.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;

            m_allAreasMenuItem.Checked = !visible;

            Control ctrl = null;

            if ((ctrl = sender as Control) != null)
            {
                string key = CreateVisibleKey(sender);

                // Check for key
                if (m_DtmUserConfig.Contains(key))
                {
                    // An existing key is rewritten only when the value really changed.
                    if (m_DtmUserConfig.Get<bool>(key) != ctrl.Visible)
                    {
                        m_DtmUserConfig.Set(key, ctrl.Visible);
                    }
                }
                else
                {
                    // Without a stored key, only a hidden state is added, because a missing key
                    // already reads as visible. A newly shown area therefore writes nothing.
                    if (!ctrl.Visible) // Filter visibility is by default true
                    {
                        m_DtmUserConfig.Add(key, StorageType.File, ctrl.Visible);
                    }
                }
            }
        }

        /// <summary>
        /// Saves a column's new width. Unlike visibility, a width is added on its first resize even
        /// without an existing key, and is rewritten later only when it changes.
        /// </summary>
        private void Column_Resized(object sender, EventArgs e)
        {
            Control ctrl = null;

            if ((ctrl = sender as Control) != null)
            {
                string key = CreateWidthKey(sender);

                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<int>(key) != ctrl.Width)
                    {
                        m_DtmUserConfig.Set(key, ctrl.Width);
                    }
                }
                else
                {
                    m_DtmUserConfig.Add(key, StorageType.File, ctrl.Width);
                }
            }
        }

        /// <summary>
        /// Builds the key from the full type name. A control of type N.StatusArea gives
        /// "N.StatusArea.Visible". Two controls of the same type would therefore share one stored
        /// value.
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType().ToString() + ".Visible";
        }

        /// <summary>
        /// Same scheme as CreateVisibleKey, with the suffix ".Width".
        /// </summary>
        private string CreateWidthKey(object obj)
        {
            return obj.GetType().ToString() + ".Width";
        }

        /// <summary>
        /// Follows sender to Tag menu item to Tag Action. If any link is missing or of another
        /// type, the click does nothing.
        /// </summary>
        private void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem mitem = null;
            Action action = null;

            LeToolStripSplitButton tsb = sender as LeToolStripSplitButton;

            if (tsb != null)
            {
                mitem = tsb.Tag as ToolStripMenuItem;
            }

            if (mitem != null)
            {
                action = mitem.Tag as Action;
            }

            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// The help provider and viewer used here were attached to IHelpSupport in OnInitialize, so
        /// help works only after initialization.
        /// </summary>
        private void ShowHelp()
        {
            // We are accessing the HelpSupport via the Lookup.
            // it's set in OnINitialize()
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        /// <summary>
        /// The dialog uses a fixed English culture. Name, version and date come from the DTM
        /// information XML. If fetching or deserializing it fails, those fields stay unset and the
        /// dialog still opens modally, owned by this control.
        /// </summary>
        private void ShowAbout()
        {
            AboutDlg dlg = new AboutDlg(new CultureInfo("EN-us"));

            // Grab some infos from the DTMs information
            try
            {
                string s = GetLookup().LookFor<CdmDTMBase>()._GetInformation();
                Telnelin.FDT.Xml.DTMInformation.FDT m_FDTInfo = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(s);
                dlg.DtmName = m_FDTInfo.DtmInfo.VersionInformation.Name;
                dlg.Version = m_FDTInfo.DtmInfo.VersionInformation.Version;
                dlg.Date = m_FDTInfo.DtmInfo.VersionInformation.Date;
            }
            catch (Exception)
            {
            }

            dlg.ShowDialog(this);
        }

        // select a connected device in the device selection
        private void PerformDeviceSelection()
        {
        }


        /// <summary>
        /// Called after a save. It returns the error-trace item to Normal, undoing the Modified
        /// state set by OnParameterValueChanged.
        /// </summary>
        private void UpdateSumParamState()
        {
            StatusArea[eStatusAreaItems.ErrorTrace].State = StatusItem.eSumParamState.Normal.ToString();
        }

        /// <summary>
        /// Raised through the EventClient, for example when UR_PARVALUE_CHANGED is forwarded. It
        /// flags the error-trace item as Modified until the next save.
        /// </summary>
        private void OnParameterValueChanged()
        {
            StatusArea[eStatusAreaItems.ErrorTrace].State = StatusItem.eSumParamState.Modified.ToString();
        }
        #endregion

        #region Update UI

        /// <summary>
        /// Handles each posted update. Only the listed reasons are handled; UR_NO_REASON and
        /// UR_RESERVED_07 are ignored on purpose, and any other value is logged as a warning.
        /// </summary>
        private void SynchronizedUpdateUi(object args)
        {
            UpdateUiArgs uiArgs = (UpdateUiArgs)args;

            switch (uiArgs.Reason)
            {
                case (int)DataEngineStructures.UpdateReason.UR_NEW_CMD_RESULTS:
                    {
                        // The transaction's callback is invoked with the command itself. Details
                        // that are not an ITransactionCommand, or a command without a callback,
                        // are skipped.
                        ITransactionCommand transObject = uiArgs.Details as ITransactionCommand;

                        if (transObject != null && transObject.OnTransactionCB != null)
                            transObject.OnTransactionCB(transObject);
                        break;
                    }
                case (int)DataEngineStructures.UpdateReason.UR_CONNECTIONSTATE:
                    {
                        // Subscribers hear about the new connection state before the status item
                        // shows it. The state enum's name becomes the item's State text.
                        Telnelin.TransactionService.ConnectionStateChangedEventArgs conArgs = uiArgs.Details as ConnectionStateChangedEventArgs;
                        if (conArgs != null)
                        {
                            if (m_eventClient != null)
                            {
                                m_eventClient.FireConnectionStateChanged(conArgs);
                            }

                            StatusArea[eStatusAreaItems.DeviceConnection].State = conArgs.ConnectionState.ToString();
                        }

                        break;
                    }
                // After a save, subscribers are notified first, and then the modified marker is
                // cleared.
                case (int)DataEngineStructures.UpdateReason.UR_AFTER_SAVE:
                    {
                        if (m_eventClient != null)
                        {
                            m_eventClient.FireAfterSave();
                        }
                        UpdateSumParamState();
                        break;
                    }
                case (int)DataEngineStructures.UpdateReason.UR_PARVALUE_CHANGED:
                    {
                        if (m_eventClient != null)
                            m_eventClient.FireParameterValuechanged();
                        break;
                    }
                case (int)DataEngineStructures.UpdateReason.UR_CHANNELSUBSCRIPTION_CHANGED:
                    // Details must be a boxed bool here, or the cast throws. true sets IO network
                    // communication to Active, and false sets it to Inactive.
                    bool subscriptionToggle = (bool)uiArgs.Details;
                    if (m_eventClient != null)
                    {
                        m_eventClient.FireChannelSubscriptionChanged(subscriptionToggle);
                    }
                    if(subscriptionToggle)
                        this.StatusArea[eStatusAreaItems.IONetworkCommunication].State = Ixmerix.UIControlLibrary.StatusItem.eCommunicationState.Active.ToString();
                    else
                        this.StatusArea[eStatusAreaItems.IONetworkCommunication].State = Ixmerix.UIControlLibrary.StatusItem.eCommunicationState.Inactive.ToString();
                    break;
           
                case (int)DataEngineStructures.UpdateReason.UR_NO_REASON:
                case (int)DataEngineStructures.UpdateReason.UR_RESERVED_07:
                    break;
                default:
                    {
                        // Logger looks up the log service on first use and can stay null if none
                        // is registered, in which case the warning is skipped.
                        if (Logger != null)
                            Logger.WarnFormat("Unknown UpdateReason: {0} received", uiArgs.Reason);
                        break;
                    }
            }
        }
        #endregion
        
        #region FDT specific stuff

        /// <summary>
        /// Called before the frame releases the control. It detaches the change handlers and
        /// unregisters from the DTM.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            UnregisterDtm();
        }

        /// <summary>
        /// Registers this control with the DTM through IDTMBaseServices, and does nothing if the
        /// DTM lacks that interface. A failure is logged when a logger exists; without one it is
        /// shown in an error message box.
        /// </summary>
        private void RegisterDtm()
        {
            Interop.dtmMANAGERSatellite_01.IDTMBaseServices baseservice = Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;

            if (baseservice != null)
            {
                try
                {
                    _dataSetLocked = baseservice.RegisterActiveXControl(ProgId, InvokeId, this, true);
                }
                catch (Exception e)
                {
                    if (Logger != null)
                    {
                        Logger.Error("CR50View.RegisterDtm", e);
                    }
                    else
                    {
                        MessageBox.Show(this, e.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void UnregisterDtm()
        {
            // Removes exactly the Resize and VisibleChanged handlers that ConfigureNavColumn,
            // ConfigureAppArea, ConfigureHeadArea and ConfigureStatusArea attached. Without this,
            // later events would keep writing to m_DtmUserConfig.
            m_DtmClientArea.NavColumn.Resize -= Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= Column_Resized;
            m_HeadArea.IdentPanel.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= AllAreas_VisibleChanged;

            Interop.dtmMANAGERSatellite_01.IDTMBaseServices baseservice = Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;

            if (baseservice != null)
            {
                // Uses the same InvokeId as RegisterActiveXControl.
                baseservice.UnregisterActiveXControl(InvokeId, true);
            }
        }
        #endregion

        #region IAssociatableLookup Members

        /// <summary>
        /// Accepts one lookup for the life of the control. A second non-null association throws
        /// ArgumentException. Passing null leaves m_AssocLookup null, so a later call is still
        /// accepted.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if (m_AssocLookup != null)
                throw new ArgumentException("Lookup already associated.");

            m_AssocLookup = lookup;
        }
        #endregion
    }
}
