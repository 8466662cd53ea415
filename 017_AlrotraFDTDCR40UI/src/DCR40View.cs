/*
 * A COM-visible ActiveX view that builds the device user interface for a family of code readers
 * and keeps it in step with the device's host. The host drives the life cycle: OnInitialize
 * registers the control, gathers services from the lookup, builds the head area with its tabs and
 * navigation trees, the tool bar, the columns and the status line, and opens a start tab chosen
 * from the function-call XML. OnPrepareToRelease detaches handlers and unregisters. The host's
 * update notifications are posted through the synchronization context to SynchronizedUpdateUi,
 * which turns them into event-client events and status-line states. Area visibility and column
 * widths are saved in a DataStorage under keys built from each control's runtime type, and
 * restored on the next start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Jigfdt.Fdt100;
using Interop.dtmMANAGERSatellite_01;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.Xml;
using Alrotra.DCR40UI;
using Ixmerix.UIControlLibrary;
using log4net;

using XmlDeviceType = Telnelin.FDT.Xml.DTMInformation.FDT;
using Identification = Alrotra.DCR40UI.Identification;
using Configuration = Alrotra.DCR40UI.Configuration;
using Diagnosis = Alrotra.DCR40UI.Diagnosis;
using Debug = Alrotra.DCR40UI.Debug;
using FdtActiveX = Telnelin.FDT.RS6045UI.FdtActiveX;

#pragma warning disable 1591
namespace Alrotra.FDT.DCR40UI
{
    /// <summary>
    /// Exposed to COM under the fixed GUID and ProgId below, which the host uses to create this
    /// view by identity, so changing either gives the host a different control.
    /// </summary>
    [ComVisible(true)]
    [ProgId(MyProgId)]
    [Guid(MyGuid)]
    public class DCR40View
        : FdtActiveX.FdtActiveXImpl, IUpdateUI, IAssociatableLookup
    {
        private const string MyGuid = "D9EA3D45-E310-42de-B187-A2BDC2AD2CA6";

        private const string MyProgId = "Le.FDT.DCR40UI.DCR40View";
        /// <summary>
        /// Holds the value returned by RegisterActiveXControl when this view registers itself in
        /// RegisterDtm.
        /// </summary>
        private bool _dataSetLocked;
        /// <summary>
        /// Lookup built once by GetLookup from this view, its UI parts and the event client; it is
        /// reused for the life of the view.
        /// </summary>
        private Lookup _defaultLookup;
        /// <summary>
        /// Optional outer lookup set once through AssociateLookup; while it is set, GetLookup wraps
        /// both lookups.
        /// </summary>
        private Lookup _associatedLookup;
        /// <summary>
        /// Created together with the default lookup, so it stays null until GetLookup has run once;
        /// SynchronizedUpdateUi checks it for null before forwarding events.
        /// </summary>
        private EventClient _eventClient;
        private ILog _logger;

        /// <summary>
        /// Per-user store for area visibility, column widths, help namespace and language; it is
        /// fetched in OnInitialize and must be set before any Configure method or resize/visibility
        /// handler runs.
        /// </summary>
        private DataStorage _dtmUserConfig;
        private CultureSwitcher _cultureSwitcher;

        /// <summary>
        /// Supplies the user level that is copied onto each main tab and the user-level text shown
        /// in the status line.
        /// </summary>
        private SimpleAuthenticationService<eUserLevel> _authenticationService;

        private PermissionTabReiter<eUserLevel> _mainTabIdent;

        private PermissionTabReiter<eUserLevel> _mainTabConfig;

        private PermissionTabReiter<eUserLevel> _mainTabDiagnosis;

        /// <summary>
        /// Named registry of tool strip items, keyed by item Name; ConfigureToolBar fills it
        /// alongside the plain list below.
        /// </summary>
        private readonly LeToolStripItemCollection _toolStripItemCollection;
        /// <summary>
        /// Ordered list that becomes the tool strip's item set; ConfigureToolBar replaces all
        /// existing tool strip items with its contents.
        /// </summary>
        private readonly ToolStripItemList m_toolStripItems = new ToolStripItemList(10);

        /// <summary>
        /// Menu entry that toggles every area at once; AllAreas_VisibleChanged keeps its check mark
        /// in line with the real area states.
        /// </summary>
        private LeToolStripAreaVisibilityMenuItem _allAreasMenuItem;

        /// <summary>
        /// Device type name read from the core DTM in ConfigureHeadArea; the identification help
        /// ids and the device picture are both chosen by matching it.
        /// </summary>
        private string _deviceTypeInformation;

        public DCR40View()
            : base(MyProgId)
        {
            // Starts hidden so the half-built UI is not shown; OnInitialize calls Show in its
            // finally block once configuration has ended, whether it succeeded or failed.
            Hide();
            Name = "DCR40View";
            _toolStripItemCollection = new LeToolStripItemCollection(10);
        }

        public ILog Logger
        {
            get
            {
                // The logger is cached only after a log service has been found; while none is
                // available this returns null and queries the lookup again on each access, so
                // callers must null-check it.
                if (_logger == null)
                {
                    ILogService logService = GetLookup().LookFor<ILogService>();
                    if (logService != null)
                    {
                        _logger = logService.GetLogger(MyProgId);
                    }
                }
                return _logger;
            }
        }
        public LeToolStripItemCollection ToolStripItemCollection
        {
            get { return _toolStripItemCollection; }
        }

        void IUpdateUI.UpdateUI(int reason, object details)
        {
            // Uses Post rather than Send, so the caller returns at once and SynchronizedUpdateUi
            // runs later through the synchronization context; reason and details travel together
            // in one UpdateUiArgs.
            SynchronizationContext.Post(SynchronizedUpdateUi, new FdtActiveX.UpdateUiArgs(reason, details));
        }

        public override Lookup GetLookup()
        {
            // The default lookup is built only on the first call; later calls reuse it, so the
            // event client and its handler are created and subscribed exactly once.
            if (_defaultLookup == null)
            {
                LazyServiceLookup lookup = new LazyServiceLookup();
                lookup.Add(
                    this,
                    m_ToolStrip,
                    m_DtmClientArea.HtmlHelpViewer,
                    m_StatusArea
                    );

                // The event client is subscribed here so that parameter changes it reports mark
                // the status line as modified through OnParameterValueChanged.
                _eventClient = new EventClient();
                _eventClient.OnParameterValueChanged += OnParameterValueChanged;
                lookup.Add(
                    _eventClient
                    );
                _defaultLookup = lookup;
            }

            // When an outer lookup has been associated, every call returns a new ProxyLookup over
            // the associated lookup and the default one, passed in that order; otherwise the
            // default lookup itself is returned.
            if (_associatedLookup != null)
            {
                return new ProxyLookup(_associatedLookup, _defaultLookup);
            }
            return _defaultLookup;
        }

        /// <summary>
        /// Needs _authenticationService and _dtmUserConfig to be set already, as OnInitialize does,
        /// and must run before InitializeSubNavIdentification because it sets
        /// _deviceTypeInformation. It also creates the main tabs that OnInitialize later checks.
        /// </summary>
        public void ConfigureHeadArea()
        {
            dtmMANAGERWrapper.CdmDTMBase coreDtm = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
            _deviceTypeInformation = coreDtm.GetDeviceType().GetVerInfo_Name();
            m_HeadArea.IdentPanel.LabelGroup.DeviceName = _deviceTypeInformation;
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Code Reader";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";

            // The patterns match anywhere in the name and allow spaces, so "DCR50", "DCR 50" and
            // "DCR 500" all select the DCR50 picture. 50 is tested before 55, and any name
            // matching neither falls back to the DCR40 picture.
            if (Regex.IsMatch(_deviceTypeInformation, @"DCR\s*50"))
            {
                m_HeadArea.DevicePicture.Image = Properties.Resources.DCR50;
            }
            else if (Regex.IsMatch(_deviceTypeInformation, @"DCR\s*55"))
            {
                m_HeadArea.DevicePicture.Image = Properties.Resources.DCR55;
            }
            else
            {
                m_HeadArea.DevicePicture.Image = Properties.Resources.DCR40;
            }

            // Padding is a struct, so it is copied, changed and written back; changing the copy
            // alone would not affect the picture box.
            Padding padding = m_HeadArea.DevicePicture.Padding;
            padding.Top = 7;
            padding.Bottom = 7;
            padding.Left = 7;
            m_HeadArea.DevicePicture.Padding = padding;



            /***********************************************
             * Head area navigation configuration
             ***********************************************/
            _mainTabIdent = new PermissionTabReiter<eUserLevel>(this);
            _mainTabIdent.Text = @"Identification";
            _mainTabIdent.Name = _mainTabIdent.Text;
            // Each tab receives the user level once, when it is built; later changes to the
            // authentication service's user level are not copied here.
            _mainTabIdent.PermissionObject.UserLevel = _authenticationService.UserLevel;
            InitializeSubNavIdentification(_mainTabIdent);
            m_HeadArea.TabPanel.TabBar.AddItem(_mainTabIdent);

            _mainTabConfig = new PermissionTabReiter<eUserLevel>(this);
            _mainTabConfig.Text = @"Configuration";
            _mainTabConfig.Name = _mainTabConfig.Text;
            _mainTabConfig.PermissionObject.UserLevel = _authenticationService.UserLevel;
            InitializeSubNavConfig(_mainTabConfig);
            m_HeadArea.TabPanel.TabBar.AddItem(_mainTabConfig);


            _mainTabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
            _mainTabDiagnosis.Text = @"Diagnosis";
            _mainTabDiagnosis.Name = _mainTabDiagnosis.Text;
            _mainTabDiagnosis.PermissionObject.UserLevel = _authenticationService.UserLevel;
            InitializeSubNavDiagnosis(_mainTabDiagnosis);
            m_HeadArea.TabPanel.TabBar.AddItem(_mainTabDiagnosis);

            m_HeadArea.TabPanel.ArrangeItems();

            m_HeadArea.SetMinSize();
            // Head-area visibility is stored under the IdentPanel type's key and defaults to true,
            // so the head area starts expanded unless a hidden state was saved.
            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            m_HeadArea.Minimized = !_dtmUserConfig.Get<bool>(key, true);
            // Subscribed only after the restore above, so restoring the saved state does not write
            // it straight back to storage.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Builds the identification tree: a device-image node and a reading-field node with
        /// vertical and horizontal children. All four share one help id derived from the device
        /// type.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            LeTreeNode deviceImage = new LeTreeNode("Device Image");
            deviceImage.Content.AppContent = new ControlTag(typeof(Identification.IntroductionCtrl), GetLookup());
            deviceImage.Name = "Ident-DeviceImage";
            string identTechHelpId = "Technical-Data";
            // The help id gets a model suffix, for example "DCR 55 X" gives
            // "Technical-Data_DCR55". A name that matches none of the three patterns keeps the
            // bare "Technical-Data".
            if (Regex.IsMatch(_deviceTypeInformation, @"DCR\s*50"))
            {
                identTechHelpId += "_DCR50";
            }
            else if (Regex.IsMatch(_deviceTypeInformation, @"DCR\s*55"))
            {
                identTechHelpId += "_DCR55";
            }
            else if (Regex.IsMatch(_deviceTypeInformation, @"DCR\s*40"))
            {
                identTechHelpId += "_DCR40";
            }

            deviceImage.Content.HelpId = HelpID.CreateHtmlID(identTechHelpId);
            deviceImage.Content.QuickHelpId = HelpID.CreateQuickHtmlID(identTechHelpId);
            // Help is bound to the content controls of the two top-level nodes only; the two child
            // nodes carry help ids but are not bound here.
            GetLookup().LookFor<HelpSupport>().BindHelpToControl(deviceImage.Content.AppContent.Control, deviceImage.Content.HelpId, deviceImage.Content.QuickHelpId); tabReiter.TreeNodes.Add(deviceImage);
            

            LeTreeNode readingCurves = new LeTreeNode("Reading Field");
            readingCurves.Content.AppContent = new ControlTag(typeof(Identification.ReadingCurvesCtrl), GetLookup());
            readingCurves.Name = "Ident-ReadingCurves";
            readingCurves.Content.HelpId = HelpID.CreateHtmlID(identTechHelpId);
            readingCurves.Content.QuickHelpId = HelpID.CreateQuickHtmlID(identTechHelpId);
            // Selecting the reading-field node moves the selection to its first child, the
            // vertical view. The child is added further down, before any selection can happen.
            readingCurves.AfterSelectAction = delegate(TreeViewEventArgs args)
            {
                args.Node.TreeView.SelectedNode = args.Node.Nodes[0];
            };
            

            GetLookup().LookFor<HelpSupport>().BindHelpToControl(readingCurves.Content.AppContent.Control, readingCurves.Content.HelpId, readingCurves.Content.QuickHelpId); tabReiter.TreeNodes.Add(readingCurves);

            LeTreeNode subNode = new LeTreeNode("Vertical");
            subNode.Content.AppContent = new ControlTag(typeof(Identification.ReadingCurvesCtrl), GetLookup());
            subNode.Name = "Vertical-Opnening-Ange";
            subNode.Content.HelpId = HelpID.CreateHtmlID(identTechHelpId);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(identTechHelpId);
            readingCurves.Nodes.Add(subNode);

            subNode = new LeTreeNode("Horizontal");
            subNode.Content.AppContent = new ControlTag(typeof(Identification.ReadingCurvesCtrl), GetLookup());
            subNode.Name = "Horizontal-Opening-Angel";
            subNode.Content.HelpId = HelpID.CreateHtmlID(identTechHelpId);
            subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(identTechHelpId);
            readingCurves.Nodes.Add(subNode);
        }

        /// <summary>
        /// Builds the diagnosis tree with terminal and image-viewer nodes; each node's help ids are
        /// derived from its Name, so renaming a node changes its help target.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            LeTreeNode terminal = new LeTreeNode("Terminal");
            terminal.Content.AppContent = new ControlTag(typeof(Diagnosis.TerminalCtrl), GetLookup());
            terminal.Name = "Diagnosis-Terminal";
            terminal.Content.HelpId = HelpID.CreateHtmlID(terminal.Name);
            terminal.Content.QuickHelpId = HelpID.CreateQuickHtmlID(terminal.Name);
            tabReiter.TreeNodes.Add(terminal);

            LeTreeNode imageViewer = new LeTreeNode("Image Viewer");
            imageViewer.Content.AppContent = new ControlTag(typeof(Diagnosis.ImageViewerCtrl), GetLookup());
            imageViewer.Name = "Diagnosis-ImageViewer";
            imageViewer.Content.HelpId = HelpID.CreateHtmlID(imageViewer.Name);
            imageViewer.Content.QuickHelpId = HelpID.CreateQuickHtmlID(imageViewer.Name);
            tabReiter.TreeNodes.Add(imageViewer);
        }

        /// <summary>
        /// Builds a single debug node whose help ids come from its Name "Debug Window".
        /// </summary>
        public void InitializeSubNavDebug(TabReiter tabReiter)
        {
            LeTreeNode debug = new LeTreeNode("Debug");
            debug.Content.AppContent = new ControlTag(typeof(Debug.DebugCtrl), GetLookup());
            debug.Name = "Debug Window";
            debug.Content.HelpId = HelpID.CreateHtmlID(debug.Name);
            debug.Content.QuickHelpId = HelpID.CreateQuickHtmlID(debug.Name);
            tabReiter.TreeNodes.Add(debug);
        }

        /// <summary>
        /// Builds the configuration tree: Decode with children for 1D codes, stacked codes and 2D
        /// codes (1D and 2D have one child per symbology), then Control and Communications at top
        /// level. Help ids come from each node's Name.
        /// </summary>
        public void InitializeSubNavConfig(TabReiter tabReiter)
        {
            LeTreeNode decode = new LeTreeNode("Decode");
            decode.Content.AppContent = new ControlTag(typeof(Configuration.DecodeCtrl), GetLookup());
            decode.Name = "Config-Decode";
            decode.Content.HelpId = HelpID.CreateHtmlID(decode.Name);
            decode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(decode.Name);
            // Selecting Decode moves the selection straight to its first child, the 1D Codes
            // overview.
            decode.AfterSelectAction = delegate(TreeViewEventArgs args)
            {
                args.Node.TreeView.SelectedNode = args.Node.Nodes[0];
            };
            tabReiter.TreeNodes.Add(decode);

            LeTreeNode rootCodes1D = new LeTreeNode("1D Codes");
            rootCodes1D.Content.AppContent = new ControlTag(typeof(Configuration.Overview1DCodesCtrl), GetLookup());
            rootCodes1D.Name = "Config-Decode-1DCodes";
            rootCodes1D.Content.HelpId = HelpID.CreateHtmlID(rootCodes1D.Name);
            rootCodes1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootCodes1D.Name);
            decode.Nodes.Add(rootCodes1D);

            LeTreeNode code1D = new LeTreeNode("Interleaved 2 of 5");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.CodeItf2Of5Ctrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-Int2o5";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Code 39 / Code 32");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.Code39Ctrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-Code39";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Code UPC / EAN");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.CodeUpcEanCtrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-CodeUpcEAN";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Code 128");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.Code128Ctrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-Code128";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Codabar");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.CodabarCtrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-Codabar";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Code 93");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.Code93Ctrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-Code93";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("GS1 DataBar");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.GS1DataBarCtrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-GS1DataBar";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("MSI Plessey");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.MsiPlesseyCtrl), GetLookup());
            code1D.Name = "Config-Decode-1DCodes-MsiPlessey";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            // rootCodes1D is reused as the parent variable for the stacked and 2D groups, and
            // code1D is reused for the 2D leaves. Each leaf is attached to whichever group the
            // variable holds at that point.
            rootCodes1D = new LeTreeNode("Stacked Codes");
            rootCodes1D.Content.AppContent = new ControlTag(typeof(Configuration.OverviewStackedCodesCtrl), GetLookup());
            rootCodes1D.Name = "Config-Decode-StackedCodes";
            rootCodes1D.Content.HelpId = HelpID.CreateHtmlID(rootCodes1D.Name);
            rootCodes1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootCodes1D.Name);
            decode.Nodes.Add(rootCodes1D);

            rootCodes1D = new LeTreeNode("2D Codes");
            rootCodes1D.Content.AppContent = new ControlTag(typeof(Configuration.Overview2DCodesCtrl), GetLookup());
            rootCodes1D.Name = "Config-Decode-2DCodes";
            rootCodes1D.Content.HelpId = HelpID.CreateHtmlID(rootCodes1D.Name);
            rootCodes1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(rootCodes1D.Name);
            decode.Nodes.Add(rootCodes1D);

            code1D = new LeTreeNode("Data Matrix");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.DataMatrixCtrl), GetLookup());
            code1D.Name = "Config-Decode-2DCodes-DataMatrix";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("Aztec");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.AztecCtrl), GetLookup());
            code1D.Name = "Config-Decode-2DCodes-Aztec";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);

            code1D = new LeTreeNode("QR Code");
            code1D.Content.AppContent = new ControlTag(typeof(Configuration.QRCodeCtrl), GetLookup());
            code1D.Name = "Config-Decode-2DCodes-QRCode";
            code1D.Content.HelpId = HelpID.CreateHtmlID(code1D.Name);
            code1D.Content.QuickHelpId = HelpID.CreateQuickHtmlID(code1D.Name);
            rootCodes1D.Nodes.Add(code1D);



            LeTreeNode control = new LeTreeNode("Control");
            control.Content.AppContent = new ControlTag(typeof(Configuration.ControlCtrl), GetLookup());
            control.Name = "Config-Control";
            string helpKeywordConfigControl = control.Name;
            control.Content.HelpId = HelpID.CreateHtmlID(helpKeywordConfigControl);
            control.Content.QuickHelpId = HelpID.CreateQuickHtmlID(helpKeywordConfigControl);
            tabReiter.TreeNodes.Add(control);

            LeTreeNode commands = new LeTreeNode("Communications");
            commands.Content.AppContent = new ControlTag(typeof(Configuration.HostInterfaceCtrl), GetLookup());
            commands.Name = "Config-HostInterface";
            commands.Content.HelpId = HelpID.CreateHtmlID(commands.Name);
            commands.Content.QuickHelpId = HelpID.CreateQuickHtmlID(commands.Name);
            tabReiter.TreeNodes.Add(commands);
        }

        /// <summary>
        /// Builds the tool bar: a left-aligned split button listing the area-visibility toggles, a
        /// separator, a right-aligned Help/About split button and another separator. It then
        /// replaces the tool strip's items with this list.
        /// </summary>
        public void ConfigureToolBar()
        {
            LeToolStripSplitButton lsb = new LeToolStripSplitButton(true);
            lsb.Name = "AreaVisibility";
            lsb.ButtonClick += AreaVisibility_Click;
            lsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            lsb.Alignment = ToolStripItemAlignment.Left;

            LeToolStripAreaVisibilityMenuItem menuItem = new LeToolStripAreaVisibilityMenuItem();
            menuItem.Text = "Area Visibility";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            // Each visibility entry carries, in its Tag, the toggle delegate of the area it
            // controls. It also listens to that area's VisibleChanged so its check mark follows
            // the area even when the area is changed elsewhere.
            menuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            menuItem.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += menuItem.Area_VisibleChanged;
            lsb.DropDownItems.Add(menuItem);
            // The split button takes its image, text and check state from the first entry and
            // follows that entry's CheckedChanged. Its Tag refers to that entry.
            lsb.Image = menuItem.Image;
            lsb.Text = menuItem.Text;
            lsb.Checked = menuItem.Checked;
            menuItem.CheckedChanged += lsb.MenuItem_CheckedChanged;
            lsb.Tag = menuItem;

            menuItem = new LeToolStripAreaVisibilityMenuItem();
            menuItem.Text = "Navigation Area";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
            menuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            menuItem.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += menuItem.Area_VisibleChanged;
            lsb.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripAreaVisibilityMenuItem();
            menuItem.Text = "Description Area";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
            menuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            menuItem.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += menuItem.Area_VisibleChanged;
            lsb.DropDownItems.Add(menuItem);

            menuItem = new LeToolStripAreaVisibilityMenuItem();
            menuItem.Text = "Status Line";
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
            menuItem.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            menuItem.Checked = true;
            m_StatusArea.VisibleChanged += menuItem.Area_VisibleChanged;
            lsb.DropDownItems.Add(menuItem);

            // The all-areas entry is kept in a field and does not listen to any single area;
            // AllAreas_VisibleChanged sets its check state instead.
            _allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            _allAreasMenuItem.Text = "All Areas";
            _allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            _allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            _allAreasMenuItem.Checked = true;
            lsb.DropDownItems.Add(_allAreasMenuItem);

            m_toolStripItems.Add(lsb);
            _toolStripItemCollection.Add(lsb.Name, lsb);


            ToolStripSeparator sep = new ToolStripSeparator();
            sep.Name = "Sep1Left";
            sep.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(sep);
            _toolStripItemCollection.Add(sep.Name, sep);


            lsb = new LeToolStripSplitButton(true);
            lsb.Name = "Help";
            lsb.ButtonClick += Help_ButtonClick;
            lsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            lsb.Alignment = ToolStripItemAlignment.Right;
            LeToolStripMenuItem helpItem = new LeToolStripMenuItem();
            helpItem.Text = "Help";
            helpItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            // Tag holds the action run by this entry; the split button's Tag refers to this first
            // item, so Help_ButtonClick runs ShowHelp when the button face is clicked.
            helpItem.Tag = new Action(ShowHelp);
            lsb.Image = helpItem.Image;
            lsb.Text = helpItem.Text;
            lsb.Tag = helpItem;
            lsb.DropDownItems.Add(helpItem);
            helpItem = new LeToolStripMenuItem();
            helpItem.Text = "About";
            helpItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            helpItem.Tag = new Action(ShowAbout);
            lsb.DropDownItems.Add(helpItem);
            m_toolStripItems.Add(lsb);

            sep = new ToolStripSeparator();
            sep.Name = "Sep1Right";
            sep.Alignment = ToolStripItemAlignment.Right;
            m_toolStripItems.Add(sep);
            _toolStripItemCollection.Add(sep.Name, sep);

            // Clearing first makes the tool strip hold exactly the items built here, even if the
            // method runs again.
            m_ToolStrip.Items.Clear();
            m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Expects the sender's Tag to be the selected menu item, whose own Tag is an int LCID. The
        /// LCID is saved locally as "Dtm.Lang"; when it differs from the language currently active,
        /// the button shows the item's image merged with a language-changed marker.
        /// </summary>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            LeToolStripDropDownButton tsddb = sender as LeToolStripDropDownButton;
            if (tsddb != null)
            {
                tsmi = tsddb.Tag as ToolStripMenuItem;
            }

            if (tsmi != null)
            {
                var dataStorage = GetLookup().LookFor<DataStorage>();
                dataStorage.Set("Dtm.Lang", tsmi.Tag);
                dataStorage.SetStorageType("Dtm.Lang", StorageType.Local);

                // The unboxing cast needs the Tag to be a boxed int; any other type throws here.
                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int)tsmi.Tag)
                {
                    tsddb.Image = tsmi.Image;
                }
                else
                {
                    tsddb.Image = ImageTool.MergeImages(tsmi.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                }
            }
        }

        /// <summary>
        /// Restores the navigation column width (default 200) and visibility (default true), then
        /// subscribes the handlers that save later changes. Subscribing after restoring keeps the
        /// restore itself from being written back.
        /// </summary>
        public void ConfigureNavColumn()
        {
            string key = CreateWidthKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumn.Width = _dtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.NavColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumnVisible = _dtmUserConfig.Get(key, true);
            m_DtmClientArea.NavColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Hides the right column's top panel, then restores and tracks the right column's width
        /// and visibility the same way ConfigureNavColumn does for the navigation column.
        /// </summary>
        public void ConfigureAppArea()
        {
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            string key = CreateWidthKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumn.Width = _dtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.RightColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = _dtmUserConfig.Get(key, true);
            m_DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Allows one association only; a second call throws even if it passes the same lookup.
        /// Lookups built by GetLookup afterwards include the associated one.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if (_associatedLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }
            _associatedLookup = lookup;
        }

        /// <summary>
        /// Runs the whole set-up in a fixed order: register with the DTM, fetch the services every
        /// Configure method relies on, wire help, build the UI, then pick the start tab. Any
        /// exception ends set-up and is logged as fatal, and the view is shown in every case.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                RegisterDtm();
                if (Logger != null)
                {
                    Logger.Info("OnInitialize: UI on DTM registered");
                }

                _dtmUserConfig = GetLookup().LookFor<DataStorage>();
                _cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();

                _authenticationService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();

                IHelpSupport helpSupport = GetLookup().LookFor<IHelpSupport>();
                helpSupport.Parent = this;
                // The help namespace comes from storage key "Dtm.Help" and is passed on to the
                // embedded HTML help viewer, so both help paths use the same source.
                helpSupport.HelpProvider = new HelpProvider { HelpNamespace = _dtmUserConfig.Get<string>("Dtm.Help") };
                helpSupport.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
                helpSupport.HtmlHelpViewer.HelpNamespace = helpSupport.HelpProvider.HelpNamespace;


                // Must come first among the Configure calls because it creates the main tabs that
                // the function-call check below sets as checked.
                ConfigureHeadArea();

                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureActionArea();
                ConfigureStatusArea();


               /* Check Function Call*/
                XNamespace ns = "x-schema:DTMFunctionCallSchema.xml";
                XNamespace ns1 = "x-schema:DTMFunctionsSchema.xml";
                // The function-call XML names the requested function through an attribute in the
                // functions-schema namespace, placed on an element in the function-call schema
                // namespace. Both namespaces must match exactly, or no tab is checked.
                XElement fnCallelement = XDocument.Parse(FunctionCall).Root;
                if (fnCallelement != null)
                {
                    XElement fncall = fnCallelement.Element(ns + "FDTFunctionCall");
                    if (fncall != null)
                    {
                        XAttribute attribute = fncall.Attribute(ns1 + "functionId");
                        if (attribute != null)
                        {
                            // A non-numeric or out-of-range id makes Convert.ToUInt16 throw, which
                            // the outer catch logs. The Configuration id opens the configuration
                            // tab and any other id opens identification.
                            if (Convert.ToUInt16(attribute.Value) == (ushort)eFunctionId.Configuration)
                            {
                                    _mainTabConfig.Checked = true;
                            }
                            else
                            {
                                _mainTabIdent.Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the cached field rather than the Logger property, so nothing is logged if
                // no logger has been obtained by this point.
                if (_logger != null) _logger.Fatal("DCR40View.OnInitialize", ex);
            }
            finally
            {
                // Pairs with Hide in the constructor.
                Show();
            }
        }

        /// <summary>
        /// The host calls this before releasing the control; handlers are detached and the view is
        /// unregistered from the DTM.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            UnregisterDtm();
        }


        private void ConfigureActionArea()
        {
        }

        /// <summary>
        /// Restores status-line visibility and tracks later changes. It then fills the status
        /// items: the connection state from the transaction service (Disconnected when the service
        /// is missing or not connected), service-idle communication, the user-level text or an
        /// empty string, and an empty device name. The upload-backup item is hidden.
        /// </summary>
        private void ConfigureStatusArea()
        {
            string key = CreateVisibleKey(StatusArea);
            StatusArea.Visible = _dtmUserConfig.Get(key, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;
            // The status texts are shown with a fixed US-English culture, whatever the UI language
            // selection is.
            StatusArea.CultureInfo = new CultureInfo("EN-us");
            var transaction = GetLookup().LookFor<ITransactionService>();
            if (transaction != null && transaction.Connected)
            {
                StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Connected.ToString();                
            }
            else
            {
                StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Disconnected.ToString();              
            }

            StatusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.ServiceIdle.ToString();
            StatusArea.SetItemVisibility(eStatusAreaItems.UploadBackupStatus, false);
            if (_authenticationService != null && _authenticationService.UserLevelTxt != null)
            {
                StatusArea[eStatusAreaItems.UserLevel].Text = _authenticationService.UserLevelTxt;
            }
            else
            {
                StatusArea[eStatusAreaItems.UserLevel].Text = string.Empty;
            }
            StatusArea[eStatusAreaItems.DeviceName].Text = string.Empty;
        }


        /// <summary>
        /// Hides everything if any area is visible, and shows everything only when all are hidden.
        /// For example, with only the navigation column visible, visible becomes false and all four
        /// areas are hidden. Returns the new state.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                           m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            visible = !visible;
            // Layout is suspended so that the four changes cause one layout pass; PerformLayout
            // then forces that pass.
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
        /// Shared VisibleChanged handler for all four areas. It checks the all-areas entry only
        /// when every area is hidden, and saves the sender's new visibility.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                           m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;

            _allAreasMenuItem.Checked = !visible;

            Control control = sender as Control;
            if (control != null)
            {
                // The sender's key is its runtime type name plus ".Visible", the same key the
                // Configure methods read at start-up.
                string key = CreateVisibleKey(sender);
                if (_dtmUserConfig.Contains(key))
                {
                    if (_dtmUserConfig.Get<bool>(key) != control.Visible)
                    {
                        _dtmUserConfig.Set(key, control.Visible);
                    }
                }
                else
                {
                    // A missing key is added only when the area has become hidden; a visible area
                    // needs no entry because the readers default to true.
                    if (!control.Visible)
                    {
                        _dtmUserConfig.Add(key, StorageType.Local, control.Visible);  
                    }
                }
            }
        }

        /// <summary>
        /// Saves a column's new width under its type-based key; the first resize always adds the
        /// key, and later resizes write only when the width has changed.
        /// </summary>
        private void Column_Resized(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                string key = CreateWidthKey(sender);
                if (_dtmUserConfig.Contains(key))
                {
                    int width = _dtmUserConfig.Get<int>(key);
                    if (width != control.Width)
                    {
                        _dtmUserConfig.Set(key, control.Width);
                    }
                }
                else
                {
                    _dtmUserConfig.Add(key, StorageType.Local, control.Width);
                }
            }
        }

        /// <summary>
        /// The key depends only on the object's runtime type, so two instances of the same type
        /// share one stored value.
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType() + ".Visible";
        }

        private string CreateWidthKey(object obj)
        {
            return obj.GetType() + ".Width";
        }

        /// <summary>
        /// Runs the action stored in the Tag of the menu item that the button's own Tag refers to;
        /// if any step in the chain is missing or of another type, nothing happens.
        /// </summary>
        private void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            Action action = null;
            LeToolStripSplitButton sb = sender as LeToolStripSplitButton;
            if (sb != null)
            {
                tsmi = sb.Tag as ToolStripMenuItem;
            }
            if (tsmi != null)
            {
                action = tsmi.Tag as Action;
            }
            if (action != null)
            {
                action();
            }
        }

        private void ShowHelp()
        {
            IHelpSupport helpSupport = GetLookup().LookFor<IHelpSupport>();
            helpSupport.ShowHelp();
        }

        /// <summary>
        /// Fills name, version and date from the DTM information XML. If fetching or parsing fails,
        /// the error is ignored and the dialog is still shown with whatever fields were set.
        /// </summary>
        private void ShowAbout()
        {
            AboutDlg aboutDlg = new AboutDlg(new CultureInfo("EN-us"));
            try
            {
                var dtmMgr = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                XmlDeviceType device = XmlSerialization.DeserializeFromString<XmlDeviceType>(dtmMgr._GetInformation());

                aboutDlg.DtmName = device.DtmInfo.VersionInformation.Name;
                aboutDlg.Version = device.DtmInfo.VersionInformation.Version;
                aboutDlg.Date = device.DtmInfo.VersionInformation.Date;
            }
            catch (Exception)
            {
            }            
            aboutDlg.ShowDialog(this);
        }

        /// <summary>
        /// Called after a save to put the parameter-state indicator back to Normal.
        /// </summary>
        private void UpdateSumParamState()
        {
            StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Normal.ToString();
        }

        /// <summary>
        /// Handler for the event client's parameter-change event; marks the parameter state as
        /// Modified until the next save.
        /// </summary>
        private void OnParameterValueChanged()
        {
            StatusArea[eStatusAreaItems.SumParamState].State = StatusItem.eSumParamState.Modified.ToString();
        }

        /// <summary>
        /// Runs through the synchronization context for each update posted by IUpdateUI.UpdateUI;
        /// the cast relies on that method always posting an UpdateUiArgs.
        /// </summary>
        private void SynchronizedUpdateUi(object args)
        {
            FdtActiveX.UpdateUiArgs update = (FdtActiveX.UpdateUiArgs)args;

            switch (update.Reason)
            {
                case XXfdtDTMBaseWrapper.updateReason_COMMITCOMMAND:
                    {
                        // Only commit details that carry a callback are acted on; the command
                        // itself is passed to its callback.
                        ITransactionCommand tansactionCommand = update.Details as ITransactionCommand;
                        if (tansactionCommand != null && tansactionCommand.OnTransactionCB != null)
                        {
                            tansactionCommand.OnTransactionCB(tansactionCommand);
                        }
                    }
                    break;
                case XXfdtDTMBaseWrapper.updateReason_CONNECTIONSTATECHANGED:
                    {
                        // The new connection state goes to event-client subscribers first and is
                        // then shown in the status line as its enum name.
                        ConnectionStateChangedEventArgs connectionState = update.Details as ConnectionStateChangedEventArgs;
                        if (connectionState != null)
                        {
                            if (_eventClient != null)
                            {
                                _eventClient.FireConnectionStateChanged(connectionState);
                            }
                            StatusArea[eStatusAreaItems.ConnectionState].State = connectionState.ConnectionState.ToString();
                        }
                    }
                    break;
                // These two reason codes are accepted and ignored, so they are not logged as
                // unknown by the default branch.
                case 1:
                case 23:
                        break;
                case XXfdtDTMBaseWrapper.updateReason_FIRE_AFTERSAVE:
                    {
                        // After a save, subscribers are told first, then the status line returns
                        // to Normal.
                        if (_eventClient != null)
                        {
                            _eventClient.FireAfterSave();
                        }

                        UpdateSumParamState();
                    }
                    break;
                case XXfdtDTMBaseWrapper.updateReason_PARAMETRSETCHANGED:
                    if (_eventClient != null)
                    {
                        _eventClient.FireParameterValuechanged();
                    }
                    break;
                default:
                    if (Logger != null)
                    {
                        Logger.WarnFormat("Unknown UpdateReason: {0} received", update.Reason);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Registers this control with the DTM under its ProgId and invoke id. A failure is logged
        /// if a logger exists; otherwise it is shown in a message box, and initialisation continues
        /// either way.
        /// </summary>
        private void RegisterDtm()
        {
            IDTMBaseServices dtmBase = Dtm as IDTMBaseServices;
            if (dtmBase != null)
            {
                try
                {
                    _dataSetLocked = dtmBase.RegisterActiveXControl(ProgId, InvokeId, this, true);
                }
                catch (Exception ex)
                {
                    if (Logger != null)
                    {
                        Logger.Error("DCR40View.RegisterDtm", ex);
                    }
                    else
                        MessageBox.Show(this, ex.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Detaches the resize and visibility handlers before unregistering, so layout changes
        /// during teardown are not written to the user store.
        /// </summary>
        private void UnregisterDtm()
        {
            m_DtmClientArea.NavColumn.Resize -= Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= Column_Resized;
            m_HeadArea.IdentPanel.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= AllAreas_VisibleChanged;

            IDTMBaseServices dtmBase = Dtm as IDTMBaseServices;
            if (dtmBase != null)
            {
                dtmBase.UnregisterActiveXControl(InvokeId, true);
            }
        }
    }
}
