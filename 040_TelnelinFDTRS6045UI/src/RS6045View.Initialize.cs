// The part of RS6045View that RS6045View.cs does not hold (OnInitialize, which creates the tabs):
// it uses the members RS6045View.cs holds and follows the other device views
// (PlutoView.OnInitialize/ConfigureHeadArea, CR50View).
using System;
using System.Xml.Linq;
using Ixmerix.UIControlLibrary;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045UI.Process;
using Telnelin.RS6045UI.ConfigurationFromRS4;
using Telnelin.RS6045UI.Fields;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.File;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.FDT.RS6045UI
{
    public partial class RS6045View
    {
        /// <summary>
        /// Matched against the functionId attribute of the incoming FDT function call to choose the
        /// start tab.
        /// </summary>
        private const int ConfigFunctionId = 1;

        protected override void OnInitialize()
        {
            try
            {
                RegisterDtm();

                // ConfigureHeadArea reads the head area's visibility from m_DtmUserConfig, so the
                // services must be fetched before the Configure calls below.
                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                m_typeIdentService = GetLookup().LookFor<TypeIdentService>();
                m_deviceIdentityService = GetLookup().LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                // These model services are chosen by a string key rather than by type, one per
                // data area.
                m_configService = ModelServiceSelector.LookFor(GetLookup(), "Config");
                m_commService = ModelServiceSelector.LookFor(GetLookup(), "Comm");
                m_miscService = ModelServiceSelector.LookFor(GetLookup(), "Misc");
                m_pnCommService = ModelServiceSelector.LookFor(GetLookup(), "PnComm");
                m_pnImService = ModelServiceSelector.LookFor(GetLookup(), "PnIm");
                m_parameterAccessProfile = GetLookup().LookFor<ParameterAccessProfile>();
                m_udpViewerSettingsData = new UdpViewerSettingsData();
                m_fieldControl = new FieldControl(GetLookup(), m_DtmClientArea);
                m_changeUserLevelDlg = new ChangeUserLevelDlg(GetLookup());

                m_tsbExport2File = new TSBExport2File(GetLookup());
                m_tsmiExport2File = new TSMIExport2File(GetLookup());
                m_tsbImportFromFile = new TSBImportFromFile(GetLookup());
                m_tsmiImportFromFile = new TSMIImportFromFile(GetLookup());
                m_tsmiImportRs4Config = new TSMIItemImportRS4Config(GetLookup());
                // The import item's click and, for the split buttons that show it, its Tag run the RS4 import.
                m_importRs4Config = new ImportFromRS4Item(GetLookup(), this);
                m_tsmiImportRs4Config.Click += new EventHandler(m_importRs4Config.ImportFromRS4Item_Click);
                m_tsmiImportRs4Config.Tag = new EventHandler(m_importRs4Config.ImportFromRS4Item_Click);
                // Export and import of the DTM's data set (File\DtmExport2File, DtmImportFromFile): the tool
                // strip buttons and the menu items of the Configuration split button, which calls its item's Tag.
                m_dtmExport2File = new File.DtmExport2File(GetLookup(), this);
                m_dtmImportFromFile = new File.DtmImportFromFile(GetLookup(), this);
                m_tsbExport2File.Click += m_dtmExport2File.ExportItem_Click;
                m_tsmiExport2File.Click += m_dtmExport2File.ExportItem_Click;
                m_tsmiExport2File.Tag = new EventHandler(m_dtmExport2File.ExportItem_Click);
                m_tsbImportFromFile.Click += m_dtmImportFromFile.ImportItem_Click;
                m_tsmiImportFromFile.Click += m_dtmImportFromFile.ImportItem_Click;
                m_tsmiImportFromFile.Tag = new EventHandler(m_dtmImportFromFile.ImportItem_Click);

                // Device type, replace dictionary and head picture are set before any area is
                // configured.
                SetDeviceType();
                SetReplaceDictionary();
                SetHeadAreaPicture();

                // From here on, changes to the stored user configuration reach
                // DtmUserConfig_DataStorageChanged.
                m_DtmUserConfig.DataStorageChanged += new DataStorageChanged(DtmUserConfig_DataStorageChanged);

                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureRightColumn();
                ConfigureActionArea();
                ConfigureStatusArea();
                // Runs only after every area has been configured.
                DisplayTypeIdentification();

                // The configuration function opens on the Configuration tab, every other one on
                // Identification.
                XNamespace callSchema = "x-schema:DTMFunctionCallSchema.xml";
                XNamespace functionsSchema = "x-schema:DTMFunctionsSchema.xml";
                // XDocument.Parse takes the function call XML; the FDTFunctionCall element is
                // looked up in the call schema namespace and its functionId attribute in the
                // functions schema namespace. If either is missing, .Value throws a
                // NullReferenceException, which the catch below logs.
                XElement call = XDocument.Parse(FunctionCall).Root.Element(callSchema + "FDTFunctionCall");
                // Convert.ToUInt16 throws on text that is not numeric or exceeds 65535; that also
                // ends in the catch block, with no tab checked.
                ushort functionId = Convert.ToUInt16(call.Attribute(functionsSchema + "functionId").Value);
                // Example: functionId 1 checks the Configuration tab and any other value, such as
                // 3, checks Identification. Both tabs exist only after ConfigureHeadArea, so this
                // step has to follow it.
                if (functionId == ConfigFunctionId)
                    m_tabConfig.Checked = true;
                else
                    m_tabIdent.Checked = true;
            }
            catch (Exception ex)
            {
                // Any exception skips the rest of initialization; it is logged only when a Logger
                // exists.
                if (Logger != null)
                    Logger.Fatal("RS6045View.OnInitialize", ex);
            }
            finally
            {
                // Show runs even after a failure, so the view appears with whatever had been built
                // by then.
                Show();
            }
        }

        private void ConfigureHeadArea()
        {
            IAuthenticationService authService = GetLookup().LookFor<IAuthenticationService>();
            // Without an authentication service, every tab gets Operator level.
            eUserLevel userLevel = authService != null ? authService.UserLevel : eUserLevel.Operator;

            // Tabs join the tab bar in the order of these calls.
            m_tabIdent = AddTab("Identification", userLevel, InitializeSubNavIdentification);
            m_tabProcess = AddTab("Process", userLevel, InitializeSubNavProcess);
            m_tabConfig = AddTab("Configuration", userLevel, InitializeSubNavConfig);
            // Only the Configuration and Settings tabs react to being checked.
            m_tabConfig.CheckedChanged += TabConfig_CheckedChanged;
            m_tabDiagnosis = AddTab("Diagnosis", userLevel, InitializeSubNavDiagnosis);
            m_tabSettings = AddTab("Settings", userLevel, InitializeSubNavSettings);
            m_tabSettings.CheckedChanged += TabSettings_CheckedChanged;
            m_tabService = AddTab("Service", userLevel, InitializeSubNavService);
            m_tabDevelopment = AddTab("Development", userLevel, InitializeSubNavTestDevelopment);

            // Arranging and sizing wait until all seven tabs have been added.
            m_HeadArea.TabPanel.ArrangeItems();
            m_HeadArea.SetMinSize();

            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            // The stored flag defaults to true when nothing is saved, so the head area starts
            // expanded; Minimized is the inverse of the stored visibility.
            m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);
            // Later visibility changes of the ident panel go to AllAreas_VisibleChanged.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        private PermissionTabReiter<eUserLevel> AddTab(string text, eUserLevel userLevel, Action<TabReiter> initialize)
        {
            // The tab is owned by this view, gets its text and the user level, and has its
            // sub-navigation filled by the initializer before it is added to the bar. It is
            // returned so that the caller can keep it in a field.
            PermissionTabReiter<eUserLevel> tab = new PermissionTabReiter<eUserLevel>(this);
            tab.Text = text;
            tab.PermissionObject.UserLevel = userLevel;
            initialize(tab);
            m_HeadArea.TabPanel.TabBar.AddItem(tab);
            return tab;
        }
    }
}
