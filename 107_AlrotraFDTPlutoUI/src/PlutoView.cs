/*
 * Hosts the Pluto device view as a COM-visible FDT ActiveX control. It builds the toolbar, status
 * area and column layout, and fills one navigation tree per tab (identification, process,
 * configuration, diagnosis, settings, service, development), partly from fixed pages and partly
 * from the loaded parameter models. Updates from the DTM core enter through IUpdateUI.UpdateUI,
 * are marshalled onto the UI thread and are dispatched by SynchronizedUpdateUi, which rebuilds
 * trees, refreshes the status area and relays events through the EventClient. Services are found
 * through GetLookup, which lazily builds a default lookup and, once AssociateLookup has run,
 * places the associated lookup ahead of it. Column widths and area visibility are saved in the
 * user configuration storage under keys built from the control type.
 */
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.DevicePool;
using Telnelin.DevicePool.UI;
using Telnelin.DevelopmentElsw.PlutoUI;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using Telnelin.FDT.Xml.DTMInformation;
using Telnelin.FieldEditor;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Parameter;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Authentication;
using Telnelin.UIControlLibrary.File;
using DtmExport2File = Telnelin.UIControlLibrary.File.Export2File;
using DtmImportFromFile = Telnelin.UIControlLibrary.File.ImportFromFile;
using Alrotra.PlutoUI.Configuration;
using Alrotra.PlutoUI.Fields;
using Alrotra.PlutoUI.Identification;
using Alrotra.FDT.PlutoUI.File;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.Pluto;
using Alrotra.PlutoUI.Diagnosis;
using Alrotra.PlutoUI.Process;
using Alrotra.PlutoUI.Service;
using Alrotra.PlutoUI.Settings;
using Alrotra.RS.Common;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alrotra.PlutoUI;
using Telnelin.Xml;
using Alrotra.StdProtocol.BusInformation;
using System.ComponentModel;
// Pages of the RS6045 view (102, 036) that the Pluto view opens too.
using DeviceCommunicationCtrl = Telnelin.RS6045UI.Settings.DeviceCommunicationCtrl;
using DeviceCommunicationLanCtrl = Telnelin.RS6045UI.Settings.DeviceCommunicationLanCtrl;
using DeviceCommunicationUsbCtrl = Telnelin.RS6045UI.Settings.DeviceCommunicationUsbCtrl;
using DeviceCommunicationBtCtrl = Telnelin.RS6045UI.Settings.DeviceCommunicationBtCtrl;
using MiscTraceModCtrl = Telnelin.RS6045UI.Settings.MiscTraceModCtrl;
using MiscUdpModCtrl = Telnelin.RS6045UI.Settings.MiscUdpModCtrl;
using SinglePwdCtrl = Telnelin.RS6045UI.Settings.SinglePwdCtrl;
using OpticsCoverCtrl = Telnelin.RS6045UI.Settings.OpticsCoverCtrl;
using ChangePwdCtrl = Telnelin.RS6045UI.Settings.ChangePwdCtrl;
using FactoryResetCtrl = Telnelin.RS6045UI.Service.FactoryResetCtrl;
using TestDeviceDiagDataCtrl = Telnelin.DevelopmentElsw.RS6045UI.TestDeviceDiagDataCtrl;
using TestCommunicationCtrl2 = Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl2;

namespace Alrotra.FDT.PlutoUI
{
    [ComVisible(true)]
    [ProgId(MyProgId)]
    [Guid(MyGuid)]
    public partial class PlutoView : FdtActiveXImpl, IUpdateUI, IAssociatableLookup, IDivDisplay
    {
        /// <summary>
        /// COM class identity used by the ComVisible, ProgId and Guid attributes on the class;
        /// MyProgId is also handed to the base constructor.
        /// </summary>
        private const string MyGuid = "3B7875A4-BE2D-4AA8-9E2E-388ED91C666E";
        private const string MyProgId = "Le.FDT.PlutoUI.PlutoView";

        /// <summary>
        /// Receives the value returned by RegisterActiveXControl in RegisterDtm; nothing else in
        /// this file reads it.
        /// </summary>
        private bool _dataSetLocked;
        /// <summary>
        /// Built on the first GetLookup call and reused afterwards; holds this view, the toolstrip,
        /// the help viewer, the status area, the event client and a busy-message timer.
        /// </summary>
        private Lookup m_DefaultLookup;
        /// <summary>
        /// Set at most once, by AssociateLookup; while it is null GetLookup returns the default
        /// lookup alone.
        /// </summary>
        private Lookup m_AssocLookup;
        /// <summary>
        /// Created inside GetLookup, so it stays null until the first lookup; every branch of
        /// SynchronizedUpdateUi tests it for null before firing an event.
        /// </summary>
        private EventClient m_EventClient;
        /// <summary>
        /// Read only by FillDataStorageWithDataFromDevice; the IO request is skipped while this is
        /// null or not connected.
        /// </summary>
        private IRS6045TransactionService m_TransService;
        private IOManager m_IoManager;
        /// <summary>
        /// Cache behind the Logger property. Code that reads this field instead of the property
        /// sees null until the property has found a log service once.
        /// </summary>
        private ILog m_logger;

        /// <summary>
        /// Returns the lookup through which the view and its pages find services. The first call
        /// builds the default LazyServiceLookup; later calls reuse it. After AssociateLookup, each
        /// call wraps the associated lookup and the default one in a new ProxyLookup, passing the
        /// associated one first, so callers then receive a fresh proxy object on every call rather
        /// than one cached instance.
        /// </summary>
        public override Lookup GetLookup()
        {
            if (m_DefaultLookup == null)
            {
                // The view itself, the toolstrip, the help viewer and the status area are
                // registered together so pages can reach them through the lookup.
                LazyServiceLookup lookup = new LazyServiceLookup();
                lookup.Add(this,
                    m_ToolStrip,
                    m_DtmClientArea.HtmlHelpViewer,
                    m_StatusArea);

                // Because the event client is made only here, it does not exist before the first
                // GetLookup call.
                m_EventClient = new EventClient();
                lookup.Add(m_EventClient);

                // The timer gets a 500 ms interval and is registered but left stopped here;
                // whoever takes it from the lookup starts it.
                System.Windows.Forms.Timer busyMessageTimer = new System.Windows.Forms.Timer();
                busyMessageTimer.Interval = 500;
                lookup.Add(busyMessageTimer);
                m_DefaultLookup = lookup;
            }
            if (m_AssocLookup != null)
            {
                // A new proxy is built on each call, with the associated lookup passed ahead of
                // the default one.
                return new ProxyLookup(m_AssocLookup, m_DefaultLookup);
            }

            return m_DefaultLookup;
        }

        /// <summary>
        /// Resolves the logger on first successful access from the ILogService in the lookup, named
        /// by ProgId. When no log service is registered the property returns null and tries again
        /// on the next access, which is why callers such as the dispatcher and RegisterDtm test it
        /// for null.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    ILogService logSrv = GetLookup().LookFor<ILogService>();
                    if (logSrv != null)
                    {
                        m_logger = logSrv.GetLogger(ProgId);
                    }
                }
                return m_logger;
            }
        }

        /// <summary>
        /// Named toolbar items, preallocated for 50 entries; ConfigureToolBar registers the
        /// area-visibility button and both separators here under their Name values, exposed through
        /// ToolStripItemCollection.
        /// </summary>
        protected LeToolStripItemCollection m_ToolStripItemCollection;
        public LeToolStripItemCollection ToolStripItemCollection
        {
            get { return m_ToolStripItemCollection; }
        }

        /// <summary>
        /// The seven tab handles; the CheckedChanged handlers and the update dispatcher read
        /// Checked on them to decide whether a rebuilt tree must also be pushed into the visible
        /// navigation.
        /// </summary>
        protected PermissionTabReiter<eUserLevel> m_tabIdent;
        protected PermissionTabReiter<eUserLevel> m_tabProcess;
        protected PermissionTabReiter<eUserLevel> m_tabConfig;
        protected PermissionTabReiter<eUserLevel> m_tabDiagnosis;
        protected PermissionTabReiter<eUserLevel> m_tabSettings;
        protected PermissionTabReiter<eUserLevel> m_tabService;
        protected PermissionTabReiter<eUserLevel> m_tabDevelopment;

        /// <summary>
        /// Parts of the settings tree kept apart so BuildSubNavSettings can reassemble the tree in
        /// a fixed order when only one model changes, keeping the other parts' node objects.
        /// </summary>
        private LeTreeNode m_commNode;
        private LeTreeNode m_profinetNode;
        private TreeNodeItemList m_miscNodes;
        private TreeNodeItemList m_settingNodes;
        /// <summary>
        /// Process tab tree in two parts: fixed process pages and pages that depend on device
        /// features; BuildSubNavProcess concatenates them.
        /// </summary>
        private TreeNodeItemList m_processFeatureNodes;
        private TreeNodeItemList m_processNodes;
        /// <summary>
        /// Created in ConfigureToolBar and shown again by the dispatcher on a LevelChange update,
        /// so both use the same dialog instance.
        /// </summary>
        ChangeUserLevelDlg m_changeUserLevelDlg;
        /// <summary>
        /// The "all areas" entry; AllAreas_VisibleChanged recomputes its Checked state whenever one
        /// of the areas changes visibility.
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;
        /// <summary>
        /// Export and import entries; the settings and development tabs put the same button
        /// instances into their item lists, and the dispatcher enables the export button only while
        /// a type identification is defined.
        /// </summary>
        private TSBExport2File m_tsbExport2File;
        private TSMIExport2File m_tsmiExport2File;
        private DtmExport2File m_dtmExport2File;
        private TSBImportFromFile m_tsbImportFromFile;
        private TSMIImportFromFile m_tsmiImportFromFile;
        private DtmImportFromFile m_dtmImportFromFile;
        protected FieldControl m_fieldControl;

        /// <summary>
        /// Holds the DTM type identification that DisplayTypeIdentification shows,
        /// PerformDeviceSelection writes and the Config content branch copies into DevType.
        /// </summary>
        private TypeIdentService m_typeIdentService;
        /// <summary>
        /// Source of the checksums reported by the device, which UpdateInstanceDataSetState
        /// compares with the model checksums; its feature flags decide the process feature pages.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl200> m_deviceIdentityService;
        /// <summary>
        /// Per-user storage for layout values and IO pin settings; its keys come from
        /// CreateVisibleKey, CreateWidthKey, "Dtm.Lang" and the IO pins configuration list.
        /// </summary>
        private DataStorage m_DtmUserConfig;
        /// <summary>
        /// Supplies the culture used for every resource string fetched by this view.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// One model service per parameter model. Update events identify their model by the
        /// container Tag, which SynchronizedUpdateUi matches against "Config", "Misc", "Comm",
        /// "PnComm" and "PnIm".
        /// </summary>
        private Telnelin.ModelDataService.IModelDataService m_configService;
        private Telnelin.ModelDataService.IModelDataService m_commService;
        private Telnelin.ModelDataService.IModelDataService m_miscService;
        private Telnelin.ModelDataService.IModelDataService m_pnCommService;
        private Telnelin.ModelDataService.IModelDataService m_pnImService;
        /// <summary>
        /// Supplies the scope and item names for FR sets, FR mode parameters and FR mode sets used
        /// while building field nodes.
        /// </summary>
        private ParameterAccessProfile m_parameterAccessProfile;
        /// <summary>
        /// Handed to the UDP viewer page through its ControlTag.
        /// </summary>
        private Alrotra.PlutoUI.Process.UdpViewerSettingsData m_udpViewerSettingsData;

        /// <summary>
        /// Starts hidden, so the control stays invisible until it is shown elsewhere.
        /// </summary>
        public PlutoView()
            : base(MyProgId)
        {
            Hide();
            Name = "PlutoView";
            DtmClientArea.NavContent.UseGdiPRendering = true;

            // Preallocated for 50 named toolbar entries.
            m_ToolStripItemCollection = new LeToolStripItemCollection(50);
        }

        /// <summary>
        /// Entry point for updates from the DTM core, which may come from another thread.
        /// Non-negative reasons are posted to the UI synchronization context and the call returns
        /// at once; negative reasons are sent and block the caller until SynchronizedUpdateUi has
        /// finished. For example a reason of 3 returns immediately, while a reason of -1 waits for
        /// the UI thread to process it.
        /// </summary>
        void IUpdateUI.UpdateUI(int reason, object details)
        {
            if (reason >= 0)
            {
                this.SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
            }
            else
            {
                this.SynchronizationContext.Send(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
            }
        }

        /// <summary>
        /// Runs after each help page has loaded. It paints the page body in the panel background
        /// colour and, when the page contains an element with id FHNonScroll, hides that element
        /// and shows its trimmed text as the headline at the bottom of the right column. Exceptions
        /// are caught and written to the cached logger field.
        /// </summary>
        private void HelpViewerDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser helpViewer = sender as WebBrowser;
                helpViewer.Document.Body.Style = "background-color: " + ColorTranslator.ToHtml(Konstanten.colorBackPanel);
                HtmlElement nonScrollElement = helpViewer.Document.GetElementById("FHNonScroll");
                if (nonScrollElement != null)
                {
                    nonScrollElement.Style = "display: none";
                    // mit dem FHNonScroll-Element angegebene Ueberschrift
                    var headLine = nonScrollElement.InnerText.Trim();
                    // Text made only of whitespace trims to empty and clears the headline.
                    if (string.IsNullOrEmpty(headLine))
                    {
                        DtmClientArea.RightColumnBottomHeadline = string.Empty;
                    }
                    else
                    {
                        DtmClientArea.RightColumnBottomHeadline = headLine;
                    }
                }
            }
            catch (Exception ex)
            {
                m_logger.Error("Excpetion in RS6045.HelpViewerDocumentCompleted", ex);
            }
        }

        private void ConfigureActionArea()
        {
        }

        /// <summary>
        /// Sets up the status area from saved visibility (default visible) and current service
        /// states. Reads m_DtmUserConfig, m_cultureSwitcher and, through UpdateSumParamState and
        /// UpdateInstanceDataSetState, the config, comm and misc services, so all of these must be
        /// set before it runs.
        /// </summary>
        private void ConfigureStatusArea()
        {
            string key = CreateVisibleKey(StatusArea);
            this.StatusArea.Visible = m_DtmUserConfig.Get<bool>(key, true);
            // Subscribing after the saved value is applied means only later shows and hides are
            // written back to the user config.
            StatusArea.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
            this.StatusArea.CultureInfo = m_cultureSwitcher.Language;

            // A missing transaction service is shown as Disconnected, the same as a service that
            // is not connected.
            ITransactionService transSrv = GetLookup().LookFor<ITransactionService>();
            if ((transSrv != null) && transSrv.Connected)
            {
                this.StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                this.StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Disconnected.ToString();
            }
            // Communication always starts as Idle here, whatever the transaction service is doing.
            this.StatusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.Idle.ToString();
            UpdateSumParamState();
            UpdateInstanceDataSetState();
            // The master item is hidden unconditionally.
            this.StatusArea.SetItemVisibility(eStatusAreaItems.Master, false);
            // Without an authentication service or without a level text the user level item is
            // cleared.
            IAuthenticationService authSrv = GetLookup().LookFor<IAuthenticationService>();
            if (authSrv != null && authSrv.UserLevelTxt != null)
            {
                this.StatusArea[eStatusAreaItems.UserLevel].Text = authSrv.UserLevelTxt;
            }
            else
            {
                this.StatusArea[eStatusAreaItems.UserLevel].Text = string.Empty;
            }
            // The update item starts with empty text.
            this.StatusArea[eStatusAreaItems.Update].Text = string.Empty;
        }

        /// <summary>
        /// Marks the summary parameter state Modified when any of the config, comm or misc models
        /// is dirty, Normal otherwise; the two Profinet models are not consulted. All three
        /// services must be non-null.
        /// </summary>
        private void UpdateSumParamState()
        {
            if (m_configService.IsDirty || m_commService.IsDirty || m_miscService.IsDirty)
            {
                this.StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Modified.ToString();
            }
            else
            {
                this.StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Normal.ToString();
            }
        }

        /// <summary>
        /// Marks the instance data set Modified when some model's checksum differs from the one the
        /// device reported. Because &amp;&amp; binds tighter than ||, each model is tested as a
        /// pair: reported checksum non-empty and unequal to the model's checksum. An empty reported
        /// checksum counts as no difference. Example: Config reported "7F" with model "80" makes it
        /// Modified, even if Comm reports "A1" matching "A1" and Misc reports nothing. Any
        /// exception while reading falls back to None.
        /// </summary>
        private void UpdateInstanceDataSetState()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.m_deviceIdentityService.NoticedDeviceChecksumConfig) &&
                    !this.m_deviceIdentityService.NoticedDeviceChecksumConfig.Equals(this.m_configService.ParamContainer.ConfigurationChecksum) ||
                    !string.IsNullOrEmpty(this.m_deviceIdentityService.NoticedDeviceChecksumComm) &&
                    !this.m_deviceIdentityService.NoticedDeviceChecksumComm.Equals(this.m_commService.ParamContainer.ConfigurationChecksum) ||
                    !string.IsNullOrEmpty(this.m_deviceIdentityService.NoticedDeviceChecksumMisc) &&
                    !this.m_deviceIdentityService.NoticedDeviceChecksumMisc.Equals(this.m_miscService.ParamContainer.ConfigurationChecksum) ||
                    !string.IsNullOrEmpty(this.m_deviceIdentityService.NoticedDeviceChecksumPnComm) &&
                    !this.m_deviceIdentityService.NoticedDeviceChecksumPnComm.Equals(this.m_pnCommService.ParamContainer.ConfigurationChecksum) ||
                    !string.IsNullOrEmpty(this.m_deviceIdentityService.NoticedDeviceChecksumPnIm) &&
                    !this.m_deviceIdentityService.NoticedDeviceChecksumPnIm.Equals(this.m_pnImService.ParamContainer.ConfigurationChecksum))
                {
                    this.StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.Modified.ToString();
                }
                else
                {
                    this.StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.None.ToString();
                }
            }
            catch (Exception)
            {
                this.StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.None.ToString();
            }
        }

        /// <summary>
        /// Builds the top toolbar: the area visibility split button, the authentication item and a
        /// separator on the left, then the language drop-down, the help split button and a
        /// separator on the right. The items gather in m_toolStripItems and replace the toolstrip's
        /// items at the end. It reads m_cultureSwitcher, m_HeadArea, m_DtmClientArea and
        /// m_StatusArea, so these must exist first.
        /// </summary>
        public void ConfigureToolBar()
        {
            ToolStripSeparator sep = null;

            LeToolStripSplitButton toolArea = null;
            LeToolStripDropDownButton dropDown = null;
            LeToolStripMenuItem menuItem = null;
            // Toolbar texts come from the UI control library resources, fetched in the current
            // culture.
            System.Resources.ResourceManager res = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

            // AreaVisibility Item
            toolArea = new LeToolStripSplitButton(true);
            // The split button shows the identification item's image, text and check state and
            // keeps that item in its Tag.
            toolArea.Name = "AreaVisibility";
            toolArea.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolArea.Alignment = ToolStripItemAlignment.Left;
            toolArea.ButtonClick += new EventHandler(AreaVisibility_Click);

            // IdentArea Item
            LeToolStripAreaVisibilityMenuItem menuItemDropDown = new LeToolStripAreaVisibilityMenuItem();
            menuItemDropDown.Text = res.GetString("IdentificationArea", m_cultureSwitcher.Language);
            menuItemDropDown.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            // Each area item's Tag holds a ToggleVisibility delegate for its area.
            menuItemDropDown.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            menuItemDropDown.Checked = true;
            // Keeps the item's check mark in step when the area is shown or hidden by any other
            // means.
            m_HeadArea.IdentPanel.VisibleChanged += new EventHandler(menuItemDropDown.Area_VisibleChanged);
            toolArea.DropDownItems.Add(menuItemDropDown);
            toolArea.Image = menuItemDropDown.Image;
            toolArea.Text = menuItemDropDown.Text;
            toolArea.Checked = menuItemDropDown.Checked;
            // The split button's check state follows the identification item through this hook.
            menuItemDropDown.CheckedChanged += new EventHandler(toolArea.MenuItem_CheckedChanged);
            toolArea.Tag = menuItemDropDown;

            // NavArea Item
            menuItemDropDown = new LeToolStripAreaVisibilityMenuItem();
            menuItemDropDown.Text = res.GetString("NavigationArea", m_cultureSwitcher.Language);
            menuItemDropDown.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
            // Navigation, description and status items follow the same pattern of toggle delegate
            // plus VisibleChanged hook.
            menuItemDropDown.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            menuItemDropDown.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += new EventHandler(menuItemDropDown.Area_VisibleChanged);
            toolArea.DropDownItems.Add(menuItemDropDown);

            // DescrArea Item
            menuItemDropDown = new LeToolStripAreaVisibilityMenuItem();
            menuItemDropDown.Text = res.GetString("DescriptionArea", m_cultureSwitcher.Language);
            menuItemDropDown.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
            menuItemDropDown.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            menuItemDropDown.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(menuItemDropDown.Area_VisibleChanged);

            toolArea.DropDownItems.Add(menuItemDropDown);

            // StatusArea Item
            menuItemDropDown = new LeToolStripAreaVisibilityMenuItem();
            menuItemDropDown.Text = res.GetString("StatusArea", m_cultureSwitcher.Language);
            menuItemDropDown.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
            menuItemDropDown.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            menuItemDropDown.Checked = true;
            m_StatusArea.VisibleChanged += new EventHandler(menuItemDropDown.Area_VisibleChanged);

            toolArea.DropDownItems.Add(menuItemDropDown);

            // All Areas Item
            m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            m_allAreasMenuItem.Text = res.GetString("AllAreas", m_cultureSwitcher.Language);
            m_allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            m_allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            m_allAreasMenuItem.Checked = true;

            toolArea.DropDownItems.Add(m_allAreasMenuItem);

            // ToolStrip Property
            m_toolStripItems.Add(toolArea);
            // Only the split button and the separators are registered by name in the item
            // collection.
            m_ToolStripItemCollection.Add(toolArea.Name, toolArea);

            // Authentication Item
            m_changeUserLevelDlg = new ChangeUserLevelDlg(GetLookup());
            TSAuthenticationItem authItem = new TSAuthenticationItem(this.GetLookup());
            authItem.ChangeUserLevelDlg = m_changeUserLevelDlg;
            authItem.Name = "Authentication";
            authItem.ToolTipText = res.GetString("ChangeAuthorisationLevel", m_cultureSwitcher.Language);
            authItem.Alignment = ToolStripItemAlignment.Left;
            authItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            authItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.UserControl32;
            m_toolStripItems.Add(authItem);

            // Sep1Left
            sep = new ToolStripSeparator();
            sep.Name = "Sep1Left";
            sep.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            // Language Item
            dropDown = new LeToolStripDropDownButton();
            dropDown.Name = "Language";
            dropDown.Alignment = ToolStripItemAlignment.Right;
            dropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            dropDown.DropDownItemClicked += new ToolStripItemClickedEventHandler(LanguageSelection_Click);

            //German
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.German;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DE;
            menuItem.Tag = 1031;
            dropDown.DropDownItems.Add(menuItem);

            //English
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.English;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.EN;
            menuItem.Tag = 1033;
            dropDown.DropDownItems.Add(menuItem);

            //Spanish
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Spanish;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.ES;
            menuItem.Tag = 3082;
            dropDown.DropDownItems.Add(menuItem);

            //French
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.French;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.FR;
            menuItem.Tag = 1036;
            dropDown.DropDownItems.Add(menuItem);

            // Italian
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Italian;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IT;
            menuItem.Tag = 1040;
            dropDown.DropDownItems.Add(menuItem);

            // Korean
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Korean;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.KO;
            menuItem.Tag = 1042;
            dropDown.DropDownItems.Add(menuItem);

            // Portuguese
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Portuguese;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.PT;
            menuItem.Tag = 1046;
            dropDown.DropDownItems.Add(menuItem);

            // Turkish
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Turkish;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.TR;
            menuItem.Tag = 1055;
            dropDown.DropDownItems.Add(menuItem);

            // Simplified Chinese
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.SimplifiedChinese;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.ZH;
            menuItem.Tag = 2052;
            dropDown.DropDownItems.Add(menuItem);

            // Called after all language items are added so the saved language can be found among
            // them.
            DisplaySelectedLanguage(dropDown);
            m_toolStripItems.Add(dropDown);

            // Help
            toolArea = new LeToolStripSplitButton(true);
            toolArea.Name = "Help";
            toolArea.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolArea.Alignment = ToolStripItemAlignment.Right;
            toolArea.ButtonClick += new EventHandler(Help_ButtonClick);

            // Help
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = res.GetString("Help", m_cultureSwitcher.Language);
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            menuItem.Tag = new Action(ShowHelp);
            menuItem.Click += new EventHandler(HelpMenuItem_Click);
            toolArea.Image = menuItem.Image;
            toolArea.Text = menuItem.Text;
            toolArea.Tag = menuItem;

            toolArea.DropDownItems.Add(menuItem);

            // About
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = res.GetString("About", m_cultureSwitcher.Language);
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            // The About item carries ShowAbout as its action; both drop-down items share the
            // HelpMenuItem_Click handler.
            menuItem.Tag = new Action(ShowAbout);
            menuItem.Click += new EventHandler(HelpMenuItem_Click);

            toolArea.DropDownItems.Add(menuItem);

            m_toolStripItems.Add(toolArea);

            // Sep1Right
            sep = new ToolStripSeparator();
            sep.Name = "Sep1Right";
            sep.Alignment = ToolStripItemAlignment.Right;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            // Add Items to the Toolstrip
            ToolStrip.Items.Clear();
            ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
        }

        private void ConfigureRightColumn()
        {
            // Sets the top panel of the right column to 200 pixels and shows the header of its
            // bottom part.
            this.DtmClientArea.RightColumn.TopPanel.Height = 200;
            this.m_DtmClientArea.RightColumnBottomHeader.Visible = true;
        }

        /// <summary>
        /// Shows designation, range and description of the identified device type in the head area.
        /// It returns without changes when no type is defined, when no AliasSelector is registered,
        /// or when the selector knows no device for the family and type pair. The designation goes
        /// both to the identification label and to the tab panel name, and ReorgContent then lays
        /// out the tab panel again.
        /// </summary>
        private void DisplayTypeIdentification()
        {
            if (!m_typeIdentService.DtmTypeIdent.IsDefined())
            {
                return;
            }

            AliasSelector selector = this.GetLookup().LookFor<AliasSelector>();
            if (selector == null)
            {
                return;
            }

            XmlDevice devType = selector.GetDevice(
                m_typeIdentService.DtmTypeIdent.DevFamily,
                m_typeIdentService.DtmTypeIdent.DevType);

            if (devType == null)
            {
                return;
            }

            m_HeadArea.IdentPanel.LabelGroup.DeviceName =
                selector.GetFormattedValue(devType, "Designation").ToString();
            m_HeadArea.TabPanel.DeviceName.Text =
                selector.GetFormattedValue(devType, "Designation").ToString();
            // Formatted as "name: value" from the selector's Range object, for example "Range: 5
            // m" if the selector returns those parts.
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = string.Format(
                "{0}: {1}",
                selector.GetNamedObject(devType, "Range").Name,
                selector.GetFormattedValue(devType, "Range") as string);
            m_HeadArea.IdentPanel.LabelGroup.SpecText =
                selector.GetFormattedValue(devType, "Description") as string;

            base.HeadArea.TabPanel.ReorgContent();
        }

        /// <summary>
        /// Opening this tab without a loaded config model asks the user to pick a device.
        /// Unchecking the tab, a missing service or an existing model leave everything as it is.
        /// </summary>
        private void TabConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_tabConfig.Checked)
            {
                return;
            }

            if (m_configService == null)
            {
                return;
            }

            if (m_configService.ParamContainer.HasModel())
            {
                return;
            }

            PerformDeviceSelection();
        }

        /// <summary>
        /// Same gate as the configuration tab: diagnosis also tests the config model before asking
        /// for a device.
        /// </summary>
        private void TabDiagnosis_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_tabDiagnosis.Checked)
            {
                return;
            }

            if (m_configService == null)
            {
                return;
            }

            if (m_configService.ParamContainer.HasModel())
            {
                return;
            }

            PerformDeviceSelection();
        }

        /// <summary>
        /// Settings version of the gate; here the misc model decides whether a device must be
        /// chosen.
        /// </summary>
        private void TabSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_tabSettings.Checked)
            {
                return;
            }

            if (m_miscService == null)
            {
                return;
            }

            if (m_miscService.ParamContainer.HasModel())
            {
                return;
            }

            PerformDeviceSelection();
        }

        /// <summary>
        /// Shows the device selection dialog and, on OK, stores the chosen family, OEM and type as
        /// a manual type identification, with the chosen version cut down to major.minor. If
        /// SetTypeIdentification reports success, every service that now has a model gets a
        /// ContentChanged update run directly rather than queued. Without an AliasSelector no
        /// dialog opens.
        /// </summary>
        private void PerformDeviceSelection()
        {
            AliasSelector selector = this.GetLookup().LookFor<AliasSelector>();
            if (selector == null)
            {
                return;
            }
            DeviceSelection select = new DeviceSelection(GetLookup(), new string[] { "Sel" });
            select.AliasSelector = selector;
            if (select.ShowDialog(this) == DialogResult.OK)
            {
                // Store identification
                TypeIdentification ident = new TypeIdentification(
                    select.Result.Device.DeviceFamily,
                    selector.Oem,
                    select.Result.Device.DeviceType);
                // The version is reduced to major and minor parts before it is stored.
                ident.ConfVersion = VersionTool.ToMajorMinor(select.Result.DeviceVersion);
                if (m_typeIdentService.SetTypeIdentification(ident, eTypeOrigin.MANUAL))
                {
                    // The models' content-changed updates reach registered views only: chosen while
                    // OnInitialize opens the Configuration tab, this view is not registered yet, so it
                    // builds its Configuration and Settings navigation from the loaded models itself.
                    foreach (var service in new[] { m_configService, m_miscService, m_commService, m_pnCommService, m_pnImService })
                    {
                        if (service != null && service.ParamContainer.HasModel())
                        {
                            SynchronizedUpdateUi(new UpdateUiArgs((int)eUpdateReason.ContentChanged, service.ParamContainer));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle data storage changed event of user config storage
        /// </summary>
        /// <param name="items">The ChangedItems event argument of the DataStorageChanged delegate.</param>
        private void DtmUserConfig_DataStorageChanged(System.Collections.Generic.ICollection<string> items)
        {
        }

        /// <summary>
        /// Toggles the four areas together: if any of them is visible all are hidden, and if none
        /// is visible all are shown. Example: only the status area visible gives currVisible true,
        /// inverted to false, so the head is minimized and both columns and the status area are
        /// hidden; false is returned. Layout is suspended during the changes and performed once
        /// afterwards.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            bool currVisible =
                m_HeadArea.IdentPanel.Visible ||
                m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible ||
                this.StatusArea.Visible;

            currVisible = !currVisible;
            SuspendLayout();
            m_HeadArea.Minimized = !currVisible;
            m_DtmClientArea.NavColumnVisible = currVisible;
            m_DtmClientArea.RightColumnVisible = currVisible;
            StatusArea.Visible = currVisible;
            ResumeLayout(false);
            PerformLayout();

            return currVisible;
        }

        /// <summary>
        /// Handles visibility changes of the areas. The all-areas item is checked only when every
        /// area is hidden. The sender's visibility is then saved under its type key: an existing
        /// entry is updated only when it differs, and a new entry is created only when the control
        /// became hidden, so a control that was never hidden has no entry and loads with the
        /// default of visible.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool allVisible =
                m_HeadArea.IdentPanel.Visible ||
                m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible ||
                this.StatusArea.Visible;

            m_allAreasMenuItem.Checked = !allVisible;

            // Senders that are not controls only update the all-areas item.
            Control ctrl = null;
            if ((ctrl = (sender as Control)) != null)
            {
                string key = CreateVisibleKey(sender);

                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<bool>(key) != ctrl.Visible)
                    {
                        m_DtmUserConfig.Set(key, ctrl.Visible);
                    }
                }
                else if (!ctrl.Visible)
                {
                    m_DtmUserConfig.Add(key, StorageType.LocalMachine, ctrl.Visible);
                }
            }
        }

        /// <summary>
        /// Saves the width of a resized column under its type key, updating an existing entry only
        /// when it changed and creating the entry on the first resize. ConfigureNavColumn and
        /// ConfigureAppArea read it back with a default of 200.
        /// </summary>
        private void Column_Resized(object sender, EventArgs e)
        {
            Control ctrl = null;
            if ((ctrl = (sender as Control)) != null)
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
                    m_DtmUserConfig.Add(key, StorageType.LocalMachine, ctrl.Width);
                }
            }
        }

        /// <summary>
        /// The key is the full type name of the object plus ".Visible"; objects of the same type
        /// therefore use one shared entry.
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType().ToString() + ".Visible";
        }

        /// <summary>
        /// Same scheme with ".Width" as suffix.
        /// </summary>
        private string CreateWidthKey(object obj)
        {
            return obj.GetType().ToString() + ".Width";
        }

        /// <summary>
        /// Opens the help through the IHelpSupport service taken from the lookup.
        /// </summary>
        private void ShowHelp()
        {
            GetLookup().LookFor<Telnelin.Help.IHelpSupport>().ShowHelp();
        }

        /// <summary>
        /// Builds and shows the about dialog. The DTM name, version and date come from the
        /// information XML returned by the CdmDTMBase service, deserialized into the FDT type,
        /// followed by the license texts. Any failure in that block is caught and ignored, so the
        /// dialog still opens with whatever had been set before the failure.
        /// </summary>
        private void ShowAbout()
        {
            AboutDlg dlg = new AboutDlg(m_cultureSwitcher.Language);

            try
            {
                dtmMANAGERWrapper.CdmDTMBase srv = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                Telnelin.FDT.Xml.DTMInformation.FDT fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(srv._GetInformation());
                dlg.DtmName = fdt.DtmInfo.VersionInformation.Name;
                dlg.Version = fdt.DtmInfo.VersionInformation.Version;
                dlg.Date = fdt.DtmInfo.VersionInformation.Date;

                // License texts are appended in this fixed order from the common resources in the
                // current culture.
                System.Resources.ResourceManager licenseRes = Alrotra.RS.Common.Properties.Resources.ResourceManager;
                dlg.AddLicenseText(licenseRes.GetString("LicenseInclude", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseITextSharp", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseMVPXml", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseLumenWorksFramework", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseSharpZipLib", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseAgaControls", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseLog4Net", m_cultureSwitcher.Language));
                dlg.AddLicenseText(licenseRes.GetString("LicenseMDnsNet", m_cultureSwitcher.Language));
            }
            catch (Exception)
            {
            }
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Runs the action behind the split button's default item by following button Tag to menu
        /// item and menu item Tag to an Action. A break anywhere in that chain makes the click do
        /// nothing.
        /// </summary>
        void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = null;
            Action method = null;

            LeToolStripSplitButton button = sender as LeToolStripSplitButton;
            if (button != null)
            {
                menuItem = button.Tag as ToolStripMenuItem;
            }
            if (menuItem != null)
            {
                method = menuItem.Tag as Action;
            }
            if (method != null)
            {
                method();
            }
        }

        /// <summary>
        /// Select the language actual processed and marked the DropDown-Item.
        /// </summary>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            // Reads the saved LCID ("Dtm.Lang", default 1033) and marks the drop-down with the
            // first item whose Tag matches. When the saved LCID equals the running culture the
            // plain flag is shown; otherwise the flag is merged with the language-changed overlay
            // to show a choice the culture switcher has not applied. Example: saved 1036 while
            // running 1033 shows the French item's text with the merged image. Without a match the
            // button keeps its text and image.
            ToolStripMenuItem menuItem = null;
            int cultureInfo = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            CultureInfo currentLanguage = GetLookup().LookFor<CultureSwitcher>().Language;
            foreach (var item in dropDownButton.DropDownItems)
            {
                menuItem = item as ToolStripMenuItem;
                if (menuItem != null && ((int)menuItem.Tag == cultureInfo))
                {
                    dropDownButton.Text = menuItem.Text;
                    if (currentLanguage.LCID == cultureInfo)
                    {
                        dropDownButton.Image = menuItem.Image;
                    }
                    else
                    {
                        dropDownButton.Image = Telnelin.Common.Utils.ImageTool.MergeImages(menuItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Change the selected language and marked the dropdown and write the setting in the
        /// application config data.
        /// </summary>
        /// <param name="sender">DropDownButton</param>
        /// <param name="e"></param>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Saves the chosen language as "Dtm.Lang" in DtmDataStorage, marks it LocalMachine,
            // starts an asynchronous write of the global config file and updates the button image
            // as DisplaySelectedLanguage does. The item used is the one held in the drop-down's
            // Tag; nothing is saved when the Tag holds none. The running culture is not switched
            // here; only the overlay marks the pending change.
            ToolStripMenuItem menuItem = null;
            LeToolStripDropDownButton dropDownButton = sender as LeToolStripDropDownButton;
            if (dropDownButton != null)
            {
                menuItem = dropDownButton.Tag as ToolStripMenuItem;
            }
            if (menuItem != null)
            {
                DtmDataStorage dbCfg = GetLookup().LookFor<DtmDataStorage>();
                dbCfg.Set("Dtm.Lang", menuItem.Tag);
                dbCfg.SetStorageType("Dtm.Lang", StorageType.LocalMachine);
                dbCfg.Write2ConfigFileAsync(dbCfg.GlobalConfigPath);

                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int)menuItem.Tag)
                {
                    dropDownButton.Image = menuItem.Image;
                }
                else
                {
                    dropDownButton.Image = Telnelin.Common.Utils.ImageTool.MergeImages(menuItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                }
            }
        }

        /// <summary>
        /// Restores the navigation column width (default 200) and visibility (default shown) from
        /// user config, then subscribes the save handlers. Applying the saved values before
        /// subscribing keeps the restore itself from being written back.
        /// </summary>
        public void ConfigureNavColumn()
        {
            string keyWidth = CreateWidthKey(m_DtmClientArea.NavColumn);
            this.m_DtmClientArea.NavColumn.Width = m_DtmUserConfig.Get<int>(keyWidth, 200);
            this.m_DtmClientArea.NavColumn.Resize += new EventHandler(Column_Resized);

            string keyVisible = CreateVisibleKey(m_DtmClientArea.NavColumn);
            this.m_DtmClientArea.NavColumnVisible = m_DtmUserConfig.Get<bool>(keyVisible, true);
            this.m_DtmClientArea.NavColumn.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
        }

        /// <summary>
        /// Same restore-then-subscribe pattern for the right column, after its top panel is hidden.
        /// </summary>
        public void ConfigureAppArea()
        {
            m_DtmClientArea.RightColumn.TopPanelVisible = false;
            string keyWidth = CreateWidthKey(m_DtmClientArea.RightColumn);
            this.m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(keyWidth, 200);
            this.m_DtmClientArea.RightColumn.Resize += new EventHandler(Column_Resized);

            string keyVisible = CreateVisibleKey(m_DtmClientArea.RightColumn);
            this.m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(keyVisible, true);
            this.m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
        }

        /// <summary>
        /// Fills the identification tab with the device image and device data pages and gives it
        /// one detect-device toolbar button. Nodes are appended to whatever the tab already holds.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            LeTreeNode node = new LeTreeNode(res.GetString("NodeDeviceImage", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Ident-DeviceImage");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-DeviceImage");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeDeviceData", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceIdentDataCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Ident-DeviceData");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-DeviceData");
            tabReiter.TreeNodes.Add(node);

            // The tab's toolbar list is replaced, not extended.
            ToolStripItemList itemList = new ToolStripItemList(4);
            DetectDeviceItem detect = new DetectDeviceItem(GetLookup());
            detect.Name = "ToolIdentifyDevice";
            detect.Text = res.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language);
            detect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detect.Image = Ixmerix.UIControlLibrary.Properties.Resources.DetectDevice32;
            detect.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(detect);
            tabReiter.Content.ToolStripItems = itemList;
        }

        /// <summary>
        /// Rebuilds the process tab. The four fixed pages are created anew on each call, the
        /// feature pages are recomputed, and BuildSubNavProcess replaces the tab's tree with both;
        /// a new detect-device toolbar list replaces the old one. The dispatcher calls this on
        /// UpdateSubNavProcess, so each call yields new node objects.
        /// </summary>
        public void InitializeSubNavProcess(TabReiter tabReiter)
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            // A fresh list each call, so nodes from an earlier call are dropped rather than
            // reused.
            m_processNodes = new TreeNodeItemList(4);

            LeTreeNode node = new LeTreeNode(res.GetString("NodeDisplayRepresentation", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(MeasureContourCtrl), GetLookup());
            node.Content.InformContent = new ControlTag(typeof(MeasureContourInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("DisplayRepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("DisplayRepresentation");
            m_processNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeFrontWindowsStatus", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FrontWindowPollution), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Process-UdpViewerBeamsDARepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-UdpViewerBeamsDARepresentation");
            m_processNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeEARepresentation", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(EACtrl), GetLookup());
            node.Content.InformContent = new ControlTag(typeof(MeasureContourInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Process-EARepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-EARepresentation");
            m_processNodes.Add(node);

            // The UDP viewer page receives m_udpViewerSettingsData as an extra ControlTag
            // argument.
            node = new LeTreeNode(res.GetString("NodeUdpViewerBeamsDARepresentation", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(UdpViewerBeamsDACtrl), GetLookup(), m_udpViewerSettingsData);
            node.Content.HelpId = HelpID.CreateHtmlID("Process-NodeUdpViewerBeamsDARepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-NodeUdpViewerBeamsDARepresentation");
            m_processNodes.Add(node);

            InitializeProcessFeatureNodes();
            BuildSubNavProcess(tabReiter);

            ToolStripItemList itemList = new ToolStripItemList(4);
            DetectDeviceItem detect = new DetectDeviceItem(GetLookup());
            detect.Name = "ToolIdentifyDevice";
            detect.Text = res.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language);
            detect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detect.Image = Ixmerix.UIControlLibrary.Properties.Resources.DetectDevice32;
            detect.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(detect);
            tabReiter.Content.ToolStripItems = itemList;
        }

        /// <summary>
        /// Clears the tab tree and appends the fixed process nodes followed by the feature nodes;
        /// either list may be null or empty.
        /// </summary>
        private void BuildSubNavProcess(TabReiter tabReiter)
        {
            tabReiter.TreeNodes.Clear();
            if (m_processNodes != null && m_processNodes.Count > 0)
            {
                tabReiter.TreeNodes.AddRange(m_processNodes.ToArray());
            }

            if (m_processFeatureNodes != null && m_processFeatureNodes.Count > 0)
            {
                tabReiter.TreeNodes.AddRange(m_processFeatureNodes.ToArray());
            }
        }

        /// <summary>
        /// Recomputes the feature pages from device ident data, reusing and clearing the list. The
        /// simulate mode page is added only when the device reports the SimMod feature, so
        /// m_deviceIdentityService and its ident data must be available.
        /// </summary>
        private void InitializeProcessFeatureNodes()
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            LeTreeNode node = null;
            if (m_processFeatureNodes == null)
            {
                m_processFeatureNodes = new TreeNodeItemList(2);
            }
            else
            {
                m_processFeatureNodes.Clear();
            }

            if (m_deviceIdentityService.DeviceIdentData.IdentParams.Features.SimMod)
            {
                node = new LeTreeNode(res.GetString("NodeSimulateMode", m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(SimulateModeCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("Process-SimulateMode");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-SimulateMode");
                m_processFeatureNodes.Add(node);
            }
        }

        /// <summary>
        /// Replaces the diagnosis tree with the diagnosis list, access list and event log pages and
        /// gives the tab detect, reset and service-file toolbar buttons.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            tabReiter.TreeNodes.Clear();

            LeTreeNode node = new LeTreeNode(res.GetString("NodeDiagnosisList", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceErrorListCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-DiagnosisList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-DiagnosisList");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeAccessList", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceAccessListCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-AccessList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-AccessList");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeEventLogSignals", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceEventSignalsCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-EventLog");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-EventLog");
            tabReiter.TreeNodes.Add(node);

            ToolStripItemList itemList = new ToolStripItemList(6);
            DetectDeviceItem detect = new DetectDeviceItem(GetLookup());
            detect.Name = "ToolIdentifyDevice";
            detect.Text = res.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language);
            detect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detect.Image = Ixmerix.UIControlLibrary.Properties.Resources.DetectDevice32;
            detect.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(detect);

            ResetDeviceItem reset = new ResetDeviceItem(GetLookup());
            reset.Name = "ToolResetDevice";
            reset.Text = res.GetString("ToolResetDevice", m_cultureSwitcher.Language);
            reset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            reset.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            reset.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(reset);

            DeviceServiceFileItem serviceFile = new DeviceServiceFileItem(GetLookup());
            serviceFile.Name = "ToolServicefile";
            serviceFile.Text = res.GetString("ToolServiceFile", m_cultureSwitcher.Language);
            serviceFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            serviceFile.Image = Ixmerix.UIControlLibrary.Properties.Resources.DeviceServiceFile32;
            serviceFile.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(serviceFile);

            tabReiter.Content.ToolStripItems = itemList;
        }

        /// <summary>
        /// Builds the settings tab: communication and misc nodes from their models, then the fixed
        /// password handling and optics cover nodes, all assembled by BuildSubNavSettings. The
        /// toolbar reuses the shared export and import buttons and adds a factory reset item.
        /// </summary>
        public void InitializeSubNavSettings(TabReiter tabReiter)
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            InitializeCommunicationNode();

            InitializeMiscNodes();

            // Only the fixed setting nodes are recreated here; communication and misc parts come
            // from their own methods.
            m_settingNodes = new TreeNodeItemList();

            LeTreeNode parentNode = new LeTreeNode(res.GetString("NodePasswordHandling", m_cultureSwitcher.Language));
            parentNode.Content.HelpId = HelpID.CreateHtmlID("Settings-PwdHandling");
            parentNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-PwdHandling");
            parentNode.Content.AppContent = new ControlTag(typeof(ChangePwdCtrl), GetLookup());
            // Single password is the only child of the password handling node.
            LeTreeNode childNode = new LeTreeNode(res.GetString("NodeSinglePassword", m_cultureSwitcher.Language));
            childNode.Content.HelpId = HelpID.CreateHtmlID("Settings-SinglePwd");
            childNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-SinglePwd");
            childNode.Content.AppContent = new ControlTag(typeof(SinglePwdCtrl), GetLookup());
            parentNode.Nodes.Add(childNode);
            m_settingNodes.Add(parentNode);

            parentNode = new LeTreeNode(res.GetString("NodeOpticsCover", m_cultureSwitcher.Language));
            parentNode.Content.HelpId = HelpID.CreateHtmlID("Settings-WindshieldFunctions");
            parentNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-WindshieldFunctions");
            parentNode.Content.AppContent = new ControlTag(typeof(OpticsCoverCtrl), GetLookup());
            m_settingNodes.Add(parentNode);

            BuildSubNavSettings(tabReiter);

            ToolStripItemList itemList = new ToolStripItemList(2);
            itemList.Add(m_tsbExport2File);
            itemList.Add(m_tsbImportFromFile);

            SettingsFactoryResetItem factoryResetItem = new SettingsFactoryResetItem(GetLookup());
            factoryResetItem.Name = "FactoryResetItem";
            factoryResetItem.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("FactoryResetItem", m_cultureSwitcher.Language);
            factoryResetItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            factoryResetItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            factoryResetItem.Alignment = ToolStripItemAlignment.Left;
            itemList.Add(factoryResetItem);

            tabReiter.Content.ToolStripItems = itemList;
        }

        /// <summary>
        /// Assembles the settings tree in a fixed order: communication node, Profinet node, misc
        /// nodes, then fixed setting nodes, skipping null or empty parts. Model updates call this
        /// after rebuilding only the part that changed, so the other parts keep their node objects.
        /// </summary>
        private void BuildSubNavSettings(TabReiter tabReiter)
        {
            tabReiter.TreeNodes.Clear();
            if (m_commNode != null)
            {
                tabReiter.TreeNodes.Add(m_commNode);
            }

            if (m_profinetNode != null)
            {
                tabReiter.TreeNodes.Add(m_profinetNode);
            }

            if (m_miscNodes != null && m_miscNodes.Count > 0)
            {
                tabReiter.TreeNodes.AddRange(m_miscNodes.ToArray());
            }

            if (m_settingNodes != null && m_settingNodes.Count > 0)
            {
                tabReiter.TreeNodes.AddRange(m_settingNodes.ToArray());
            }
        }

        /// <summary>
        /// Rebuilds the communication node from the comm model. With no model or no root parameter
        /// set the node stays null and BuildSubNavSettings leaves it out. LAN, USB and Bluetooth
        /// pages are added as children in that order, each only when its module parameter under
        /// "C:1" is available.
        /// </summary>
        private void InitializeCommunicationNode()
        {
            m_commNode = null;
            LeTreeNode btNode = null;
            LeTreeNode usbNode = null;
            LeTreeNode tcpNode = null;

            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                //Pruefung auf Existenz
                IParameterSet paramSet = m_commService.ParamContainer.GetRootParameterSet();
                if (paramSet != null)
                {
                    // The parent node takes its name and help ids from the root parameter set.
                    m_commNode = new LeTreeNode();
                    m_commNode.Text = paramSet.Name;
                    m_commNode.Content.AppContent = new ControlTag(typeof(DeviceCommunicationCtrl), GetLookup());
                    m_commNode.Content.HelpId = paramSet.HelpID;
                    m_commNode.Content.QuickHelpId = paramSet.QuickHelpID;
                }

                IParameter defNode = m_commService.GetParameterById(PathTool.JoinPath("C:1", "TCPMod"));
                if (m_commNode != null && ParameterExtensions.IsAvailable(defNode))
                {
                    // LAN and USB nodes are named after their parameters; the Bluetooth node
                    // further down takes a resource text instead.
                    tcpNode = new LeTreeNode(defNode.Name);
                    tcpNode.Content.AppContent = new ControlTag(typeof(DeviceCommunicationLanCtrl), GetLookup());
                    tcpNode.Content.HelpId = defNode.HelpID;
                    tcpNode.Content.QuickHelpId = defNode.QuickHelpID;
                    m_commNode.Nodes.Add(tcpNode);
                }

                defNode = m_commService.GetParameterById(PathTool.JoinPath("C:1", "USBMod"));
                if (m_commNode != null && ParameterExtensions.IsAvailable(defNode))
                {
                    usbNode = new LeTreeNode(defNode.Name);
                    usbNode.Content.AppContent = new ControlTag(typeof(DeviceCommunicationUsbCtrl), GetLookup());
                    usbNode.Content.HelpId = defNode.HelpID;
                    usbNode.Content.QuickHelpId = defNode.QuickHelpID;
                    m_commNode.Nodes.Add(usbNode);
                }

                defNode = m_commService.GetParameterById(PathTool.JoinPath("C:1", "BTMod"));
                if (m_commNode != null && ParameterExtensions.IsAvailable(defNode))
                {
                    btNode = new LeTreeNode(res.GetString("NodeBluetooth", m_cultureSwitcher.Language));
                    btNode.Content.AppContent = new ControlTag(typeof(DeviceCommunicationBtCtrl), GetLookup());
                    btNode.Content.HelpId = defNode.HelpID;
                    btNode.Content.QuickHelpId = defNode.QuickHelpID;
                    m_commNode.Nodes.Add(btNode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the misc nodes from the misc model, reusing and clearing the list. The UDP
        /// output page and the trace page are added when their parameter sets exist; the UDP page
        /// also needs an available UDPFormat parameter.
        /// </summary>
        private void InitializeMiscNodes()
        {

            LeTreeNode node = null; // single configure node
            if (m_miscNodes == null)
            {
                m_miscNodes = new TreeNodeItemList(3);
            }
            else
            {
                m_miscNodes.Clear();
            }

            if (m_miscService != null && m_miscService.ParamContainer.HasModel())
            {
                IParameterSet paramSet = m_miscService.GetParameterSetById("M:1.UDPModASet:1");
                if (paramSet != null)
                {
                    // Wir zeigen immer nur die Ausgabeformate an, manche SGDs kennen das UDP zwar, koennen aber das Paket nicht ausgeben
                    // In solchen Faellen gibt es den UDP-Parameter UDPFormat nicht 
                    String readout = PathTool.JoinPath("M:1.UDPModASet:1", "UDPFormat");
                    IParameter paramUdpDestination = this.m_miscService.GetParameterById(readout);
                    if (ParameterExtensions.IsAvailable(paramUdpDestination))
                    {
                        node = new LeTreeNode(paramSet.Name);
                        node.Content.HelpId = paramSet.HelpID;
                        node.Content.QuickHelpId = paramSet.QuickHelpID;
                        node.Content.AppContent = new ControlTag(typeof(MiscUdpModCtrl), GetLookup());
                        m_miscNodes.Add(node);
                    }
                }

                // The trace page needs only its parameter set.
                paramSet = m_miscService.GetParameterSetById("M:1.TraceModASet:1");
                if (paramSet != null)
                {
                    node = new LeTreeNode(paramSet.Name);
                    node.Content.HelpId = paramSet.HelpID;
                    node.Content.QuickHelpId = paramSet.QuickHelpID;
                    node.Content.AppContent = new ControlTag(typeof(MiscTraceModCtrl), GetLookup());
                    m_miscNodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Adds one node per ProtSet found under the config model's "R:1[1].CModAset:1[1]" set.
        /// Each node goes into the tab's list at its CurrentInstance plus one, so instance 1 lands
        /// at index 2, and is expanded. Nothing changes without a config service or that set, and
        /// sets for which CreateProtSetNode returns null are skipped.
        /// </summary>
        private void CreateProtSetNodes(TabReiter tabReiter)
        {
            if (m_configService == null)
            {
                return;
            }

            IParameterSet protModSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protModSet != null)
            {
                LeTreeNode newProtSetNode = null;
                foreach (IParameterSet protSet in protModSet.ParameterSets)
                {
                    // Only child sets whose last path scope is "ProtSet" get a node.
                    if (protSet.ID.Path.Last().Scope.Equals("ProtSet"))
                    {
                        newProtSetNode = CreateProtSetNode(protSet);
                        if (newProtSetNode != null)
                        {
                            int i = (int)protSet.CurrentInstance;
                            tabReiter.TreeNodes.Insert(i + 1, newProtSetNode);
                            newProtSetNode.Expand();

                            if (m_selTab == tabReiter)
                            {
                                // While this tab is the selected one, the visible tree gets the
                                // node at the same index, so the tab's list and the shown tree
                                // stay in step (or at its end: the shown tree may hold fewer nodes,
                                // as when the device chosen in the selection another tab's check
                                // opens builds this tree while its empty one is still shown).
                                DtmClientArea.NavContent.Nodes.Insert(System.Math.Min(i + 1, DtmClientArea.NavContent.Nodes.Count), newProtSetNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each FR set under the ProtSet whose FR mode parameter is not the model's Inactive
        /// value, creates a field node through the field control, adds it under the ProtSet node
        /// with its FR parameter node as child, and sets its tooltip. A null ProtSet does nothing
        /// and a null field node is skipped.
        /// </summary>
        private void CreateActiveFieldNodes(IParameterSet protSet, System.Windows.Forms.TreeNode protSetNode)
        {
            if (protSet != null)
            {
                foreach (IParameterSet fieldSetTmp in protSet.ParameterSets)
                {
                    // Kontrolle, ob FR-Objekt
                    if (fieldSetTmp.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                    {
                        // Aktive Felder anzeigen
                        foreach (IParameter fieldTmp in fieldSetTmp.Parameters)
                        {
                            if (fieldTmp.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod) && (! fieldTmp.Data.StringValue.Equals(m_configService.Inactive)))
                            {
                                FieldTreeNode fieldNode = m_fieldControl.CreateFieldNode(protSetNode, fieldSetTmp);
                                if (fieldNode != null)
                                {
                                    protSetNode.Nodes.Add(fieldNode);
                                    fieldNode.Nodes.Add(CreateFRParamNode(fieldSetTmp, fieldNode));
                                    fieldNode.SetTooltip();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the node for an FR set's FR mode set, the first child set whose scope is the
        /// profile's FRModA name. Name holds the raw path so Find can locate the node, Tag holds
        /// the path, and the page receives both raw paths and the field node. Returns null when the
        /// FR set has no such child.
        /// </summary>
        public LeTreeNode CreateFRParamNode(IParameterSet fRSet, System.Windows.Forms.TreeNode fRNode)
        {
            LeTreeNode node = null;

            IParameterSet frModSet = fRSet.ParameterSets.Where(set => set.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA)).FirstOrDefault();

            if (frModSet != null)
            {
                node = new LeTreeNode(frModSet.Name);
                node.EncodedName = frModSet.EncodedName;
                node.Name = frModSet.ID.RawPath;
                node.Tag = frModSet.ID.Path;
                node.Content.HelpId = frModSet.HelpID;
                node.Content.QuickHelpId = frModSet.QuickHelpID;
                node.Content.AppContent = new ControlTag(typeof(FRParamCtrl), GetLookup(), fRSet.ID.RawPath, frModSet.ID.RawPath, fRNode);
            }

            return node;
        }

        /// <summary>
        /// Adds one child node per ReflModASet under the config ProtMod set to the given node,
        /// named by raw path and tagged with the path; the page receives the raw path. Nothing
        /// happens without a config service or that set.
        /// </summary>
        private void CreateReflAreaNodes(System.Windows.Forms.TreeNode reflModNode)
        {
            if (m_configService == null)
            {
                return;
            }

            IParameterSet protModSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protModSet != null)
            {
                LeTreeNode reflAreaNode = null;
                foreach (IParameterSet modSet in protModSet.ParameterSets)
                {
                    if (modSet.ID.Path.Last().Scope.Equals("ReflModASet"))
                    {
                        reflAreaNode = new LeTreeNode(modSet.Name);
                        reflAreaNode.EncodedName = modSet.EncodedName;
                        reflAreaNode.Tag = modSet.ID.Path;
                        reflAreaNode.Name = modSet.ID.RawPath;
                        reflAreaNode.Content.HelpId = modSet.HelpID;
                        reflAreaNode.Content.QuickHelpId = modSet.QuickHelpID;
                        reflAreaNode.Content.AppContent = new ControlTag(typeof(ReflAreaParamCtrl), GetLookup(), reflAreaNode.Name);
                        reflModNode.Nodes.Add(reflAreaNode);
                    }
                }
            }
        }

        /// <summary>
        /// When the config model is loaded and still holds its default values, switches one FR to
        /// active through SetFirstFRActive.
        /// </summary>
        private void CheckInitialConfiguration()
        {
            if (m_configService.ParamContainer != null && m_configService.ParamContainer.HasModel())
            {
                if (m_configService.ParamContainer.HasDefaultValues())
                {
                    // Set first FR:
                    SetFirstFRActive();
                }
            }
        }

        /// <summary>
        /// Scans the ProtSets under the ProtMod set in order for FR sets with instance 1 whose FR
        /// mode parameter reads "inactive", and sets only the first match found to "active"; later
        /// ProtSets are left as they are. Nothing happens without the ProtMod set or a match.
        /// </summary>
        private void SetFirstFRActive()
        {
            // get ProtMod set
            IParameterSet protModSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protModSet == null)
            {
                return;
            }

            // find the first inactive FR mode parameter of the first FR in each ProtSet
            IParameter frModParam = (from protSet in protModSet.ParameterSets
                                     where protSet.ID.Path.Last().Scope.Equals("ProtSet")
                                     from childSet in protSet.ParameterSets
                                     where childSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR) &&
                                           childSet.ID.Path.Last().Instance == 1
                                     from param in childSet.Parameters
                                     where param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod) &&
                                           param.Data.StringValue.Equals("inactive")
                                     select param).FirstOrDefault();

            // activate it
            if (frModParam != null)
            {
                frModParam.Data.StringValue = "active";
            }
        }

        // Remove references in field collection
        private void RemoveChildNodesFromFieldCollection(System.Windows.Forms.TreeNode node)
        {
            // Unchecks checked field nodes among the node's direct children only; deeper levels
            // are not visited.
            foreach (System.Windows.Forms.TreeNode child in node.Nodes)
            {
                if (child is FieldTreeNode && child.Checked)
                {
                    // remove reference from field collection
                    child.Checked = false;
                }
            }
        }

        /// <summary>
        /// Keeps the configuration tree in step with a changed decision parameter; null or inactive
        /// parameters are ignored. A ProtMod change rebuilds all ProtSet nodes, an FR mode change
        /// removes the field node and re-adds it when the value is "active", and a ReflMod change
        /// rebuilds the reflection area children.
        /// </summary>
        private void UpdateSubNavConfig(IParameter param)
        {
            if (param == null || !param.Active)
            {
                return;
            }

            if (param.ID.Item.Equals("ProtMod"))
            {
                System.Windows.Forms.TreeNode protSetCur = null;

                // Remove all ProtSetNodes
                for (int i = m_tabConfig.TreeNodes.Count - 1; i >= 0; i--)
                {
                    // The loop runs from the end so removing an entry does not shift entries still
                    // to be visited. ProtSet nodes are recognised by a meta path ending in
                    // "ProtSet"; unnamed nodes are skipped.
                    protSetCur = m_tabConfig.TreeNodes[i];
                    if (protSetCur != null && protSetCur.Name.Length > 0 && PathTool.ToMetaPath(protSetCur.Name).EndsWith("ProtSet"))
                    {
                        m_tabConfig.TreeNodes.Remove(protSetCur);

                        // Only while the config tab is the selected one is the node also detached
                        // from the shown tree.
                        if (m_selTab == m_tabConfig)
                        {
                            protSetCur.Remove();
                        }
                    }
                }

                // clear field collection
                m_fieldControl.SFEditor.FieldCollection.RemoveAll();

                // Create new ProtSetNodes
                CreateProtSetNodes(m_tabConfig);

                // The rebuilt ProtSets then get their first inactive FR of instance 1 switched on.
                SetFirstFRActive();
            }
            else if (param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod))
            {
                // Any existing node for this FR set is found by path anywhere in the tree and
                // detached first, so an "active" value does not leave a duplicate and other values
                // just remove it.
                System.Windows.Forms.TreeNode fRSetCur = m_tabConfig.TreeNodes.Find(param.ID.Path.ToString(), true);
                if (fRSetCur != null)
                {
                    fRSetCur.Remove();
                }

                FieldTreeNode fieldNode = null;
                if (param.Data.StringValue.Equals("active"))
                {
                    IParameterSet frSetCur = m_configService.GetParameterSetById(param.ID.Path.ToString());
                    Telnelin.Parameter.Path parentPath = param.ID.Path.GetParentPath();
                    System.Windows.Forms.TreeNode protSetNodeCur = m_tabConfig.TreeNodes.Find(parentPath.ToString(), true);
                    if ((protSetNodeCur != null) && (frSetCur != null))
                    {
                        // Create and add new fieldsetnode
                        fieldNode = m_fieldControl.CreateFieldNode(protSetNodeCur, frSetCur);
                        fieldNode.Nodes.Add(CreateFRParamNode(frSetCur, fieldNode));
                        fieldNode.SetTooltip();

                        // Inserts the field node before the first sibling whose FR instance
                        // exceeds the new set's instance, else appends it. Example: siblings with
                        // instances 1 and 3 and a new instance 2 put the node at index 1. Siblings
                        // whose Tag is no Path count as instance 0 and stay ahead of it.
                        int index = 0;
                        Telnelin.Parameter.Path curPath = null;
                        long curInstance = 0;
                        for (index = 0; index < protSetNodeCur.Nodes.Count; index++)
                        {
                            curInstance = 0;
                            curPath = protSetNodeCur.Nodes[index].Tag as Telnelin.Parameter.Path;
                            if (curPath != null)
                            {
                                curInstance = curPath.GetInstance(m_parameterAccessProfile.ParameterFR);
                            }

                            if (curInstance > frSetCur.CurrentInstance)
                            {
                                protSetNodeCur.Nodes.Insert(index, fieldNode);
                                break;
                            }
                        }

                        if (index >= protSetNodeCur.Nodes.Count)
                        {
                            protSetNodeCur.Nodes.Add(fieldNode);
                        }

                        // The ProtSet node is expanded so the new field is visible.
                        if (!protSetNodeCur.IsExpanded)
                        {
                            protSetNodeCur.Expand();
                        }
                    }
                }
            }
            else if (param.ID.Item.Equals("ReflMod"))
            {
                // The ReflMod node is found by raw path; its children are cleared and rebuilt only
                // when the new value is "ReflModA", otherwise it is left empty.
                System.Windows.Forms.TreeNode reflModNode = m_tabConfig.TreeNodes.Find(param.ID.RawPath, true);
                if (reflModNode != null)
                {
                    // clear child nodes, because f.e. the numbers of reflareas could change
                    reflModNode.Nodes.Clear();

                    if (param.Data.StringValue.Equals("ReflModA"))
                    {
                        CreateReflAreaNodes(reflModNode);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the service tab with service-file evaluation, diagnosis and access lists for
        /// service files, firmware update and factory reset; the two list pages receive a null
        /// extra ControlTag argument.
        /// </summary>
        public void InitializeSubNavService(TabReiter tabReiter)
        {
            System.Resources.ResourceManager res = Alrotra.PlutoUI.Properties.Resources.ResourceManager;

            LeTreeNode node = new LeTreeNode(res.GetString("NodeEvalServiceFile", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceFileOpenCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeDiagnosisListService", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceErrorListCtrl), GetLookup(), null);
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-DiagnosisList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-DiagnosisList");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeAccessListService", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceAccessListCtrl), GetLookup(), null);
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-AccessList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-AccessList");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeFirmwareUpdate", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FirmwareUpdateCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(res.GetString("NodeFactoryReset", m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FactoryResetCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Service-FactoryReset");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-FactoryReset");
            tabReiter.TreeNodes.Add(node);
        }


        /// <summary>
        /// Fills the development tab with test pages whose labels are fixed, not localized. Its
        /// toolbar holds the shared export and import buttons plus one export button per model
        /// (safety configuration, misc, comm, PnComm, PnIm), each wired to its own exporter that
        /// receives the lookup and this view.
        /// </summary>
        public void InitializeSubNavTestDevelopment(TabReiter tabReiter)
        {
            LeTreeNode node = new LeTreeNode("Geräte Diagnose");
            node.Content.AppContent = new ControlTag(typeof(TestDeviceDiagDataCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode("Telegramme");

            LeTreeNode child = new LeTreeNode("Gateway-Telegramme");
            child.Content.AppContent = new ControlTag(typeof(TestCommunicationCtrl3), GetLookup());
            node.Nodes.Add(child);

            child = new LeTreeNode("RS5-Telegramme");
            child.Content.AppContent = new ControlTag(typeof(TestCommunicationCtrl2), GetLookup());
            node.Nodes.Add(child);

            child = new LeTreeNode("RS5-Telegramme (Datei schreiben/lesen)");
            child.Content.AppContent = new ControlTag(typeof(TestCommunicationCtrl4), GetLookup());
            node.Nodes.Add(child);

            child = new LeTreeNode("Text auf Scannerdisplay anzeigen");
            child.Content.AppContent = new ControlTag(typeof(TestCommunicationCtrl5), GetLookup());
            node.Nodes.Add(child);

            child = new LeTreeNode("Telegramme (rudimentär)");
            child.Content.AppContent = new ControlTag(typeof(TestCommunicationCtrl1), GetLookup());
            node.Nodes.Add(child);
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode("Dateneingabe");
            child = new LeTreeNode("TestRenderCtrl");
            // This page's ControlTag carries no lookup.
            child.Content.AppContent = new ControlTag(typeof(TestRenderCtrl));
            node.Nodes.Add(child);
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode("Firmware assembly");
            node.Content.AppContent = new ControlTag(typeof(FirmwareAssemblyCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode("Geräte Ident Parameter");
            node.Content.AppContent = new ControlTag(typeof(TestDeviceIdentParamsCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            ToolStripItemList itemList = new ToolStripItemList(4);
            itemList.Add(m_tsbExport2File);
            itemList.Add(m_tsbImportFromFile);

            TSBExport2File exportSafety = new TSBExport2File(GetLookup());
            exportSafety.Image = Telnelin.UIControlLibrary.Properties.Resources.SaveConfig2Disk32;
            exportSafety.ToolTipText = "Export safety configuration to file";
            Alrotra.FDT.PlutoUI.File.ExportSafetyConfig2File exportSafetyConfig = new Alrotra.FDT.PlutoUI.File.ExportSafetyConfig2File(GetLookup(), this);
            exportSafety.Click += exportSafetyConfig.ExportItem_Click;
            itemList.Add(exportSafety);

            TSBExport2File exportMisc = new TSBExport2File(GetLookup());
            exportMisc.Image = Telnelin.UIControlLibrary.Properties.Resources.SaveMisc2Disk32;
            exportMisc.ToolTipText = "Export misc configuration to file";
            Alrotra.FDT.PlutoUI.File.ExportMiscConfig2File exportMiscConfig = new Alrotra.FDT.PlutoUI.File.ExportMiscConfig2File(GetLookup(), this);
            exportMisc.Click += exportMiscConfig.ExportItem_Click;
            itemList.Add(exportMisc);

            TSBExport2File exportComm = new TSBExport2File(GetLookup());
            exportComm.Image = Telnelin.UIControlLibrary.Properties.Resources.SaveComm2Disk32;
            exportComm.ToolTipText = "Export communication configuration to file";
            Alrotra.FDT.PlutoUI.File.ExportCommConfig2File exportCommConfig = new Alrotra.FDT.PlutoUI.File.ExportCommConfig2File(GetLookup(), this);
            exportComm.Click += exportCommConfig.ExportItem_Click;
            itemList.Add(exportComm);

            TSBExport2File exportPnComm = new TSBExport2File(GetLookup());
            exportPnComm.Image = Telnelin.UIControlLibrary.Properties.Resources.SavePnComm2Disk32;
            exportPnComm.ToolTipText = "Export Profinet Comm configuration (PnComm) to file";
            Alrotra.FDT.PlutoUI.File.ExportPnCommConfig2File exportPnCommConfig = new Alrotra.FDT.PlutoUI.File.ExportPnCommConfig2File(GetLookup(), this);
            exportPnComm.Click += exportPnCommConfig.ExportItem_Click;
            itemList.Add(exportPnComm);

            TSBExport2File exportPnIm = new TSBExport2File(GetLookup());
            exportPnIm.Image = Telnelin.UIControlLibrary.Properties.Resources.SavePnIm2Disk32;
            exportPnIm.ToolTipText = "Export Profinet I&M configuration (PnIm) to file";
            Alrotra.FDT.PlutoUI.File.ExportPnImConfig2File exportPnImConfig = new Alrotra.FDT.PlutoUI.File.ExportPnImConfig2File(GetLookup(), this);
            exportPnIm.Click += exportPnImConfig.ExportItem_Click;
            itemList.Add(exportPnIm);

            tabReiter.Content.ToolStripItems = itemList;
        }

        // Synchonized Update-Eingang aus der DtmCore - Kommunikationsrichtung 
        private void SynchronizedUpdateUi(object args)
        {
            // Dispatches an update on the UI thread, reached through UpdateUI or directly from
            // PerformDeviceSelection. Reason constants from eUpdateReason, eTransactionService and
            // eAuthenticationService share one int switch, so their values must stay distinct,
            // since C# rejects duplicate case labels. Unknown reasons are logged as errors, and
            // any exception is logged as fatal and swallowed. Branches that return early for
            // missing details skip their status area refresh.
            try
            {
                UpdateUiArgs updateUiArgs = (UpdateUiArgs)args;

                switch (updateUiArgs.Reason)
                {
                    case (int)eUpdateReason.LevelChange:
                        // Shows the dialog built in ConfigureToolBar.
                        m_changeUserLevelDlg.ShowDialog(this);
                        break;
                    case (int)eUpdateReason.ModelLoadingFinished:
                        break;
                    case (int)eUpdateReason.TransactionFinished:
                        // Data means finished transaction
                        ITransactionCommand fin = updateUiArgs.Details as ITransactionCommand;
                        // The finished command carries its own callback, invoked here on the UI
                        // thread.
                        if (fin != null && fin.OnTransactionCB != null)
                        {
                            fin.OnTransactionCB(fin);
                        }
                        break;
                    case (int)eTransactionService.ConnectionStateChanged:
                        // Data means connectionstate changed args
                        ConnectionStateChangedEventArgs conStateChanged = updateUiArgs.Details as ConnectionStateChangedEventArgs;
                        if (conStateChanged != null)
                        {
                            if (m_EventClient != null)
                            {
                                // Listeners get the event first, then the status item shows the
                                // new state's name.
                                m_EventClient.FireConnectionStateChanged(conStateChanged);
                            }
                            this.StatusArea[eStatusAreaItems.ConnectionState].State = conStateChanged.ConnectionState.ToString();
                        }
                        break;
                    case (int)eUpdateReason.UserLevelConfirmResult:
                        // Data means finished userLevel change
                        FinishedULChangeObject ulObj = updateUiArgs.Details as FinishedULChangeObject;
                        // The stored callback receives the confirmation result.
                        if (ulObj != null && ulObj.CB != null)
                        {
                            ulObj.CB(ulObj.Result);
                        }

                        break;
                    case (int)eAuthenticationService.UserLevelChanged:
                        // Data means UserLevelChangedEventArgs
                        UserLevelChangedEventArgs ulChanged = updateUiArgs.Details as UserLevelChangedEventArgs;
                        if (ulChanged != null)
                        {
                            if (m_EventClient != null)
                            {
                                m_EventClient.FireUserLevelChanged(ulChanged);
                            }

                            this.StatusArea[eStatusAreaItems.UserLevel].Text = ulChanged.UserLevelTxt;

                            // When the new user level leaves the selected tab hidden or disabled,
                            // the identification tab is selected instead.
                            if (!SelTab.Visible || !SelTab.Enabled)
                            {
                                m_tabIdent.Checked = true;
                            }

                            base.HeadArea.TabPanel.ReorgContent();
                        }
                        break;
                    // Rebuilds the process and diagnosis trees and pushes each to the view only
                    // when its tab is checked; export is enabled only with a defined type
                    // identification, and the head area identification is refreshed.
                    case (int)eUpdateReason.UpdateSubNavProcess:
                        InitializeSubNavProcess(m_tabProcess);
                        if (m_tabProcess.Checked)
                        {
                            UpdateTreeView(m_tabProcess.TreeNodes.ToArray(), m_tabProcess.Text);
                        }

                        InitializeSubNavDiagnosis(m_tabDiagnosis);
                        if (m_tabDiagnosis.Checked)
                        {
                            UpdateTreeView(m_tabDiagnosis.TreeNodes.ToArray(), m_tabDiagnosis.Text);
                        }

                        m_tsbExport2File.Enabled = m_typeIdentService.DtmTypeIdent.IsDefined();
                        DisplayTypeIdentification();
                        break;
                    case (int)eUpdateReason.AfterSave:
                        if (m_EventClient != null)
                        {
                            m_EventClient.FireAfterSave();
                        }
                        UpdateSumParamState();
                        break;
                    case (int)eUpdateReason.BusInformationChanged:
                        if (m_EventClient != null)
                        {
                            m_EventClient.FireBusInformationChanged();
                        }
                        break;


                    // Relays a changed parameter to the EventClient event of its model, named by
                    // the container Tag; decision parameters of the Config model first restructure
                    // the config tree. A missing parameter or Tag returns before the status
                    // refresh.
                    case (int)eUpdateReason.ParamValueChanged:
                        // Data means parameter
                        IParameter eventParam = updateUiArgs.Details as IParameter;
                        if (eventParam == null)
                        {
                            return;
                        }

                        string paramModel = eventParam.ParameterContainer.Tag as string;
                        if (string.IsNullOrEmpty(paramModel))
                        {
                            return;
                        }

                        switch (paramModel)
                        {
                            case "Config":
                                {
                                    // Modelabhaengige Post-Processing
                                    if (eventParam.DecisionParameter)
                                    {
                                        UpdateSubNavConfig(eventParam);
                                    }

                                    if (m_EventClient != null)
                                    {
                                        m_EventClient.FireConfigParamValueChanged(eventParam);
                                    }
                                }
                                break;
                            case "Misc":
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireMiscParamValueChanged(eventParam);
                                }
                                break;
                            case "Comm":
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireCommParamValueChanged(eventParam);
                                }
                                break;
                            case "PnComm":
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FirePnCommParamValueChanged(eventParam);
                                }
                                break;
                            case "PnIm":
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FirePnImParamValueChanged(eventParam);
                                }
                                break;
                        }

                        UpdateSumParamState();
                        UpdateInstanceDataSetState();
                        break;
                    // Only Config checksum changes are relayed; the status area is refreshed for a
                    // checksum change in any model.
                    case (int)eUpdateReason.ConfigChecksumChanged:
                        // Data means ChecksumChangedArgs which means the parameter has changed
                        ChecksumChangedArgs checksumArgs = updateUiArgs.Details as ChecksumChangedArgs;
                        if (checksumArgs == null)
                        {
                            return;
                        }

                        string chksumModel = checksumArgs.Parameter.ParameterContainer.Tag as string;

                        // Firing Events
                        if (!string.IsNullOrEmpty(chksumModel))
                        {
                            if ((chksumModel.Equals("Config")) && (m_EventClient != null))
                            {
                                m_EventClient.FireConfigChecksumChanged(checksumArgs);
                            }
                        }

                        // Update StatusArea
                        UpdateSumParamState();
                        UpdateInstanceDataSetState();

                        break;
                    // Rebuilds the tree of the model named by the container Tag, pushes it to the
                    // view when its tab is checked, relays the change, then refreshes the status
                    // area.
                    case (int)eUpdateReason.ContentChanged:

                        // Data means model
                        IParameterContainer conChanged = updateUiArgs.Details as IParameterContainer;
                        if (conChanged == null)
                        {
                            return;
                        }

                        string model = conChanged.Tag as string;
                        if (string.IsNullOrEmpty(model))
                        {
                            return;
                        }

                        switch (model)
                        {
                            case "Config":
                                {
                                    InitializeSubNavConfig(m_tabConfig);
                                    if (m_tabConfig.Checked)
                                    {
                                        UpdateTreeView(m_tabConfig.TreeNodes.ToArray(), m_tabConfig.Text);
                                    }
                                    if (m_EventClient != null)
                                    {
                                        m_EventClient.FireConfigContentChanged(conChanged);
                                    }

                                    // For Config, the IO storage defaults are reset first, then an
                                    // IO usage request goes to the device; its reply later
                                    // overwrites the pin entries.
                                    IOCommonData.SetDefaultDataStorage(m_DtmUserConfig, m_IoManager);
                                    FillDataStorageWithDataFromDevice();

                                    if (conChanged.HasDefaultValues())
                                    {
                                        // Set first FR:
                                        SetFirstFRActive();
                                    }

                                    // Prüfung auf Existenz
                                    string devTypePath = PathTool.JoinPath("R:1[1]", "DevType");
                                    // The identified device type is written into the model's
                                    // DevType parameter when it exists and is active.
                                    IParameter param = m_configService.GetParameterById(devTypePath);
                                    if (param != null && param.Data != null && param.Active)
                                    {
                                        param.Data.StringValue = m_typeIdentService.DtmTypeIdent.DevType;
                                    }

                                }
                                break;
                            case "Misc":
                                InitializeMiscNodes();
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(), m_tabSettings.Text);
                                }
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireMiscContentChanged(conChanged);
                                }
                                break;
                            case "Comm":
                                InitializeCommunicationNode();
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(), m_tabSettings.Text);
                                }
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireCommContentChanged(conChanged);
                                }
                                break;
                            // The Profinet branches only reassemble the settings tree and push it
                            // when the settings tab is checked.
                            case "PnComm":
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(), m_tabSettings.Text);
                                }
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireMiscContentChanged(conChanged);
                                }
                                break;
                            case "PnIm":
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(), m_tabSettings.Text);
                                }
                                if (m_EventClient != null)
                                {
                                    m_EventClient.FireMiscContentChanged(conChanged);
                                }
                                break;
                        }
                        UpdateSumParamState();
                        UpdateInstanceDataSetState();
                        break;
                    // Ident data changes recompute the feature pages, rebuild the process tree,
                    // relay the details and refresh the instance data set state.
                    case (int)eUpdateReason.DeviceIdentDataSetChanged:
                        InitializeProcessFeatureNodes();
                        BuildSubNavProcess(m_tabProcess);
                        if (m_tabProcess.Checked)
                        {
                            UpdateTreeView(m_tabProcess.TreeNodes.ToArray(), m_tabProcess.Text);

                        }
                        if (m_EventClient != null)
                        {
                            m_EventClient.FireDeviceIdentDataChanged(updateUiArgs.Details);
                        }

                        UpdateInstanceDataSetState();
                        break;
                    default:
                        if (Logger != null)
                        {
                            Logger.ErrorFormat("Unknown UpdateReason: {0} received", updateUiArgs.Reason);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.Fatal("Exception in SynchronizedUpdateUI", ex);
                }
            }
        }

        /// <summary>
        /// Read the actual io configuration from the device
        /// </summary>
        private void FillDataStorageWithDataFromDevice()
        {
            // Sends an IO usage telegram with a fresh GUID as transaction id, only when user
            // config exists and the transaction service is connected; the reply is handled in
            // FillDataStorageWithDataFromDeviceCB.
            if (m_DtmUserConfig == null)
            {
                return;
            }

            if ((m_TransService != null) && m_TransService.Connected)
            {
                TeleIoUseReq iopinTelRequest = new TeleIoUseReq();
                m_TransService.TransactionRequest(Guid.NewGuid().ToString("D"),
                    iopinTelRequest.Serialize(),
                    GetLookup(),
                    FillDataStorageWithDataFromDeviceCB,
                    iopinTelRequest.Header2Type,
                    iopinTelRequest.Header2Dest);
            }
        }

        private void FillDataStorageWithDataFromDeviceCB(ITransactionCommand command)
        {
            try
            {
                // A failed transaction is rethrown into the catch below and logged.
                if (command.Exception != null)
                {
                    throw command.Exception;
                }

                TeleIoUseRes telRes = new TeleIoUseRes();
                telRes.Deserialize(command.RecvData);

                // Variant 'A' has 8 user pins, other variants 12.
                char variant = m_IoManager.GetDeviceVariant();
                int MAX_USER_PINS = 12;
                if (variant.Equals('A'))
                {
                    MAX_USER_PINS = 8;
                }

                for (int i = 0; i < MAX_USER_PINS; i++)
                {
                    // GetPinsIoNumber gives the IO number for a pin or -1 for none. Numbers 1 to 8
                    // select Io1 to Io8; any other number uses Io1. Example: variant 'B' with pin
                    // 3 on IO 5 stores Io5's signal name under PinsConfigurationList[2].
                    int inputNumber = IOCommonData.GetPinsIoNumber(variant, i + 1);
                    if (!inputNumber.Equals(-1))
                    {
                        string telSignal;
                        TeleIoUseRes.IoType ioType;
                        // Get the telsignal from the Tele-Object
                        if (inputNumber.Equals(1))
                        {
                            ioType = telRes.Content.Io1;
                        }
                        else if (inputNumber.Equals(2))
                        {
                            ioType = telRes.Content.Io2;
                        }
                        else if (inputNumber.Equals(3))
                        {
                            ioType = telRes.Content.Io3;
                        }
                        else if (inputNumber.Equals(4))
                        {
                            ioType = telRes.Content.Io4;
                        }
                        else if (inputNumber.Equals(5))
                        {
                            ioType = telRes.Content.Io5;
                        }
                        else if (inputNumber.Equals(6))
                        {
                            ioType = telRes.Content.Io6;
                        }
                        else if (inputNumber.Equals(7))
                        {
                            ioType = telRes.Content.Io7;
                        }
                        else if (inputNumber.Equals(8))
                        {
                            ioType = telRes.Content.Io8;
                        }
                        else
                        {
                            ioType = telRes.Content.Io1;
                        }
                        telSignal = ioType.Signal.ToString();
                        // Only pin keys already present in the storage are overwritten; no new
                        // keys are added.
                        if (m_DtmUserConfig.Contains(IOCommonData.PinsConfigurationList[i]))
                        {
                            m_DtmUserConfig.Set(IOCommonData.PinsConfigurationList[i], telSignal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OnOperatingParameterTransactionCB:" + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Asks the current parameter page whether its parameters are confirmed; called from
        /// another thread it blocks on Invoke until the UI thread returns the result.
        /// </summary>
        public bool CheckConfirmation(string msgKey)
        {
            bool result = true;

            if (this.InvokeRequired)
            {
                result = (bool)this.Invoke(new Func<bool>(() => CheckConfirmationInternal(msgKey)));
            }
            else
            {
                result = CheckConfirmationInternal(msgKey);
            }

            return result;
        }

        /// <summary>
        /// Returns true when the app panel holds no DivParamPanelBase; otherwise returns its
        /// CheckParamConfirmation result and shows a warning box when that is false. A null or
        /// empty msgKey leaves the message body empty; the caption comes from the library
        /// resources.
        /// </summary>
        private bool CheckConfirmationInternal(string msgKey)
        {
            Telnelin.UIControlLibrary.DivParamPanelBase divConfirmPanel = null;
            bool isConfirmed = true;

            if (m_DtmClientArea.AppPanel != null)
            {
                divConfirmPanel = m_DtmClientArea.AppPanel.Content as Telnelin.UIControlLibrary.DivParamPanelBase;
            }

            if (divConfirmPanel != null)
            {
                isConfirmed = divConfirmPanel.CheckParamConfirmation();
                if (!isConfirmed)
                {
                    string confirmMsg = string.Empty;
                    if (!string.IsNullOrEmpty(msgKey))
                    {
                        confirmMsg = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(msgKey, m_cultureSwitcher.Language);
                    }
                    MessageBox.Show(
                        this,
                        confirmMsg,
                        Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("MsgSafeParamCaption", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                }
            }
            return isConfirmed;
        }

        /// <summary>
        /// Before release shows the unconfirmed-parameters warning when needed, then unhooks events
        /// and unregisters; the warning's result does not stop the release.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            CheckConfirmationInternal("MsgParamUnconfirmedClose");

            // unregister events
            UnregisterDtm();
        }

        /// <summary>
        /// Registers this instance of the PlutoView within the DtmManager.
        /// </summary>
        private void RegisterDtm()
        {
            // Registers with the DTM only when Dtm is an IDTMBaseServices, storing the returned
            // flag in _dataSetLocked. A failure is logged, or shown in a message box when no
            // logger is available.
            IDTMBaseServices dtmManager = this.Dtm as IDTMBaseServices;
            if (dtmManager != null)
            {
                try
                {
                    _dataSetLocked = dtmManager.RegisterActiveXControl(this.ProgId,
                        this.InvokeId, this, true);
                }
                catch (Exception ex)
                {
                    if (this.Logger != null)
                    {
                        Logger.Error("PlutoView.RegisterDtm", ex);
                    }
                    else
                    {
                        MessageBox.Show(this, ex.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Unregister this instance of the PlutoView from within the DtmManager.
        /// </summary>
        private void UnregisterDtm()
        {
            // Removes the handlers added during configuration, then unregisters from the DTM
            // manager when available. Removing with a new delegate works because delegates compare
            // equal by target and method.
            m_DtmUserConfig.DataStorageChanged -=
                new DataStorageChanged(DtmUserConfig_DataStorageChanged);

            m_DtmClientArea.NavColumn.Resize -= new EventHandler(Column_Resized);
            m_DtmClientArea.RightColumn.Resize -= new EventHandler(Column_Resized);
            m_HeadArea.IdentPanel.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            m_DtmClientArea.NavColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            m_DtmClientArea.RightColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            StatusArea.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);

            IDTMBaseServices dtmManager = this.Dtm as IDTMBaseServices;
            if (dtmManager != null)
            {
                dtmManager.UnregisterActiveXControl(this.InvokeId, true);
            }
        }

        /// <summary>
        /// Accepts a single associated lookup; a second call throws ArgumentException. After this,
        /// GetLookup returns a proxy over the associated and default lookups.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if (m_AssocLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }
            m_AssocLookup = lookup;
        }
    }
}
