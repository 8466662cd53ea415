/*
 * Hosts the configuration and diagnosis user interface of a barcode-reader DTM as an FDT ActiveX
 * control, and keeps the user's layout settings. OnInitialize drives the setup in a fixed order.
 * It registers the control with the DTM manager, then takes the user storage, authentication and
 * help services from GetLookup. It then builds the head area with two permission tabs, the tool
 * strip, both columns and the status area, and finally checks a tab chosen by the functionId in
 * the FunctionCall XML. Column widths and area visibilities are read from DataStorage at setup and
 * written back by the Resize and VisibleChanged handlers, under keys built from each control's
 * type name. DTM updates arriving through IUpdateUI are posted to the UI context and dispatched by
 * reason in SynchronizedUpdateUi.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;

using dtmMANAGERWrapper;

using Jigfdt.Fdt100;

using Interop.dtmMANAGERSatellite_01;

using Alrotra.BCL148UI.Configuration;
using Alrotra.BCL148UI.Diagnosis;
using Telnelin.FDT.RS6045UI.FdtActiveX;

using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.Xml;

using Ixmerix.UIControlLibrary;

using log4net;

namespace Alrotra.FDT.BCL148UI
{
    /// <summary>
    /// Provides the FDT object for the BCL148 device: the view the BCL148 DTM (100) opens for its
    /// functions 1 (Configuration) and 6 (main operation), hosting the pages of Alrotra.BCL148UI
    /// (066). Built like the DCR80 view (091).
    /// </summary>
    [ComVisible(true)]
    [ProgId("Alrotra.FDT.BCL148UI.BCL148View")]
    [Guid(MyGuid)]
    public class BCL148View : FdtActiveXImpl, IUpdateUI, IAssociatableLookup
    {
        #region private/public members

        //GUID for this class
        private const string MyGuid = "5C0B7D3E-9A41-4F2B-8E6D-1B148A0C7F21";

        /// <summary>
        /// Prog Id of this class
        /// </summary>
        private const string MyProgId = "Alrotra.FDT.BCL148UI.BCL148View";

        /// <summary>
        /// Flag indicating whether the dataset got lock from dtmMANAGER.
        /// </summary>
        private bool dataSetLocked = false;

        /// <summary>
        /// Lookup mechanism for services.
        /// </summary>
        private Lookup defaultLookup;

        /// <summary>
        /// Lookup mechanism for associated services.
        /// </summary>
        private Lookup associatedLookup;

        /// <summary>
        /// Object providing event methods for not FDT compliant events
        /// </summary>
        private Alrotra.BCL148UI.EventClient eventClient;

        /// <summary>
        /// Reference to logger of the DTM
        /// </summary>
        private ILog logger = null;

        /// <summary>
        /// Object to manage user of gateway configuration data.
        /// </summary>
        private DataStorage dtmUserConfig;

        /// <summary>
        /// Service object to manage user authentication.
        /// </summary>
        private SimpleAuthenticationService<eUserLevel> authenticationService = null;

        /// <summary>
        /// Tab "Configuration"
        /// </summary>
        private PermissionTabReiter<eUserLevel> mainTabConfig;

        /// <summary>
        /// Tab "Diagnosis"
        /// </summary>
        private PermissionTabReiter<eUserLevel> mainTabDiagnosis;

        /// <summary>
        /// Collection of tool strip items.
        /// </summary>
        private LeToolStripItemCollection toolStripItemCollection;

        /// <summary>
        /// The items ConfigureToolBar puts on the tool strip, in their order.
        /// </summary>
        private ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        /// <summary>
        /// Menu item for all areas
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem allAreasMenuItem = null;

        /// <summary>
        /// Logger
        /// </summary>
        public ILog Logger
        {
            get
            {
                // The logger is resolved lazily on first read. While no log service is found it
                // stays null and the lookup is retried on the next read, so the callers here check
                // for null before logging.
                if (logger == null)
                {
                    // This goes through GetLookup, so reading Logger also builds the default
                    // lookup and the event client if they do not exist yet.
                    var service = this.GetLookup().LookFor<Telnelin.LogService.ILogService>();
                    if (service != null)
                    {
                        this.logger = service.GetLogger(MyProgId);
                    }
                }
                return this.logger;
            }
        }

        #endregion

        /// <summary>
        /// Creates an instance of type <see cref="BCL148View"/>.
        /// </summary>
        public BCL148View()
            : base(MyProgId)
        {
            // The control stays hidden while OnInitialize builds its areas. OnInitialize calls
            // Show in its finally block, so the view appears even when setup throws.
            Hide();
            Name = "BCL148View";

            // 10 is only the initial capacity; ConfigureToolBar fills the collection by item name.
            toolStripItemCollection = new LeToolStripItemCollection(10);
        }

        /// <summary>
        /// UpdateUI allows the dtmMANAGER to call methods of the BCL148View DTM UI; the work is
        /// posted to the GUI thread.
        /// </summary>
        void IUpdateUI.UpdateUI(int reason, object details)
        {
            // Post returns without waiting for the update. Reason and details travel together in
            // an UpdateUiArgs so that SynchronizedUpdateUi can unpack them on the thread that owns
            // the controls.
            this.SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
        }

        #region IAssociatableLookup Members

        /// <summary>
        /// Adds the view's own collaborators (tool strip, help viewer, status area, event client)
        /// to a lookup and puts the DTM's associated lookup in front of it.
        /// </summary>
        public override Lookup GetLookup()
        {
            // The default lookup is built on the first call and cached. The event client created
            // here is therefore made once, and its ParameterValueChanged handler is subscribed
            // once.
            if (defaultLookup == null)
            {
                LazyServiceLookup lazyServiceLookup = new LazyServiceLookup();
                // CreateNode hands this lookup to every page's ControlTag, so pages can look up
                // the view, its tool strip, help viewer and status area.
                lazyServiceLookup.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);

                // create an event publisher supplying the pages with events
                eventClient = new Alrotra.BCL148UI.EventClient();
                // A parameter change raised by the event client marks the sum-parameter status
                // item as Modified; the AfterSave update sets it back to Normal.
                eventClient.OnParameterValueChanged += OnParameterValueChanged;
                lazyServiceLookup.Add(eventClient);

                defaultLookup = lazyServiceLookup;
            }

            // When an association exists, a new ProxyLookup over the associated lookup and the
            // cached default one is built on every call, so callers get a different object each
            // time. Without an association, the cached default lookup itself is returned.
            return associatedLookup != null ? new ProxyLookup(new[] { associatedLookup, defaultLookup }) : defaultLookup;
        }

        /// <summary>
        /// Configures the head area (device name, tabs).
        /// </summary>
        public void ConfigureHeadArea()
        {
            // The DTM base object must be in the lookup here; the device name shown in the ident
            // panel is read from its device type's version information.
            var cdmDTMBase = GetLookup().LookFor<CdmDTMBase>();

            m_HeadArea.IdentPanel.LabelGroup.DeviceName = cdmDTMBase.GetDeviceType().GetVerInfo_Name();
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Barcode Reader";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";

            // Both tabs take the user level from authenticationService, which OnInitialize fetches
            // before calling this method. The tab text also serves as the tab's Name.
            this.mainTabConfig = new PermissionTabReiter<eUserLevel>(this);
            this.mainTabConfig.Text = "Configuration";
            this.mainTabConfig.Name = this.mainTabConfig.Text;
            this.mainTabConfig.PermissionObject.UserLevel = this.authenticationService.UserLevel;
            InitializeSubNavConfig(this.mainTabConfig);
            m_HeadArea.TabPanel.TabBar.AddItem(this.mainTabConfig);

            this.mainTabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
            this.mainTabDiagnosis.Text = "Diagnosis";
            this.mainTabDiagnosis.Name = this.mainTabDiagnosis.Text;
            this.mainTabDiagnosis.PermissionObject.UserLevel = this.authenticationService.UserLevel;
            InitializeSubNavDiagnosis(this.mainTabDiagnosis);
            m_HeadArea.TabPanel.TabBar.AddItem(this.mainTabDiagnosis);

            // Tabs are arranged only after both are added, so the tab bar lays them out together.
            m_HeadArea.TabPanel.ArrangeItems();

            m_HeadArea.SetMinSize();

            // The stored visibility of the ident panel decides whether the head area starts
            // minimized. With no stored key the default is visible, so the head area starts
            // expanded.
            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            m_HeadArea.Minimized = !dtmUserConfig.Get<bool>(key, true);
            // From here on, every visibility change of the ident panel updates the All areas check
            // mark and may be saved.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// The Configuration tab: 066's configuration pages under the node names they select
        /// each other by (Config-Decode, Config-Decode-Properties, Config-Output-Properties,
        /// Config-Control, Config-Sensor, Config-FramingProtocol).
        /// </summary>
        public void InitializeSubNavConfig(TabReiter tabReiter)
        {
            // Node names double as help identifiers, because CreateNode derives both help ids from
            // them. Renaming a node therefore changes which help page it opens.
            LeTreeNode node = CreateNode("Decode", "Config-Decode", typeof(DecodeTableCtrl));
            node.Nodes.Add(CreateNode("Symbologies", "Config-Decode-Symbologies", typeof(SymbologiesCtrl)));
            node.Nodes.Add(CreateNode("Properties", "Config-Decode-Properties", typeof(DecodePropertiesCtrl)));
            tabReiter.TreeNodes.Add(node);

            node = CreateNode("Output", "Config-Output", typeof(OutputFormatCtrl));
            node.Nodes.Add(CreateNode("Properties", "Config-Output-Properties", typeof(OutputProperties)));
            tabReiter.TreeNodes.Add(node);

            // Control and Sensor are leaf nodes. Host Interface carries the framing protocol page
            // as its only child.
            tabReiter.TreeNodes.Add(CreateNode("Control", "Config-Control", typeof(DecodeControlCtrl)));
            node = CreateNode("Host Interface", "Config-HostInterface", typeof(HostInterfaceCtrl));
            node.Nodes.Add(CreateNode("Framing Protocol", "Config-FramingProtocol", typeof(FramingProtocolCtrl)));
            tabReiter.TreeNodes.Add(node);
            tabReiter.TreeNodes.Add(CreateNode("Sensor", "Config-Sensor", typeof(IOSensorCtrl)));
            tabReiter.TreeNodes.Add(CreateNode("System", "Config-System", typeof(SystemCtrl)));
        }

        /// <summary>
        /// The Diagnosis tab has a single page, the terminal.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            tabReiter.TreeNodes.Add(CreateNode("Terminal", "Diagnosis-Terminal", typeof(TerminalCtrl)));
        }

        /// <summary>
        /// Each node stores the page's type together with the view's lookup in a ControlTag as its
        /// content; the page control itself is not constructed in this method.
        /// </summary>
        private LeTreeNode CreateNode(string text, string name, Type page)
        {
            LeTreeNode treeNode = new LeTreeNode(text);
            treeNode.Content.AppContent = new ControlTag(page, GetLookup());
            treeNode.Name = name;
            // The help and quick-help ids are both derived from the node name set just above,
            // which is why Name must be assigned first.
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            return treeNode;
        }

        /// <summary>
        /// Initialize items of toolbar.
        /// </summary>
        public void ConfigureToolBar()
        {
            // Texts and images for the tool strip come from the control library's shared
            // resources, not from this assembly.
            var rm = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

            ToolStripSeparator toolStripSeparator;
            LeToolStripSplitButton splitButton;

            LeToolStripMenuItem menuItem;
            LeToolStripAreaVisibilityMenuItem areaMenuItem;

            // AreaVisibility
            splitButton = new LeToolStripSplitButton(true);
            // The area-visibility split button's drop-down holds one check item for each of the
            // four areas plus All areas. Each item's Tag holds the ToggleVisibility delegate for
            // its area.
            splitButton.Name = "AreaVisibility";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Left;
            splitButton.ButtonClick += AreaVisibility_Click;

            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = rm.GetString("AreaVisibility_Ident");
            areaMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            // The head area is toggled between minimized and expanded. The ident panel's
            // VisibleChanged event keeps this item's check mark in step.
            areaMenuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            areaMenuItem.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            // The button face copies the ident item's image, text and check state, and its Tag
            // points at that item.
            splitButton.Image = areaMenuItem.Image;
            splitButton.Text = areaMenuItem.Text;
            splitButton.Checked = areaMenuItem.Checked;

            // Later check changes of the ident item are forwarded to the split button, so the
            // button face keeps showing the ident area's state.
            areaMenuItem.CheckedChanged += splitButton.MenuItem_CheckedChanged;
            splitButton.Tag = areaMenuItem;

            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = rm.GetString("AreaVisibility_Nav");
            areaMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
            areaMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            areaMenuItem.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = rm.GetString("AreaVisibility_App");
            areaMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
            areaMenuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            areaMenuItem.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = rm.GetString("AreaVisibility_Status");
            areaMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
            areaMenuItem.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            areaMenuItem.Checked = true;
            m_StatusArea.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            // All areas has no VisibleChanged source of its own. AllAreas_VisibleChanged sets its
            // check mark from the four areas.
            allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            allAreasMenuItem.Text = rm.GetString("AreaVisibility_All");
            allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            allAreasMenuItem.Checked = true;
            splitButton.DropDownItems.Add(allAreasMenuItem);

            // m_toolStripItems keeps the display order, while toolStripItemCollection indexes
            // items by their Name.
            this.m_toolStripItems.Add(splitButton);
            this.toolStripItemCollection.Add(splitButton.Name, splitButton);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "Sep1Left";
            toolStripSeparator.Alignment = ToolStripItemAlignment.Left;
            this.m_toolStripItems.Add(toolStripSeparator);
            this.toolStripItemCollection.Add(toolStripSeparator.Name, toolStripSeparator);

            // Help
            splitButton = new LeToolStripSplitButton(true);
            splitButton.Name = "Help";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Right;
            splitButton.ButtonClick += Help_ButtonClick;

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = rm.GetString("Help_Help");
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            // The action sits in the item's Tag. Help_ButtonClick runs the action of the item the
            // split button's Tag points to, which is Help.
            menuItem.Tag = new Action(ShowHelp);
            splitButton.Image = menuItem.Image;
            splitButton.Text = menuItem.Text;
            splitButton.Tag = menuItem;
            splitButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = rm.GetString("Help_About");
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            menuItem.Tag = new Action(ShowAbout);
            splitButton.DropDownItems.Add(menuItem);

            this.m_toolStripItems.Add(splitButton);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "Sep1Right";
            toolStripSeparator.Alignment = ToolStripItemAlignment.Right;
            this.m_toolStripItems.Add(toolStripSeparator);
            this.toolStripItemCollection.Add(toolStripSeparator.Name, toolStripSeparator);

            // populate the tool strip
            this.m_ToolStrip.Items.Clear();
            // The strip is cleared first, so it holds exactly the items built here, in list order.
            this.m_ToolStrip.Items.AddRange(this.m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Configures the navigation column.
        /// </summary>
        public void ConfigureNavColumn()
        {
            // The width falls back to 200 pixels when nothing is stored under the navigation
            // column's width key. Column_Resized, attached next, saves later changes.
            string key = CreateWidthKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumn.Width = dtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.NavColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumnVisible = dtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.NavColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Configures the application area.
        /// </summary>
        public void ConfigureAppArea()
        {
            // Description is always displayed
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            // The right column uses the same stored-width and stored-visibility scheme as the
            // navigation column, also with 200 as the default width.
            string key = CreateWidthKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumn.Width = dtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.RightColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = dtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Associate an external lookup mechanism with this DTM instance.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            // Only one association is allowed; a second call throws even when it passes the same
            // lookup. The association affects only GetLookup calls made after it.
            if (associatedLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }

            associatedLookup = lookup;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The order of steps matters. Registration comes first, services are fetched next, and
        /// only then do the Configure methods run, because they read dtmUserConfig and the head
        /// area reads the user level. Any exception skips the remaining steps, is logged as fatal
        /// when a logger exists, and is not rethrown.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                RegisterDtm();
                if (this.Logger != null)
                {
                    this.Logger.Info("OnInitialize: UI on DTM registered");
                }

                // get lookup and query it for services
                dtmUserConfig = GetLookup().LookFor<DataStorage>();
                authenticationService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();
                var helpSupport = GetLookup().LookFor<IHelpSupport>();
                // The help service is bound to this control and to the client area's HTML viewer.
                // Both use the namespace stored under the key Dtm.Help.
                helpSupport.Parent = this;
                helpSupport.HelpProvider = new HelpProvider();
                helpSupport.HelpProvider.HelpNamespace = dtmUserConfig.Get<string>("Dtm.Help");
                helpSupport.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
                helpSupport.HtmlHelpViewer.HelpNamespace = helpSupport.HelpProvider.HelpNamespace;

                this.ConfigureHeadArea();
                this.ConfigureToolBar();
                this.ConfigureNavColumn();
                this.ConfigureAppArea();
                this.ConfigureStatusArea();

                // select the main tab that refers to the called function
                XNamespace xns = @"x-schema:" + @"DTMFunctionCallSchema" + ".xml";
                XNamespace xnsNameSpaceManagement = @"x-schema:" + @"DTMFunctionsSchema" + ".xml";
                var doc = XDocument.Parse(FunctionCall);
                // The functionId is read from the FDTFunctionCall element, where its attribute is
                // qualified by the DTMFunctions schema namespace. For example, functionId="6"
                // gives 6, which is not 1, so the Diagnosis tab is checked. Every value other than
                // 1 selects Diagnosis. Text that is missing, not numeric or too large for UInt16
                // throws, and the exception ends in the catch below.
                int functionId = Convert.ToUInt16(doc.Root
                    .Element(xns + @"FDTFunctionCall")
                    .Attribute(xnsNameSpaceManagement + "functionId").Value);

                // function 1 is the configuration, function 6 the main operation (terminal)
                if (functionId == 1)
                    this.mainTabConfig.Checked = true;
                else
                    this.mainTabDiagnosis.Checked = true;
            }
            catch (Exception ex)
            {
                if (this.logger != null)
                {
                    this.logger.Fatal("BCL148View.OnInitialize", ex);
                }
            }
            finally
            {
                // Show runs in finally, so the view appears even after a failed setup, possibly
                // with some areas left unconfigured.
                Show();
            }
        }

        protected override void OnPrepareToRelease()
        {
            // UnregisterDtm first detaches the layout handlers and then unregisters the control
            // from the DTM manager.
            UnregisterDtm();
        }

        private void ConfigureStatusArea()
        {
            // The status area's visibility is restored from storage, defaulting to visible.
            string key = CreateVisibleKey(StatusArea);
            this.StatusArea.Visible = dtmUserConfig.Get<bool>(key, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;

            // The status texts use a fixed English culture, whatever the system's culture is.
            this.StatusArea.CultureInfo = new CultureInfo("EN-us");

            // Connection
            var transactionService = GetLookup().LookFor<ITransactionService>();
            // A missing transaction service counts as Disconnected, just like a service that is
            // present but not connected.
            if (transactionService != null && transactionService.Connected)
            {
                this.StatusArea[eStatusAreaItems.Connection].State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                this.StatusArea[eStatusAreaItems.Connection].State = StatusItem.eConnectionState.Disconnected.ToString();
            }

            // Communicating
            this.StatusArea[eStatusAreaItems.Communicating].State = StatusItem.eCommunicationState.Idle.ToString();

            // Master
            this.StatusArea.SetItemVisibility(eStatusAreaItems.PrimaryMaster, false);

            // User level
            if (this.authenticationService != null && this.authenticationService.UserLevelTxt != null)
            {
                m_StatusArea[eStatusAreaItems.UserLevel].Text = this.authenticationService.UserLevelTxt;
            }
            else
            {
                m_StatusArea[eStatusAreaItems.UserLevel].Text = string.Empty;
            }

            // Empty status item, last one.
            m_StatusArea[eStatusAreaItems.EmptyStatusItem].Text = string.Empty;
        }

        /// <summary>
        /// Toggles visibility of all areas and returns true or false.
        /// </summary>
        /// <returns></returns>
        private bool ToggleVisibilityAllAreas()
        {
            // If any area is visible set all areas invisible, else set all areas visible.
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;

            // The new state is the opposite of "any area visible". Example: head visible and the
            // other three hidden gives true, which flips to false, so all four areas are hidden.
            // Only when all four are already hidden are all of them shown.
            visible = !visible;

            // Layout is suspended while the four areas change, so the form is laid out once at
            // PerformLayout instead of after each change.
            this.SuspendLayout();

            // The head area is minimized rather than hidden, which is why its value is inverted.
            m_HeadArea.Minimized = !visible;
            m_DtmClientArea.NavColumnVisible = visible;
            m_DtmClientArea.RightColumnVisible = visible;
            m_StatusArea.Visible = visible;

            this.ResumeLayout(false);
            this.PerformLayout();

            return visible;
        }

        void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            // All areas is checked only when every area is hidden. This mirrors the test in
            // ToggleVisibilityAllAreas.
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            this.allAreasMenuItem.Checked = !visible;

            Control uiElement = null;
            uiElement = sender as Control;

            // A value is stored only when it differs from the stored one, or when an area with no
            // stored key becomes hidden. A visible area needs no key, because every reader here
            // defaults to visible.
            if (uiElement != null)
            {
                // The key comes from the sender's type. For the head area the sender is the ident
                // panel, which matches the key ConfigureHeadArea reads.
                string key = CreateVisibleKey(sender);
                if (dtmUserConfig.Contains(key))
                {
                    if (dtmUserConfig.Get<bool>(key) != uiElement.Visible)
                    {
                        dtmUserConfig.Set(key, uiElement.Visible);
                    }
                }
                else if (!uiElement.Visible)
                {
                    dtmUserConfig.Add(key, StorageType.DowkoConfigFile, uiElement.Visible);
                }
            }
        }

        /// <summary>
        /// Unlike visibility, a width with no stored key is always added, even when it equals the
        /// 200-pixel default.
        /// </summary>
        void Column_Resized(object sender, EventArgs e)
        {
            Control uiElement = null;
            uiElement = sender as Control;

            if (uiElement != null)
            {
                string key = CreateWidthKey(sender);
                if (dtmUserConfig.Contains(key))
                {
                    if (dtmUserConfig.Get<int>(key) != uiElement.Width)
                    {
                        dtmUserConfig.Set(key, uiElement.Width);
                    }
                }
                else
                {
                    dtmUserConfig.Add(key, StorageType.DowkoConfigFile, uiElement.Width);
                }
            }
        }

        string CreateVisibleKey(object obj)
        {
            // The key is the runtime type's full name plus ".Visible". A sender of type
            // Ns.NavPanel, for example, gives "Ns.NavPanel.Visible". Areas of the same runtime
            // type therefore share one key.
            return obj.GetType().ToString() + '.' + "Visible";
        }

        string CreateWidthKey(object obj)
        {
            return obj.GetType().ToString() + '.' + "Width";
        }

        /// <summary>
        /// Two Tag links are followed: from the split button's Tag to its default menu item, then
        /// from that item's Tag to an Action. If any link is missing or of another type, the click
        /// does nothing.
        /// </summary>
        void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = null;

            Action action = null;

            LeToolStripSplitButton splitButton = sender as LeToolStripSplitButton;
            if (splitButton != null)
            {
                menuItem = splitButton.Tag as ToolStripMenuItem;
            }

            if (menuItem != null)
            {
                action = menuItem.Tag as Action;
            }

            if (action != null)
            {
                action();
            }
        }

        private void ShowHelp()
        {
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        private void ShowAbout()
        {
            // The dialog is created before the DTM information is read. If reading fails, the
            // dialog is still shown, with only the fields set before the failure filled in.
            AboutDlg aboutDlg = new AboutDlg(new CultureInfo("EN-us"));

            try
            {
                var cdmDTMBase = GetLookup().LookFor<CdmDTMBase>();
                // _GetInformation returns the DTM information as XML. It is deserialized into the
                // FDT information type to read the version name, version and date.
                var fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(cdmDTMBase._GetInformation());
                aboutDlg.DtmName = fdt.DtmInfo.VersionInformation.Name;
                aboutDlg.Version = fdt.DtmInfo.VersionInformation.Version;
                aboutDlg.Date = fdt.DtmInfo.VersionInformation.Date;
            }
            catch (Exception)
            {
                // do nothing
            }

            aboutDlg.ShowDialog(this);
        }
        #endregion

        #region UI update methods

        private void UpdateSumParamState()
        {
            // Sum Parameter up to date
            this.StatusArea[eStatusAreaItems.SumParam].State = StatusItem.eSumParamState.Normal.ToString();
        }

        private void OnParameterValueChanged()
        {
            // Sum Parameter value changed on device
            this.StatusArea[eStatusAreaItems.SumParam].State = StatusItem.eSumParamState.Modified.ToString();
        }

        private void SynchronizedUpdateUi(object args)
        {
            // The reasons are the UpdateReason constants. Details are converted with "as", so
            // details of another type fall through without effect.
            UpdateUiArgs uiArgs = (UpdateUiArgs)args;

            switch (uiArgs.Reason)
            {
                case UpdateReason.CommandTransaction:
                    {
                        // let the command handle its own response
                        var command = uiArgs.Details as ITransactionCommand;
                        // The command carries its own callback, which is invoked here on the UI
                        // thread with the command itself.
                        if (command != null && command.OnTransactionCB != null)
                            command.OnTransactionCB(command);
                    }
                    break;
                case UpdateReason.ConnectionStateChanged:
                    {
                        var connectionState = uiArgs.Details as ConnectionStateChangedEventArgs;
                        if (connectionState == null)
                            break;

                        // eventClient exists once GetLookup has run; the null check covers updates
                        // that arrive before that.
                        if (eventClient != null)
                            eventClient.FireConnectionStateChanged(connectionState);

                        // The status text is the name of the new connection state.
                        this.StatusArea[eStatusAreaItems.Connection].State = connectionState.ConnectionState.ToString();
                    }
                    break;
                case UpdateReason.AfterSave:
                    {
                        if (eventClient != null)
                            eventClient.FireAfterSave();

                        // After a save the sum-parameter item returns to Normal, undoing the
                        // Modified set by OnParameterValueChanged.
                        UpdateSumParamState();
                    }
                    break;
                case UpdateReason.UploadFinished:
                    {
                        // the values read from the device are in the data service: the pages reload them
                        if (eventClient != null)
                            eventClient.FireParameterValuechanged();
                    }
                    break;
                default:
                    // An unknown reason is only logged as a warning and otherwise ignored.
                    if (this.Logger != null)
                    {
                        this.Logger.WarnFormat("Unknown UpdateReason: {0} received", uiArgs.Reason);
                    }
                    break;
            }
        }
        #endregion

        #region ActiveX Interface

        /// <summary>
        /// Registers the DTM in the dtmMANAGER.
        /// 
        /// Attention: PLEASE be sure that all Lock/Unlock methods of the dtmMANAGER are called through the main thread of the DTM UI. 
        /// If you call it from different threads then you will get an deadlock of the dtmMANAGER and the DTM will crash.
        /// </summary>
        private void RegisterDtm()
        {
            // A Dtm that does not implement IDTMBaseServices skips registration without notice.
            // The result of RegisterActiveXControl is kept in dataSetLocked. On failure, the error
            // goes to the log, or to a message box while no logger exists yet.
            Interop.dtmMANAGERSatellite_01.IDTMBaseServices dtm = this.Dtm as IDTMBaseServices;
            if (dtm != null)
            {
                try
                {
                    dataSetLocked = dtm.RegisterActiveXControl(this.ProgId, this.InvokeId, this, true);
                }
                catch (Exception ex)
                {
                    if (this.Logger != null)
                    {
                        this.Logger.Error("BCL148View.RegisterDtm", ex);
                    }
                    else
                    {
                        MessageBox.Show(this, ex.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters the DTM at the dtmMANAGER.
        /// 
        /// same as described in the method "RegisterDtm()"
        /// </summary>
        private void UnregisterDtm()
        {
            // The layout handlers are detached first, so resizes and hides during teardown are no
            // longer written to the user configuration.
            m_DtmClientArea.NavColumn.Resize -= this.Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= this.Column_Resized;

            m_HeadArea.IdentPanel.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= this.AllAreas_VisibleChanged;

            Interop.dtmMANAGERSatellite_01.IDTMBaseServices dtm = this.Dtm as IDTMBaseServices;
            if (dtm != null)
            {
                // Unregistration uses the same InvokeId that RegisterDtm registered with.
                dtm.UnregisterActiveXControl(this.InvokeId, true);
            }
        }
        #endregion
    }
}
