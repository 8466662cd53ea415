/*
 * Builds and drives a COM-visible FDT ActiveX view for the device: the tool strip, the status area
 * and a navigation tree per tab (identification, process, diagnosis, settings, configuration,
 * service, development), filled from up to five IModelDataService parameter models. GetLookup
 * builds the shared service lookup on first use, and every control created here gets that lookup
 * through its ControlTag. The DTM reports changes through IUpdateUI.UpdateUI, which passes them to
 * the UI thread by SynchronizationContext. SynchronizedUpdateUi then picks a branch by reason
 * code, rebuilds the affected trees, refreshes status items and forwards events through the
 * EventClient. Column widths, area visibility and the chosen language are kept in m_DtmUserConfig
 * under keys built from control types. UpdateSubNavConfig keeps the configuration tree in step
 * with decision parameters such as ProtMod, BankMod, SigMod, the field-record mode and ReflMod.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using log4net;
using Jigfdt.Fdt100;
using Interop.dtmMANAGERSatellite_01;
using Telnelin.AuthenticationService;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045UI.Configuration;
using Telnelin.RS6045UI.Diagnosis;
using Telnelin.RS6045UI.ConfigurationFromRS4;
using Telnelin.RS6045UI.Fields;
using Telnelin.RS6045UI.Fields.ImportExportFields;
using Telnelin.RS6045UI.Identification;
using Telnelin.RS6045UI.Process;
using Telnelin.RS6045UI.Service;
using Telnelin.RS6045UI.Settings;
using Telnelin.Parameter;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.RS6045UI.File;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using Telnelin.FDT.RS6045UI.Properties;
using Telnelin.FieldEditor;
using Telnelin.Help;
using Telnelin.LogService;
using Telnelin.RS6045.Properties;
using Telnelin.DevicePool;
using Telnelin.DevicePool.UI;
using Alrotra.Parameter.UI;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Alrotra.RS.Common;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.Compress;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Authentication;
using Telnelin.UIControlLibrary.File;
using Telnelin.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using System.Linq;
using Telnelin.I18N;
using Telnelin.FDT.Xml.DTMInformation;
using Telnelin.DevelopmentElsw.RS6045UI;
using Telnelin.FDT.DTMCommon;
using Telnelin.Xml;
using System.Drawing;
using Telnelin.Documentation;
using LeResources = Ixmerix.UIControlLibrary.Properties.Resources;
using TelnelinResources = Telnelin.UIControlLibrary.Properties.Resources;
using RsResources = Telnelin.RS6045UI.Properties.Resources;
using DeviceErrorListCtrl = Alrotra.PlutoUI.Diagnosis.DeviceErrorListCtrl;
using ServiceAccessListCtrl = Alrotra.PlutoUI.Service.ServiceAccessListCtrl;
using ResetDeviceItem = Alrotra.PlutoUI.Diagnosis.ResetDeviceItem;
using DeviceAccessListCtrl = Alrotra.PlutoUI.Diagnosis.DeviceAccessListCtrl;
using ServiceFileOpenCtrl = Alrotra.PlutoUI.Service.ServiceFileOpenCtrl;
using ServiceErrorListCtrl = Alrotra.PlutoUI.Service.ServiceErrorListCtrl;
using Rs6045Resources = Telnelin.RS6045.Properties.Resources;

namespace Telnelin.FDT.RS6045UI
{
    using Interop = global::Interop;
    [ComVisible(true)]
    [ProgId(MyProgId)]
    [Guid(MyGuid)]
    public partial class RS6045View : FdtActiveXImpl, 
        Interop.dtmMANAGERSatellite_01.IUpdateUI, 
        Telnelin.Services.IAssociatableLookup, 
        Telnelin.UIControlLibrary.IDivDisplay
    {

        #region Member
        /// <summary>
        /// These two constants feed the Guid and ProgId attributes and the base constructor, so
        /// together they are the identity under which COM and the frame application find this
        /// control. Changing either one changes that identity.
        /// </summary>
        private const string MyGuid = "96c77036-c631-46a9-ac45-cb180d8b6bde";
        private const string MyProgId = "Telnelin.FDT.RS6045UI.RS6045View";

        /// <summary>
        /// Receives the value returned by RegisterActiveXControl in RegisterDtm. It stays false if
        /// registration throws or if Dtm does not implement IDTMBaseServices.
        /// </summary>
        private bool _dataSetLocked = false;
        /// <summary>
        /// Built once, on the first GetLookup call, and reused after that. m_AssocLookup is set at
        /// most once, by AssociateLookup, and GetLookup combines it with this default lookup.
        /// </summary>
        private Lookup m_DefaultLookup;
        private Lookup m_AssocLookup;
        /// <summary>
        /// Created inside GetLookup, so it stays null until the first lookup request. That is why
        /// every Fire call in SynchronizedUpdateUi first checks it for null.
        /// </summary>
        private EventClient m_eventClient;

        /// <summary>
        /// Cache behind the Logger property. It stays null, and the lookup is tried again on each
        /// access, for as long as no ILogService can be found.
        /// </summary>
        private ILog m_logger;

        /// <summary>
        /// Created in the constructor with capacity 50. ConfigureToolBar registers the
        /// area-visibility split button and the two separators in it under their Name, and the
        /// ToolStripItemCollection property exposes it.
        /// </summary>
        protected LeToolStripItemCollection m_ToolStripItemCollection;

        #region TabReiter
        /// <summary>
        /// One PermissionTabReiter per main tab. SynchronizedUpdateUi reads Checked to decide
        /// whether a rebuilt list must also be pushed to the visible tree through UpdateTreeView.
        /// After a user-level change, m_tabIdent is the tab it falls back to.
        /// </summary>
        protected PermissionTabReiter<eUserLevel> m_tabIdent;
        protected PermissionTabReiter<eUserLevel> m_tabProcess;
        protected PermissionTabReiter<eUserLevel> m_tabConfig;
        protected PermissionTabReiter<eUserLevel> m_tabDiagnosis;
        protected PermissionTabReiter<eUserLevel> m_tabSettings;
        protected PermissionTabReiter<eUserLevel> m_tabService;
        protected PermissionTabReiter<eUserLevel> m_tabDevelopment;

        // user defined area for sub menu's
        private LeTreeNode m_commNode;
        /// <summary>
        /// Root of the Profinet subtree in the settings tab. It is either the PnComm root with the
        /// PnIm root as a child, or, when there is no PnComm model, the PnIm root alone.
        /// </summary>
        private LeTreeNode m_profinetNode;
        /// <summary>
        /// The node lists are kept between calls so that BuildSubNavSettings and BuildSubNavProcess
        /// can rebuild a tab by clearing it and re-adding the lists in a fixed order, without
        /// recreating the nodes that did not change.
        /// </summary>
        private TreeNodeItemList m_miscNodes;
        private TreeNodeItemList m_settingNodes;
        /// <summary>
        /// Holds the nodes that depend on device features. InitializeProcessFeatureNodes refills it
        /// when the device identification changes, and BuildSubNavProcess appends it after
        /// m_processNodes.
        /// </summary>
        private TreeNodeItemList m_processFeatureNodes;
        private TreeNodeItemList m_processNodes;
        #endregion

        /// <summary>
        /// Created in ConfigureToolBar and handed to the authentication tool strip item.
        /// SynchronizedUpdateUi shows it modally for reason -21, so ConfigureToolBar has to run
        /// before such a notification arrives.
        /// </summary>
        private ChangeUserLevelDlg m_changeUserLevelDlg;

        /// <summary>
        /// The all-areas entry of the visibility drop-down. AllAreas_VisibleChanged sets its check
        /// mark, which is checked when the identification panel, both columns and the status area
        /// are all hidden.
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;

        /// <summary>
        /// The same export and import item instances are placed on several tool strips. The
        /// settings and development tabs both add the tool strip button, and InitializeSubNavConfig
        /// adds the menu items to its split buttons. Reason 24 sets whether the export button is
        /// enabled.
        /// </summary>
        private TSBExport2File m_tsbExport2File;
        private TSMIExport2File m_tsmiExport2File;
        private DtmExport2File m_dtmExport2File;

        private TSBImportFromFile m_tsbImportFromFile;
        private TSMIImportFromFile m_tsmiImportFromFile;
        private DtmImportFromFile m_dtmImportFromFile;

        /// <summary>
        /// The RS4 import menu item. InitializeSubNavConfig adds it to the configuration tool strip
        /// whether or not a configuration model is loaded.
        /// </summary>
        private TSMIItemImportRS4Config m_tsmiImportRs4Config;
        private ImportFromRS4Item m_importRs4Config;

        /// <summary>
        /// Used to create field tree nodes, to give the KB context menus access to the field editor
        /// and to clear its FieldCollection. It must be set before the configuration tree is built.
        /// </summary>
        protected FieldControl m_fieldControl = null;

        /// <summary>
        /// DtmTypeIdent decides whether the head area labels are filled and whether export is
        /// enabled. PerformDeviceSelection sets a new type identification here with origin fromUi.
        /// </summary>
        private TypeIdentService m_typeIdentService;
        /// <summary>
        /// Supplies the device checksums compared in UpdateInstanceDataSetState, the feature flags
        /// read by InitializeProcessFeatureNodes and the DevType read by SetDeviceType.
        /// </summary>
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<IdentParamsRsl400> m_deviceIdentityService;
        /// <summary>
        /// Its Language is the CultureInfo passed to every resource lookup and dialog in this
        /// class, so it must be set before any tab, tool strip or status area is configured.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Per-user layout store. It holds visibility and width entries under the keys from
        /// CreateVisibleKey and CreateWidthKey, and the language code under "Dtm.Lang".
        /// </summary>
        private DataStorage m_DtmUserConfig;

        /// <summary>
        /// The five model services. SynchronizedUpdateUi routes their notifications by each
        /// container's Tag string: "Config", "Misc", "Comm", "PnComm" or "PnIm".
        /// UpdateSumParamState reads IsDirty on the first three without a null check, so those
        /// three must be set before status updates run. The Profinet pair is optional and is
        /// checked for null and HasModel wherever it is used.
        /// </summary>
        private IModelDataService m_configService;
        private IModelDataService m_commService;
        private IModelDataService m_miscService;
        private IModelDataService m_pnCommService;
        private IModelDataService m_pnImService;
        /// <summary>
        /// Supplies the scope and item names (ParameterFR, ParameterFRMod, ParameterFRModA) used to
        /// find field-record sets, their mode parameter and their child set in the configuration
        /// model.
        /// </summary>
        private ParameterAccessProfile m_parameterAccessProfile;

        /// <summary>
        /// A single settings object passed as ControlTag argument to both the UDP viewer settings
        /// node and its beams sub-node, so both controls work on the same data.
        /// </summary>
        private UdpViewerSettingsData m_udpViewerSettingsData;

        /// <summary>
        /// Set by SetReplaceDictionary to Constants.ReplaceDictionary for device type "311S" and to
        /// null otherwise, then pushed into the HtmlHelpViewer.
        /// </summary>
        private Dictionary<string, string> m_replaceDictionary;

        /// <summary>
        /// Written by SetDeviceType. GetProductDesignation, SetHeadAreaPicture and
        /// SetReplaceDictionary call Equals on it, so it must hold a value before any of them runs.
        /// </summary>
        private string m_deviceType;
        #endregion

        #region Member
        /// <summary>
        /// On the first call this builds a LazyServiceLookup holding this view, the tool strip, the
        /// help viewer, the status area, a new EventClient and a Timer, and then caches it. Every
        /// call made after AssociateLookup returns a new ProxyLookup combining the associated
        /// lookup with the default one. Callers should therefore not compare returned lookups by
        /// reference.
        /// </summary>
        public override Telnelin.Services.Lookup GetLookup()
        {
            if (m_DefaultLookup == null)
            {
                LazyServiceLookup serviceLookup = new LazyServiceLookup();
                // Registering the view and its main areas lets the controls created through
                // ControlTag, which receive this lookup, reach the tool strip, the help viewer and
                // the status area.
                serviceLookup.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);

                // The event client is created here and nowhere else in this class, which is why
                // m_eventClient is null until the first lookup request.
                m_eventClient = new EventClient();
                serviceLookup.Add(m_eventClient);

                // A WinForms timer with a 500 ms interval, shared through the lookup. It is not
                // started here; whoever resolves it from the lookup decides whether to run it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 500;
                serviceLookup.Add(timer);

                m_DefaultLookup = serviceLookup;
            }

            // The proxy is created again on every call. Only m_DefaultLookup is cached.
            if (m_AssocLookup != null)
            {
                return new ProxyLookup(m_AssocLookup, m_DefaultLookup);
            }
            else
            {
                return m_DefaultLookup;
            }
        }

        /// <summary>
        /// Resolves the logger lazily through the lookup and names it after ProgId. It returns null
        /// while no ILogService is registered, which is why every call site checks Logger for null.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    ILogService logService = GetLookup().LookFor<ILogService>();
                    if (logService != null)
                    {
                        m_logger = logService.GetLogger(ProgId);
                    }
                }

                return m_logger;
            }
        }

        public Ixmerix.UIControlLibrary.LeToolStripItemCollection ToolStripItemCollection
        {
            get { return m_ToolStripItemCollection; }
        }
        #endregion

        /// <summary>
        /// Passes MyProgId to the base control, hides the control, names it and turns on GDI+
        /// rendering for the navigation tree. The areas, tabs and services are set up later by the
        /// Configure… and InitializeSubNav… methods.
        /// </summary>
        public RS6045View()
            : base(MyProgId)
        {
            this.Hide();
            this.Name = "RS6045View";
            this.DtmClientArea.NavContent.UseGdiPRendering = true;

            // Capacity 50 is only the initial size. ConfigureToolBar adds items by Name.
            m_ToolStripItemCollection = new LeToolStripItemCollection(50);
        }

        /// <summary>
        /// Non-negative reasons are posted, so the DTM continues at once and the handler runs later
        /// on the UI thread. Negative reasons are sent, so the caller blocks until the handler has
        /// finished. For example, reason -21 sends, so the change-user-level dialog has been closed
        /// before UpdateUI returns, while reason 25 (parameter value changed) is posted.
        /// </summary>
        void Interop.dtmMANAGERSatellite_01.IUpdateUI.UpdateUI(int reason, object details)
        {
            if (reason >= 0)
            {
                SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason,
                    details));
            }
            else
            {
                SynchronizationContext.Send(SynchronizedUpdateUi, new UpdateUiArgs(reason,
                    details));
            }
        }

        /// <summary>
        /// Runs after the help browser has loaded a page. It paints the page body in the panel
        /// background colour, hides the element with id "FHNonScroll" and moves that element's
        /// trimmed text into the headline at the bottom of the right column. Any exception, for
        /// example when the sender is not a WebBrowser, is logged and not rethrown.
        /// </summary>
        private void HelpViewerDocumentCompleted(Object sender,
            System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                System.Windows.Forms.WebBrowser somebody = sender as System.Windows.Forms.WebBrowser;
                somebody.Document.Body.Style = "background-color: " +
                    ColorTranslator.ToHtml(Konstanten.colorBackPanel);

                // When the page has no such element, the headline keeps whatever value it had
                // before.
                HtmlElement nonScrollElem = somebody.Document.GetElementById("FHNonScroll");
                if (nonScrollElem != null)
                {
                    nonScrollElem.Style = "display: none";

                    string content = nonScrollElem.InnerText.Trim();
                    // Text made only of whitespace trims to empty here and clears the headline
                    // instead of showing blanks.
                    if (string.IsNullOrEmpty(content))
                    {
                        m_DtmClientArea.RightColumnBottomHeadline = string.Empty;
                    }
                    else
                    {
                        m_DtmClientArea.RightColumnBottomHeadline = content;
                    }
                }
            }
            catch (Exception anException)
            {
                if (Logger != null)
                {
                    Logger.Error("Excpetion in RS6045.HelpViewerDocumentCompleted", anException);
                }
            }
        }

        private void ConfigureActionArea()
        {
        }

        /// <summary>
        /// Restores the saved visibility of the status area (default visible) and then subscribes
        /// to VisibleChanged, so the restore itself is not written back. It then sets the culture
        /// and initial state of each status item. It reads m_DtmUserConfig, m_cultureSwitcher and
        /// the model services, so those must be set beforehand.
        /// </summary>
        private void ConfigureStatusArea()
        {
            // The key is the status area's runtime type name followed by ".Visible", the same key
            // AllAreas_VisibleChanged writes when the area is hidden or shown again.
            string visKey = CreateVisibleKey(this.StatusArea);
            this.StatusArea.Visible = m_DtmUserConfig.Get<bool>(visKey, true);
            m_StatusArea.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);


            StatusArea.CultureInfo = m_cultureSwitcher.Language;

            // connection state
            var transactionService = GetLookup().LookFor<ITransactionService>();
            // When no ITransactionService is registered, the connection state is shown as
            // Disconnected, the same as when the service reports no connection.
            if (transactionService != null && transactionService.Connected)
            {
                StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Disconnected.ToString();
            }

            // communication state
            StatusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.noState.ToString();

            // configuration state
            UpdateSumParamState();

            // device measurement data
            UpdateInstanceDataSetState();

            // protocol state
            StatusArea.SetItemVisibility(eStatusAreaItems.ProtocolState, false);

            // user level
            var authService = GetLookup().LookFor<IAuthenticationService>();
            // When there is no authentication service or it has no text, the user-level item is
            // cleared instead of keeping an old value.
            if (authService != null && authService.UserLevelTxt != null)
            {
                StatusArea[eStatusAreaItems.UserLevel].Text = authService.UserLevelTxt;
            }
            else
            {
                StatusArea[eStatusAreaItems.UserLevel].Text = string.Empty;
            }

            // device mode
            StatusArea[eStatusAreaItems.DeviceMode].Text = string.Empty;

        }

        /// <summary>
        /// Shows Modified when any of the configuration, communication or misc models is dirty, and
        /// Normal otherwise. The two Profinet services do not take part. Parameter changes,
        /// checksum changes, content changes and saves all call this.
        /// </summary>
        private void UpdateSumParamState()
        {
            if (m_configService.IsDirty ||
                m_commService.IsDirty ||
                m_miscService.IsDirty)
            {
                StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Modified.ToString();
            }
            else
            {
                StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Normal.ToString();
            }
        }

        /// <summary>
        /// Compares the checksum noticed from the device with each model's current
        /// ConfigurationChecksum, for all five models. Because &amp;&amp; binds tighter than ||,
        /// each pair is tested on its own, and an empty noticed checksum skips that model. For
        /// example, noticed config "A1" equal to the model's "A1", an empty comm value and noticed
        /// misc "B2" against model "B3" give Modified.
        /// </summary>
        private void UpdateInstanceDataSetState()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_deviceIdentityService.NoticedDeviceChecksumConfig) &&
                    !m_deviceIdentityService.NoticedDeviceChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum) ||
                !string.IsNullOrEmpty(m_deviceIdentityService.NoticedDeviceChecksumComm) &&
                    !m_deviceIdentityService.NoticedDeviceChecksumComm.Equals(m_commService.ParamContainer.ConfigurationChecksum) ||
                !string.IsNullOrEmpty(m_deviceIdentityService.NoticedDeviceChecksumMisc) &&
                    !m_deviceIdentityService.NoticedDeviceChecksumMisc.Equals(m_miscService.ParamContainer.ConfigurationChecksum) ||
                !string.IsNullOrEmpty(m_deviceIdentityService.NoticedDeviceChecksumPnComm) &&
                    !m_deviceIdentityService.NoticedDeviceChecksumPnComm.Equals(m_pnCommService.ParamContainer.ConfigurationChecksum) ||
                !string.IsNullOrEmpty(m_deviceIdentityService.NoticedDeviceChecksumPnIm) &&
                    !m_deviceIdentityService.NoticedDeviceChecksumPnIm.Equals(m_pnImService.ParamContainer.ConfigurationChecksum))
                {
                    StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.Modified.ToString();
                }
                else
                {
                    StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.None.ToString();
                }
            }
            catch (Exception)
            {
                // Any exception while reading the services or checksums yields None, so a model
                // that cannot be compared never shows as Modified.
                StatusArea[eStatusAreaItems.InstanceDataSet].State = StatusItem.eInstanceDataSet.None.ToString();
            }
        }

        /// <summary>
        /// Fills m_toolStripItems with the left group (area visibility, authentication, separator)
        /// and the right group (language, help/about, separator), then replaces the tool strip
        /// contents with that list. It needs m_cultureSwitcher, m_DtmUserConfig and the head,
        /// client and status areas to exist, and it creates m_changeUserLevelDlg.
        /// </summary>
        public void ConfigureToolBar()
        {
            System.Resources.ResourceManager rm = LeResources.ResourceManager;

            // *** left ***
            ToolStripSeparator sep = null;

            #region Area Visibility
            // The split button mirrors its first drop-down entry. It takes that entry's image,
            // text and check state, and keeps the entry in Tag for its ButtonClick handler.
            LeToolStripSplitButton showAreasSplit = new LeToolStripSplitButton(true);
            showAreasSplit.Name = "AreaVisibility";
            showAreasSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showAreasSplit.Alignment = ToolStripItemAlignment.Left;
            // Clicking the face of the button goes to AreaVisibility_Click. The arrow opens the
            // list of areas.
            showAreasSplit.ButtonClick += new EventHandler(AreaVisibility_Click);

            LeToolStripAreaVisibilityMenuItem menu = new LeToolStripAreaVisibilityMenuItem();
            menu.Text = rm.GetString("IdentificationArea", m_cultureSwitcher.Language);
            menu.Image = LeResources.IdentArea32;
            // Each visibility entry carries in Tag the ToggleVisibility delegate for its own area.
            menu.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            menu.Checked = true;
            // Subscribing the entry to its area's VisibleChanged keeps the check mark right when
            // the area is hidden by other means, such as ToggleVisibilityAllAreas.
            m_HeadArea.IdentPanel.VisibleChanged += new EventHandler(menu.Area_VisibleChanged);
            showAreasSplit.DropDownItems.Add(menu);
            showAreasSplit.Image = menu.Image;
            showAreasSplit.Text = menu.Text;
            showAreasSplit.Checked = menu.Checked;
            // Keeps the split button's own check state in step with the identification entry it
            // mirrors.
            menu.CheckedChanged += new EventHandler(showAreasSplit.MenuItem_CheckedChanged);
            showAreasSplit.Tag = menu;

            menu = new LeToolStripAreaVisibilityMenuItem();
            menu.Text = rm.GetString("NavigationArea", m_cultureSwitcher.Language);
            menu.Image = LeResources.NavArea32;
            menu.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            menu.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += new EventHandler(menu.Area_VisibleChanged);
            showAreasSplit.DropDownItems.Add(menu);

            menu = new LeToolStripAreaVisibilityMenuItem();
            menu.Text = rm.GetString("DescriptionArea", m_cultureSwitcher.Language);
            menu.Image = LeResources.DescriptionArea32;
            menu.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            menu.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(menu.Area_VisibleChanged);
            showAreasSplit.DropDownItems.Add(menu);

            // StatusArea
            menu = new LeToolStripAreaVisibilityMenuItem();
            menu.Text = rm.GetString("StatusArea", m_cultureSwitcher.Language);
            menu.Image = LeResources.StatusArea32;
            menu.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            menu.Checked = true;
            m_StatusArea.VisibleChanged += new EventHandler(menu.Area_VisibleChanged);
            showAreasSplit.DropDownItems.Add(menu);

            // all areas
            m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            m_allAreasMenuItem.Text = rm.GetString("AllAreas", m_cultureSwitcher.Language);
            m_allAreasMenuItem.Image = LeResources.AllArea32;
            // Its delegate is ToggleVisibilityAllAreas, which shows everything when nothing is
            // visible and otherwise hides everything.
            m_allAreasMenuItem.Tag = new ToggleVisibility(this.ToggleVisibilityAllAreas);
            m_allAreasMenuItem.Checked = true;
            showAreasSplit.DropDownItems.Add(m_allAreasMenuItem);

            m_toolStripItems.Add(showAreasSplit);
            // Only items given a Name and added to m_ToolStripItemCollection can be found by name
            // through the ToolStripItemCollection property.
            m_ToolStripItemCollection.Add(showAreasSplit.Name, showAreasSplit);
            #endregion

            #region Authentication
            // The same dialog instance is used by the authentication tool strip item and by reason
            // -21 in SynchronizedUpdateUi.
            m_changeUserLevelDlg = new ChangeUserLevelDlg(GetLookup());
            TSAuthenticationItem changeUserLevel = new TSAuthenticationItem(GetLookup());
            changeUserLevel.ChangeUserLevelDlg = m_changeUserLevelDlg;
            changeUserLevel.Name = "Authentication";
            changeUserLevel.ToolTipText = rm.GetString("ChangeAuthorisationLevel", 
                m_cultureSwitcher.Language);
            changeUserLevel.Alignment = ToolStripItemAlignment.Left;
            changeUserLevel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            changeUserLevel.Image = LeResources.UserControl32;
            m_toolStripItems.Add(changeUserLevel);
            #endregion

            sep = new ToolStripSeparator();
            sep.Name = "Sep1Left";
            sep.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            #region Language
            // Each language entry stores in Tag an int locale identifier. That value is written to
            // "Dtm.Lang" and compared with CultureSwitcher.Language.LCID. DisplaySelectedLanguage
            // casts every Tag to int, so every entry added here needs an int Tag.
            LeToolStripDropDownButton langSelect = new LeToolStripDropDownButton();
            langSelect.Name = "Language";
            langSelect.Alignment = ToolStripItemAlignment.Right;
            langSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Clicks on entries go to LanguageSelection_Click.
            langSelect.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.LanguageSelection_Click);

            LeToolStripMenuItem item = new LeToolStripMenuItem();
            item.Text = LeResources.German;
            item.Image = LeResources.DE;
            // The identifiers stored in Tag must match the LCID of the culture that
            // CultureSwitcher reports, or the "changed" overlay stays on the button.
            item.Tag = 1031;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.English;
            item.Image = LeResources.EN;
            item.Tag = 1033;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.Spanish;
            item.Image = LeResources.ES;
            item.Tag = 3082;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.French;
            item.Image = LeResources.FR;
            item.Tag = 1036;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.Italian;
            item.Image = LeResources.IT;
            item.Tag = 1040;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.Korean;
            item.Image = LeResources.KO;
            item.Tag = 1042;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.Portuguese;
            item.Image = LeResources.PT;
            item.Tag = 1046;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.Turkish;
            item.Image = LeResources.TR;
            item.Tag = 1055;
            langSelect.DropDownItems.Add(item);

            item = new LeToolStripMenuItem();
            item.Text = LeResources.SimplifiedChinese;
            item.Image = LeResources.ZH;
            item.Tag = 2052;
            langSelect.DropDownItems.Add(item);

            // Called after all entries have been added, because it searches the drop-down items
            // for the stored language.
            DisplaySelectedLanguage(langSelect);
            m_toolStripItems.Add(langSelect);
            #endregion

            // The help split button keeps its Help entry in Tag. Help_ButtonClick runs that
            // entry's Action, so clicking the face of the button is the same as choosing Help.
            var splitDrop = new LeToolStripSplitButton(true);
            splitDrop.Name = "Help";
            splitDrop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitDrop.Alignment = ToolStripItemAlignment.Right;
            splitDrop.ButtonClick += new EventHandler(Help_ButtonClick);

            #region Help
            item = new LeToolStripMenuItem();
            item.Text = rm.GetString("Help", m_cultureSwitcher.Language);
            item.Image = LeResources.Hilfe32;
            // The Action in Tag is what Help_ButtonClick invokes. The entry's own Click event is
            // routed to HelpMenuItem_Click.
            item.Tag = new Action(this.ShowHelp);
            item.Click += new EventHandler(HelpMenuItem_Click);
            splitDrop.Image = item.Image;
            splitDrop.Text = item.Text;
            splitDrop.Tag = item;
            splitDrop.DropDownItems.Add(item);
            #endregion

            #region About
            item = new LeToolStripMenuItem();
            item.Text = rm.GetString("About", m_cultureSwitcher.Language);
            item.Image = LeResources.About32;
            item.Tag = new Action(this.ShowAbout);
            item.Click += new EventHandler(HelpMenuItem_Click);
            splitDrop.DropDownItems.Add(item);
            #endregion

            m_toolStripItems.Add(splitDrop);

            sep = new ToolStripSeparator();
            sep.Name = "Sep1Right";
            sep.Alignment = ToolStripItemAlignment.Right;
            m_toolStripItems.Add(sep);
            m_ToolStripItemCollection.Add(sep.Name, sep);

            // Clearing the strip before AddRange makes m_toolStripItems the complete content of
            // the tool strip.
            this.m_ToolStrip.Items.Clear();
            this.m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Fixes the top panel of the right column at 200 pixels and shows the bottom header that
        /// HelpViewerDocumentCompleted fills from each help page.
        /// </summary>
        private void ConfigureRightColumn()
        {
            this.DtmClientArea.RightColumn.TopPanel.Height = 200;
            this.m_DtmClientArea.RightColumnBottomHeader.Visible = true;
        }

        /// <summary>
        /// Fills the device name, description and specification labels of the head area from the
        /// alias data of the current type. It returns without changes when the type is undefined,
        /// when no AliasSelector is registered or when no device matches the family and type.
        /// </summary>
        private void DisplayTypeIdentification()
        {
            if (!m_typeIdentService.DtmTypeIdent.IsDefined())
            {
                return;
            }

            AliasSelector aliasSelector = GetLookup().LookFor<AliasSelector>();
            if (aliasSelector == null)
            {
                return;
            }

            // Looks the device up by the family and type of the current type identification.
            XmlDevice device = aliasSelector.GetDevice(m_typeIdentService.DtmTypeIdent.DevFamily,
                m_typeIdentService.DtmTypeIdent.DevType);
            if (device == null)
            {
                return;
            }

            // The description reads "<named object name>: <formatted value>". For example, a Range
            // object named "Range" with value "x" gives "Range: x".
            m_HeadArea.IdentPanel.LabelGroup.DeviceName =
                aliasSelector.GetFormattedValue(device, "Designation").ToString();
            // Product information
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = string.Format("{0}: {1}",
                aliasSelector.GetNamedObject(device, "Range").Name,
                aliasSelector.GetFormattedValue(device, "Range") as string);
            // Scanner Description
            m_HeadArea.IdentPanel.LabelGroup.SpecText = aliasSelector.GetFormattedValue(device,
                "Description") as string;
        }

        #region Event Handling
        /// <summary>
        /// Opens the device selection only when the configuration tab has just become checked and a
        /// configuration service exists but holds no model. Unchecking the tab, a missing service
        /// or an existing model do nothing.
        /// </summary>
        private void TabConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_tabConfig.Checked)
            {
                return;
            }

            if (m_configService == null || m_configService.ParamContainer.HasModel())
            {
                return;
            }

            PerformDeviceSelection();
        }

        /// <summary>
        /// Same rule as for the configuration tab, tested against the misc service: checking the
        /// settings tab without a misc model asks for a device.
        /// </summary>
        private void TabSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_tabSettings.Checked)
            {
                return;
            }

            if (m_miscService == null || m_miscService.ParamContainer.HasModel())
            {
                return;
            }

            PerformDeviceSelection();
        }

        /// <summary>
        /// Shows the DeviceSelection dialog with the registered AliasSelector. On OK it builds a
        /// TypeIdentification from the chosen family, the selector's Oem and the chosen type, with
        /// ConfVersion reduced by VersionTool.ToMajorMinor. Cancel, a missing selector or a type
        /// that SetTypeIdentification rejects leave everything unchanged.
        /// </summary>
        private void PerformDeviceSelection()
        {
            AliasSelector aliasSelector = GetLookup().LookFor<AliasSelector>();
            if (aliasSelector == null)
            {
                return;
            }

            DeviceSelection dlg = new DeviceSelection(GetLookup(), "Sel");
            dlg.AliasSelector = aliasSelector;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                TypeIdentification typeIdent = new TypeIdentification(dlg.Result.Device.DeviceFamily,
                    aliasSelector.Oem, dlg.Result.Device.DeviceType);

                typeIdent.ConfVersion = VersionTool.ToMajorMinor(dlg.Result.DeviceVersion);

                // The navigation is rebuilt only when the type service accepts the new
                // identification.
                if (m_typeIdentService.SetTypeIdentification(typeIdent, eTypeOrigin.fromUi))
                {
                    BuildModelNavigation();
                }
            }
        }

        /// <summary>
        /// Builds the Configuration and Settings navigation from the loaded models, as their content
        /// changed: the models' configuration changes do not reach the view as content changed (26),
        /// so a type chosen here, or set elsewhere (the RS4 import's device selection), builds it so.
        /// </summary>
        private void BuildModelNavigation()
        {
            // Services are visited in the order configuration, misc, communication, PnComm, PnIm.
            // Null services and services without a model are skipped. PnComm and PnIm both lead to
            // InitializeProfinetNodes, so with both models present the Profinet subtree is built
            // twice in a row.
            foreach (IModelDataService service in new[] { m_configService, m_miscService, m_commService, m_pnCommService, m_pnImService })
            {
                if (service != null && service.ParamContainer.HasModel())
                {
                    // The handler is called directly rather than through the
                    // SynchronizationContext, so this must run on the UI thread. Exceptions are
                    // caught and logged inside SynchronizedUpdateUi.
                    SynchronizedUpdateUi(new UpdateUiArgs(26, service.ParamContainer));
                }
            }
        }

        private void DtmUserConfig_DataStorageChanged(ICollection<string> items)
        {
        }

        /// <summary>
        /// When any of the four areas is visible, all of them are hidden. When none is visible, all
        /// are shown. For example, with only the navigation column visible, visible becomes true,
        /// is negated to false, everything is hidden and false is returned. The head area is
        /// collapsed through Minimized rather than hidden.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            // false, wenn wir alles ausschalten sollen
            bool visible = ((m_HeadArea.IdentPanel.Visible ||
                m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible ||
                m_StatusArea.Visible));
            visible = !visible;

            // Suspending the layout applies the four changes in a single layout pass.
            this.SuspendLayout();

            m_HeadArea.Minimized = !visible;
            m_DtmClientArea.NavColumnVisible = visible;
            m_DtmClientArea.RightColumnVisible = visible;
            m_StatusArea.Visible = visible;

            this.ResumeLayout(false);
            this.PerformLayout();

            // The return value is the new visibility, so the calling menu entry can set its check
            // state from it.
            return visible;
        }

        /// <summary>
        /// Runs when any area changes visibility. The all-areas entry is checked only when nothing
        /// is visible. For a Control sender, its visibility is saved under its type key.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool somethingVisible = (m_HeadArea.IdentPanel.Visible ||
                m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible ||
                m_StatusArea.Visible);
            m_allAreasMenuItem.Checked = !somethingVisible;

            Control ctrl = null;
            if ((ctrl = sender as Control) != null)
            {
                string key = CreateVisibleKey(sender);
                // An existing key is rewritten only when the value differs. A new key is added
                // only when the area is hidden, because the readers use true as their default and
                // a visible area needs no entry. For example, hiding the navigation column the
                // first time adds "<type>.Visible" = false, and showing it again sets the entry
                // back to true.
                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<bool>(key) != ctrl.Visible)
                    {
                        m_DtmUserConfig.Set(key, ctrl.Visible);
                    }
                }
                else
                {
                    if (!ctrl.Visible)
                    {
                        // New entries are added with StorageType.Session.
                        m_DtmUserConfig.Add(key, StorageType.Session, ctrl.Visible);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the width of a resized column under its type key. Unlike visibility, a new key is
        /// added on the first resize whatever the width, with Session storage.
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
                    m_DtmUserConfig.Add(key, StorageType.Session, ctrl.Width);
                }
            }
        }

        private string CreateVisibleKey(object obj)
        {
            // The key depends only on the runtime type of the object, so separate instances of the
            // same type read and write the same entry.
            return obj.GetType().ToString() + ".Visible";
        }

        private string CreateWidthKey(object obj)
        {
            return obj.GetType().ToString() + ".Width";
        }
        #endregion

        private void ShowHelp()
        {
            // IHelpSupport is looked up on every call, and the result is used without a null
            // check.
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        private void ShowAbout()
        {
            // The about dialog is created before the information is read, so it is shown even when
            // reading fails.
            AboutDlg aboutDlg = new AboutDlg(m_cultureSwitcher.Language);
            try
            {
                // The DTM information XML from _GetInformation is deserialized to get the name,
                // version and date shown in the dialog.
                var dtmService = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                Telnelin.FDT.Xml.DTMInformation.FDT fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(dtmService._GetInformation());

                aboutDlg.DtmName = fdt.DtmInfo.VersionInformation.Name;
                aboutDlg.Version = fdt.DtmInfo.VersionInformation.Version;
                aboutDlg.Date = fdt.DtmInfo.VersionInformation.Date;
                // The licence texts are added after the version fields. If deserialization throws,
                // the dialog therefore shows neither version details nor licence texts, because
                // the empty catch skips the rest of the block.
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseInclude", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseITextSharp", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseMVPXml", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseLumenWorksFramework", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseSharpZipLib", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseAgaControls", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseLog4Net", m_cultureSwitcher.Language));
                aboutDlg.AddLicenseText(Rs6045Resources.ResourceManager.GetString("LicenseMDnsNet", m_cultureSwitcher.Language));
            }
            catch (Exception)
            {
            }

            aboutDlg.ShowDialog(this);
        }

        /// <summary>
        /// Follows the chain split button, its Tag menu item, that item's Tag Action, and runs the
        /// Action. If any link is missing or of another type, the click does nothing.
        /// </summary>
        private void Help_ButtonClick(Object sender, EventArgs e)
        {
            ToolStripMenuItem item = null;
            Action action = null;

            LeToolStripSplitButton splitButton = sender as LeToolStripSplitButton;
            if (splitButton != null)
            {
                item = splitButton.Tag as ToolStripMenuItem;
            }

            if (item != null)
            {
                action = item.Tag as Action;
            }

            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Reads the stored language (default 1033), finds the entry whose Tag matches and shows
        /// its text. Its plain flag is used when that language is also the running culture;
        /// otherwise the flag is merged with the "language changed" overlay. For example, stored
        /// 1031 with running culture 1033 shows the German text with the overlay. With no match,
        /// the button keeps no text or image.
        /// </summary>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            ToolStripMenuItem langToDisplay = null;

            int dtmLangCode = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            foreach (object item in dropDownButton.DropDownItems)
            {
                langToDisplay = item as ToolStripMenuItem;
                if (langToDisplay != null &&
                    (int)langToDisplay.Tag == dtmLangCode)
                {
                    dropDownButton.Text = langToDisplay.Text;
                    if (this.GetLookup().LookFor<CultureSwitcher>().Language.LCID == dtmLangCode)
                    {
                        dropDownButton.Image = langToDisplay.Image;
                    }
                    else
                    {
                        dropDownButton.Image = ImageTool.MergeImages(langToDisplay.Image, LeResources.LanguageChanged32);
                    }

                    // Stops at the first matching entry.
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the chosen language code in DtmDataStorage under "Dtm.Lang" with Session storage,
        /// starts an asynchronous write of the global configuration file, and updates the button
        /// image in the same way as DisplaySelectedLanguage. This method leaves the running culture
        /// unchanged, which is why a choice different from it gets the overlay.
        /// </summary>
        public void LanguageSelection_Click(Object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = null;

            LeToolStripDropDownButton dropButton = sender as LeToolStripDropDownButton;
            if (dropButton != null)
            {
                // The item comes from the drop-down button's Tag, not from the clicked item in the
                // event arguments, so nothing happens while that Tag holds no ToolStripMenuItem.
                item = dropButton.Tag as ToolStripMenuItem;
            }

            if (item != null)
            {
                DtmDataStorage storage = GetLookup().LookFor<DtmDataStorage>();
                storage.Set("Dtm.Lang", item.Tag);
                storage.SetStorageType("Dtm.Lang", StorageType.Session);
                // The write runs asynchronously, so the click handler returns before the file has
                // been updated.
                storage.Write2ConfigFileAsync(storage.GlobalConfigPath);

                if (this.GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int) item.Tag)
                {
                    dropButton.Image = item.Image;
                }
                else
                {
                    dropButton.Image = ImageTool.MergeImages(item.Image, LeResources.LanguageChanged32);
                }
            }


        }

        /// <summary>
        /// Restores the saved width (default 200) and visibility (default visible) of the
        /// navigation column. The Resize and VisibleChanged handlers are attached only after the
        /// restore, so applying the saved or default value is not written back as a user change.
        /// </summary>
        public void ConfigureNavColumn()
        {
            string key = CreateWidthKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.NavColumn.Resize += new EventHandler(Column_Resized);

            key = CreateVisibleKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.NavColumn.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
        }

        public void ConfigureAppArea()
        {
            // The top panel of the right column is hidden in this layout. ConfigureRightColumn
            // sets its height instead.
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            string key = CreateWidthKey(m_DtmClientArea.RightColumn);
            // Same restore-then-subscribe order as ConfigureNavColumn, with 200 as the default
            // width.
            m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.RightColumn.Resize += new EventHandler(Column_Resized);

            key = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
        }

        /// <summary>
        /// Adds the introduction, device data and specification nodes, each tied to a control type
        /// through a ControlTag carrying the lookup and to its help IDs, and gives the tab a tool
        /// strip with the detect-device item. The tree is not cleared first, so each call appends
        /// another set of nodes.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            System.Resources.ResourceManager rm = RsResources.ResourceManager;

            // The introduction title depends on m_deviceType through GetProductDesignation, so
            // m_deviceType must be set before this runs. RefreshSubNavIdentification updates the
            // title when the type changes.
            LeTreeNode introduction = new LeTreeNode(GetProductDesignation());
            introduction.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
            introduction.Content.HelpId = HelpID.CreateHtmlID("Ident-DeviceImage");
            introduction.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-DeviceImage");
            tabReiter.TreeNodes.Add(introduction);

            LeTreeNode devIdData = new LeTreeNode(rm.GetString("NodeDeviceData",
                m_cultureSwitcher.Language));
            devIdData.Content.AppContent = new ControlTag(typeof(DeviceIdentDataCtrl), GetLookup());
            devIdData.Content.HelpId = HelpID.CreateHtmlID("Ident-DeviceData");
            devIdData.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-DeviceData");
            tabReiter.TreeNodes.Add(devIdData);

            LeTreeNode specDesc = new LeTreeNode(rm.GetString("NodeSpecifications",
                m_cultureSwitcher.Language));
            specDesc.Content.AppContent = new ControlTag(typeof(TechnicalDataCtrl), GetLookup());
            specDesc.Content.HelpId = HelpID.CreateHtmlID("Ident-Specifications");
            specDesc.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-Specifications");
            tabReiter.TreeNodes.Add(specDesc);

            ToolStripItemList list = new ToolStripItemList(4);
            DetectDeviceItem detectDev = new DetectDeviceItem(GetLookup());
            detectDev.Name = "ToolIdentifyDevice";
            detectDev.Text = rm.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language);
            detectDev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detectDev.Image = LeResources.DetectDevice32;
            detectDev.Alignment = ToolStripItemAlignment.Left;
            list.Add(detectDev);

            tabReiter.Content.ToolStripItems = list;
        }

        /// <summary>
        /// Looks for the node whose control is an IntroductionCtrl, resets its title to the current
        /// product designation and refreshes the product information. When that node is the
        /// selected one, the shown content is rebuilt.
        /// </summary>
        private void RefreshSubNavIdentification(TabReiter tabReiter)
        {
            foreach(var node in tabReiter.TreeNodes) 
            {
                LeTreeNode leTreeNode = node as LeTreeNode;
                if(leTreeNode != null)
                {
                    IntroductionCtrl introCtrl = leTreeNode.Content.AppContent.Control as IntroductionCtrl;
                    if (introCtrl != null)
                    {
                        leTreeNode.Text = GetProductDesignation();

                        introCtrl.UpdateProductInfo();

                        // refresh ui if displayed
                        if (leTreeNode.Equals(DtmClientArea.NavContent.SelectedNode))
                        {
                            // Only the selected node needs its displayed content rebuilt. Other
                            // nodes show the new title the next time they are selected.
                            UpdateDtmContent(leTreeNode, leTreeNode.Content, leTreeNode.Text, true);
                        }
                    }
                }
            }
        }

        private string GetProductDesignation()
        {
            ResourceManager rm = RsResources.ResourceManager;
            String productTypeDesc;
            // Device type "311S" selects its own resource key. Every other type uses the general
            // one.
            if (m_deviceType.Equals("311S"))
            {
                productTypeDesc = rm.GetString("NodeDeviceImageRsl300", m_cultureSwitcher.Language);
            }
            else {
                productTypeDesc = rm.GetString("NodeDeviceImage", m_cultureSwitcher.Language);
            }

            if (!string.IsNullOrEmpty(productTypeDesc))
            {
                return productTypeDesc;
            }

            // A missing resource string gives "???" instead of an empty node title.
            return "???";
        }


        /// <summary>
        /// Builds m_processNodes again from scratch: display, Profinet display (only with a PnComm
        /// model), measurement contour, then either Profinet signals or the EA node, and the UDP
        /// viewer with its beams sub-node. It then adds the feature nodes, rebuilds the tab and
        /// replaces its tool strip. Reason 24 calls it again after each model synchronisation.
        /// </summary>
        public void InitializeSubNavProcess(TabReiter tabReiter)
        {
            ResourceManager rm = RsResources.ResourceManager;

            m_processNodes = new TreeNodeItemList(4);

            LeTreeNode node = new LeTreeNode(rm.GetString("NodeDisplayRepresentation",
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DisplayAndInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("DisplayRepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("DisplayRepresentation");
            m_processNodes.Add(node);

            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                node = new LeTreeNode(rm.GetString("NodePnDisplayRepresentation",
                    m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(PnDisplayAndInfoCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("PnDisplayRepresentation");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("PnDisplayRepresentation");
                m_processNodes.Add(node);
            }

            node = new LeTreeNode(rm.GetString("NodeMeasureContourRepresentation",
                m_cultureSwitcher.Language));
            // This node places its control in AppArea rather than AppContent and adds an
            // information control in InformContent.
            node.Content.AppArea = new ControlTag(typeof(MeasureContourCtrl), GetLookup());
            node.Content.InformContent = new ControlTag(typeof(MeasureContourInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Process-MeaContRepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-MeaContRepresentation");
            m_processNodes.Add(node);

            // Exactly one of the two signal nodes is added: the Profinet signals node when a
            // PnComm model exists, otherwise the EA node.
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                node = new LeTreeNode(rm.GetString("NodePnSignalsRepresentation",
                    m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(PnSignalsCtrl), GetLookup());
                node.Content.InformContent = new ControlTag(typeof(MeasureContourInfoCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("Process-PnSignalsRepresentation");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-PnSignalsRepresentation");
                m_processNodes.Add(node);
            }
            else
            {
                // under PN communication EA Signals can't be called
                node = new LeTreeNode(rm.GetString("NodeEARepresentation",
                    m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(EACtrl), GetLookup());
                node.Content.InformContent = new ControlTag(typeof(MeasureContourInfoCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("Process-EARepresentation");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-EARepresentation");
                m_processNodes.Add(node);
            }

            #region UDP Viewer Settings
            node = new LeTreeNode(rm.GetString("NodeUdpViewerSettingsRepresentation",
                m_cultureSwitcher.Language));
            // Both UDP nodes receive the same m_udpViewerSettingsData instance as extra ControlTag
            // argument.
            node.Content.AppContent = new ControlTag(typeof(UdpViewerSettingsCtrl), 
                GetLookup(), m_udpViewerSettingsData);
            node.Content.HelpId = HelpID.CreateHtmlID("Process-UdpViewerSettingsRepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-UdpViewerSettingsRepresentation");

            LeTreeNode subNode = new LeTreeNode(rm.GetString("NodeUdpViewerBeamsDARepresentation",
                m_cultureSwitcher.Language));
            subNode.Content.AppContent = new ControlTag(typeof(UdpViewerBeamsDACtrl),
                GetLookup(), m_udpViewerSettingsData);
            subNode.Content.HelpId = HelpID.CreateHtmlID("Process-UdpViewerBeamsDARepresentation");
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-UdpViewerBeamsDARepresentation");
            node.Nodes.Add(subNode);

            m_processNodes.Add(node);
            #endregion

            // Feature nodes come from the device identification and are kept in their own list, so
            // reason DeviceIdentDataChanged can refresh them without rebuilding the rest.
            InitializeProcessFeatureNodes();
            BuildSubNavProcess(tabReiter);

            ToolStripItemList toolbarItems = new ToolStripItemList(4);
            DetectDeviceItem detectDev = new DetectDeviceItem(GetLookup());
            detectDev.Name = "ToolIdentifyDevice";
            detectDev.Text = rm.GetString("ToolIdentifyDevice",
                m_cultureSwitcher.Language);
            detectDev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detectDev.Image = LeResources.DetectDevice32;
            detectDev.Alignment = ToolStripItemAlignment.Left;
            toolbarItems.Add(detectDev);

            tabReiter.Content.ToolStripItems = toolbarItems;
        }

        private void BuildSubNavProcess(Ixmerix.UIControlLibrary.TabReiter tabReiter)
        {
            // Clears the tab and re-adds the process nodes, then the feature nodes. Null or empty
            // lists are skipped.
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

        private void InitializeProcessFeatureNodes()
        {
            ResourceManager rm = RsResources.ResourceManager;
            LeTreeNode node = null;
            // The list is reused and cleared rather than replaced, so the instance held in the
            // field stays the same across rebuilds.
            if (m_processFeatureNodes == null)
            {
                m_processFeatureNodes = new TreeNodeItemList(2);
            }
            else
            {
                m_processFeatureNodes.Clear();
            }


            #region Simulate Mode
            // Reads the feature flags through DeviceIdentData.IdentParams.Features, so device
            // identification data must be present before this runs. The simulate-mode node exists
            // only when the device reports SimMod.
            if (m_deviceIdentityService.DeviceIdentData.IdentParams.Features.SimMod)
            {
                node = new LeTreeNode(rm.GetString("NodeSimulateMode", m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(SimulateModeCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("Process-SimulateMode");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Process-SimulateMode");
                m_processFeatureNodes.Add(node);
            }
            #endregion

        }


        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            ResourceManager rm = RsResources.ResourceManager;
            // The tree is cleared first, so repeated calls from reason 24 rebuild the diagnosis
            // nodes instead of appending to them.
            tabReiter.TreeNodes.Clear();

            LeTreeNode node = new LeTreeNode(rm.GetString("NodeDisplayRepresentation",
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DisplayAndInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("DisplayRepresentation");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("DisplayRepresentation");
            tabReiter.TreeNodes.Add(node);

            // The Profinet display node appears only when a PnComm model is loaded, the same rule
            // as on the process tab.
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                node = new LeTreeNode(rm.GetString("NodePnDisplayRepresentation",
                    m_cultureSwitcher.Language));
                node.Content.AppContent = new ControlTag(typeof(PnDisplayAndInfoCtrl), GetLookup());
                node.Content.HelpId = HelpID.CreateHtmlID("PnDisplayRepresentation");
                node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("PnDisplayRepresentation");
                tabReiter.TreeNodes.Add(node);
            }

            node = new LeTreeNode(rm.GetString("NodeDiagnosisList",
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceErrorListCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-DiagnosisList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-DiagnosisList"); 
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeAccessList", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceAccessListCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-AccessList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-AccessList"); 
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeEventLog", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceEventListCtrl), GetLookup());
            node.Content.InformContent = new ControlTag(typeof(DeviceEventListInfoCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-EventLog");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-EventLog"); 
            tabReiter.TreeNodes.Add(node);

            // The diagnosis tool strip offers detect, align, reset and service-file items, each
            // created with the lookup.
            ToolStripItemList list = new ToolStripItemList(6);
            DetectDeviceItem detectDev = new DetectDeviceItem(GetLookup());
            detectDev.Name = "ToolIdentifyDevice";
            detectDev.Text = rm.GetString("ToolIdentifyDevice", m_cultureSwitcher.Language);
            detectDev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            detectDev.Image = LeResources.DetectDevice32;
            detectDev.Alignment = ToolStripItemAlignment.Left;
            list.Add(detectDev);

            AlignDeviceItem alignDev = new AlignDeviceItem(GetLookup());
            alignDev.Name = "ToolJustageDevice";
            alignDev.Text = rm.GetString("ToolJustageDevice", m_cultureSwitcher.Language);
            alignDev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            alignDev.Image = LeResources.AlignDevice32;
            alignDev.Alignment = ToolStripItemAlignment.Left;
            list.Add(alignDev);

            ResetDeviceItem resDev = new ResetDeviceItem(GetLookup());
            resDev.Name = "ToolResetDevice";
            resDev.Text = rm.GetString("ToolResetDevice", m_cultureSwitcher.Language);
            resDev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resDev.Image = LeResources.ResetDevice32;
            resDev.Alignment = ToolStripItemAlignment.Left;
            list.Add(resDev);

            DeviceServiceFileItem eval = new DeviceServiceFileItem(GetLookup());
            eval.Name = "ToolServicefile";
            eval.Text = rm.GetString("ToolServiceFile", m_cultureSwitcher.Language);
            eval.DisplayStyle = ToolStripItemDisplayStyle.Image;
            eval.Image = LeResources.DeviceServiceFile32;
            eval.Alignment = ToolStripItemAlignment.Left;
            list.Add(eval);

            tabReiter.Content.ToolStripItems = list;
        }

        /// <summary>
        /// Rebuilds the communication, Profinet and misc nodes from their models, then creates the
        /// fixed settings nodes (password handling with a single-password child, optics cover,
        /// display options) and builds the tab in that order. The export and import buttons must
        /// exist before it runs, because they are placed on the tab's tool strip.
        /// </summary>
        public void InitializeSubNavSettings(TabReiter tabReiter)
        {
            // CommC Parameter
            // PnC: Communication, Connection, I&M
            InitializeCommunicationNode();
            InitializeProfinetNodes();

            // M Parameter - but communication specific
            InitializeMiscNodes();

            // further not parametrisable settings
            m_settingNodes = new TreeNodeItemList(3);

            // The password-handling node carries its own control and also holds the
            // single-password node as its child.
            LeTreeNode node = new LeTreeNode(RsResources.ResourceManager.GetString("NodePasswordHandling",
                m_cultureSwitcher.Language));
            node.Content.HelpId = HelpID.CreateHtmlID("Settings-PwdHandling");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-PwdHandling");
            node.Content.AppContent = new ControlTag(typeof(ChangePwdCtrl), GetLookup());
            LeTreeNode subNode = new LeTreeNode(RsResources.ResourceManager.GetString("NodeSinglePassword",
                m_cultureSwitcher.Language));
            subNode.Content.HelpId = HelpID.CreateHtmlID("Settings-SinglePwd");
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-SinglePwd"); 
            subNode.Content.AppContent = new ControlTag(typeof(SinglePwdCtrl), GetLookup());
            node.Nodes.Add(subNode);
            m_settingNodes.Add(node);

            node = new LeTreeNode(RsResources.ResourceManager.GetString("NodeOpticsCover",
                m_cultureSwitcher.Language));
            node.Content.HelpId = HelpID.CreateHtmlID("Settings-WindshieldFunctions");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-WindshieldFunctions"); 
            node.Content.AppContent = new ControlTag(typeof(OpticsCoverCtrl), GetLookup());
            m_settingNodes.Add(node);

            node = new LeTreeNode(RsResources.ResourceManager.GetString("NodeDisplayOptions", 
                m_cultureSwitcher.Language));
            node.Content.HelpId = HelpID.CreateHtmlID("Settings-FEDisplayOptions");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-FEDisplayOptions"); 
            node.Content.AppContent = new ControlTag(typeof(SFEditorOptionsCtrl), GetLookup());
            m_settingNodes.Add(node);

            // The order used by BuildSubNavSettings decides the order of the tree, not the order
            // in which the lists were filled.
            BuildSubNavSettings(tabReiter);

            ToolStripItemList toolbarItems = new ToolStripItemList(2);
            toolbarItems.Add(m_tsbExport2File);
            toolbarItems.Add(m_tsbImportFromFile);
            tabReiter.Content.ToolStripItems = toolbarItems;
        }

        private void BuildSubNavSettings(TabReiter tabReiter)
        {
            // Clears the tab and adds the communication root, the Profinet root, the misc nodes
            // and the fixed settings nodes, in that order. Null or empty parts are skipped, so a
            // model that is unloaded simply drops out.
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

        private void InitializeCommunicationNode()
        {
            // Reset first, so the communication node disappears on the next rebuild when the
            // communication model is gone.
            m_commNode = null;
            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                // The root node takes its name and help IDs from the model's root parameter set.
                IParameterSet comm = m_commService.ParamContainer.GetRootParameterSet();
                if (comm != null)
                {
                    m_commNode = new LeTreeNode();
                    m_commNode.Text = comm.Name;
                    m_commNode.Content.AppContent = new ControlTag(typeof(DeviceCommunicationCtrl), GetLookup());
                    m_commNode.Content.HelpId = comm.HelpID;
                    m_commNode.Content.QuickHelpId = comm.QuickHelpID;
                }

                // TCP, USB and Bluetooth sub-nodes are each added only when the root exists and
                // the module parameter IsAvailable. The Bluetooth node uses a resource string for
                // its title; the other two use the parameter's own name.
                IParameter param = m_commService.GetParameterById(
                    Telnelin.Parameter.PathTool.JoinPath(new string[] { "C:1", "TCPMod" }));
                if (m_commNode != null && param.IsAvailable())
                {
                    LeTreeNode node = new LeTreeNode(param.Name);
                    node.Content.AppContent = new ControlTag(typeof(DeviceCommunicationLanCtrl), GetLookup());
                    node.Content.HelpId = param.HelpID;
                    node.Content.QuickHelpId = param.QuickHelpID;
                    m_commNode.Nodes.Add(node);
                }

                param = m_commService.GetParameterById(
                    Telnelin.Parameter.PathTool.JoinPath(new string[] { "C:1", "USBMod" }));
                if (m_commNode != null && param.IsAvailable())
                {
                    LeTreeNode node = new LeTreeNode(param.Name);
                    node.Content.AppContent = new ControlTag(typeof(DeviceCommunicationUsbCtrl), GetLookup());
                    node.Content.HelpId = param.HelpID;
                    node.Content.QuickHelpId = param.QuickHelpID;
                    m_commNode.Nodes.Add(node);
                }

                param = m_commService.GetParameterById(
                    Telnelin.Parameter.PathTool.JoinPath(new string[] { "C:1", "BTMod" }));
                if (m_commNode != null && param.IsAvailable())
                {
                    LeTreeNode node = new LeTreeNode(RsResources.ResourceManager.GetString("NodeBluetooth",
                        m_cultureSwitcher.Language));
                    node.Content.AppContent = new ControlTag(typeof(DeviceCommunicationBtCtrl),
                        GetLookup());
                    node.Content.HelpId = param.HelpID;
                    node.Content.QuickHelpId = param.QuickHelpID;
                    m_commNode.Nodes.Add(node);
                }
            }
        }

        private void InitializeProfinetNodes()
        {
            // Reset first, so the Profinet subtree is rebuilt entirely from the current PnComm and
            // PnIm models.
            m_profinetNode = null;
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                IParameterSet pnComm = m_pnCommService.ParamContainer.GetRootParameterSet();
                if (pnComm != null)
                {
                    m_profinetNode = new LeTreeNode();
                    m_profinetNode.Text = pnComm.Name;
                    m_profinetNode.Content.AppContent = new ControlTag(typeof(PnCommunicationCtrl), GetLookup());
                    m_profinetNode.Content.HelpId = pnComm.HelpID;
                    m_profinetNode.Content.QuickHelpId = pnComm.QuickHelpID;
                }

                // The IP address node is always added under an existing PnComm root, with fixed
                // help IDs.
                if (m_profinetNode != null)
                {
                    LeTreeNode node = new LeTreeNode(RsResources.ResourceManager.GetString("NodePnIpAddress",
                        m_cultureSwitcher.Language));
                    node.Content.AppContent = new ControlTag(typeof(PnIPAddressCtrl), GetLookup());
                    node.Content.HelpId = HelpID.CreateHtmlID("Settings-PnIpAddress");
                    node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-PnIpAddress");
                    m_profinetNode.Nodes.Add(node);
                }

                IParameter param = m_pnCommService.GetParameterById(
                    Telnelin.Parameter.PathTool.JoinPath(new string[] { "PnC:1", "PnFAddress" }));
                // The PnF node depends only on the PnFAddress parameter existing, not on its
                // availability.
                if (m_profinetNode != null && param != null)
                {
                    LeTreeNode node = new LeTreeNode(RsResources.ResourceManager.GetString("NodePnFParameter",
                        m_cultureSwitcher.Language));
                    node.Content.AppContent = new ControlTag(typeof(PnFParamCtrl), GetLookup());
                    node.Content.HelpId = param.HelpID;
                    node.Content.QuickHelpId = param.QuickHelpID;
                    m_profinetNode.Nodes.Add(node);
                }

                // The alarm node is added when the alarm set with this ID exists in the PnComm
                // model.
                IParameterSet setII = m_pnCommService.GetParameterSetById("PnC:1.PnAlarmModASet:1");
                if (m_profinetNode != null && setII != null)
                {
                    LeTreeNode node = new LeTreeNode(setII.Name);
                    node.Content.AppContent = new ControlTag(typeof(PnAlarmModCtrl), GetLookup());
                    node.Content.HelpId = setII.HelpID;
                    node.Content.QuickHelpId = setII.QuickHelpID;
                    m_profinetNode.Nodes.Add(node);
                }
            }

            // The PnIm root is added separately, so it still shows when there is no PnComm model.
            if (m_pnImService != null && m_pnImService.ParamContainer.HasModel())
            {
                IParameterSet pnIm = m_pnImService.ParamContainer.GetRootParameterSet();
                if (pnIm != null)
                {
                    LeTreeNode node = new LeTreeNode();
                    node.Text = pnIm.Name;
                    node.Content.AppContent = new ControlTag(typeof(PnImSupportCtrl), GetLookup());
                    node.Content.HelpId = pnIm.HelpID;
                    node.Content.QuickHelpId = pnIm.QuickHelpID;

                    if (m_profinetNode != null)
                    {
                        m_profinetNode.Nodes.Add(node);
                    }
                    else
                    {
                        // With no PnComm root, the PnIm root becomes the Profinet root.
                        m_profinetNode = node;
                    }
                }
            }
        }

        private void InitializeMiscNodes()
        {
            LeTreeNode node = null;
            // Reused and cleared like the process feature list, so BuildSubNavSettings always
            // reads the current instance.
            if (m_miscNodes == null)
            {
                m_miscNodes = new TreeNodeItemList(4);
            }
            else
            {
                m_miscNodes.Clear();
            }

            // Without a misc model the list stays empty and BuildSubNavSettings adds no misc
            // nodes.
            if (m_miscService != null && m_miscService.ParamContainer.HasModel())
            {
                IParameterSet miscPSet = m_miscService.GetParameterSetById("M:1.UDPModASet:1");
                if(miscPSet != null)
                {
                    string path = Telnelin.Parameter.PathTool.JoinPath(new string[] { "M:1.UDPModASet:1", "UDPFormat" });
                    IParameter param = m_miscService.GetParameterById(path);
                    // The UDP node needs both the UDP set and an available UDPFormat parameter.
                    // The trace and display sets only need to exist.
                    if(param.IsAvailable())
                    {
                        node = new LeTreeNode(miscPSet.Name);
                        node.Content.HelpId = miscPSet.HelpID;
                        node.Content.QuickHelpId = miscPSet.QuickHelpID;
                        node.Content.AppContent = new ControlTag(typeof(MiscUdpModCtrl), GetLookup());
                        m_miscNodes.Add(node);
                    } 
                }

                miscPSet = m_miscService.GetParameterSetById("M:1.TraceModASet:1");
                if (miscPSet != null)
                {
                    node = new LeTreeNode(miscPSet.Name);
                    node.Content.HelpId = miscPSet.HelpID;
                    node.Content.QuickHelpId = miscPSet.QuickHelpID;
                    node.Content.AppContent = new ControlTag(typeof(MiscTraceModCtrl), GetLookup());
                    m_miscNodes.Add(node);
                }

                miscPSet = m_miscService.GetParameterSetById("M:1.DispModASet:1");
                if(miscPSet != null)
                {
                    node = new LeTreeNode(miscPSet.Name);
                    node.Content.HelpId = miscPSet.HelpID;
                    node.Content.QuickHelpId = miscPSet.QuickHelpID;
                    node.Content.AppContent = new ControlTag(typeof(MiscDispModCtrl), GetLookup());
                    m_miscNodes.Add(node);
                }
                // Extended shock monitoring is tied to the presence of a single parameter and uses
                // a resource title with fixed help IDs, because there is no set to take them from.
                if (m_miscService.GetParameterById("M:1.ExtShockMon") != null)
                {
                    node = new LeTreeNode(RsResources.ResourceManager.GetString("NodeExtendedSM",
                        m_cultureSwitcher.Language));
                    node.Content.HelpId = HelpID.CreateHtmlID("Settings-ExtShockMon");
                    node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Settings-ExtShockMon"); 
                    node.Content.AppContent = new ControlTag(typeof(ExtendedShockMonitoring),
                        GetLookup());
                    m_miscNodes.Add(node);
                }
            }
        }

        private void InitializeSubNavConfig(TabReiter tabReiter)
        {
            // The tree and the tool strip are replaced on every call, so reason 26 "Config" can
            // call this repeatedly.
            tabReiter.TreeNodes.Clear();
            tabReiter.Content.ToolStripItems = new ToolStripItemList(1);

            // Without a configuration model, the tab gets only an import split button (file import
            // as default, RS4 import in the drop-down) and no nodes. The empty tree is what reason
            // 24 tests when deciding to call BuildModelNavigation.
            if (m_configService == null || !m_configService.ParamContainer.HasModel())
            {
                LeToolStripSplitButton button = new LeToolStripSplitButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                // ButtonClick is routed to the button's CallMenuItemEventHandler, and Tag names
                // the file-import item as the button's default entry.
                button.ButtonClick += new EventHandler(button.CallMenuItemEventHandler);
                button.Image = m_tsmiImportFromFile.Image;
                button.Text = m_tsmiImportFromFile.Text;
                button.Tag = m_tsmiImportFromFile;
                button.DropDownItems.Add(m_tsmiImportFromFile);
                button.DropDownItems.Add(m_tsmiImportRs4Config);
                tabReiter.Content.ToolStripItems.Add(button);
                return;
            }

            IParameter param = null;
            IParameterSet pSet = null;

            System.Resources.ResourceManager rm = RsResources.ResourceManager;

            // The project name from the DTM's user information is passed to the administration
            // control through its ControlTag.
            string projectName = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetUserInfo().GetProjectName();

            LeTreeNode node = new LeTreeNode(rm.GetString("NodeAdminParameter", 
                m_cultureSwitcher.Language));
            // The administration and safety nodes are named after their control types rather than
            // a parameter path, so the path searches in UpdateSubNavConfig never match them.
            node.Name = typeof(AdmParamCtrl).Name;
            pSet = m_configService.ParamContainer.GetRootParameterSet();
            node.Content.HelpId = pSet.HelpID;
            node.Content.QuickHelpId = pSet.QuickHelpID;
            node.Content.AppContent = new ControlTag(typeof(AdmParamCtrl), 
                GetLookup(), projectName);

            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeSafetyParameter",
                m_cultureSwitcher.Language));
            node.Name = typeof(OSSDParamCtrl).Name;
            // The safety node is added even when its set is missing; only its help IDs depend on
            // the set.
            pSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (pSet != null)
            {
                node.Content.HelpId = pSet.HelpID;
                node.Content.QuickHelpId = pSet.QuickHelpID;
            }

            node.Content.AppContent = new ControlTag(typeof(OSSDParamCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            // Protective functions
            CreateProtSetNodes(tabReiter);

            // Field pair switch
            param = m_configService.GetParameterById(FPFollowerCtrl.GetFPSeqModMetaId(
                m_parameterAccessProfile));
            // The switching-order node appears only when the parameter named by the access profile
            // exists and its function is not inactive.
            if (param != null && !param.IsFunctionInactive())
            {
                node = new LeTreeNode(rm.GetString("NodeSwitchingOrder", 
                    m_cultureSwitcher.Language));
                node.Content.HelpId = param.HelpID;
                node.Content.QuickHelpId = param.QuickHelpID;
                node.Content.AppContent = new ControlTag(typeof(FieldPairSwitchCtrl),
                    GetLookup());
                tabReiter.TreeNodes.Add(node);
            }

            // Reflective area
            string path = Telnelin.Parameter.PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "ReflMod" });
            param = m_configService.GetParameterById(path);
            // The reflective node holds its ReflModASet children. When ReflMod changes,
            // UpdateSubNavConfig finds this node by the parameter's RawPath with TreeNodes.Find,
            // which matches against Name.
            if (param.IsAvailable())
            {
                node = new LeTreeNode(rm.GetString("NodeReflMod",
                    m_cultureSwitcher.Language));
                node.Name = path;
                node.Tag = param.ID.Path;
                node.Content.HelpId = param.HelpID;
                node.Content.QuickHelpId = param.QuickHelpID;
                node.Content.AppContent = new ControlTag(typeof(ReflModParamCtrl),
                    GetLookup());

                CreateReflAreaNodes(node);

                tabReiter.TreeNodes.Add(node);
            }

            // EA/OBDA parameter
            node = new LeTreeNode(rm.GetString("NodeIOParameter", m_cultureSwitcher.Language));
            // The IO node is named with CreateRawPath for output set instance 1, and that raw path
            // is also used to look up its set.
            node.Name = m_configService.CreateRawPath(
                    "R:1[1].CModAset:1[1]",
                    "OutpModASet", 1);
            pSet = m_configService.GetParameterSetById(node.Name);
            if (pSet != null)
            {
                node.Tag = pSet.ID.Path;
                node.Content.HelpId = pSet.HelpID;
                node.Content.QuickHelpId = pSet.QuickHelpID;
            }

            node.Content.AppContent = new ControlTag(typeof(EAParamCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            //extra parameter
            node = new LeTreeNode(rm.GetString("NodeExtraParameter",
                m_cultureSwitcher.Language));
            // Name and Tag are set only when the extra set exists. Otherwise the control receives
            // the empty Name as its argument.
            pSet = m_configService.GetParameterSetById("R:1[1].Extra:1[1]");
            if (pSet != null)
            {
                node.Tag = pSet.ID.Path;
                node.Name = pSet.ID.RawPath;
                node.Content.HelpId = pSet.HelpID;
                node.Content.QuickHelpId = pSet.QuickHelpID;
            }
            node.Content.AppContent = new ControlTag(typeof(ExtraParamCtrl),
                GetLookup(), node.Name);
            tabReiter.TreeNodes.Add(node);

            #region confignavarea
            // The configuration tool strip's split button uses export as its default entry and
            // adds import, RS4 import, printing and field-pair export and import to its drop-down.
            LeToolStripSplitButton splitButton = new LeToolStripSplitButton();
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.ButtonClick += new EventHandler(splitButton.CallMenuItemEventHandler);
            splitButton.Image = m_tsmiExport2File.Image;
            splitButton.Text = m_tsmiExport2File.Text;
            splitButton.Tag = m_tsmiExport2File;
            splitButton.DropDownItems.Add(m_tsmiExport2File);
            splitButton.DropDownItems.Add(m_tsmiImportFromFile);
            splitButton.DropDownItems.Add(m_tsmiImportRs4Config);

            PrintConfiguration configDoc = new PrintConfiguration(GetLookup(), this);
            LeToolStripMenuItem printConfig = new LeToolStripMenuItem();
            printConfig.Name = "ToolPrintConfiguration";
            printConfig.Text = rm.GetString("ToolPrintConfiguration",
                m_cultureSwitcher.Language);
            printConfig.Image = LeResources.Print32;
            printConfig.Click += new EventHandler(configDoc.PrintConfigItem_Click);
            // Each drop-down entry keeps the same handler in Tag as in Click.
            printConfig.Tag = new EventHandler(configDoc.PrintConfigItem_Click);
            splitButton.DropDownItems.Add(printConfig);

            LeToolStripMenuItem exportFieldsToolStripItem = new LeToolStripMenuItem();
            exportFieldsToolStripItem.Text = RsResources.ResourceManager.GetString(
                "ExportFieldPairs", m_cultureSwitcher.Language);
            exportFieldsToolStripItem.Image = LeResources.SaveFp32;
            exportFieldsToolStripItem.Click += new EventHandler(ExportFieldPairs_Click);
            exportFieldsToolStripItem.Tag = new EventHandler(ExportFieldPairs_Click);
            splitButton.DropDownItems.Add(exportFieldsToolStripItem);

            LeToolStripMenuItem importFieldsToolStripItem = new LeToolStripMenuItem();
            importFieldsToolStripItem.Text = RsResources.ResourceManager.GetString(
                "ImportFieldPairs", m_cultureSwitcher.Language);
            importFieldsToolStripItem.Image = LeResources.LoadFp32;
            importFieldsToolStripItem.Click += new EventHandler(ImportFieldPairs_Click);
            importFieldsToolStripItem.Tag = new EventHandler(ImportFieldPairs_Click);
            splitButton.DropDownItems.Add(importFieldsToolStripItem);

            tabReiter.Content.ToolStripItems.Add(splitButton);

            // The check button runs PerformParameterAndSignalCheck_Click on the models that are
            // present.
            LeToolStripButton checkValues = new LeToolStripButton();
            checkValues.Name = "PerformParameterAndSignalCheck";
            checkValues.Text = RsResources.ResourceManager.GetString(
                "PerformParameterAndSignalCheck", m_cultureSwitcher.Language);
            checkValues.DisplayStyle = ToolStripItemDisplayStyle.Image;
            checkValues.Image = LeResources.CheckValues;
            checkValues.Click += new EventHandler(this.PerformParameterAndSignalCheck_Click);
            checkValues.Tag = new EventHandler(this.PerformParameterAndSignalCheck_Click);
            tabReiter.Content.ToolStripItems.Add(checkValues);

            #endregion confignavarea
        }

        private void CreateProtSetNodes(TabReiter tabReiter)
        {
            // Adds a node for every child set of scope "ProtSet" under the CModAset set, inserted
            // at CurrentInstance + 1 in the tab's list. After the administration node (0) and the
            // safety node (1), instances 1 and 2 land at positions 2 and 3, ahead of the nodes
            // added later.
            if (m_configService == null)
            {
                return;
            }

            IParameterSet protPSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protPSet != null)
            {
                LeTreeNode node = null;
                foreach (IParameterSet pSet in protPSet.ParameterSets)
                {
                    if (pSet.ID.Path.Last().Scope.Equals("ProtSet"))
                    {
                        node = CreateProtSetNode(pSet);
                        if (node != null)
                        {
                            // The list position comes from the set's instance number, so ProtSet
                            // nodes keep instance order even after UpdateSubNavConfig removes and
                            // recreates them.
                            int index = (int)pSet.CurrentInstance;
                            tabReiter.TreeNodes.Insert(index + 1, node);
                            // Expanded so the active banks under it are visible at once.
                            node.Expand();

                            // actual control is displayed
                            // (the shown tree may hold fewer nodes, as when the navigation is first built
                            // with the tab open: UpdateTreeView shows the whole list afterwards)
                            if (m_selTab == tabReiter)
                            {
                                this.DtmClientArea.NavContent.Nodes.Insert(Math.Min(index + 1, this.DtmClientArea.NavContent.Nodes.Count), node);
                            }
                        }
                    }
                }
            }
        }

        private LeTreeNode CreateProtSetNode(IParameterSet protSet)
        {
            // Tag holds the set's Path and Name its RawPath. UpdateSubNavConfig finds nodes by
            // Name and sorts them by Tag, so both must be set on every node it may search.
            LeTreeNode node = new LeTreeNode(protSet.Name);
            node.Tag = protSet.ID.Path;
            node.Name = protSet.ID.RawPath;
            node.EncodedName = protSet.EncodedName;
            // The context menu receives the node it belongs to, together with the lookup.
            node.ContextMenu = new ProtFuncContextMenu(GetLookup(), node);

            node.Content.HelpId = protSet.HelpID;
            node.Content.QuickHelpId = protSet.QuickHelpID;
            node.Content.AppContent = new ControlTag(typeof(ProtFuncParamCtrl), GetLookup(), node.Name);

            // Bank nodes are created together with the ProtSet node, so a new ProtSet node arrives
            // with its active banks already attached.
            CreateActiveKBNodes(protSet, node);

            return node;
        }

        private void CreateActiveKBNodes(IParameterSet protSet, LeTreeNode protSetNode)
        {
            LeTreeNode node = null;
            foreach (IParameterSet pSet in protSet.ParameterSets)
            {
                // One KB node is added for each "Bank" child set whose BankMod parameter is not
                // "inactive". Banks whose BankMod is inactive get no node.
                if (pSet.ID.Path.Last().Scope.Equals("Bank"))
                {
                    foreach (var param in pSet.Parameters) 
                    {
                        if (param.ID.Item.Equals("BankMod") &&
                            !param.Data.StringValue.Equals("inactive"))
                        {
                            node = CreateKBNode(pSet);
                            if (node != null)
                            {
                                node.Expand();
                                protSetNode.Nodes.Add(node);
                            }
                        }
                        
                    }
                }
            }
        }

        private LeTreeNode CreateKBNode(IParameterSet bankSet)
        {
            LeTreeNode node = null;
            // A null set yields null, and the callers skip null nodes.
            if (bankSet == null)
            {
                return null;
            }

            node = new LeTreeNode(bankSet.Name);
            node.EncodedName = bankSet.EncodedName;
            node.Tag = bankSet.ID.Path;
            node.Name = bankSet.ID.RawPath;
            node.Content.HelpId = bankSet.HelpID;
            node.Content.QuickHelpId = bankSet.QuickHelpID;
            // The KB context menu gets m_fieldControl, so the field control must exist before
            // banks are built.
            node.ContextMenu = new KBContextMenu(GetLookup(), node, m_fieldControl);
        
            node.Content.AppContent = new ControlTag(typeof(KBParamCtrl),
                GetLookup(), node.Name);
            // check for signal modifications
            IParameterSet sigModSet = (from childSet in bankSet.ParameterSets
                                       where childSet.ID.Path.Last().Scope.Equals("BankModA")
                                       from childSet2 in childSet.ParameterSets
                                       where childSet2.ID.Path.Last().Scope.Equals("SigModAset")
                                       select childSet2).FirstOrDefault();
            // The SigModAset found under the bank's BankModA child is added before the field
            // nodes, so it is the bank's first child. UpdateSubNavConfig inserts it at index 0 to
            // match.
            if (sigModSet != null)
            {
                LeTreeNode sigModNode = CreateSigModNode(sigModSet);
                if (sigModNode != null)
                {
                    node.Nodes.Add(sigModNode);
                }
            }

            // Field nodes follow the signal node, in the order of the bank's child sets.
            CreateActiveFieldNodes(bankSet, node);

            return node;
        }

        private LeTreeNode CreateSigModNode(IParameterSet sigModSet)
        {
            LeTreeNode node;

            node = new LeTreeNode(sigModSet.Name);
            node.Name = sigModSet.ID.RawPath;
            node.Tag = sigModSet.ID.Path;
            node.Content.HelpId = sigModSet.HelpID;
            node.Content.QuickHelpId = sigModSet.QuickHelpID;
            node.Content.AppContent = new ControlTag(typeof(SigModParamCtrl),
                GetLookup(), node.Name);

            return node;
        }

        private void CreateActiveFieldNodes(IParameterSet bankSet, TreeNode bankNode) 
        {
            if (bankSet != null)
            {
                foreach (IParameterSet pSet in bankSet.ParameterSets)
                {
                    // A field-record set is recognised by the profile's ParameterFR scope. It
                    // counts as active when its ParameterFRMod value differs from the model's
                    // Inactive value.
                    if (pSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                    {
                        foreach(var param in pSet.Parameters) 
                        {
                            if (param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod) &&
                            !param.Data.StringValue.Equals(m_configService.Inactive))
                            {
                                // The field node comes from the field control and gets the FP
                                // parameter node as its child.
                                TreeNode fieldNode = m_fieldControl.CreateFieldNode(bankNode, pSet);
                                if (fieldNode != null)
                                {
                                    bankNode.Nodes.Add(fieldNode);
                                    fieldNode.Nodes.Add(CreateFPParamNode(pSet));
                                }
                            }
                        }
                    }
                }
            }
        }

        public LeTreeNode CreateFPParamNode(IParameterSet fPSet)
        {
            LeTreeNode node = null;
            // Uses the first child set whose scope is the profile's ParameterFRModA. Without one,
            // the result is null.
            IParameterSet fPModASet = fPSet.ParameterSets.Where(set => set.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA))
                .FirstOrDefault();
            if (fPModASet != null)
            {
                node = new LeTreeNode(fPModASet.Name);
                node.EncodedName = fPModASet.EncodedName;
                node.Name = fPModASet.ID.RawPath;
                node.Tag = fPModASet.ID.Path;
                node.Content.HelpId = fPModASet.HelpID;
                node.Content.QuickHelpId = fPModASet.QuickHelpID;
                // The FP control receives both the field-record raw path and the child set's raw
                // path.
                node.Content.AppContent = new ControlTag(typeof(FPParamCtrl),
                    GetLookup(), fPSet.ID.RawPath, fPModASet.ID.RawPath);
            }

            return node;
        }

        private void CreateReflAreaNodes(TreeNode reflModNode)
        {
            if (m_configService == null)
            {
                return;
            }

            // Adds a child for each ReflModASet set under CModAset. The caller clears the node's
            // children before calling again.
            IParameterSet protPSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protPSet != null)
            {
                LeTreeNode node = null;
                foreach (IParameterSet pSet in protPSet.ParameterSets)
                {
                    if (pSet.ID.Path.Last().Scope.Equals("ReflModASet"))
                    {
                        node = new LeTreeNode(pSet.Name);
                        node.EncodedName = pSet.EncodedName;
                        node.Tag = pSet.ID.Path;
                        node.Name = pSet.ID.RawPath;
                        node.Content.HelpId = pSet.HelpID;
                        node.Content.QuickHelpId = pSet.QuickHelpID;
                        node.Content.AppContent = new ControlTag(typeof(ReflAreaParamCtrl),
                            GetLookup(), node.Name);
                        reflModNode.Nodes.Add(node);
                    }
                }
            }
        }

        private void CheckInitialConfiguration()
        {
            // The first banks are activated only when the model exists and still holds default
            // values.
            if (m_configService.ParamContainer != null &&
                m_configService.ParamContainer.HasModel() &&
                m_configService.ParamContainer.HasDefaultValues())
            {
                SetFirstBanksActive();
            }
        }

        private void SetFirstBanksActive()
        {
            IParameterSet protPSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protPSet == null)
            {
                return;
            }

            // For every ProtSet, the bank with instance 1 whose BankMod is "inactive" is switched
            // to "active". Banks with other instances are never touched. For example, two ProtSets
            // with inactive first banks end with both first banks active.
            foreach (IParameter param in (from set in protPSet.ParameterSets
                                          where set.ID.Path.Last().Scope.Equals("ProtSet")
                                          from childSet in set.ParameterSets
                                          where childSet.ID.Path.Last().Scope.Equals("Bank") && childSet.ID.Path.Last().Instance == 1
                                          from param in childSet.Parameters
                                          where param.ID.Item.Equals("BankMod") &&
                                          param.Data.StringValue.Equals("inactive")
                                          select param))
            {
                param.Data.StringValue = "active";
            }
        }

        private void SetFirstFPActive(IParameterSet bankSet)
        {
            if (bankSet == null)
            {
                return;
            }

            // Takes the first field record of the bank with instance 1 and a mode of "inactive",
            // and sets that mode to "active". Nothing changes when there is no such record or it
            // is already active.
            IParameter frModParam = (from childSet in bankSet.ParameterSets
                                where childSet.ID.Path.Last().Scope.Equals(
                                   m_parameterAccessProfile.ParameterFR) &&
                                childSet.ID.Path.Last().Instance == 1
                                from param in childSet.Parameters
                                where param.ID.Item.Equals(
                                    m_parameterAccessProfile.ParameterFRMod) &&
                                param.Data.StringValue.Equals("inactive")
                                select param).FirstOrDefault();
            if (frModParam != null)
            {
                frModParam.Data.StringValue = "active";
            }
        }

        private void RemoveChildNodesFromFieldCollection(TreeNode node)
        {
            // Only the direct FieldTreeNode children are visited, and only checked ones are
            // unchecked. Nodes deeper in the tree are not visited.
            foreach (TreeNode child in node.Nodes)
            {
                if (child is Alrotra.PlutoUI.Fields.FieldTreeNode)
                {
                    if (child.Checked)
                    {
                        child.Checked = false;
                    }
                }
            }
        }

        private void UpdateSubNavConfig(IParameter param)
        {
            // Only non-null, active parameters change the tree. The branch is chosen by the
            // parameter's item name.
            if (param == null || !param.Active)
            {
                return;
            }

            if (param.ID.Item.Equals("ProtMod"))
            {
                TreeNode child = null;
                // Walks the list backwards so that removing a node does not shift the index of
                // nodes still to be visited. It removes every node whose meta path ends in
                // "ProtSet", and also removes it from the shown tree when the configuration tab is
                // the selected one.
                for(int i = m_tabConfig.TreeNodes.Count -1; i >= 0; i--) 
                {
                    child = m_tabConfig.TreeNodes[i];
                    if (child != null &&
                        child.Name.Length > 0 &&
                        Telnelin.Parameter.PathTool.ToMetaPath(child.Name).EndsWith("ProtSet"))
                    {
                        m_tabConfig.TreeNodes.Remove(child);
                        if (m_selTab == m_tabConfig)
                        {
                            child.Remove();
                        }
                    }
                }

                // All fields are cleared from the editor before the ProtSet nodes are rebuilt, so
                // no field stays tied to a removed node.
                m_fieldControl.SFEditor.FieldCollection.RemoveAll();
                CreateProtSetNodes(m_tabConfig);
                // After the rebuild, the first bank of each ProtSet is activated again.
                SetFirstBanksActive();
            }
            else if (param.ID.Item.Equals("BankMod"))
            {
                // The old bank node is searched in the whole tree by path. Its field nodes are
                // unchecked before it is removed.
                TreeNode bankNode = m_tabConfig.TreeNodes.Find(param.ID.Path.ToString(), true);
                if (bankNode != null)
                {
                    RemoveChildNodesFromFieldCollection(bankNode);
                    bankNode.Remove();
                }

                LeTreeNode node = null;
                if (param.Data.StringValue.Equals("active"))
                {
                    IParameterSet bankSet = m_configService.GetParameterSetById(
                        param.ID.Path.ToString());
                    Telnelin.Parameter.Path bankPath = param.ID.Path.GetParentPath();
                    TreeNode parentNode = m_tabConfig.TreeNodes.Find(bankPath.ToString(), false);
                    if (parentNode != null && bankSet != null)
                    {
                        node = CreateKBNode(bankSet);

                        // The new bank is placed before the first sibling with a higher Bank
                        // instance. For example, with siblings 1 and 3 and new instance 2, the
                        // loop stops at position 1 and inserts there; with new instance 4 no
                        // sibling is higher and it is appended. Siblings without a Path Tag count
                        // as instance 0.
                        int pos = 0;
                        Telnelin.Parameter.Path childPath = null;
                        long instance = 0;
                        for (pos = 0; pos < parentNode.Nodes.Count; pos++)
                        {
                            instance = 0;
                            childPath = parentNode.Nodes[pos].Tag as Telnelin.Parameter.Path;
                            if (childPath != null)
                            {
                                instance = childPath.GetInstance("Bank");
                            }

                            if (instance > bankSet.CurrentInstance)
                            {
                                // insert before
                                parentNode.Nodes.Insert(pos, node);
                                break;
                            }
                        }

                        // add if first in list or no candidate was found
                        if (pos >= parentNode.Nodes.Count)
                        {
                            parentNode.Nodes.Add(node);
                        }

                        // The parent ProtSet node is expanded so the new bank shows at once.
                        if (!parentNode.IsExpanded)
                        {
                            parentNode.Expand();
                        }

                        // make first field pair active
                        SetFirstFPActive(bankSet);
                    }
                }
            }
            else if (param.ID.Item.Equals("SigMod"))
            {
                // The signal set's raw path is instance 1 of SigModAset under the changed
                // parameter's path. Its node is removed first, so switching the mode away drops
                // it.
                string rawPath = m_configService.CreateRawPath(param.ID.Path.ToString(),
                    "SigModAset", 1);

                TreeNode child = m_tabConfig.TreeNodes.Find(rawPath, true);
                if (child != null)
                {
                    child.Remove();
                }

                // A new signal node is created only for the value "SigModA".
                if (param.Data.StringValue.Equals("SigModA"))
                {
                    Telnelin.Parameter.Path bankPath;
                    string itemName;
                    Telnelin.Parameter.PathTool.ConvertItem(param.ID.Path.ToString(), 
                        out bankPath, out itemName);

                    TreeNode bankNode = m_tabConfig.TreeNodes.Find(bankPath.ToString(), true);

                    IParameterSet bankSet = m_configService.GetParameterSetById(rawPath);
                    if (bankNode != null && bankSet != null)
                    {
                        LeTreeNode node = CreateSigModNode(bankSet);
                        // Inserted at index 0, because CreateKBNode puts the signal node before
                        // the field nodes.
                        bankNode.Nodes.Insert(0, node);
                    }
                }
            }
            else if (param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod))
            {
                // Same remove-then-recreate pattern for field records. Any old node is removed,
                // and an active record is created under its parent, found by a recursive search.
                TreeNode child = m_tabConfig.TreeNodes.Find(param.ID.Path.ToString(), true);
                if (child != null)
                {
                    child.Remove();
                }

                LeTreeNode node = null;
                if (param.Data.StringValue.Equals("active"))
                {
                    IParameterSet subParamSet = m_configService.GetParameterSetById(
                        param.ID.Path.ToString());
                    Telnelin.Parameter.Path path = param.ID.Path.GetParentPath();
                    TreeNode parentNode = m_tabConfig.TreeNodes.Find(path.ToString(), true);
                    if (parentNode != null && subParamSet != null)
                    {
                        node = m_fieldControl.CreateFieldNode(parentNode, subParamSet);
                        node.Nodes.Add(CreateFPParamNode(subParamSet));

                        int pos = 0;
                        Telnelin.Parameter.Path childPath = null;
                        long instance = 0;
                        // Ordered like banks, but by the profile's ParameterFR instance. For
                        // example, with siblings 1 and 3 a new record 2 goes before record 3.
                        for (pos = 0; pos < parentNode.Nodes.Count; pos++)
                        {
                            instance = 0;
                            childPath = parentNode.Nodes[pos].Tag as Telnelin.Parameter.Path;
                            if (childPath != null)
                            {
                                instance = childPath.GetInstance(
                                    m_parameterAccessProfile.ParameterFR);
                            }

                            if (instance > subParamSet.CurrentInstance)
                            {
                                // insert before
                                parentNode.Nodes.Insert(pos, node);
                                break;
                            }
                        }

                        // add if first in list or no candidate was found
                        if (pos >= parentNode.Nodes.Count)
                        {
                            parentNode.Nodes.Add(node);
                        }

                        if (!parentNode.IsExpanded)
                        {
                            parentNode.Expand();
                        }
                    }
                }
            }
            else if (param.ID.Item.Equals("ReflMod"))
            {
                // The reflective node is found by RawPath and its children are cleared. They are
                // rebuilt only when the new value is "ReflModA".
                TreeNode child = m_tabConfig.TreeNodes.Find(param.ID.RawPath, true);
                if (child != null)
                {
                    child.Nodes.Clear();
                    if (param.Data.StringValue.Equals("ReflModA"))
                    {
                        CreateReflAreaNodes(child);
                    }
                }
            }
        }

        #region Testbereich: Service/Development
        /// <summary>
        /// Adds the service-file, diagnosis list, access list, firmware update and factory reset
        /// nodes. The two list controls receive an extra null argument through their ControlTag.
        /// </summary>
        public void InitializeSubNavService(TabReiter tabReiter)
        {
            ResourceManager rm = RsResources.ResourceManager;

            LeTreeNode node = new LeTreeNode(rm.GetString("NodeEvalServiceFile", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceFileOpenCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Service-EvalServiceFile");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-EvalServiceFile");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeDiagnosisListService", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceErrorListCtrl),
                GetLookup(), null);
            node.Content.HelpId = HelpID.CreateHtmlID("Service-DiagnosisList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-DiagnosisList"); 
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeAccessListService", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(ServiceAccessListCtrl),
                GetLookup(), null);
            node.Content.HelpId = HelpID.CreateHtmlID("Service-AccessList");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-AccessList"); 
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeFirmwareUpdate", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FirmwareUpdateCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Service-FWUpdate");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-FWUpdate"); 
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(rm.GetString("NodeFactoryReset", 
                m_cultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(FactoryResetCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Service-FactoryReset");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Service-FactoryReset"); 
            tabReiter.TreeNodes.Add(node);
        }

        public void InitializeSubNavTestDevelopment(TabReiter tabReiter)
        {
            // Test Anzeige Gerätediagnosedaten
            LeTreeNode node = new LeTreeNode("Geräte Diagnose");
            // Development test nodes with fixed German titles and no help IDs. Most controls get
            // the lookup, and TestRenderCtrl gets none.
            node.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestDeviceDiagDataCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            // Test Eingabe Kommunikationstelegramme
            node = new LeTreeNode("Telegramme");
            LeTreeNode gatewayTestNode = new LeTreeNode("Gateway-Telegramme");
            gatewayTestNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl3), GetLookup());
            node.Nodes.Add(gatewayTestNode);
            LeTreeNode testNode = new LeTreeNode("RS5-Telegramme");
            testNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl2), GetLookup());
            node.Nodes.Add(testNode);
            gatewayTestNode = new LeTreeNode("RS5-Telegramme (Datei schreiben/lesen)");
            gatewayTestNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl4), GetLookup());
            node.Nodes.Add(gatewayTestNode);
            testNode = new LeTreeNode("Text auf Scannerdisplay anzeigen");
            testNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl5), GetLookup());
            node.Nodes.Add(testNode);
            testNode = new LeTreeNode("Telegramme (rudimentär)");
            testNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestCommunicationCtrl1), GetLookup());
            node.Nodes.Add(testNode);
            tabReiter.TreeNodes.Add(node);

            // Test Konfiguration bearbeiten
            node = new LeTreeNode("Dateneingabe");
            testNode = new LeTreeNode("TestRenderCtrl");
            testNode.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestRenderCtrl));
            node.Nodes.Add(testNode);

            tabReiter.TreeNodes.Add(node);

            // Test Firmware-Assembly
            node = new LeTreeNode("Firmware assembly");
            node.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.FirmwareAssemblyCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            // Test Anzeige Identifikationsparameter
            node = new LeTreeNode("Geräte Ident Parameter");
            node.Content.AppContent = new ControlTag(typeof(Telnelin.DevelopmentElsw.RS6045UI.TestDeviceIdentParamsCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);

            // The development tool strip takes the shared export and import buttons, plus one
            // export button per model whose Click is wired to the matching ExportItem_Click.
            ToolStripItemList toolbarItems = new ToolStripItemList(4);

            toolbarItems.Add(m_tsbExport2File);
            toolbarItems.Add(m_tsbImportFromFile);

            Telnelin.UIControlLibrary.File.TSBExport2File exportSafetyConfig2File = new Telnelin.UIControlLibrary.File.TSBExport2File(GetLookup());
            exportSafetyConfig2File.Image = TelnelinResources.SaveConfig2Disk32;
            exportSafetyConfig2File.ToolTipText = "Export safety configuration to file";
            Telnelin.FDT.RS6045UI.File.ExportSafetyConfig2File exportSafetyConfigDtm = new ExportSafetyConfig2File(GetLookup(), this);
            exportSafetyConfig2File.Click += new EventHandler(exportSafetyConfigDtm.ExportItem_Click);
            toolbarItems.Add(exportSafetyConfig2File);

            Telnelin.UIControlLibrary.File.TSBExport2File exportMiscConfig2File = new Telnelin.UIControlLibrary.File.TSBExport2File(GetLookup());
            exportMiscConfig2File.Image = TelnelinResources.SaveMisc2Disk32;
            exportMiscConfig2File.ToolTipText = "Export misc configuration to file";
            Telnelin.FDT.RS6045UI.File.ExportMiscConfig2File exportMiscConfigDtm = new ExportMiscConfig2File(GetLookup(), this);
            exportMiscConfig2File.Click += new EventHandler(exportMiscConfigDtm.ExportItem_Click);
            toolbarItems.Add(exportMiscConfig2File);

            Telnelin.UIControlLibrary.File.TSBExport2File exportCommConfig2File = new Telnelin.UIControlLibrary.File.TSBExport2File(GetLookup());
            exportCommConfig2File.Image = TelnelinResources.SaveComm2Disk32;
            exportCommConfig2File.ToolTipText = "Export communication configuration to file";
            Telnelin.FDT.RS6045UI.File.ExportCommConfig2File exportCommConfigDtm = new ExportCommConfig2File(GetLookup(), this);
            exportCommConfig2File.Click += new EventHandler(exportCommConfigDtm.ExportItem_Click);
            toolbarItems.Add(exportCommConfig2File);

            Telnelin.UIControlLibrary.File.TSBExport2File exportPnCommConfig2File = new Telnelin.UIControlLibrary.File.TSBExport2File(GetLookup());
            exportPnCommConfig2File.Image = TelnelinResources.SavePnComm2Disk32;
            exportPnCommConfig2File.ToolTipText = "Export Profinet Comm configuration (PnComm) to file";
            Telnelin.FDT.RS6045UI.File.ExportPnCommConfig2File exportPnCommConfigDtm = new ExportPnCommConfig2File(GetLookup(), this);
            exportPnCommConfig2File.Click += new EventHandler(exportPnCommConfigDtm.ExportItem_Click);
            toolbarItems.Add(exportPnCommConfig2File);

            Telnelin.UIControlLibrary.File.TSBExport2File exportPnImConfig2File = new Telnelin.UIControlLibrary.File.TSBExport2File(GetLookup());
            exportPnImConfig2File.Image = TelnelinResources.SavePnIm2Disk32;
            exportPnImConfig2File.ToolTipText = "Export Profinet I&M configuration (PnIm) to file";
            Telnelin.FDT.RS6045UI.File.ExportPnImConfig2File exportPnImConfigDtm = new ExportPnImConfig2File(GetLookup(), this);
            exportPnImConfig2File.Click += new EventHandler(exportPnImConfigDtm.ExportItem_Click);
            toolbarItems.Add(exportPnImConfig2File);

            tabReiter.Content.ToolStripItems = toolbarItems;
        }
        #endregion

        #region IUpdateUI

        /// <summary>
        /// Runs on the UI thread, either through UpdateUI or directly from BuildModelNavigation. It
        /// casts the arguments to UpdateUiArgs and picks a branch by Reason. Any exception is
        /// logged as fatal and not rethrown, so the steps that follow it in the same case are
        /// skipped.
        /// </summary>
        private void SynchronizedUpdateUi(Object args)
        {
            try
            {
                UpdateUiArgs uiArgs = (UpdateUiArgs)args;

                switch (uiArgs.Reason)
                {
                    // Reason -21 is negative and therefore reaches here through Send, so the DTM
                    // waits until this modal dialog closes.
                    case -21: // before change of user level
                        m_changeUserLevelDlg.ShowDialog(this);
                        break;
                    case 1:
                        break;
                    case 20: // start transaction
                        // The transaction's own callback is invoked here, on the UI thread.
                        ITransactionCommand transaction = uiArgs.Details as ITransactionCommand;
                        if (transaction != null && transaction.OnTransactionCB != null)
                        {
                            transaction.OnTransactionCB(transaction);
                        }
                        break;
                    case 21: // transaction changed
                        // Listeners hear about the connection change first, then the status item
                        // shows the new state by its enum name.
                        ConnectionStateChangedEventArgs connectionChanged = uiArgs.Details as ConnectionStateChangedEventArgs;
                        if (connectionChanged != null)
                        {
                            if (m_eventClient != null)
                            {
                                m_eventClient.FireConnectionStateChanged(connectionChanged);
                            }
                            StatusArea[eStatusAreaItems.ConnectionState].State = connectionChanged.ConnectionState.ToString();
                        }
                        break;
                    case 23: // finished change of user level
                        FinishedULChangeObject changeObj = uiArgs.Details as FinishedULChangeObject;
                        if (changeObj != null && changeObj.CB != null)
                        {
                            changeObj.CB(changeObj.Result);
                        }
                        break;
                    case 22: // user level changed
                        // After a user-level change, the event is forwarded and the level text
                        // updated. If the selected tab is now hidden or disabled, the
                        // identification tab is selected. ReorgContent then rearranges the tab
                        // panel.
                        UserLevelChangedEventArgs userLevelChanged = uiArgs.Details as UserLevelChangedEventArgs;
                        if (userLevelChanged != null)
                        {
                            if (m_eventClient != null)
                            {
                                m_eventClient.FireUserLevelChanged(userLevelChanged);
                            }

                            StatusArea[eStatusAreaItems.UserLevel].Text =
                                userLevelChanged.UserLevelTxt;
                            if (!m_selTab.Visible || !m_selTab.Enabled)
                            {
                                m_tabIdent.Checked = true;
                            }

                            HeadArea.TabPanel.ReorgContent();
                        }
                        break;
                    case 24: // model synchronized
                        // After synchronisation, the process and diagnosis trees are rebuilt and
                        // pushed to the view when their tab is checked. Export is enabled only for
                        // a defined type, and the head area labels are refreshed.
                        InitializeSubNavProcess(m_tabProcess);
                        if (m_tabProcess.Checked)
                        {
                            UpdateTreeView(m_tabProcess.TreeNodes.ToArray(), m_tabProcess.Text);
                        }

                        InitializeSubNavDiagnosis(m_tabDiagnosis);
                        if (m_tabDiagnosis.Checked)
                        {
                            UpdateTreeView(m_tabDiagnosis.TreeNodes.ToArray(),
                                m_tabDiagnosis.Text);
                        }

                        m_tsbExport2File.Enabled = m_typeIdentService.DtmTypeIdent.IsDefined();

                        DisplayTypeIdentification();

                        // A type set while the view showed no model (the RS4 import's device
                        // selection) leaves the Configuration without nodes: built as after a
                        // chosen device.
                        if (m_configService != null && m_configService.ParamContainer.HasModel() && m_tabConfig.TreeNodes.Count == 0)
                        {
                            BuildModelNavigation();
                        }
                        break;
                    // After a save, listeners are told first and the dirty summary is computed
                    // again, since saving can clear the dirty flags.
                    case 28: // model saved
                        if (m_eventClient != null)
                        {
                            m_eventClient.FireAfterSave();
                        }
                        UpdateSumParamState();
                        break;
                    // The safety configuration change is only forwarded as a bus-information
                    // change.
                    case 29: // safety configuration changed
                        if (m_eventClient != null)
                        {
                            m_eventClient.FireBusInformationChanged();
                        }
                        break;
                    case 25: // parameter value changed
                        // A missing parameter or an empty container Tag returns from the whole
                        // method, which skips the status updates. A non-empty Tag that matches no
                        // case still reaches them.
                        IParameter param = uiArgs.Details as IParameter;
                        if (param == null)
                        {
                            return;
                        }

                        string kind = param.ParameterContainer.Tag as string;
                        if (string.IsNullOrEmpty(kind))
                        {
                            return;
                        }
                        switch (kind)
                        {
                            case "Config":
                                // For the configuration model, decision parameters update the tree
                                // before the change event fires.
                                if (param.DecisionParameter)
                                {
                                    UpdateSubNavConfig(param);
                                }
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireConfigParamValueChanged(param);
                                }
                                break;
                            case "Misc":
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireMiscParamValueChanged(param);
                                }
                                break;
                            case "Comm":
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireCommParamValueChanged(param);
                                }
                                break;
                            case "PnComm":
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FirePnCommParamValueChanged(param);
                                }
                                break;
                            case "PnIm":
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FirePnImParamValueChanged(param);
                                }
                                break;
                        }

                        // Every parameter change recomputes both the dirty summary and the
                        // comparison with the device checksums.
                        UpdateSumParamState();
                        UpdateInstanceDataSetState();
                        break;
                    case 27: // checksum changed
                        ChecksumChangedArgs checksumP = uiArgs.Details
                            as ChecksumChangedArgs;
                        if (checksumP == null)
                        {
                            return;
                        }

                        // Only configuration checksums are forwarded to listeners. Both status
                        // items are refreshed for every model.
                        string rootPath = checksumP.Parameter.ParameterContainer.Tag as string;
                        if (!string.IsNullOrEmpty(rootPath) && rootPath.Equals("Config"))
                        {
                            if (m_eventClient != null)
                            {
                                m_eventClient.FireConfigChecksumChanged(checksumP);
                            }
                        }
                        UpdateSumParamState();
                        UpdateInstanceDataSetState();
                        break;
                    case 26: // model content changed
                        // The container Tag decides which tree is rebuilt: "Config" rebuilds the
                        // whole configuration tab, "Misc" and "Comm" rebuild their nodes and then
                        // the settings tree, and "PnComm" and "PnIm" rebuild the Profinet subtree.
                        IParameterContainer paramC = uiArgs.Details as IParameterContainer;
                        if (paramC == null)
                        {
                            return;
                        }

                        string checkS = paramC.Tag as string;
                        if (string.IsNullOrEmpty(checkS))
                        {
                            return;
                        }
                        switch (checkS)
                        {
                            case "Config":
                                InitializeSubNavConfig(m_tabConfig);
                                if (m_tabConfig.Checked)
                                {
                                    UpdateTreeView(m_tabConfig.TreeNodes.ToArray(),
                                        m_tabConfig.Text);
                                }
                                
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireConfigContentChanged(paramC);
                                }

                                // Default-valued models get their first banks activated after the
                                // tree has been rebuilt.
                                if (paramC.HasDefaultValues())
                                {
                                    SetFirstBanksActive();
                                }
                                
                                break;
                            case "Misc":
                                InitializeMiscNodes();
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(),
                                        m_tabSettings.Text);
                                }

                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireMiscContentChanged(paramC);
                                }
                                
                                break;
                            case "Comm":
                                InitializeCommunicationNode();
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(),
                                        m_tabSettings.Text);
                                }
                                
                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireCommContentChanged(paramC);
                                }
                                break;
                            case "PnComm":
                            // Both Profinet containers fire FireMiscContentChanged, as the "Misc"
                            // case does.
                            case "PnIm":
                                // Profinet containes of two ParamContainer: PnComm + Pnlm,
                                // therefore all Profinet nodes must be initialized
                                InitializeProfinetNodes();
                                BuildSubNavSettings(m_tabSettings);
                                if (m_tabSettings.Checked)
                                {
                                    UpdateTreeView(m_tabSettings.TreeNodes.ToArray(),
                                        m_tabSettings.Text);
                                }

                                if (m_eventClient != null)
                                {
                                    m_eventClient.FireMiscContentChanged(paramC);
                                }
                                break;
                        }

                        UpdateSumParamState();
                        UpdateInstanceDataSetState();
                        break;
                    case (int)eRS6045UpdateReason.DeviceIdentDataChanged: // device information changed
                        // device identificatin parameters are changed

                        // PROCESSING AREA - "ProcessFeature Nodes" are created or not
                        InitializeProcessFeatureNodes();
                        // Feature nodes are refreshed first, so the process tree reflects the new
                        // device features.
                        BuildSubNavProcess(m_tabProcess);

                        // SetDeviceType must run before the picture, the replace dictionary and
                        // the identification refresh, because all three read m_deviceType.
                        SetDeviceType();
                        SetHeadAreaPicture();
                        SetReplaceDictionary();

                        RefreshSubNavIdentification(m_tabIdent);

                        if (m_tabProcess.Checked)
                        {
                            UpdateTreeView(m_tabProcess.TreeNodes.ToArray(),
                                m_tabProcess.Text);
                        }

                        if (m_eventClient != null)
                        {
                            m_eventClient.FireDeviceIdentDataChanged(uiArgs.Details);
                        }

                        // The new identification may carry new noticed checksums, so the checksum
                        // comparison is repeated.
                        UpdateInstanceDataSetState();
                        break;
                    // Unknown reasons are logged and otherwise ignored.
                    default:
                        if (Logger != null)
                        {
                            Logger.ErrorFormat("Unknown UpdateReason: {0} received",
                                uiArgs.Reason);
                        }
                        break;
                }
            }
            catch (Exception anException)
            {
                if (Logger != null)
                {
                    Logger.Fatal("Exception in SynchronizedUpdateUI",
                        anException);
                }
            }

        }

        /// <summary>
        /// Picks the help text replacement dictionary for device type "311S", null for any other
        /// type, and passes it to the help viewer when one is registered.
        /// </summary>
        private void SetReplaceDictionary() 
        {
            if (m_deviceType.Equals("311S"))
            {
                m_replaceDictionary = Constants.ReplaceDictionary;
            }
            else
            {
                m_replaceDictionary = null;
            }

            var helpService = GetLookup().LookFor<HtmlHelpViewer>();
            if (helpService != null)
            {
                helpService.ReplaceDictionary = m_replaceDictionary;
            }
        }

        private void SetDeviceType()
        {
            // Takes the device type from the identity service's identification parameters.
            m_deviceType = m_deviceIdentityService
                .DeviceIdentData.IdentParams.DevType;
        }

        private void SetHeadAreaPicture()
        {

            // "311S" gets its own head area picture; every other type gets the default picture.
            if (m_deviceType.Equals("311S"))
            {
                m_HeadArea.DevicePicture.Image = Telnelin.FDT.RS6045UI.Properties.Resources.RSL300_70x70;
            }
            else
            {
                m_HeadArea.DevicePicture.Image = Telnelin.FDT.RS6045UI.Properties.Resources.RSL400_70x70;
            }

            // spacing between border line and image
            Padding imagePadding = m_HeadArea.DevicePicture.Padding;
            // Top, bottom and left padding are set to 7 pixels; the right padding keeps its
            // current value.
            imagePadding.Top = 7;
            imagePadding.Bottom = 7;
            imagePadding.Left = 7;
            m_HeadArea.DevicePicture.Padding = imagePadding;
        }

        /// <summary>
        /// Richt die Anfrage zur Konformitätsprüfung an das Control das gerade angezeigt wird.
        /// </summary>
        /// <param name="msgKey">der ResourceKey der Fehlermeldung. Diese wird angezeigt, wenn
        /// die Überprüfung fehlschlägt.</param>
        /// <returns><code>true</code> wenn die Konformitätsprüfung bestanden wurde, ansonsten
        /// <code>false</code>.</returns>
        /// <note>das Control, das es anzeigt, muss das Interface IDivParamPanel
        /// implementieren</note>
        public bool CheckConfirmation(string msgKey)
        {
            bool rslt = true;

            // A call from another thread is marshalled to the UI thread with Invoke, which blocks
            // until the check finishes and returns its result.
            if (this.InvokeRequired)
            {
                rslt = (bool)this.Invoke(new Func<bool>(
                    () => CheckConfirmationInternal(msgKey)));
            }
            else
            {
                rslt = CheckConfirmationInternal(msgKey);
            }

            return rslt;
        }

        /// <summary>
        /// Returns true when the shown content is not a DivParamPanelBase. Otherwise it returns the
        /// panel's CheckParamConfirmation result and, on false, shows a warning. The text comes
        /// from msgKey, or is empty when msgKey is null or empty.
        /// </summary>
        private bool CheckConfirmationInternal(string msgKey)
        {
            DivParamPanelBase divParamPanelBase = null;
            bool rslt = true;

            if (m_DtmClientArea.AppPanel != null)
            {
                divParamPanelBase = m_DtmClientArea.AppPanel.Content as DivParamPanelBase;
            }

            if (divParamPanelBase != null)
            {
                rslt = divParamPanelBase.CheckParamConfirmation();
                if (!rslt)
                {
                    string msg = string.Empty;
                    if (!string.IsNullOrEmpty(msgKey))
                    {
                        msg = RsResources.ResourceManager.GetString(msgKey, m_cultureSwitcher.Language);
                    }

                    MessageBox.Show(this, msg,
                        Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString(
                            "MsgSafeParamCaption", m_cultureSwitcher.Language), 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return rslt;
        }

        private void PerformParameterAndSignalCheck_Click(Object sender, EventArgs e)
        {
            // The configuration, communication and misc services are always checked. The Profinet
            // services are added only when their models are loaded.
            List<IModelDataService> paramContainer = new List<IModelDataService>() {
                m_configService,
                m_commService,
                m_miscService,
            };
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                paramContainer.Add(m_pnCommService);
            }
            if (m_pnImService != null && m_pnImService.ParamContainer.HasModel())
            {
                paramContainer.Add(m_pnImService);
            }
            // The configuration version is null when the type service or its identification is
            // missing.
            string confVersion = m_typeIdentService?.DtmTypeIdent?.ConfVersion;

            // A message box is shown only for a check without errors. A failed check shows nothing
            // here.
            if (ParameterAndSignalCheckCall.PerformParameterAndSignalCheck(
                GetLookup(), m_logger, confVersion, paramContainer, false))
            {
                string message = RsResources.ResourceManager.GetString(
                    "ParameterCheckWithoutErrorMessage", m_cultureSwitcher.Language);

                string caption = RsResources.ResourceManager.GetString(
                    "ParameterCheckWithoutErrorCaption", m_cultureSwitcher.Language);

                System.Windows.Forms.MessageBox.Show(message, caption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Export field pairs to a <c>.fp</c> file. Localized messages are displayed while processing.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void ExportFieldPairs_Click(Object sender, EventArgs e)
        {
            // The exporter gets the lookup and does the whole export on its own.
            FieldPairsExporter exporter = new FieldPairsExporter(GetLookup());
            exporter.ExportFieldPairs();
        }

        private void ImportFieldPairs_Click(Object sender, EventArgs e)
        {
            // The selected field record is unselected before import, so the importer does not work
            // on a selected record.
            m_fieldControl.UnselectFieldRecord(m_fieldControl.SFEditor.FieldCollection.SelRecordIdent
                as Telnelin.RS6045.FieldEditorImpl.FieldRecordIdent);

            // The importer gets the field control and this view.
            FieldPairsImporter importer = new FieldPairsImporter(GetLookup(), 
                m_fieldControl, this);
            importer.ImportFieldPairs();

            // refresh field pairs subtree
            UpdateTreeView(m_tabConfig.TreeNodes.ToArray(),
                m_tabConfig.Text);
        }
        #endregion

        #region IDtmBaseActiveXControl
        /// <summary>
        /// Perform the things that are needed before the release of the DTM.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            // The confirmation result is not used, so the warning may be shown but the release
            // goes on.
            CheckConfirmationInternal("MsgParamUnconfirmedClose");
            // Unregistering comes after the confirmation check.
            UnregisterDtm();
        }

        private void RegisterDtm()
        {
            // Registration happens only when the DTM implements IDTMBaseServices.
            Interop.dtmMANAGERSatellite_01.IDTMBaseServices container = this.Dtm as
                Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
            if (container != null)
            {
                try
                {
                    _dataSetLocked = container.RegisterActiveXControl(this.ProgId,
                        this.InvokeId, this, true);
                }
                catch (Exception ex)
                {
                    // A failure is logged when a logger exists and otherwise shown in a message
                    // box. It is never rethrown.
                    if (Logger != null)
                    {
                        Logger.Error("RS6045View.RegisterDtm", ex);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, ex.ToString(), "RegisterDtm",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void UnregisterDtm()
        {
            // The layout handlers are detached first, so resizing or hiding areas during teardown
            // no longer writes to the user configuration.
            m_DtmUserConfig.DataStorageChanged -= new DataStorageChanged(DtmUserConfig_DataStorageChanged);
            this.m_DtmClientArea.NavColumn.Resize -= new EventHandler(Column_Resized);
            this.m_DtmClientArea.RightColumn.Resize -= new EventHandler(Column_Resized);
            this.m_HeadArea.IdentPanel.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            this.m_DtmClientArea.NavColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            this.m_DtmClientArea.RightColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
            this.m_StatusArea.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);

            Interop.dtmMANAGERSatellite_01.IDTMBaseServices container = this.Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
            if (container != null)
            {
                // Unregistration uses the same InvokeId as registration.
                container.UnregisterActiveXControl(this.InvokeId, true);
            }
        }
        #endregion

        public void AssociateLookup(Lookup lookup)
        {
            // A lookup can be associated only once; a second call throws ArgumentException. After
            // association, GetLookup returns a ProxyLookup combining the associated lookup with
            // the default one.
            if (m_AssocLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }

            m_AssocLookup = lookup;
        }
    }
}
