/*
 * Implements the COM-visible ActiveX user interface of a code reader DTM that works with
 * dtmMANAGER. On initialization it registers with the manager, takes storage, culture,
 * authentication and help services from its lookup, builds the head area with three permission
 * tabs, the tool strip, the navigation and right columns and the status area, and then opens the
 * tab chosen by the function call XML. The default lookup, built on the first GetLookup call, is
 * handed to every tree-node control, so those controls reach the same event client, tool strip and
 * status area as this view. Area visibility and column widths are restored from DataStorage at
 * startup and written back from VisibleChanged and Resize handlers keyed by the area's type name.
 * Manager callbacks arrive through IUpdateUI.UpdateUI, are posted to the synchronization context
 * and are dispatched by reason to command callbacks, the event client and the status area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

using dtmMANAGERWrapper;

using Jigfdt.Fdt100;

using Interop.dtmMANAGERSatellite_01;

using Alrotra.DCR80UI.Identification;
using Alrotra.DCR80UI.Diagnosis;
using Alrotra.DCR80UI.Configuration;
using Telnelin.FDT.RS6045UI.FdtActiveX;

using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.Xml;

using Ixmerix.UIControlLibrary;

using log4net;

namespace Alrotra.FDT.DCR80UI
{
    /// <summary>
    /// Provides the FDT object for the DCR80 device.
    /// </summary>
    [ComVisible(true)]
    [ProgId("Alrotra.FDT.DCR80UI.DCR80View")]
    [Guid(MyGuid)]
    public class DCR80View : FdtActiveXImpl, IUpdateUI, IAssociatableLookup
    {
        #region private/public members

        //GUID for this class
        private const string MyGuid = "2B466AE7-63FA-47ad-9398-CEC5F63BDCF2";

        /// <summary>
        /// Prog Id of this class
        /// </summary>
        private const string MyProgId = "Alrotra.FDT.DCR80UI.DCR80View";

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
        private Alrotra.DCR80UI.EventClient eventClient;

        /// <summary>
        /// Reference to logger of the DTM
        /// </summary>
        private ILog logger = null;

        /// <summary>
        /// Object to manage user of gateway configuration data.
        /// </summary>
        private DataStorage dtmUserConfig;

        /// <summary>
        /// Service object to manage culture/language.
        /// </summary>
        private CultureSwitcher cultureSwitcher;

        /// <summary>
        /// Service object to manage user authentication.
        /// </summary>
        private SimpleAuthenticationService<eUserLevel> authenticationService = null;

        /// <summary>
        /// Tab "Identification"
        /// </summary>
        private PermissionTabReiter<eUserLevel> mainTabIdent;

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
        /// <remarks>
        /// This collection is necessary during run time to coordinate the menu.
        /// </remarks>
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
        /// Device information,
        /// </summary>
        private string deviceTypeInformation = null;

        /// <summary>
        /// Logger
        /// </summary>
        public ILog Logger
        {
            // Resolves the logger lazily: the first get asks the lookup for an ILogService and
            // caches the logger it returns. If no log service is registered, the getter returns
            // null and tries again on the next call, so every caller checks for null.
            get
            {
                if (logger == null)
                {
                    var service = this.GetLookup().LookFor<Telnelin.LogService.ILogService>();
                    if (service != null)
                    {
                        // The logger is named after the ProgId, and once it is cached the lookup
                        // is not queried for it again.
                        this.logger = service.GetLogger(MyProgId);
                    }
                }
                return this.logger;
            }
        }

        /// <summary>
        /// Collection of tool strip menu items.
        /// </summary>
        /// <remarks>
        /// This collection is necessary during run time to coordinate the menu.
        /// </remarks>
        public LeToolStripItemCollection ToolStripItemCollection
        {
            // Returns the instance created in the constructor. ConfigureToolBar fills it with the
            // area visibility split button and the two separators under their Name keys, while the
            // Help button goes only onto the strip.
            get { return toolStripItemCollection; }
        }

        #endregion

        /// <summary>
        /// Creates an instance of type <see cref="DCR80View"/>.
        /// </summary>
        public DCR80View()
            : base(MyProgId)
        {
            // The control starts hidden and becomes visible only in the finally block of
            // OnInitialize, after the areas have been configured or initialization has failed.
            Hide();
            Name = "DCR80View";

            // Created in the constructor so ToolStripItemCollection returns a non-null collection
            // even before ConfigureToolBar runs.
            toolStripItemCollection = new LeToolStripItemCollection(10);
        }

        /// <summary>
        /// UpdateUI allow the dtmMANAGER to call methods of the DCR80View DTM UI.
        /// 
        /// This is the callback interface between the dtmMANAGER and the user interface. 
        /// More information you can found in class "dtmComponent". 
        /// Methods of this class shall be called from the FDT_DTM side.
        /// </summary>
        /// <param name="reason">Reason for UpdateUI</param>
        /// <param name="details">Detail information depending on reason.</param>
        /// <remarks>
        /// Please call this method only with the synchronization context of the GUI's main thread!!
        /// </remarks>
        void IUpdateUI.UpdateUI(int reason, object details)
        {
            // Post queues SynchronizedUpdateUi on this control's SynchronizationContext and
            // returns without waiting for it to run. Reason and details are packed into one
            // UpdateUiArgs because the posted callback takes a single object, so updates are
            // applied later on the context's thread rather than on the caller's.
            this.SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
        }

        #region IAssociatableLookup Members

        /// <summary>
        /// Resolves all necessary services, adds collaborating classes to the service collection and
        /// returns the IoC container lookup.
        /// </summary>
        /// <returns></returns>
        public override Lookup GetLookup()
        {
            // The default lookup is built once, on the first call, and reused afterwards; later
            // calls differ only in whether an associated lookup wraps it.
            if (defaultLookup == null)
            {
                LazyServiceLookup lazyServiceLookup = new LazyServiceLookup();
                // Registers the view itself, the tool strip, the client area's help viewer and the
                // status area, so controls created with this lookup can reach them.
                lazyServiceLookup.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);

                // create an event publisher supplying event consumers with events
                eventClient = new Alrotra.DCR80UI.EventClient();
                // From here on, the status area's sum-parameter item is set to Modified whenever
                // the event client raises OnParameterValueChanged.
                eventClient.OnParameterValueChanged += OnParameterValueChanged;
                lazyServiceLookup.Add(eventClient);

                // Assigned only after the event client has been added, so later calls get a lookup
                // that already contains it.
                defaultLookup = lazyServiceLookup;
            }

            // Once AssociateLookup has run, every call returns a new ProxyLookup listing the
            // associated lookup ahead of the default one; before that, the default lookup is
            // returned directly.
            return associatedLookup != null ? new ProxyLookup(new[] { associatedLookup, defaultLookup }) : defaultLookup;
        }

        /// <summary>
        /// Configures image and navigation area.
        /// </summary>
        public void ConfigureHeadArea()
        {
            var rm = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

            // Must run after OnInitialize has set authenticationService and dtmUserConfig, because
            // both are dereferenced further down.
            var cdmDTMBase = GetLookup().LookFor<CdmDTMBase>();

            // The device type name is kept in deviceTypeInformation, which the InitializeSubNav
            // methods test against the DCR 85 pattern. They depend on this assignment happening
            // first, because Regex.IsMatch throws on a null input.
            deviceTypeInformation = cdmDTMBase.GetDeviceType().GetVerInfo_Name();

            m_HeadArea.IdentPanel.LabelGroup.DeviceName = deviceTypeInformation;

            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Code Reader";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";

            // The pattern allows any whitespace between DCR and 85 and may match anywhere in the
            // name, so both "DCR85" and "DCR 85" pick the DCR85 picture. Any other name, such as
            // "DCR80", falls back to the DCR80 picture.
            if (Regex.IsMatch(deviceTypeInformation, @"DCR\s*85"))
                m_HeadArea.DevicePicture.Image = Alrotra.FDT.DCR80UI.Properties.Resources.DCR85;
            else
                m_HeadArea.DevicePicture.Image = Alrotra.FDT.DCR80UI.Properties.Resources.DCR80;

            // Padding is a struct, so the current value is copied, its top, bottom and left sides
            // are set to 7 while the right side is kept, and the copy is assigned back. Changing a
            // field on the property's return value directly would not compile.
            Padding padding = m_HeadArea.DevicePicture.Padding;
            padding.Top = 7;
            padding.Bottom = 7;
            padding.Left = 7;
            m_HeadArea.DevicePicture.Padding = padding;

            // Each of the three tabs goes through the same steps: it takes the user level current
            // at this moment, gets its navigation tree filled and is added to the tab bar. The
            // order of these blocks is the order of the tabs on the bar.
            this.mainTabIdent = new PermissionTabReiter<eUserLevel>(this);
            this.mainTabIdent.Text = "Identification";
            this.mainTabIdent.Name = this.mainTabIdent.Text;
            this.mainTabIdent.PermissionObject.UserLevel = this.authenticationService.UserLevel;
            InitializeSubNavIdentification(this.mainTabIdent);
            m_HeadArea.TabPanel.TabBar.AddItem(this.mainTabIdent);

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

            // Arranging and minimum sizing happen once, after all three tabs are on the bar.
            m_HeadArea.TabPanel.ArrangeItems();

            m_HeadArea.SetMinSize();

            string key = CreateVisibleKey(m_HeadArea.IdentPanel);
            // The stored value is the IdentPanel's visibility, so it is inverted into Minimized;
            // with no stored entry, the default true leaves the head area expanded.
            m_HeadArea.Minimized = !dtmUserConfig.Get<bool>(key, true);
            // Subscribed only after the stored state has been applied, so the restore itself does
            // not reach the persistence handler.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Adds a single Device Image node whose help id is Technical-Data, or Technical-Data_DCR85
        /// when the device name matches the DCR 85 pattern. Unlike the other nodes, this node also
        /// has its help bound to the content control through HelpSupport.
        /// </summary>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            LeTreeNode treeNode = new LeTreeNode("Device Image");
            treeNode.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
            treeNode.Name = "Ident-DeviceImage";
            var htmlHeimId = "Technical-Data";
            if (Regex.IsMatch(this.deviceTypeInformation, @"DCR\s*85"))
            {
                htmlHeimId += "_DCR85";
            }
            treeNode.Content.HelpId = HelpID.CreateHtmlID(htmlHeimId);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(htmlHeimId);
            var help = this.GetLookup().LookFor<HelpSupport>();
            help.BindHelpToControl(treeNode.Content.AppContent.Control, treeNode.Content.HelpId, treeNode.Content.QuickHelpId);
            tabReiter.TreeNodes.Add(treeNode);
        }

        /// <summary>
        /// Builds two flat nodes, Terminal and Image Viewer, whose help and quick help ids are
        /// derived from the node names, e.g. Diagnosis-Terminal.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            LeTreeNode treeNode = new LeTreeNode("Terminal");
            treeNode.Content.AppContent = new ControlTag(typeof(TerminalCtrl), GetLookup());
            treeNode.Name = "Diagnosis-Terminal";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            tabReiter.TreeNodes.Add(treeNode);

            treeNode = new LeTreeNode("Image Viewer");
            treeNode.Content.AppContent = new ControlTag(typeof(ImageViewerCtrl), GetLookup());
            treeNode.Name = "Diagnosis-ImageViewer";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            tabReiter.TreeNodes.Add(treeNode);
        }

        /// <summary>
        /// Builds the configuration tree: Decode with the children 1D Codes (eight nodes), Stacked
        /// Codes (none) and 2D Codes (three), followed at top level by Output, Control and Host
        /// Interface. Each node name doubles as the key for its help ids, so renaming a node
        /// changes which help page it opens.
        /// </summary>
        public void InitializeSubNavConfig(TabReiter tabReiter)
        {
            LeTreeNode treeNode = new LeTreeNode("Decode");
            treeNode.Content.AppContent = new ControlTag(typeof(DecodeCtrl), GetLookup());
            treeNode.Name = "Config-Decode";
            treeNode.Content.HelpId = HelpID.CreateHtmlID(treeNode.Name);
            treeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNode.Name);
            // Selecting Decode moves the selection to Nodes[0], so 1D Codes must stay the first
            // child added below; with no children, this index throws.
            treeNode.AfterSelectAction = args =>
            {
                // select the first child ("1D Codes")
                args.Node.TreeView.SelectedNode = args.Node.Nodes[0];
            };
            tabReiter.TreeNodes.Add(treeNode);

            // Child of Decode; the eight symbology nodes that follow are added under it.
            LeTreeNode childTreeNode = new LeTreeNode("1D Codes");
            childTreeNode.Content.AppContent = new ControlTag(typeof(Overview1DCodesCtrl), GetLookup());
            childTreeNode.Name = "Config-Decode-1DCodes";
            childTreeNode.Content.HelpId = HelpID.CreateHtmlID(childTreeNode.Name);
            childTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(childTreeNode.Name);
            treeNode.Nodes.Add(childTreeNode);

            LeTreeNode grandChildTreeNode = new LeTreeNode("Interleaved 2 of 5");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(CodeItf2of5Ctrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-Int2o5";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Code 39 / Code 32");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(Code39Ctrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-Code39";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Code UPC / EAN");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(CodeUpcEanCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-CodeUpcEAN";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Code 128");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(Code128Ctrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-Code128";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Codabar");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(CodabarCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-Codabar";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Code 93");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(Code93Ctrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-Code93";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("GS1 DataBar");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(GS1DataBarCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-GS1DataBar";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("MSI Plessey");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(MsiPlesseyCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-1DCodes-MsiPlessey";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            // add a child node
            childTreeNode = new LeTreeNode("Stacked Codes");
            // Added without children of its own, so it is a leaf under Decode.
            childTreeNode.Content.AppContent = new ControlTag(typeof(OverviewStackedCodesCtrl), GetLookup());
            childTreeNode.Name = "Config-Decode-StackedCodes";
            childTreeNode.Content.HelpId = HelpID.CreateHtmlID(childTreeNode.Name);
            childTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(childTreeNode.Name);
            treeNode.Nodes.Add(childTreeNode);

            // add a child node
            childTreeNode = new LeTreeNode("2D Codes");
            childTreeNode.Content.AppContent = new ControlTag(typeof(Overview2DCodesCtrl), GetLookup());
            childTreeNode.Name = "Config-Decode-2DCodes";
            childTreeNode.Content.HelpId = HelpID.CreateHtmlID(childTreeNode.Name);
            childTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(childTreeNode.Name);
            treeNode.Nodes.Add(childTreeNode);

            // These three nodes land under 2D Codes, not under 1D Codes, because childTreeNode now
            // refers to the 2D Codes node.
            grandChildTreeNode = new LeTreeNode("DataMatrix");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(DataMatrixCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-2DCodes-DataMatrix";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("Aztec");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(AztecCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-2DCodes-Aztec";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            grandChildTreeNode = new LeTreeNode("QR Code");
            grandChildTreeNode.Content.AppContent = new ControlTag(typeof(QRCodeCtrl), GetLookup());
            grandChildTreeNode.Name = "Config-Decode-2DCodes-QRCode";
            grandChildTreeNode.Content.HelpId = HelpID.CreateHtmlID(grandChildTreeNode.Name);
            grandChildTreeNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(grandChildTreeNode.Name);
            childTreeNode.Nodes.Add(grandChildTreeNode);

            // Output
            LeTreeNode treeNodeOutput = new LeTreeNode("Output");
            // Output, Control and Host Interface sit at the tab's top level beside Decode.
            treeNodeOutput.Content.AppContent = new ControlTag(typeof(OutputCtrl), GetLookup());
            treeNodeOutput.Name = "Config-Output";
            treeNodeOutput.Content.HelpId = HelpID.CreateHtmlID(treeNodeOutput.Name);
            treeNodeOutput.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNodeOutput.Name);
            tabReiter.TreeNodes.Add(treeNodeOutput);

            // Control
            LeTreeNode treeNodeControl = new LeTreeNode("Control");
            treeNodeControl.Content.AppContent = new ControlTag(typeof(ControlCtrl), GetLookup());
            treeNodeControl.Name = "Config-Control";
            
            
            // Only the Control node gets a device-specific help id: Config-Control in general,
            // Config-Control_DCR85 when the name matches the DCR 85 pattern.
            var htmlId = treeNodeControl.Name;
            if (Regex.IsMatch(this.deviceTypeInformation, @"DCR\s*85"))
            {
                htmlId += "_DCR85";
            }

            treeNodeControl.Content.HelpId = HelpID.CreateHtmlID(htmlId);
            treeNodeControl.Content.QuickHelpId = HelpID.CreateQuickHtmlID(htmlId);
            tabReiter.TreeNodes.Add(treeNodeControl);

            // Host Interface
            LeTreeNode treeNodeHostInterface = new LeTreeNode("Host Interface");
            treeNodeHostInterface.Content.AppContent = new ControlTag(typeof(HostInterfaceCtrl), GetLookup());
            treeNodeHostInterface.Name = "Config-HostInterface";
            treeNodeHostInterface.Content.HelpId = HelpID.CreateHtmlID(treeNodeHostInterface.Name);
            treeNodeHostInterface.Content.QuickHelpId = HelpID.CreateQuickHtmlID(treeNodeHostInterface.Name);
            tabReiter.TreeNodes.Add(treeNodeHostInterface);
        }

        /// <summary>
        /// Initialize items of toolbar.
        /// </summary>
        public void ConfigureToolBar()
        {
            var rm = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

            ToolStripSeparator toolStripSeparator;
            LeToolStripSplitButton splitButton;

            LeToolStripMenuItem menuItem;
            LeToolStripAreaVisibilityMenuItem areaMenuItem;

            // AreaVisibility
            splitButton = new LeToolStripSplitButton(true);
            // The area visibility split button carries five entries: the head, navigation,
            // application and status areas, plus an all-areas entry.
            splitButton.Name = "AreaVisibility";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Left;
            splitButton.ButtonClick += AreaVisibility_Click;

            areaMenuItem = new LeToolStripAreaVisibilityMenuItem();
            areaMenuItem.Text = rm.GetString("AreaVisibility_Ident");
            areaMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            // Each area entry stores its toggle delegate in Tag and is subscribed, through
            // Area_VisibleChanged, to the VisibleChanged event of the area it toggles.
            areaMenuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            areaMenuItem.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += areaMenuItem.Area_VisibleChanged;
            splitButton.DropDownItems.Add(areaMenuItem);

            // The split button's face mirrors the first entry, the head area, and its Tag points
            // at that entry; only this entry's CheckedChanged is forwarded to the split button.
            splitButton.Image = areaMenuItem.Image;
            splitButton.Text = areaMenuItem.Text;
            splitButton.Checked = areaMenuItem.Checked;

            areaMenuItem.CheckedChanged += splitButton.MenuItem_CheckedChanged;
            // The Tag link lets code that holds only the split button reach the head area entry
            // and its toggle delegate.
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

            // Kept in a field because AllAreas_VisibleChanged updates its check mark; this entry
            // is not subscribed to any area's VisibleChanged itself.
            allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            allAreasMenuItem.Text = rm.GetString("AreaVisibility_All");
            allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            allAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            allAreasMenuItem.Checked = true;
            splitButton.DropDownItems.Add(allAreasMenuItem);

            // m_toolStripItems fixes the order of the strip: AreaVisibility, Sep1Left, Help,
            // Sep1Right.
            this.m_toolStripItems.Add(splitButton);
            this.toolStripItemCollection.Add(splitButton.Name, splitButton);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "Sep1Left";
            toolStripSeparator.Alignment = ToolStripItemAlignment.Left;
            this.m_toolStripItems.Add(toolStripSeparator);
            this.toolStripItemCollection.Add(toolStripSeparator.Name, toolStripSeparator);

            // Help
            splitButton = new LeToolStripSplitButton(true);
            // Help is right aligned, and a click on its face goes to Help_ButtonClick, which runs
            // the Action stored in the Tag of the menu item that the button's Tag references.
            splitButton.Name = "Help";
            splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            splitButton.Alignment = ToolStripItemAlignment.Right;
            splitButton.ButtonClick += Help_ButtonClick;

            menuItem = new LeToolStripMenuItem();
            menuItem.Text = rm.GetString("Help_Help");
            menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            // This first item's Action, ShowHelp, is the one the button face runs; the About item
            // has no link from the face.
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

            // The Help button is put on the strip but is not added to toolStripItemCollection.
            this.m_toolStripItems.Add(splitButton);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "Sep1Right";
            toolStripSeparator.Alignment = ToolStripItemAlignment.Right;
            this.m_toolStripItems.Add(toolStripSeparator);
            this.toolStripItemCollection.Add(toolStripSeparator.Name, toolStripSeparator);

            // populate the tool strip
            this.m_ToolStrip.Items.Clear();
            // The strip is cleared first, so it holds exactly the items collected above instead of
            // appending them to what it already held.
            this.m_ToolStrip.Items.AddRange(this.m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Expects the sender to be a drop-down button whose Tag is the chosen ToolStripMenuItem,
        /// with that item's Tag holding a boxed int LCID. Any other sender leaves menuItem null,
        /// and nothing happens.
        /// </summary>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem menuItem = null;

            LeToolStripDropDownButton dropDownButton = sender as LeToolStripDropDownButton;
            if (dropDownButton != null)
            {
                menuItem = dropDownButton.Tag as ToolStripMenuItem;
            }

            if (menuItem != null)
            {
                var storage = GetLookup().LookFor<DataStorage>();
                // The LCID is saved under Dtm.Lang with the DowkoConfigFile storage type, the key
                // that DisplaySelectedLanguage reads.
                storage.Set("Dtm.Lang", menuItem.Tag);
                storage.SetStorageType("Dtm.Lang", StorageType.DowkoConfigFile);

                // This local shadows the cultureSwitcher field and is looked up again from the
                // lookup.
                var cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                // The button image shows whether the selection matches the language in use. With
                // 1033 active, choosing 1033 shows the item's plain image, while choosing any
                // other LCID merges the LanguageChanged overlay onto it. A Tag that is not a boxed
                // int makes this cast throw.
                if (cultureSwitcher.Language.LCID == (int)menuItem.Tag)
                {
                    dropDownButton.Image = menuItem.Image;
                }
                else
                {
                    dropDownButton.Image = ImageTool.MergeImages(
                        menuItem.Image,
                        Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                }
            }
        }

        /// <summary>
        /// Configures the navigation column.
        /// </summary>
        public void ConfigureNavColumn()
        {
            // The width defaults to 200 and visibility to true when nothing is stored. The Resize
            // and VisibleChanged handlers are attached after the stored values are applied, so the
            // restore is not written back.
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

            // The right column repeats the navigation column's restore with the same defaults, 200
            // wide and visible, after its top panel has been hidden.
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
            // An external lookup can be associated only once. A second call throws
            // ArgumentException even when it passes the same lookup, and no method detaches it.
            if (associatedLookup != null)
            {
                throw new ArgumentException("Lookup already associated.");
            }

            associatedLookup = lookup;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Startup order matters here: the DTM is registered first, then the services are fetched,
        /// because the Configure methods dereference dtmUserConfig and authenticationService. The
        /// tab choice comes last, because it needs mainTabConfig and mainTabIdent from
        /// ConfigureHeadArea.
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
                cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                authenticationService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();
                var helpSupport = GetLookup().LookFor<IHelpSupport>();
                // The help support is parented to this view and given a new HelpProvider whose
                // namespace comes from the Dtm.Help storage entry; the client area's HTML viewer
                // gets the same namespace.
                helpSupport.Parent = this;
                helpSupport.HelpProvider = new HelpProvider();
                helpSupport.HelpProvider.HelpNamespace = dtmUserConfig.Get<string>("Dtm.Help");
                helpSupport.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
                helpSupport.HtmlHelpViewer.HelpNamespace = helpSupport.HelpProvider.HelpNamespace;

                // always during startup
                this.ConfigureHeadArea();

                // always during startup
                this.ConfigureToolBar();

                // always during startup
                this.ConfigureNavColumn();

                // always during startup
                this.ConfigureAppArea();

                // always during startup
                this.ConfigureActionArea();

                // always during startup
                this.ConfigureStatusArea();

                // select the main tab that refers to the given navigation node ID
                XNamespace xns = @"x-schema:" + @"DTMFunctionCallSchema" + ".xml";
                XNamespace xnsNameSpaceManagement = @"x-schema:" + @"DTMFunctionsSchema" + ".xml";
                // The root of FunctionCall must contain an FDTFunctionCall element in the
                // DTMFunctionCallSchema namespace that carries a functionId attribute in the
                // DTMFunctionsSchema namespace. A missing element or attribute throws
                // NullReferenceException, and a non-numeric value or one outside 0 to 65535 throws
                // from Convert.ToUInt16; in every such case the catch below takes over and no tab
                // is checked.
                var doc = XDocument.Parse(FunctionCall);
                // A functionId of 1 opens the Configuration tab; any other value, e.g. 0 or 2,
                // opens Identification.
                int functionId = Convert.ToUInt16(doc.Root
                    .Element(xns + @"FDTFunctionCall")
                    .Attribute(xnsNameSpaceManagement + "functionId").Value);

                // check if it's the configuration function
                if (functionId == 1)
                    this.mainTabConfig.Checked = true;
                else
                    this.mainTabIdent.Checked = true;
            }
            catch (Exception ex)
            {
                // Uses the logger field rather than the Logger property, so the failure is logged
                // only when a logger was resolved earlier; the exception is not rethrown.
                if (this.logger != null)
                {
                    this.logger.Fatal("DCR80View.OnInitialize", ex);
                }
            }
            finally
            {
                // Show runs whether or not initialization succeeded, undoing the Hide in the
                // constructor.
                Show();
            }
        }

        protected override void OnPrepareToRelease()
        {
            // All release work is delegated to UnregisterDtm.
            UnregisterDtm();
        }

        private void ConfigureActionArea()
        {
        }

        private void ConfigureStatusArea()
        {
            // Restores the status area's visibility, defaulting to visible, and then subscribes
            // the shared persistence handler.
            string key = CreateVisibleKey(StatusArea);
            this.StatusArea.Visible = dtmUserConfig.Get<bool>(key, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;

            // The status area always uses en-US formatting, independent of the culture switcher.
            this.StatusArea.CultureInfo = new CultureInfo("EN-us");

            // Connection
            var transactionService = GetLookup().LookFor<ITransactionService>();
            // A missing transaction service counts as disconnected, just like a service that
            // reports it is not connected.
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
                // The user level text falls back to an empty string when there is no
                // authentication service or it has no text.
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
        /// Displays the selected language in the drop down button.
        /// </summary>
        /// <param name="dropDownButton"></param>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            // Finds the first drop-down entry whose LCID Tag equals the stored Dtm.Lang value, or
            // 0x0409 when nothing is stored, and copies that entry's text and image onto the
            // button. Entries that are not ToolStripMenuItem, such as separators, are skipped, and
            // if no entry matches, the button is left unchanged.
            ToolStripMenuItem menuItem = null;

            int currentLcid = dtmUserConfig.Get<int>("Dtm.Lang", 0x0409);
            CultureInfo currentLanguage = GetLookup().LookFor<CultureSwitcher>().Language;

            foreach (object item in dropDownButton.DropDownItems)
            {
                menuItem = item as ToolStripMenuItem;

                if (menuItem == null)
                    continue;

                // The Tag must be a boxed int, or the unboxing cast throws InvalidCastException.
                if ((int)menuItem.Tag == currentLcid)
                {
                    dropDownButton.Text = menuItem.Text;
                    // The stored LCID can differ from the culture in use; with 1031 stored while
                    // 1033 is active, for example, the LanguageChanged overlay is merged onto the
                    // image.
                    if (currentLanguage.LCID == currentLcid)
                    {
                        dropDownButton.Image = menuItem.Image;
                    }
                    else
                    {
                        dropDownButton.Image = ImageTool.MergeImages(
                            menuItem.Image,
                            Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                    }

                    // Stops at the first match, so a duplicate LCID further down the list is never
                    // used.
                    break;
                }
            }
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

            // Any visible area flips this to false and hides everything, and only when all four
            // are hidden does it become true and show them all. With only the status area visible,
            // for example, visible starts true, becomes false, and all four areas end up hidden.
            visible = !visible;

            // Layout is suspended while the four areas change, so the view is laid out once after
            // all of them rather than after each one.
            this.SuspendLayout();

            // The head area is collapsed through Minimized, the inverse of visible, rather than
            // through a Visible flag.
            m_HeadArea.Minimized = !visible;
            m_DtmClientArea.NavColumnVisible = visible;
            m_DtmClientArea.RightColumnVisible = visible;
            m_StatusArea.Visible = visible;

            this.ResumeLayout(false);
            // ResumeLayout(false) skips the pending layout, and PerformLayout then runs it once
            // explicitly.
            this.PerformLayout();

            // Returns the new visibility shared by all areas.
            return visible;
        }

        void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            // The all-areas entry is checked only when every area is hidden; any single visible
            // area clears its check mark.
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible ||
                m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            this.allAreasMenuItem.Checked = !visible;

            Control uiElement = null;
            uiElement = sender as Control;

            if (uiElement != null)
            {
                // An existing entry is rewritten only when the stored flag differs from the
                // control's current visibility.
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
                    // A new entry is added only when the control becomes hidden, because a missing
                    // key reads as the default true. Hiding the navigation column for the first
                    // time, for example, adds its Visible key with false.
                    dtmUserConfig.Add(key, StorageType.DowkoConfigFile, uiElement.Visible);
                }
            }
        }

        void Column_Resized(object sender, EventArgs e)
        {
            Control uiElement = null;
            uiElement = sender as Control;

            if (uiElement != null)
            {
                // Widths follow the same scheme as visibility, except that a missing entry is
                // always added.
                string key = CreateWidthKey(sender);
                if (dtmUserConfig.Contains(key))
                {
                    if (dtmUserConfig.Get<int>(key) != uiElement.Width)
                    {
                        // Stored only when the width actually changed, so repeated Resize events
                        // with the same width cause no write.
                        dtmUserConfig.Set(key, uiElement.Width);
                    }
                }
                else
                {
                    // The first resize stores the width even when it equals the default of 200.
                    dtmUserConfig.Add(key, StorageType.DowkoConfigFile, uiElement.Width);
                }
            }
        }

        string CreateVisibleKey(object obj)
        {
            // The key is built from the runtime type name alone plus a suffix; an object of type
            // Ns.Panel, for example, gives Ns.Panel.Visible.
            return obj.GetType().ToString() + '.' + "Visible";
        }

        string CreateWidthKey(object obj)
        {
            // Same scheme as CreateVisibleKey with a Width suffix, e.g. Ns.Panel.Width.
            return obj.GetType().ToString() + '.' + "Width";
        }

        /// <summary>
        /// Each link, from the sender to the split button, to its Tag menu item, to that item's Tag
        /// Action, is tested with as; if any link is missing, the click does nothing.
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
            // Shows help through the IHelpSupport service that OnInitialize configured.
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        private void ShowAbout()
        {
            // The dialog is created with en-US culture regardless of the selected language.
            AboutDlg aboutDlg = new AboutDlg(new CultureInfo("EN-us"));

            try
            {
                var cdmDTMBase = GetLookup().LookFor<CdmDTMBase>();
                // Name, version and date come from the DTM information XML returned by
                // _GetInformation. Any exception during the lookup, the deserialization or the
                // field access is swallowed, and the dialog still opens with whatever these
                // properties hold.
                var fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(cdmDTMBase._GetInformation());
                aboutDlg.DtmName = fdt.DtmInfo.VersionInformation.Name;
                aboutDlg.Version = fdt.DtmInfo.VersionInformation.Version;
                aboutDlg.Date = fdt.DtmInfo.VersionInformation.Date;
            }
            catch (Exception)
            {
                // do nothing
            }

            // Opened modally, with this view as the owner.
            aboutDlg.ShowDialog(this);
        }
        #endregion

        #region UI update methods

        /// <summary>
        /// Sets the sum-parameter status back to Normal; SynchronizedUpdateUi calls this after a
        /// save.
        /// </summary>
        private void UpdateSumParamState()
        {
            // Sum Parameter up to date
            this.StatusArea[eStatusAreaItems.SumParam].State = StatusItem.eSumParamState.Normal.ToString();
        }

        /// <summary>
        /// Handler for the event client's OnParameterValueChanged, attached in GetLookup. It marks
        /// the sum-parameter status as Modified, and the next AfterSave update sets it back to
        /// Normal.
        /// </summary>
        private void OnParameterValueChanged()
        {
            // Sum Parameter value changed on device
            this.StatusArea[eStatusAreaItems.SumParam].State = StatusItem.eSumParamState.Modified.ToString();
        }

        private void SynchronizedUpdateUi(object args)
        {
            // The cast assumes the argument came from UpdateUI, which wraps reason and details in
            // UpdateUiArgs.
            UpdateUiArgs uiArgs = (UpdateUiArgs)args;

            switch (uiArgs.Reason)
            {
                // Backup and Restore are accepted but cause no UI change here.
                case UpdateReason.Backup:
                    break;
                case UpdateReason.Restore:
                    break;
                // The command carries its own callback, which is invoked with the command itself.
                // Details that are not an ITransactionCommand, or that have no callback, are
                // ignored.
                case UpdateReason.CommandTransaction:
                    {
                        // let the command handle its own response
                        var command = uiArgs.Details as ITransactionCommand;
                        if (command != null && command.OnTransactionCB != null)
                            command.OnTransactionCB(command);
                    }
                    break;
                case UpdateReason.ConnectionStateChanged:
                    {
                        // Event client subscribers are told first, and then the status area's
                        // connection item shows the name of the new state. Details of any other
                        // type end the case without an update.
                        var connectionState = uiArgs.Details as ConnectionStateChangedEventArgs;
                        if (connectionState == null)
                            break;

                        if (eventClient != null)
                            eventClient.FireConnectionStateChanged(connectionState);

                        this.StatusArea[eStatusAreaItems.Connection].State = connectionState.ConnectionState.ToString();
                    }
                    break;
                case UpdateReason.AfterSave:
                    {
                        // After a save, the event client is notified first, and then the
                        // sum-parameter item returns to Normal, even when there is no event
                        // client.
                        if (eventClient != null)
                            eventClient.FireAfterSave();

                        UpdateSumParamState();
                    }
                    break;
                case UpdateReason.ParameterValueChanged:
                    {
                        // Without an event client this reason is dropped; otherwise the client
                        // raises its parameter change, the event OnParameterValueChanged is
                        // subscribed to in GetLookup.
                        if (eventClient == null)
                            break;

                        eventClient.FireParameterValuechanged();
                    }
                    break;
                default:
                    // Unrecognised reasons are only logged as warnings, and they are skipped
                    // without a trace when no logger is available.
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
            // If Dtm does not implement IDTMBaseServices, registration is skipped without any
            // message.
            Interop.dtmMANAGERSatellite_01.IDTMBaseServices dtm = this.Dtm as IDTMBaseServices;
            if (dtm != null)
            {
                try
                {
                    // The manager's return value is kept in dataSetLocked.
                    dataSetLocked = dtm.RegisterActiveXControl(this.ProgId, this.InvokeId, this, true);
                }
                catch (Exception ex)
                {
                    // A failure is logged when a logger is available and otherwise shown in an
                    // error message box owned by this view; in both cases OnInitialize continues.
                    if (this.Logger != null)
                    {
                        this.Logger.Error("DCR80View.RegisterDtm", ex);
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
            // The Resize and VisibleChanged persistence handlers attached in the Configure methods
            // are detached before unregistering, so area changes during release are no longer
            // written to the storage.
            m_DtmClientArea.NavColumn.Resize -= this.Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= this.Column_Resized;

            m_HeadArea.IdentPanel.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= this.AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= this.AllAreas_VisibleChanged;

            // As in RegisterDtm, a Dtm that is not IDTMBaseServices skips the manager call.
            Interop.dtmMANAGERSatellite_01.IDTMBaseServices dtm = this.Dtm as IDTMBaseServices;
            if (dtm != null)
            {
                // The control is identified to the manager by its InvokeId.
                dtm.UnregisterActiveXControl(this.InvokeId, true);
            }
        }
        #endregion
    }
}
