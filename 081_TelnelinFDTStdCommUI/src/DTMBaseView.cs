/*
 * Provides the user interface of a communication DTM as a hosted control. The interface shows the
 * DTM's child devices in a list, a toolbar, a status area and help. The host first constructs the
 * view, which stays hidden, and then calls OnInitialize. That call registers the view with the
 * DTM, pulls services from the lookup, builds each area in a fixed order, fills the child list and
 * finally shows the view. After that, the DTM pushes changes through IUpdateUI; they are posted to
 * the UI context and applied to the list or status area. Area visibility and column width go to
 * the user configuration. OnPrepareToRelease detaches those handlers and unregisters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.CommunicationHandler;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.StdCommInterfaceBLUI;
using Telnelin.FDT.StdCommUI.FdtActiveX;
using UpdateUiArgs = Telnelin.FDT.RS6045UI.FdtActiveX.UpdateUiArgs;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using log4net;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using dtmMANAGERWrapper;
using Telnelin.FDT.Xml.DTMParameter;
using Telnelin.FDT.Xml;
using Telnelin.Xml;

namespace Telnelin.FDT.StdCommUI
{
	/// <summary>
	/// COM-visible control that the host creates by the GUID and ProgId constants below; it also
	/// serves services to its own children through the lookup it builds.
	/// </summary>
	[ComVisible(true)]
	[Guid(MyGuid)]
	[ProgId(MyProgId)]
	public class DTMBaseView : FdtActiveXImpl, IUpdateUI, Lookup.IProvider, IAssociatableLookup
	{
		private const string MyGuid = "5067743a-7322-4b51-94f0-ce0c470ae479";
		private const string MyProgId = "Telnelin.FDT.StdCommUI.DTMBaseView";
		/// <summary>
		/// Channel name passed to the child handler to select which children appear in the list.
		/// </summary>
		private const string ChannelId = "LeStdProtocol";
        private const string QHID_ChildList = "QHID_ChildList.htm";
        /// <summary>
        /// Holds the value returned by RegisterActiveXControl when the view registers with the DTM;
        /// it is false until then or if registration throws.
        /// </summary>
        private bool _dataSetLocked = false;

        private CdmDTMBase m_dmDtmBase;
        /// <summary>
        /// Built once, on the first GetLookup call, and reused afterwards.
        /// </summary>
        private Lookup m_DefaultLookup;
        /// <summary>
        /// Set at most once through AssociateLookup; when present, it is combined with the default
        /// lookup on every GetLookup call.
        /// </summary>
        private Lookup m_AssocLookup;
        private log4net.ILog m_logger;

        /// <summary>
        /// Kept as a field so that visibility changes of any area can update its checked state
        /// after the toolbar is built.
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;
        protected LeToolStripButton m_scanButton;
        protected LeToolStripButton m_ifSettingsButton;
        private DataStorage m_DtmUserConfig;
        private CultureSwitcher m_cultureSwitcher;
        private ChildDtmHandler m_childHandler;
        private IHelpSupport m_helpSupport;

		private System.ComponentModel.Container components = null;

        System.Windows.Forms.Button m_btnClose;
        DtmAppContentBase m_appContentBase;
        DTMList2 m_DTMList;
        DtmArea m_DtmArea;

        /// <summary>
        /// Needs m_DtmArea, so it only works after InitializeComponent has run in the constructor.
        /// </summary>
        public Lookup GetLookup()
        {
            if (m_DefaultLookup == null)
            {
                // Registers the view itself and the toolbar, help viewer and status area, so that
                // child controls and services can find them by type.
                LazyServiceLookup defaultLookup = new LazyServiceLookup();
                defaultLookup.Add(this, m_DtmArea.ToolStrip, m_DtmArea.DtmClientArea.HtmlHelpViewer, m_DtmArea.StatusArea);
                m_DefaultLookup = defaultLookup;
            }
            if (m_AssocLookup != null)
            {
                // A new proxy is created on each call, so an association made after the first call
                // still takes effect on the next lookup.
                return new ProxyLookup(m_AssocLookup, m_DefaultLookup);
            }
            return m_DefaultLookup;
        }
        public ILog Logger {
            get 
            {
                // Stays null while no ILogService is found, and the lookup is retried on every
                // access until one is found; callers therefore check for null before logging.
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

        #region Constructor

        public DTMBaseView()
            : this(MyProgId)
        {
        }

        /// <summary>The same view registered under a derived view's ProgId (DTMWizardView).</summary>
        protected DTMBaseView(string progId)
            : base(progId)
        {
            // The view stays hidden from construction until the finally block of OnInitialize
            // shows it, so half-built areas are never drawn.
            try
            {
                this.Hide();

                InitializeComponent();

                // Hides the navigation column; only the application panel, right column, action
                // area and status area are used.
                m_DtmArea.DtmClientArea.NavColumnVisible = false; // no navigation area required for the basic view
            }
            catch (Exception ex)
            {
                // Construction errors cannot be logged yet because no lookup services exist, so
                // they go to a message box instead.
                MessageBox.Show(this, ex.ToString(), "DTMBaseView Konstruktor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Constructor

        #region IUpdateUI Members

        void IUpdateUI.UpdateUI(int reason, object details)
        {
            // The DTM may call this from another thread; Post queues the work and returns at once,
            // and SynchronizedUpdateUi runs later on the view's synchronization context, so the
            // caller never waits for the UI.
            SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
        }

        #endregion IUpdateUI Members
        
        #region Protected/Public
        
        /// <summary>
        /// Runs once the host has connected the DTM. Any exception stops the remaining setup steps
        /// and is only logged, but the view is still shown.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                // Registration comes first, so the DTM can start sending updates while the areas
                // below are built; those updates are posted and run after this method returns.
                RegisterDtm();
                if (Logger != null)
                {
                    Logger.Info("OnInitialize: UI on DTM registered");
                }

                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                // The resource culture is set before the Configure steps so that the
                // Properties.Resources strings they read come out in the chosen language.
                Properties.Resources.Culture = m_cultureSwitcher.Language;
                m_DtmArea.StatusArea.CultureInfo = m_cultureSwitcher.Language;

                m_childHandler = GetLookup().LookFor<ChildDtmHandler>();
                m_helpSupport = GetLookup().LookFor<IHelpSupport>();
                m_helpSupport.Parent = this;
                // The help file path is read from the user configuration key "Dtm.Help".
                m_helpSupport.HelpProvider = new HelpProvider(){ HelpNamespace = m_DtmUserConfig.Get<string>("Dtm.Help") };

                HtmlHelpViewer htmlHelpViewer = GetLookup().LookFor<HtmlHelpViewer>();
                if (htmlHelpViewer != null)
                { 
                    htmlHelpViewer.DocumentCompleted += HelpViewerDocumentCompleted;
                    m_helpSupport.HtmlHelpViewer = htmlHelpViewer;
                    m_helpSupport.HtmlHelpViewer.HelpNamespace = m_helpSupport.HelpProvider.HelpNamespace;
                    m_helpSupport.HtmlHelpViewer.ExternalLinkage = true;
                }
                m_helpSupport.BindDefaultHelp(this);
                // The quick-help pane starts on the child list page, matching the list that fills
                // the application area.
                m_helpSupport.ShowQuickHelp(QHID_ChildList);

                m_dmDtmBase = GetLookup().LookFor<CdmDTMBase>();
                if (m_dmDtmBase != null)
                {
                    // Reads the DTM's current state once, so the status area is right even before
                    // the first DtmStateUpdateRequest arrives.
                    DtmInfo dtmInfo = XmlEntitySerializer.DeserializeFromXml<DtmInfo>(m_dmDtmBase._GetDTMInfo());
                    SetCommunicationState(dtmInfo.State);
                }

                // The order matters. ConfigureToolBar clears the toolbar, and only then does
                // ConfigureAppArea add the scan and settings buttons, so swapping the two would
                // remove those buttons. ConfigureAppArea also creates m_DTMList, which
                // InitializeChildDtmList needs.
                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureAppArea();
                ConfigureActionArea();
                ConfigureStatusArea();
                // Applied after all areas exist, so that their newly created controls are
                // translated too.
                m_cultureSwitcher.ApplyLanguage(this);

                InitializeChildDtmList();

            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.Error("DTMBaseView.OnInitialize", ex);
                }
            }
            finally
            {
                this.Show();
            }
        }

        /// <summary>
        /// Colours the loaded help page's body with the panel background so that the page blends
        /// into the right column.
        /// </summary>
        private void HelpViewerDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                (sender as WebBrowser).Document.Body.Style = "background-color: " + System.Drawing.ColorTranslator.ToHtml(Konstanten.colorBackPanel);
            }
            catch (Exception exception)
            {
                m_logger.Error("Exception in DTMBaseView.HelpViewerDocumentCompleted", exception);
            }
        }

        private void InitializeChildDtmList()
        {
            // A null or empty list leaves the grid empty; rows come later through AddChildDtm
            // updates.
            List<string> childList = m_childHandler.GetChildList(ChannelId);
            IConnectionList connectionList = GetLookup().LookFor<IConnectionList>();
            if (childList != null && childList.Count > 0)
            {
                foreach (string childSystemTag in childList)
                {
                    LeStdBusInfoXml leStdBusInfo = null;
                    string systemGuiLabel = null;
                    Telnelin.FDT.Xml.DTMParameter.FDT fdtDoc = m_childHandler.GetChildData(childSystemTag, ref leStdBusInfo, ref systemGuiLabel);
                    bool isConnected = connectionList.IsConnected(childSystemTag);
                    // The last argument enables the row, so children that are already connected
                    // start disabled and all others start enabled.
                    m_DTMList.AddRow(childSystemTag, fdtDoc, leStdBusInfo, systemGuiLabel, !isConnected);
                }
            }
        }

        /// <summary>
        /// Nachrichten vom VI auf den UI Thread geschütteln
        /// </summary>
        /// <param name="args"></param>
        private void SynchronizedUpdateUi(object args)
        {
            // A null argument makes the switch throw; the catch below only logs it, so one bad
            // update never reaches the caller.
            UpdateUiArgs uiArgs = args as UpdateUiArgs;
            try
            {
                switch (uiArgs.Reason)
                {
                    case (int)UpdateReason.DtmStateUpdateRequest:
                        {
                            // Details carries a DtmInfo XML string here; its State is mapped by
                            // SetCommunicationState.
                            DtmInfo dtmInfo = XmlEntitySerializer.DeserializeFromXml<DtmInfo>(uiArgs.Details.ToString());
                            SetCommunicationState(dtmInfo.State);
                        }
                        break;

                    case (int)UpdateReason.AddChildDtm:
                        // For the add, remove and single refresh cases, Details is the child's
                        // system tag.
                        InsertChildDtm(uiArgs.Details.ToString());
                        break;

                    case (int)UpdateReason.RemoveChildDtm:
                        m_DTMList.RemoveRow(uiArgs.Details.ToString());
                        break;

                    case (int)UpdateReason.RefreshChildDtms:
                        RefreshChildDtmList();
                        break;

                    case (int)UpdateReason.RefreshChildDtm:
                        RefreshChildDtm(uiArgs.Details.ToString());
                        break;

                    case (int)UpdateReason.DeviceIsConnectingUpdate:
                        {
                            // Content is true while the device is connecting, which disables its
                            // row; false enables it again.
                            UpdateDetails<bool> updateDetail = uiArgs.Details as UpdateDetails<bool>;
                            m_DTMList.SetRowEnabled(updateDetail.SystemTag, !updateDetail.Content);
                        }
                        break; ;

                    default:
                        if (Logger != null)
                        {
                            Logger.ErrorFormat("Unknown UpdateReason: {0} received", uiArgs.Reason);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                if (Logger != null)
                {
                    Logger.Error("DTMBaseView.SynchronizedUpdateUi", e);
                }
            }
        }

        /// <summary>
        /// Newly added children are never connected yet, so their row is always added enabled.
        /// </summary>
        private void InsertChildDtm(string childSystemTag)
        {
            // get the data
            LeStdBusInfoXml busInfo = null;
            string systemGuiLabel = null;
            Telnelin.FDT.Xml.DTMParameter.FDT fdtDoc = m_childHandler.GetChildData(childSystemTag, ref busInfo, ref systemGuiLabel);
            m_DTMList.AddRow(childSystemTag, fdtDoc, busInfo, systemGuiLabel, true);
        }
        /// <summary>
        /// Does nothing for an unknown tag. If no parameter document is returned, the row keeps its
        /// old data rather than being blanked.
        /// </summary>
        private void RefreshChildDtm(string childSystemTag)
        {
            DtmAdapter adapter = m_DTMList.GetAdapterBySystemTag(childSystemTag);
            if (adapter!=null)
            {
                LeStdBusInfoXml busInfo = null;
                string systemGuiLabel = null;
                Telnelin.FDT.Xml.DTMParameter.FDT fdtDoc = m_childHandler.GetChildData(childSystemTag, ref busInfo, ref systemGuiLabel);
                if (fdtDoc != null)
                { 
                    adapter.DtmParameterDoc = fdtDoc;
                    adapter.LeStdBusInfo = busInfo;
                    adapter.SystemGuiLabel = systemGuiLabel;
                    m_DTMList.RefreshRow(adapter);
                }
            }
        }

        /// <summary>
        /// Unlike RefreshChildDtm, this writes whatever the handler returns, including null
        /// documents, into every bound row.
        /// </summary>
        private void RefreshChildDtmList()
        {
            for (int iRow = 0; iRow < m_DTMList.Rows.Count; iRow++)
            {
                // get the data
                DtmAdapter adapter = m_DTMList.Rows[iRow].DataBoundItem as DtmAdapter;
                if (adapter != null)
                {
                    LeStdBusInfoXml busInfo = null;
                    string systemGuiLabel = null;
                    adapter.DtmParameterDoc = m_childHandler.GetChildData(adapter.SystemTag, ref busInfo, ref systemGuiLabel);
                    adapter.LeStdBusInfo = busInfo;
                    adapter.SystemGuiLabel = systemGuiLabel;
                    m_DTMList.RefreshRow(adapter);
                }
            }
        }

        #region DtmArea.HeadArea
        /// <summary>
        /// Sets the identification texts, the icon and its padding. It then restores whether the
        /// head area was minimized, using the stored visibility of the ident panel; with no stored
        /// entry the default is visible, so the area starts expanded.
        /// </summary>
        public void ConfigureHeadArea()
        {
            //IdentPanel with labels
            IdentLabelGroup labelGroup = m_DtmArea.HeadArea.IdentPanel.LabelGroup;

            labelGroup.DeviceName = Properties.Resources.IdentPanelDeviceName;
            labelGroup.DeviceDesc = Properties.Resources.IdentPanelDeviceDesc;
            labelGroup.SpecText = Properties.Resources.IdentPanelSpecText;
            
            // Draws the 48x48 image of the icon resource as the device picture.
            m_DtmArea.HeadArea.DevicePicture.Image = new Icon(Properties.Resources.LeCommInterface, new Size(48, 48)).ToBitmap();

            Padding MyPadding = m_DtmArea.HeadArea.DevicePicture.Padding;
            MyPadding.Top = 7;
            MyPadding.Bottom = 5;
            MyPadding.Left = 10;  
            m_DtmArea.HeadArea.DevicePicture.Padding = MyPadding;
            
            // Called after the padding change so that the minimum size includes the new picture
            // margins.
            m_DtmArea.HeadArea.SetMinSize();

            string key = CreateVisibleKey(m_DtmArea.HeadArea.IdentPanel);
            m_DtmArea.HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);

            // The sender of this event is the ident panel, whose type builds the same key that was
            // read above, so later changes are saved under that key.
            m_DtmArea.HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
            
        }

        #endregion DtmArea.HeadArea

        #region ToolStrip

        /// <summary>
        /// Rebuilds the whole toolbar. On the left are the area visibility split button and a
        /// separator; on the right are the language drop-down, the help split button and a
        /// separator. ConfigureAppArea later appends the scan and settings buttons.
        /// </summary>
        public void ConfigureToolBar()
        {
            LeToolStripMenuItem menuItem = null;
            LeToolStripSplitButton splitButton;
            LeToolStripDropDownButton languageSelectButton;
            ResourceManager componentResourceManager = Properties.Resources.ResourceManager;
            //Remove butons from former initialization
            m_DtmArea.ToolStrip.Items.Clear();

            //Area Selection Button
            splitButton = new LeToolStripSplitButton(true);
            splitButton.Name = "AreaVisibility";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Left;
            // Clicking the button part of the split button is handled by the area object itself;
            // the drop-down items carry their own toggle delegates in Tag.
            splitButton.ButtonClick += m_DtmArea.AreaVisibility_Click;

            //Identification Area
            LeToolStripAreaVisibilityMenuItem areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = componentResourceManager.GetString("IdentificationArea", m_cultureSwitcher.Language);
            areaMenuItem.Image = Properties.Resources.IdentArea32;
            // The Tag holds the delegate that the menu item calls to toggle its area.
            areaMenuItem.Tag = new ToggleVisibility(m_DtmArea.HeadArea.ToggleMinimized);
            areaMenuItem.Checked = true;
            m_DtmArea.HeadArea.IdentPanel.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);
            splitButton.Image = areaMenuItem.Image;
            splitButton.Text = areaMenuItem.Text;
            splitButton.Checked = areaMenuItem.Checked;
            // Keeps the split button's checked state in step with the identification item, which
            // also supplies its image and text.
            areaMenuItem.CheckedChanged += new EventHandler(splitButton.MenuItem_CheckedChanged);
            splitButton.Tag = areaMenuItem;   // Propertie we can not define and instanciate at design time

            //Description Area
            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = componentResourceManager.GetString("DescriptionArea", m_cultureSwitcher.Language);
            areaMenuItem.Image = Properties.Resources.DescriptionArea32;
            areaMenuItem.Tag = new ToggleVisibility(m_DtmArea.DtmClientArea.ToggleRightColumnVisibility);
            areaMenuItem.Checked = true;
            m_DtmArea.DtmClientArea.RightColumn.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            //Status Area
            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = componentResourceManager.GetString("StatusArea", m_cultureSwitcher.Language);
            areaMenuItem.Image = Properties.Resources.StatusArea32;
            areaMenuItem.Tag = new ToggleVisibility(m_DtmArea.StatusArea.ToggleVisibility);
            areaMenuItem.Checked = true;
            m_DtmArea.StatusArea.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            //All Areas
            m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            m_allAreasMenuItem.Text = componentResourceManager.GetString("AllAreas", m_cultureSwitcher.Language);
            m_allAreasMenuItem.Image = Properties.Resources.AllArea32;
            // This item toggles all three areas at once through ToggleVisibilityAllAreas instead
            // of toggling one area.
            m_allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            m_allAreasMenuItem.Checked = true;
            splitButton.DropDownItems.Add(m_allAreasMenuItem);

            m_DtmArea.ToolStrip.Items.Add(splitButton);
            //Left Separator
            LeToolStripSeparator separator = new LeToolStripSeparator();
            separator.Alignment = ToolStripItemAlignment.Left;
            m_DtmArea.ToolStrip.Items.Add(separator);


            //Language select button
            languageSelectButton = new LeToolStripDropDownButton();
            languageSelectButton.Name = "Language";
            languageSelectButton.Alignment = ToolStripItemAlignment.Right;
            languageSelectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            languageSelectButton.DropDownItemClicked += LanguageSelection_Click;
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.German;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DE;
            // Each language item's Tag holds an LCID as an int; DisplaySelectedLanguage casts it
            // back and compares it to the stored "Dtm.Lang" value.
            menuItem.Tag = 1031;  // German - Germany
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.English;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.EN;
            menuItem.Tag = 1033;   // English - United States
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Spanish;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.ES;
            menuItem.Tag = 3082;  // Spanish (Modern Sort) - Spain
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.French;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.FR;
            menuItem.Tag = 1036;  // French - France
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Italian;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IT;
            menuItem.Tag = 1040;  // Italian - Italy
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Korean;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.KO;
            menuItem.Tag = 1042;  // Korean
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Portuguese;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.PT;
            menuItem.Tag = 1046;  // Portuguese - Brazil
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.Turkish;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.TR;
            menuItem.Tag = 1055;  // Turkish
            languageSelectButton.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = Ixmerix.UIControlLibrary.Properties.Resources.SimplifiedChinese;
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.ZH;
            menuItem.Tag = 2052;  // Simplified Chinese
            languageSelectButton.DropDownItems.Add(menuItem);

            // Picks the button image for the stored language before the button is added.
            DisplaySelectedLanguage(languageSelectButton);
            m_DtmArea.ToolStrip.Items.Add(languageSelectButton);


            //Help Button
            splitButton = new LeToolStripSplitButton(true);
            splitButton.Name = "Help";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Right;
            splitButton.ButtonClick += Help_ButtonClick;
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = componentResourceManager.GetString("Help", m_cultureSwitcher.Language);
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;

            // The Help item's Tag holds ShowHelp, and the split button's Tag holds the Help item,
            // so Help_ButtonClick can reach the action from the button alone.
            menuItem.Tag = (Action)ShowHelp;
            splitButton.Image = menuItem.Image;
            splitButton.Text = menuItem.Text;
            splitButton.Tag = menuItem;
            splitButton.DropDownItems.Add(menuItem);

            //About
            menuItem = new LeToolStripMenuItem();
            menuItem.Text = componentResourceManager.GetString("About", m_cultureSwitcher.Language);
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            menuItem.Tag = (Action)ShowAbout;
            splitButton.DropDownItems.Add(menuItem);
            m_DtmArea.ToolStrip.Items.Add(splitButton);
            //Right Separator
            ToolStripSeparator separator1 = new ToolStripSeparator();
            separator1.Alignment = ToolStripItemAlignment.Right;
            m_DtmArea.ToolStrip.Items.Add(separator1);
        }

        #region AreaVisibility

        /// <summary>
        /// If any of the three areas is visible, all are hidden; only when none is visible are all
        /// shown. It returns the new visibility. Example: the status area is visible and the others
        /// are hidden, so visibility is true, is negated to false, and all three end up hidden.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            bool visibility = (m_DtmArea.HeadArea.IdentPanel.Visible || m_DtmArea.DtmClientArea.RightColumnVisible || m_DtmArea.StatusArea.Visible);
            visibility = !visibility;
            // Layout is suspended so that the three changes lead to one layout pass instead of
            // three.
            this.SuspendLayout();
            m_DtmArea.HeadArea.Minimized = !visibility;
            m_DtmArea.DtmClientArea.RightColumnVisible = visibility;
            m_DtmArea.StatusArea.Visible = visibility;
            this.ResumeLayout(false);
            this.PerformLayout();
            return visibility;
        }

        /// <summary>
        /// Handles VisibleChanged of the ident panel, the right column and the status area, and
        /// writes the sender's visibility to the user configuration under its type key.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool visibility = (m_DtmArea.HeadArea.IdentPanel.Visible || m_DtmArea.DtmClientArea.RightColumnVisible || m_DtmArea.StatusArea.Visible);
            m_allAreasMenuItem.Checked = !visibility;
        
            Control ctrl = null;
            if (null != (ctrl = sender as Control))
            {
                string key = CreateVisibleKey(sender);
                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<bool>(key) != ctrl.Visible)
                    {
                        m_DtmUserConfig.Set(key, ctrl.Visible);
                    }
                }
                else
                {
                    // A hidden control gets a new User entry; a visible one needs none, because
                    // reading a missing key falls back to the default of true.
                    if (!ctrl.Visible)//By default every control is visible from start. If the value is true we don' t need to create an entry
                    {
                        m_DtmUserConfig.Add(key, StorageType.User, ctrl.Visible);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the right column's width whenever it changes. Unlike visibility, the first resize
        /// always creates an entry.
        /// </summary>
        private void Column_Resized(object sender, EventArgs e)
        {
            Control ctrl = null;
            if (null != (ctrl = sender as Control))
            {
                string key = CreateWidthKey(sender);
                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<int>(key) != ctrl.Width){
                        m_DtmUserConfig.Set(key, ctrl.Width);
                    }
                }
                else
                {
                    m_DtmUserConfig.Add(key, StorageType.User, ctrl.Width);
                }
            }
        }

        /// <summary>
        /// The key depends only on the runtime type name plus ".Visible", so any two controls of
        /// the same type share one stored value.
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType().ToString() + ".Visible";
        }

        private string CreateWidthKey(object obj)
        {
            return obj.GetType().ToString() + ".Width";
        }

        #endregion AreaVisibility

        #region Help & About

        private void ShowHelp()
        {
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        /// <summary>
        /// The dialog is shown even if reading the DTM information fails; the name, version and
        /// date are then left unset.
        /// </summary>
        private void ShowAbout()
        {
            AboutDlg aboutDialog = new AboutDlg(m_cultureSwitcher.Language);
            try
            {
                if (m_dmDtmBase != null)
                {
                    // The DTM information XML is deserialized, and only its version block is used.
                    Telnelin.FDT.Xml.DTMInformation.FDT dtmInformation = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(m_dmDtmBase._GetInformation());
                    aboutDialog.DtmName = dtmInformation.DtmInfo.VersionInformation.Name;
                    aboutDialog.Version = dtmInformation.DtmInfo.VersionInformation.Version;
                    aboutDialog.Date = dtmInformation.DtmInfo.VersionInformation.Date;
                }

            }
            catch (Exception exception)
            {
                if (Logger != null)
                {
                    Logger.Error("DTMBaseView.ShowAbout", exception);
                }
            }

            aboutDialog.ShowDialog(this);
        }

        /// <summary>
        /// Follows the Tag chain from the split button to the Help menu item to its Action. A
        /// missing link at any step means nothing happens, with no error.
        /// </summary>
        private void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = null;
            Action helpAction = null;
            LeToolStripSplitButton splitButton = sender as LeToolStripSplitButton;
            if (null != splitButton)
            {
                menuItem = splitButton.Tag as ToolStripMenuItem;
            }
            if (null != menuItem)
            {
                helpAction = menuItem.Tag as Action;
            }
            if (null != helpAction)
            {
                helpAction();
            }
        }

        #endregion Help & About

        /// <summary>
        /// Shows the language stored in the user configuration, which defaults to the value given.
        /// When it differs from the culture now in use, the flag is merged with a marker image. If
        /// no item matches, the button keeps no text or image. Every item's Tag must be an int, or
        /// the cast throws.
        /// </summary>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            int lcid = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            ToolStripMenuItem buttonItem = null;

            CultureInfo currentLanguage = GetLookup().LookFor<CultureSwitcher>().Language;
            foreach (object obj in dropDownButton.DropDownItems)
            {
                ToolStripMenuItem menuItem = obj as ToolStripMenuItem;
                buttonItem = menuItem;
                if (null != menuItem && (int)buttonItem.Tag == lcid)
                {
                    dropDownButton.Text = buttonItem.Text;
                    if (currentLanguage.LCID == lcid)
                    {
                        dropDownButton.Image = buttonItem.Image;
                    }
                    else
                    {
                        dropDownButton.Image = ImageTool.MergeImages(buttonItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                    }
                    break;
                }
            }
        }

        private void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem menuItem = null;
            LeToolStripDropDownButton dropDownButton = sender as LeToolStripDropDownButton;
            if (null != dropDownButton)
            { 
                menuItem = dropDownButton.Tag as ToolStripMenuItem;
            }
            if (null != menuItem)
            {
                // The choice is written to the global configuration as a User setting and saved
                // asynchronously to the global configuration file.
                DtmDataStorage globalConfig = GetLookup().LookFor<DtmDataStorage>();
                globalConfig.Set("Dtm.Lang", menuItem.Tag);
                globalConfig.SetStorageType("Dtm.Lang", StorageType.User);
                globalConfig.Write2ConfigFileAsync(globalConfig.GlobalConfigPath);

                // Same rule as DisplaySelectedLanguage: the marker overlay is added only when the
                // chosen LCID differs from the culture currently applied.
                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int)menuItem.Tag)
                {
                    dropDownButton.Image = menuItem.Image;
                }
                else
                {
                    dropDownButton.Image = ImageTool.MergeImages(menuItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                }
            }
        }

        #endregion ToolStrip

        #region DtmArea.AppArea

        /// <summary>
        /// Restores the right column's width (200 when nothing is stored) and its visibility, and
        /// hooks both for saving. It then creates the child list and places it in the application
        /// panel. Errors are only logged, leaving m_DTMList possibly null for the later steps.
        /// </summary>
        private void ConfigureAppArea()
        {
            try
            {
                //Right Column
                //Hide top panel of the right column
                m_DtmArea.DtmClientArea.RightColumn.TopPanelVisible = false;
                string key = CreateWidthKey(m_DtmArea.DtmClientArea.RightColumn);
                //IF not yet existing the width is set to 200 by default
                m_DtmArea.DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
                // The handler is attached after the width is restored, so restoring the width does
                // not itself write a new entry.
                m_DtmArea.DtmClientArea.RightColumn.Resize += Column_Resized;

                key = CreateVisibleKey(m_DtmArea.DtmClientArea.RightColumn);
                m_DtmArea.DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
                m_DtmArea.DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;

                //Action Area
                m_DtmArea.DtmClientArea.AppPanel.CaptionPanel.Text = Properties.Resources.DTMList;

                m_appContentBase = new DtmAppContentBase();
                m_appContentBase.Padding = new Padding(8, 5, 8, 0);
                m_appContentBase.Dock = DockStyle.Fill;

                // The list receives the view's lookup, so it can find the same services and the
                // help viewer.
                m_DTMList = new DTMList2(GetLookup());
                m_appContentBase.Controls.Add(m_DTMList);
                // The list reports when scanning and interface settings are possible, and the view
                // mirrors that in the enabled state of its two toolbar buttons.
                m_DTMList.OnScanButtonStateChanged += new Action<object, bool>(m_DTMList_OnScanButtonStateChanged);
                m_DTMList.OnSettingsButtonStateChanged += new Action<object,bool>(m_DTMList_OnSettingsButtonStateChanged);
                m_DtmArea.DtmClientArea.AppPanel.Content = m_appContentBase;
                InitializeToolBarContext();
            }
            catch (Exception e)
            {
                if (Logger != null)
                {
                    Logger.Error("DTMBaseView.ConfigureAppArea", e);
                }
            }
        }

        void m_DTMList_OnSettingsButtonStateChanged(object sender, bool enabled)
        {
            m_ifSettingsButton.Enabled = enabled;
        }

        /// <summary>
        /// Appends the scan and interface settings buttons to the toolbar and routes their clicks
        /// straight to the list. This must run after ConfigureToolBar, which clears the toolbar.
        /// </summary>
        private void InitializeToolBarContext()
        {
            // One Scan-Button 
            m_scanButton = new LeToolStripButton();
            m_scanButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_scanButton.Image = Properties.Resources.scan32B;
            m_scanButton.ToolTipText = Properties.Resources.ScanDeviceTip;
            m_scanButton.AutoToolTip = true;
            m_scanButton.Alignment = ToolStripItemAlignment.Left;
            m_scanButton.Click += new EventHandler(m_DTMList.ScanButton_Click);
            m_DtmArea.ToolStrip.Items.Add(m_scanButton);

            // Two IfSettings-Button
            m_ifSettingsButton = new LeToolStripButton();
            m_ifSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ifSettingsButton.Image = Properties.Resources.IfSettings;
            m_ifSettingsButton.ToolTipText = Properties.Resources.InterfaceSettings;
            m_ifSettingsButton.AutoToolTip = true;
            m_ifSettingsButton.Alignment = ToolStripItemAlignment.Left;
            m_ifSettingsButton.Click += new EventHandler(m_DTMList.IfSettingsButton_Click);
            m_DtmArea.ToolStrip.Items.Add(m_ifSettingsButton);
        }
        void m_DTMList_OnScanButtonStateChanged(object sender, bool enabled)
        {
            m_scanButton.Enabled = enabled;
        }
        #endregion DtmArea.AppArea

        #region DtmArea.Action Area
        
        /// <summary>
        /// Adds one auto-sized Close button to the client area's action area.
        /// </summary>
        private void ConfigureActionArea()
        {
            m_btnClose = new System.Windows.Forms.Button();
            m_btnClose.Name = "Close";
            m_btnClose.Text = Properties.Resources.Close;
            m_btnClose.Dock = System.Windows.Forms.DockStyle.None;
            m_btnClose.Click += CloseButton_Click;
            m_btnClose.AutoSize = true;
            m_DtmArea.DtmClientArea.ActionArea.Controls.Add(m_btnClose);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing is asked of the DTM, identified by this view's InvokeId, instead of the view
            // closing itself.
            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices!=null)
            {
                dtmBaseServices.CloseRequest(InvokeId);
            }
        }
        #endregion DtmArea.Action Area

        #region Statusbar
        
        /// <summary>
        /// Restores the status area's stored visibility (visible by default) before hooking the
        /// handler, so restoring it is not saved again.
        /// </summary>
        private void ConfigureStatusArea()
        {
            string key = CreateVisibleKey(m_DtmArea.StatusArea);
            m_DtmArea.StatusArea.Visible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmArea.StatusArea.VisibleChanged += AllAreas_VisibleChanged;
        }

        protected void SetCommunicationState(string strState)
        {
            // Enum.Parse throws for a name that is not a DTMState member; both callers catch and
            // log the exception.
            dtmMANAGERWrapper.CdmDTMStateMachine.DTMState state = (dtmMANAGERWrapper.CdmDTMStateMachine.DTMState)
                Enum.Parse(typeof(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState), strState);
            StatusItem protocolState = m_DtmArea.StatusArea[eStatusAreaItems.ProtocolState];
            // Only the Online state shows as Connected; every other state shows as Disconnected.
            if (state == dtmMANAGERWrapper.CdmDTMStateMachine.DTMState.Online)
            {
                protocolState.State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                protocolState.State = StatusItem.eConnectionState.Disconnected.ToString();
            }
        }

        #endregion Statusbar
        /// <summary>
        /// Called by the host before release; it undoes the registration done in OnInitialize.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            UnregisterDtm();
        }

        #endregion Protected/Public
        
        #region DTM

        /// <summary>
        /// Eigne Komponente beim FDT-Interface-DTM anmelden
        /// </summary>
        private void RegisterDtm()
        {
            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices != null)
            {
                try
                {
                    // Registers the view under its ProgId and InvokeId so that the DTM can call it
                    // through IUpdateUI.
                    _dataSetLocked = dtmBaseServices.RegisterActiveXControl(ProgId, InvokeId, this, true);
                }
                catch (Exception e)
                {
                    if (Logger != null)
                    {
                        Logger.Error("DTMBaseView.RegisterDtm", e);
                    }
                    else
                    {
                        // When no logger is available yet, the error is shown to the user so that
                        // it is not lost.
                        MessageBox.Show(this, e.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sich vom FDT-Interface-DTM abmelden
        /// </summary>
        private void UnregisterDtm()
        {
            // Handlers are detached first, so visibility and width changes made while tearing down
            // are no longer written to the user configuration.
            m_DtmArea.DtmClientArea.RightColumn.Resize -= Column_Resized;
            m_DtmArea.HeadArea.IdentPanel.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmArea.DtmClientArea.RightColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmArea.StatusArea.VisibleChanged -= AllAreas_VisibleChanged;

            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices != null)
            {
                dtmBaseServices.UnregisterActiveXControl(InvokeId, true);
            }
        }

        #endregion DTM

        #region IAssociatableLookup Members

        /// <summary>
        /// Allows only one association; a second call throws and leaves the first lookup in place.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if (m_AssocLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }
            m_AssocLookup = lookup;
        }

        #endregion IAssociatableLookup Members

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // Any exception thrown during disposal is swallowed, so disposal never throws to the
            // host.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception) { }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            m_DtmArea = new DtmArea();
            this.SuspendLayout();
            // 
            // m_DtmArea
            // 
            m_DtmArea.Dock = DockStyle.Fill;
            m_DtmArea.Location = new Point(0, 0);
            m_DtmArea.Name = "m_DtmArea";
            m_DtmArea.Size = new Size(923, 537);
            m_DtmArea.TabIndex = 0;
            // 
            // DTMBaseView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(m_DtmArea);
            this.Name = "DTMBaseView";
            this.Size = new System.Drawing.Size(923, 537);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
