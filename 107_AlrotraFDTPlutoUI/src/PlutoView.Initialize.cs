// The part of PlutoView that sets it up (OnInitialize, the tabs, the tool strip list, the
// configuration tree) with the members PlutoView.cs uses, like
// the other device views (CR50View.OnInitialize/ConfigureHeadArea) and RS6045View's configuration
// tree (CreateProtSetNode, InitializeSubNavConfig).
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Alrotra.PlutoUI.Configuration;
using Alrotra.PlutoUI.Fields;
using Alrotra.PlutoUI.Process;
using Alrotra.Telegrams.RS.Common.Ident;
using Ixmerix.UIControlLibrary;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.File;
using AdmParamCtrl = Telnelin.RS6045UI.Configuration.AdmParamCtrl;

namespace Alrotra.FDT.PlutoUI
{
    public partial class PlutoView
    {
        /// <summary>
        /// The functionId in the function-call XML that makes the view open on the Configuration
        /// tab.
        /// </summary>
        private const int ConfigFunctionId = 1;

        private ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        /// <summary>
        /// A Help drop-down item runs its Action itself when its click does not reach the split
        /// button: the button's own drop-down (LeToolStripDropDownMenu) does not make the button the
        /// items' owner under Mono, so the button never learns of the click. Where it does (the item
        /// has its owner), the button's click runs the Action.
        /// </summary>
        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // The Action is taken only from an item without an OwnerItem; an item whose Tag holds
            // no Action does nothing.
            Action action = item != null && item.OwnerItem == null ? item.Tag as Action : null;
            if (action != null)
            {
                action();
            }
        }
        /// <summary>
        /// Set only in TabReiter_CheckedChanged to the tab checked last, and null until some tab is
        /// checked.
        /// </summary>
        private TabReiter m_selTab;

        /// <summary>The tab whose tree the navigation column shows.</summary>
        private TabReiter SelTab
        {
            get { return m_selTab; }
        }

        /// <summary>
        /// The services are looked up before the Configure methods run because AddTab builds each
        /// tab's tree at once, and InitializeSubNavConfig needs m_configService, m_cultureSwitcher
        /// and m_fieldControl.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                RegisterDtm();

                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                m_typeIdentService = GetLookup().LookFor<TypeIdentService>();
                m_deviceIdentityService = GetLookup().LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                m_configService = ModelServiceSelector.LookFor(GetLookup(), "Config");
                m_commService = ModelServiceSelector.LookFor(GetLookup(), "Comm");
                m_miscService = ModelServiceSelector.LookFor(GetLookup(), "Misc");
                m_pnCommService = ModelServiceSelector.LookFor(GetLookup(), "PnComm");
                m_pnImService = ModelServiceSelector.LookFor(GetLookup(), "PnIm");
                m_parameterAccessProfile = GetLookup().LookFor<ParameterAccessProfile>();
                m_TransService = GetLookup().LookFor<IRS6045TransactionService>();
                m_IoManager = new IOManager(GetLookup());
                m_udpViewerSettingsData = new UdpViewerSettingsData();
                m_fieldControl = new FieldControl(GetLookup(), m_DtmClientArea);
                // m_fieldControl must exist before ConfigureHeadArea, because CreateProtSetNode
                // passes it to each protection function's context menu.
                m_changeUserLevelDlg = new ChangeUserLevelDlg(GetLookup());

                m_tsbExport2File = new TSBExport2File(GetLookup());
                m_tsmiExport2File = new TSMIExport2File(GetLookup());
                m_tsbImportFromFile = new TSBImportFromFile(GetLookup());
                m_tsmiImportFromFile = new TSMIImportFromFile(GetLookup());

                m_DtmUserConfig.DataStorageChanged += new DataStorageChanged(DtmUserConfig_DataStorageChanged);

                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureRightColumn();
                ConfigureActionArea();
                ConfigureStatusArea();
                DisplayTypeIdentification();

                // The configuration function opens on the Configuration tab, every other one on
                // Identification.
                XNamespace callSchema = "x-schema:DTMFunctionCallSchema.xml";
                XNamespace functionsSchema = "x-schema:DTMFunctionsSchema.xml";
                // A missing element, a missing attribute or an unparsable function call throws,
                // and the catch below then leaves no tab checked.
                XElement call = XDocument.Parse(FunctionCall).Root.Element(callSchema + "FDTFunctionCall");
                // Convert.ToUInt16 throws on non-numeric text or on values above 65535; for
                // example "1" opens Configuration and "2" opens Identification.
                ushort functionId = Convert.ToUInt16(call.Attribute(functionsSchema + "functionId").Value);
                if (functionId == ConfigFunctionId)
                    m_tabConfig.Checked = true;
                else
                    m_tabIdent.Checked = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here and is logged only when a Logger exists.
                if (Logger != null)
                    Logger.Fatal("PlutoView.OnInitialize", ex);
            }
            finally
            {
                // The view is shown even after a failure, and may then be only partly built.
                Show();
            }
        }

        private void ConfigureHeadArea()
        {
            IAuthenticationService authService = GetLookup().LookFor<IAuthenticationService>();
            // Without an authentication service every tab gets the Operator level.
            eUserLevel userLevel = authService != null ? authService.UserLevel : eUserLevel.Operator;

            // The tabs appear in the bar in the order of these calls, and each tab's tree is built
            // once here with the level known now.
            m_tabIdent = AddTab("Identification", userLevel, InitializeSubNavIdentification);
            m_tabProcess = AddTab("Process", userLevel, InitializeSubNavProcess);
            m_tabConfig = AddTab("Configuration", userLevel, InitializeSubNavConfig);
            // Only Configuration, Diagnosis and Settings get their own CheckedChanged handlers
            // besides the base one.
            m_tabConfig.CheckedChanged += TabConfig_CheckedChanged;
            m_tabDiagnosis = AddTab("Diagnosis", userLevel, InitializeSubNavDiagnosis);
            m_tabDiagnosis.CheckedChanged += TabDiagnosis_CheckedChanged;
            m_tabSettings = AddTab("Settings", userLevel, InitializeSubNavSettings);
            m_tabSettings.CheckedChanged += TabSettings_CheckedChanged;
            m_tabService = AddTab("Service", userLevel, InitializeSubNavService);
            m_tabDevelopment = AddTab("Development", userLevel, InitializeSubNavTestDevelopment);

            // The items are arranged and the minimum size is set only after all tabs are added, so
            // the layout sees every tab.
            m_HeadArea.TabPanel.ArrangeItems();
            m_HeadArea.SetMinSize();

            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            // When nothing is stored under the key, the default true keeps the head area expanded;
            // AllAreas_VisibleChanged tracks later changes of visibility.
            m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        private PermissionTabReiter<eUserLevel> AddTab(string text, eUserLevel userLevel, Action<TabReiter> initialize)
        {
            PermissionTabReiter<eUserLevel> tab = new PermissionTabReiter<eUserLevel>(this);
            tab.Text = text;
            tab.PermissionObject.UserLevel = userLevel;
            // The tree is built before the tab joins the bar, so the tab has its nodes the first
            // time it can be shown.
            initialize(tab);
            m_HeadArea.TabPanel.TabBar.AddItem(tab);
            return tab;
        }

        public override void TabReiter_CheckedChanged(object sender, EventArgs e)
        {
            TabReiter tab = sender as TabReiter;
            // Only a tab becoming checked is recorded, and unchecking leaves m_selTab as it was;
            // the base handler runs afterwards and so already sees the new SelTab.
            if (tab != null && tab.Checked)
                m_selTab = tab;
            base.TabReiter_CheckedChanged(sender, e);
        }

        /// <summary>Shows the nodes of the selected tab again after they were rebuilt.</summary>
        private void UpdateTreeView(System.Windows.Forms.TreeNode[] nodes, string headline)
        {
            // BeginUpdate and EndUpdate hold back repainting while the nodes are swapped; Clear
            // detaches the old nodes before the new set is added.
            LeTreeView tree = DtmClientArea.NavContent;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            tree.Nodes.AddRange(nodes);
            tree.EndUpdate();
            DtmClientArea.NavColumnHeadline = headline;
        }

        /// <summary>
        /// The configuration tree: administration and safety (OSSD) parameters, one node per
        /// protective function (ProtSet, at its instance + 1) with its active field records, field
        /// record switching, and the reflector areas. Without a configuration model it stays empty.
        /// </summary>
        private void InitializeSubNavConfig(TabReiter tabReiter)
        {
            // Clearing first keeps a rebuild from duplicating nodes; without a model the tab keeps
            // an empty tree.
            tabReiter.TreeNodes.Clear();
            if (m_configService == null || !m_configService.ParamContainer.HasModel())
                return;

            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            // The administration page is RS6045's AdmParamCtrl (108 holds none; 108's PrintConfiguration
            // prints the same content), opened as RS6045View opens it.
            string projectName = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetUserInfo().GetProjectName();
            LeTreeNode node = new LeTreeNode(res.GetString("NodeAdminParameter", m_cultureSwitcher.Language));
            node.Name = typeof(AdmParamCtrl).Name;
            IParameterSet root = m_configService.ParamContainer.GetRootParameterSet();
            node.Content.HelpId = root.HelpID;
            node.Content.QuickHelpId = root.QuickHelpID;
            node.Content.AppContent = new ControlTag(typeof(AdmParamCtrl), GetLookup(), projectName);
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeSafetyParameter", m_cultureSwitcher.Language));
            node.Name = typeof(OSSDParamCtrl).Name;
            // Help IDs are set only when the set exists, but the safety node is added either way.
            IParameterSet pSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (pSet != null)
            {
                node.Content.HelpId = pSet.HelpID;
                node.Content.QuickHelpId = pSet.QuickHelpID;
            }
            node.Content.AppContent = new ControlTag(typeof(OSSDParamCtrl), GetLookup(), null);
            tabReiter.TreeNodes.Add(node);

            // The protection function nodes go between the safety node and the switching order
            // node, which fixes the order in the tree.
            CreateProtSetNodes(tabReiter);

            node = new LeTreeNode(res.GetString("NodeSwitchingOrder", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FieldRecordSwitchCtrl), GetLookup(), false);
            tabReiter.TreeNodes.Add(node);

            // The reflector node is added only when this parameter is available; its Name holds
            // the joined path, its Tag holds the parameter's ID path, and its area children are
            // added before the node joins the tree.
            string path = PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "ReflMod" });
            IParameter param = m_configService.GetParameterById(path);
            if (ParameterExtensions.IsAvailable(param))
            {
                node = new LeTreeNode(res.GetString("NodeReflMod", m_cultureSwitcher.Language));
                node.Name = path;
                node.Tag = param.ID.Path;
                node.Content.HelpId = param.HelpID;
                node.Content.QuickHelpId = param.QuickHelpID;
                node.Content.AppContent = new ControlTag(typeof(ReflModParamCtrl), GetLookup());
                CreateReflAreaNodes(node);
                tabReiter.TreeNodes.Add(node);
            }
        }

        private LeTreeNode CreateProtSetNode(IParameterSet protSet)
        {
            LeTreeNode node = new LeTreeNode(protSet.Name);
            // Tag keeps the set's ID path, and Name keeps its raw path; the raw path also goes to
            // the page's ControlTag as the set to show.
            node.Tag = protSet.ID.Path;
            node.Name = protSet.ID.RawPath;
            node.EncodedName = protSet.EncodedName;
            node.ContextMenu = new ProtFuncContextMenu(GetLookup(), node, m_fieldControl);
            node.Content.HelpId = protSet.HelpID;
            node.Content.QuickHelpId = protSet.QuickHelpID;
            node.Content.AppContent = new ControlTag(typeof(ProtFuncParamCtrl), GetLookup(), node.Name, null);

            // The active field record nodes become children of this node before it is returned.
            CreateActiveFieldNodes(protSet, node);

            return node;
        }
    }
}
