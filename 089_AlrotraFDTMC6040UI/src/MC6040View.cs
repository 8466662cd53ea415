/*
 * Hosts the device's user interface as a COM-visible ActiveX control that registers itself with
 * its DTM, builds its head area, tool bar, navigation tabs and status area, and keeps them in step
 * with the device data adapter. The control starts hidden, and OnInitialize wires everything in a
 * fixed order: it resolves services from GetLookup, subscribes to adapter events, runs the
 * Configure methods, and shows itself in a finally block. Adapter events and UpdateUI calls can
 * arrive off the UI thread, so they reach the controls through Invoke or a posted
 * SynchronizationContext callback. Area widths, area visibility and the chosen language are kept
 * in a DataStorage under keys built from the area's runtime type name. OnPrepareToRelease reverses
 * the wiring and unregisters from the DTM.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.FDT.Xml;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.Xml;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using Alrotra.MC6040;
using Alrotra.MC6040UI;
using Alrotra.MC6040UI.Development;
using Alrotra.MC6040UI.Diagnosis;
using Alrotra.MC6040UI.Identification;
using log4net;
using Ixmerix.UIControlLibrary;
using ILog = log4net.ILog;
using Telnelin.LogService;
using Telnelin.UIControlLibrary;

#endregion

namespace Alrotra.FDT.MC6040UI
{
    /// <summary>
    /// The COM attributes take their values from the constants below, and the same ProgId is passed
    /// to the base constructor and used as the logger name. IUpdateUI lets callers push update
    /// reasons, and IAssociatableLookup lets one extra lookup be chained in front of the control's
    /// own services.
    /// </summary>
    [ComVisible(true)]
    [ProgId(MyProgId)]
    [Guid(MyGuid)]
    public class MC6040View : FdtActiveXImpl, IUpdateUI, IAssociatableLookup
    {
        #region constants

        /// <summary>
        /// Class identifier used by the Guid attribute for COM registration; changing it makes this
        /// a different COM class to any host that registered the old one.
        /// </summary>
        private const string MyGuid = "D28084E9-0D44-4a4b-AC41-1742552F40D3";
        /// <summary>
        /// Programmatic identifier used by the ProgId attribute, passed to the base constructor,
        /// sent to RegisterActiveXControl and used as the log4net logger name.
        /// </summary>
        private const string MyProgId = "Le.FDT.MC6040UI.MC6040View";

        #endregion

        #region constructor

        /// <summary>
        /// Only sets up fields that need no services; everything that depends on the lookup waits
        /// for OnInitialize.
        /// </summary>
        public MC6040View()
            : base(MyProgId)
        {
            // The control stays hidden until OnInitialize finishes, whose finally block calls Show
            // even when initialization throws.
            Hide();
            Name = "MC6040View";
            // The keyed collection exposed through ToolStripItemCollection; ConfigureToolBar fills
            // it by item Name.
            m_ToolStripItemCollection = new LeToolStripItemCollection(10);
            m_res_Le_MC6040UI = Alrotra.MC6040UI.Properties.Resources.ResourceManager;
            m_res_Ixmerix_UICtlLib = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;
        }

        #endregion

        #region properties

        /// <summary>
        /// Resolves the logger lazily through ILogService. If no such service is found, the field
        /// stays null and every access retries the lookup, so callers must check for null as the
        /// code here does.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_Logger == null)
                {
                    ILogService service = GetLookup().LookFor<ILogService>();
                    if (service != null)
                    {
                        m_Logger = service.GetLogger(MyProgId);
                    }
                }

                return m_Logger;
            }
        }

        /// <summary>
        /// Gets the <see cref="Ixmerix.UIControlLibrary.LeToolStripItemCollection"/> collection of tool strip items that were assigned on the tool strip area.
        /// </summary>
        /// <value>The <see cref="Ixmerix.UIControlLibrary.LeToolStripItemCollection"/> collection of tool strip items that were assigned on the tool strip area.</value>
        public LeToolStripItemCollection ToolStripItemCollection
        {
            get
            {
                return m_ToolStripItemCollection;
            }
        }

        #endregion

        #region API

        /// <summary>
        /// Posts rather than sends, so the caller returns at once and SynchronizedUpdateUi later
        /// runs on the context the base exposes with the reason and details packed into an
        /// UpdateUiArgs.
        /// </summary>
        void IUpdateUI.UpdateUI(int reason, object details)
        {
            SynchronizationContext.Post(SynchronizedUpdateUi, new UpdateUiArgs(reason, details));
        }

        /// <summary>
        /// Builds the control's own service lookup once: the first call registers this control, the
        /// tool strip, the help viewer, the status area and a new EventClient. m_EventClient exists
        /// only after this first call, so OnInitialize must call GetLookup before subscribing to
        /// it. Once AssociateLookup has been called, each call returns a new ProxyLookup over the
        /// associated lookup and the cached one, so association made after the first call still
        /// takes effect.
        /// </summary>
        public override Lookup GetLookup()
        {
            if (m_Lookup == null)
            {
                LazyServiceLookup result = new LazyServiceLookup();
                result.Add(this, m_ToolStrip, m_DtmClientArea.HtmlHelpViewer, m_StatusArea);
                m_EventClient = new EventClient();
                result.Add(m_EventClient);
                m_Lookup = result;
            }

            if (m_AssociatedLookup != null)
            {
                return new ProxyLookup(m_AssociatedLookup, m_Lookup);
            }

            return m_Lookup;
        }

        /// <summary>
        /// Sets device labels and picture and creates the tab reiter that are being displayed in the navigation column.
        /// Adds this tab reiter to tab reiter area.
        /// </summary>
        public void ConfigureHeadArea()
        {
            // Assumes a dtmMANAGERWrapper.CdmDTMBase service is registered; a missing one makes
            // LookFor return nothing and this line throw, which OnInitialize catches.
            String deviceName = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            m_HeadArea.IdentPanel.LabelGroup.DeviceName = deviceName;
            m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Muting Controller";
            m_HeadArea.IdentPanel.LabelGroup.SpecText = String.Empty;
            m_HeadArea.DevicePicture.Image = Properties.Resources.MSI_MD_70x70;
            // set padding in off-set to revert the resize-related changes made in DtmArea.ConfigureHeadArea
            Padding oldPadding = m_HeadArea.DevicePicture.Padding;
            // Only top, bottom and left are overridden; the right padding keeps whatever value the
            // control already had.
            oldPadding.Top = 7;
            oldPadding.Bottom = 7;
            oldPadding.Left = 7;
            m_HeadArea.DevicePicture.Padding = oldPadding;

            // first tab reiter
            m_MainTabIdent = new PermissionTabReiter<eUserLevel>(this);
            m_MainTabIdent.Text = m_res_Ixmerix_UICtlLib.GetString("Identification", m_CultureSwitcher.Language);
            m_MainTabIdent.PermissionObject.UserLevel = m_AuthenticationService.UserLevel;
            InitializeSubNavIdentification(m_MainTabIdent);
            m_HeadArea.TabPanel.TabBar.AddItem(m_MainTabIdent);

            // second tab reiter
            m_MainTabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
            m_MainTabDiagnosis.Text = m_res_Ixmerix_UICtlLib.GetString("Diagnosis", m_CultureSwitcher.Language);
            m_MainTabDiagnosis.PermissionObject.UserLevel = m_AuthenticationService.UserLevel;
            InitializeSubNavDiagnosis(m_MainTabDiagnosis);
            m_HeadArea.TabPanel.TabBar.AddItem(m_MainTabDiagnosis);

            // non-user-related and runtime changes
            m_HeadArea.TabPanel.ArrangeItems();
            // Minimum size is applied first and then the saved visibility decides Minimized below.
            m_HeadArea.SetMinSize(); // no need to call inverse method SetNormalSize (via IdentPanel.Visible.set)

            // restore last visibility
            String key = CreateVisibleKey(m_HeadArea.IdentPanel);
            // The saved value is read with a default of true, so with no stored key the
            // identification panel starts expanded.
            m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);
            // The handler is attached after the restore, so restoring the saved state does not
            // immediately write it back to the configuration.
            m_HeadArea.IdentPanel.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Creates the <see cref="Ixmerix.UIControlLibrary.LeTreeNode"/> for the navigation column which contains the
        /// links to the identification controls.
        /// </summary>
        /// <param name="tabReiter">The tab reiter.</param>
        public void InitializeSubNavIdentification(TabReiter tabReiter)
        {
            // Each node pairs a localized caption with a ControlTag holding the control type and
            // the lookup, plus a full and a quick help id built from the same topic name.
            LeTreeNode node = new LeTreeNode(m_res_Le_MC6040UI.GetString("Txt_Introduction", m_CultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(IntroCtrl), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Ident-Info");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-Info");
            // Reading AppContent.Control here gives BindHelpToControl a control instance to attach
            // both help ids to.
            GetLookup().LookFor<HelpSupport>().BindHelpToControl(node.Content.AppContent.Control, node.Content.HelpId,
                node.Content.QuickHelpId);
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(m_res_Le_MC6040UI.GetString("Txt_SensorData", m_CultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceIdentData), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Ident-SensorData");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Ident-SensorData");
            GetLookup().LookFor<HelpSupport>().BindHelpToControl(node.Content.AppContent.Control, node.Content.HelpId,
                node.Content.QuickHelpId);
            tabReiter.TreeNodes.Add(node);
        }

        /// <summary>
        /// Builds the Diagnosis tab's two nodes. The virtual device node puts its ControlTag into
        /// AppArea rather than AppContent, and neither node here binds help to its control.
        /// </summary>
        public void InitializeSubNavDiagnosis(TabReiter tabReiter)
        {
            LeTreeNode node = new LeTreeNode(m_res_Le_MC6040UI.GetString("Txt_VirtualDevice", m_CultureSwitcher.Language));
            node.Content.AppArea = new ControlTag(typeof(VirtualDevice), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diag-VirtualDevice");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diag-VirtualDevice");
            tabReiter.TreeNodes.Add(node);

            node = new LeTreeNode(m_res_Le_MC6040UI.GetString("Txt_DeviceLoggers", m_CultureSwitcher.Language));
            node.Content.AppContent = new ControlTag(typeof(DeviceLoggers), GetLookup());
            node.Content.HelpId = HelpID.CreateHtmlID("Diag-DeviceLoggers");
            node.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diag-DeviceLoggers");
            tabReiter.TreeNodes.Add(node);
        }

        /// <summary>
        /// Adds a single node with a fixed caption and no help ids.
        /// </summary>
        public void InitializeSubNavDevelopment(TabReiter tabReiter)
        {
            LeTreeNode node = new LeTreeNode("Test");
            node.Content.AppContent = new ControlTag(typeof(TestCtrl), GetLookup());
            tabReiter.TreeNodes.Add(node);
        }

        /// <summary>
        /// Creates the <see cref="Ixmerix.UIControlLibrary.LeToolStripMenuItem"/>s and adds it to the tool strip area.
        /// </summary>
        public void ConfigureToolBar()
        {
            ToolStripSeparator separator = null;
            LeToolStripSplitButton showButton = null;
            LeToolStripMenuItem menu = null;

            // left layout area
            showButton = new LeToolStripSplitButton();
            showButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showButton.Alignment = ToolStripItemAlignment.Left;
            // Clicking the button face of the split button goes to AreaVisibility_Click, while the
            // drop-down items carry their own toggle in Tag.
            showButton.ButtonClick += AreaVisibility_Click;

            LeToolStripAreaVisibilityMenuItem item = new LeToolStripAreaVisibilityMenuItem();
            item.Text = m_res_Ixmerix_UICtlLib.GetString("IdentificationArea", m_CultureSwitcher.Language);
            item.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
            // Each area item stores in Tag the delegate that toggles its area, and listens to that
            // area's VisibleChanged so its check mark follows changes made from elsewhere.
            item.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
            item.Checked = true;
            m_HeadArea.IdentPanel.VisibleChanged += item.Area_VisibleChanged;
            showButton.DropDownItems.Add(item);
            // Only this first item is mirrored on the split button: its image, text and checked
            // state are copied, CheckedChanged keeps the check in sync, and Tag points back to the
            // item.
            showButton.Image = item.Image;
            showButton.Text = item.Text;
            showButton.Checked = item.Checked;
            item.CheckedChanged += showButton.MenuItem_CheckedChanged;
            showButton.Tag = item;

            item = new LeToolStripAreaVisibilityMenuItem();
            item.Text = m_res_Ixmerix_UICtlLib.GetString("NavigationArea", m_CultureSwitcher.Language);
            item.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
            item.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
            item.Checked = true;
            m_DtmClientArea.NavColumn.VisibleChanged += item.Area_VisibleChanged;
            showButton.DropDownItems.Add(item);

            item = new LeToolStripAreaVisibilityMenuItem();
            item.Text = m_res_Ixmerix_UICtlLib.GetString("DescriptionArea", m_CultureSwitcher.Language);
            item.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
            item.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
            item.Checked = true;
            m_DtmClientArea.RightColumn.VisibleChanged += item.Area_VisibleChanged;
            showButton.DropDownItems.Add(item);

            item = new LeToolStripAreaVisibilityMenuItem();
            item.Text = m_res_Ixmerix_UICtlLib.GetString("StatusArea", m_CultureSwitcher.Language);
            item.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
            item.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
            item.Checked = true;
            m_StatusArea.VisibleChanged += item.Area_VisibleChanged;
            showButton.DropDownItems.Add(item);

            // Kept in a field because AllAreas_VisibleChanged updates its check mark whenever any
            // single area's visibility changes.
            m_AllAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
            m_AllAreasMenuItem.Text = m_res_Ixmerix_UICtlLib.GetString("AllAreas", m_CultureSwitcher.Language);
            m_AllAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
            m_AllAreasMenuItem.Tag = new ToggleVisibility(ToggleVisibilityAllAreas);
            m_AllAreasMenuItem.Checked = true;
            showButton.DropDownItems.Add(m_AllAreasMenuItem);

            // Left items go into two places: m_toolStripItems is what is finally placed on the
            // tool strip, and the keyed collection exposes them by Name.
            m_toolStripItems.Add(showButton);
            m_ToolStripItemCollection.Add(showButton.Name, showButton);

            separator = new ToolStripSeparator();
            separator.Name = "Sep1Left";
            separator.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(separator);
            m_ToolStripItemCollection.Add(separator.Name, separator);

            m_DataLoggerButton = new DataLoggerButton(GetLookup());
            // The initial enabled state comes from the transaction service at build time; later
            // connection changes are handled by m_EventClient_ConnectionStateChanged.
            m_DataLoggerButton.Enabled = m_TransactionService.Connected;
            m_DataLoggerButton.Click += m_DataLoggerButton_Click;
            m_toolStripItems.Add(m_DataLoggerButton);
            m_ToolStripItemCollection.Add(m_DataLoggerButton.Name, m_DataLoggerButton);

            m_DeviceSummaryButton = new LeToolStripButton();
            // Disabled until UpdateDeviceSummaryState sees a finished data exchange.
            m_DeviceSummaryButton.Enabled = false;
            // The Name is the localized caption, so the key in the item collection depends on the
            // active language.
            m_DeviceSummaryButton.Name = m_res_Le_MC6040UI.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
            m_DeviceSummaryButton.ToolTipText = m_res_Le_MC6040UI.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
            m_DeviceSummaryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_DeviceSummaryButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            m_DeviceSummaryButton.Alignment = ToolStripItemAlignment.Left;
            m_DeviceSummaryButton.Click += button_DeviceSummary_Click;

            m_toolStripItems.Add(m_DeviceSummaryButton);
            m_ToolStripItemCollection.Add(m_DeviceSummaryButton.Name, m_DeviceSummaryButton);

            // right layout area
            LeToolStripDropDownButton langButton = new LeToolStripDropDownButton();
            langButton.Name = "Language";
            langButton.Alignment = ToolStripItemAlignment.Right;
            langButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Each language entry's Tag holds a boxed int locale identifier;
            // DisplaySelectedLanguage and LanguageSelection_Click cast Tag to int, so any new
            // entry needs an int Tag.
            langButton.DropDownItemClicked += LanguageSelection_Click;
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.German;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.DE;
            menu.Tag = 1031; // German-Germany
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.English;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.EN;
            menu.Tag = 1033; // English-United States
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.Spanish;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.ES;
            menu.Tag = 3082; // Spanish-Spain
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.French;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.FR;
            menu.Tag = 1036; // French-France
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.Italian;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.IT;
            menu.Tag = 1040; // Italian-Italy
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.Korean;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.KO;
            menu.Tag = 1042; // Korean-Korea
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.Portuguese;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.PT;
            menu.Tag = 1046; // Portuguese-Brazil
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.Turkish;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.TR;
            menu.Tag = 1055; // Turkish-Turkey
            langButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = Ixmerix.UIControlLibrary.Properties.Resources.SimplifiedChinese;
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.ZH;
            menu.Tag = 2052; // Chinese-PRC
            langButton.DropDownItems.Add(menu);
            // Sets the button's caption and image from the stored language before the button is
            // added.
            DisplaySelectedLanguage(langButton);
            // The language and help buttons are added only to m_toolStripItems, so
            // ToolStripItemCollection does not expose them.
            m_toolStripItems.Add(langButton);

            showButton = new LeToolStripSplitButton();
            showButton.Text = m_res_Ixmerix_UICtlLib.GetString("Help", m_CultureSwitcher.Language);
            showButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showButton.Alignment = ToolStripItemAlignment.Right;
            showButton.ButtonClick += Help_ButtonClick;
            menu = new LeToolStripMenuItem();
            menu.Text = m_res_Ixmerix_UICtlLib.GetString("Help", m_CultureSwitcher.Language);
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
            // Menu entries carry their action in Tag; the split button's Tag points at the Help
            // entry, so clicking the button face runs ShowHelp through Help_ButtonClick.
            menu.Tag = new System.Action(ShowHelp);
            showButton.Image = menu.Image;
            showButton.Text = menu.Text;
            showButton.Tag = menu;
            showButton.DropDownItems.Add(menu);
            menu = new LeToolStripMenuItem();
            menu.Text = m_res_Ixmerix_UICtlLib.GetString("About", m_CultureSwitcher.Language);
            menu.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
            menu.Tag = new System.Action(ShowAbout);
            showButton.DropDownItems.Add(menu);
            m_toolStripItems.Add(showButton);

            separator = new ToolStripSeparator();
            separator.Name = "Sep1Right";
            separator.Alignment = ToolStripItemAlignment.Right;
            m_toolStripItems.Add(separator);
            m_ToolStripItemCollection.Add(separator.Name, separator);

            // tool strip area
            m_ToolStrip.Items.Clear();
            m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
        }

        /// <summary>
        /// Handles clicking the device summary button and opens the file save dialog.
        /// The device summary will be saved in a PDF file.
        /// </summary>
        /// <param name="sender">The <see cref="m_DeviceSummaryButton"/> that was clicked.</param>
        private void button_DeviceSummary_Click(object sender, EventArgs e)
        {
            // Builds a save dialog that opens in the folder of the last successfully created
            // summary and suggests a name made from the device name and the current time with a
            // .pdf extension.
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            if (!string.IsNullOrEmpty(m_SummaryPath))
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(m_SummaryPath);
            }

            string deviceName = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            saveFileDialog.FileName = TimeTool.SimpleDateTimeFormat(deviceName + "_", ".pdf", DateTime.Now);
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    DeviceSummaryCreator.Create(this, m_Mc6040Adapter, saveFileDialog.FileName, m_CultureSwitcher);
                    // The path is remembered only after Create returns; a failure leaves the
                    // previous folder as the next starting point.
                    m_SummaryPath = saveFileDialog.FileName;
                }
                catch (Exception exc)
                {
                    // Any error from creating the summary is shown to the user and not rethrown.
                    MessageBox.Show(this, exc.Message, Ixmerix.UIControlLibrary.Properties.Resources.Txt_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Toggles data logging. When running, it stops and resets the button; otherwise it asks
        /// for a CSV target, starts the logger and shows the path on the button.
        /// </summary>
        private void m_DataLoggerButton_Click(object sender, EventArgs e)
        {
            if (m_DataLogger.LoggerEnabled)
            {
                m_DataLogger.StopLogger();
                m_DataLoggerButton.UpdateLoggingState(false);
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                if (!string.IsNullOrEmpty(m_DataLogger.FilePath))
                {
                    // Starts in the folder of the logger's current file path, if one has been set.
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(m_DataLogger.FilePath);
                }
                
                string deviceName = GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
                saveFileDialog.FileName = TimeTool.SimpleDateTimeFormat(deviceName + "_", ".csv", DateTime.Now);

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The path is stored before the try block, so even when StartLogger fails the
                    // next dialog opens in the folder the user just picked.
                    m_DataLogger.FilePath = saveFileDialog.FileName;
                    try
                    {
                        m_DataLogger.FilePath = saveFileDialog.FileName;
                        m_DataLogger.StartLogger();
                        m_DataLoggerButton.LoggingPath = m_DataLogger.FilePath;
                        // The button switches to the logging state only after StartLogger returns
                        // without throwing.
                        m_DataLoggerButton.UpdateLoggingState(true);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(this, exc.Message, Ixmerix.UIControlLibrary.Properties.Resources.Txt_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The event handler for selecting the DTM language.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Takes the selected entry from the button's Tag rather than from the event arguments,
            // and does nothing when the sender is not a drop-down button or the Tag holds no menu
            // item.
            ToolStripMenuItem langItem = null;
            LeToolStripDropDownButton langButton = sender as LeToolStripDropDownButton;
            if (langButton != null)
            {
                langItem = langButton.Tag as ToolStripMenuItem;
            }

            if (langItem != null)
            {
                DataStorage config = GetLookup().LookFor<DataStorage>();
                // The selection is stored in user storage under "Dtm.Lang"; the active
                // CultureSwitcher language is not changed here.
                config.Set("Dtm.Lang", langItem.Tag);
                config.SetStorageType("Dtm.Lang", StorageType.User);
                // When the stored choice equals the running language the plain flag is shown;
                // otherwise the flag is merged with a marker showing that the stored and active
                // languages differ.
                if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int)langItem.Tag)
                {
                    langButton.Image = langItem.Image;
                }
                else
                {
                    langButton.Image = ImageTool.MergeImages(langItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                }
            }
        }

        /// <summary>
        /// Sets the width and visibility of the navigation column.
        /// </summary>
        public void ConfigureNavColumn()
        {
            // Restores the saved width, 200 when none is stored, before attaching the resize
            // handler so the restore is not written straight back.
            String key = CreateWidthKey(m_DtmClientArea.NavColumn);
            m_DtmClientArea.NavColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.NavColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.NavColumn);
            // Visibility defaults to true when no value is stored; the VisibleChanged handler is
            // attached afterwards for the same reason as the width.
            m_DtmClientArea.NavColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.NavColumn.VisibleChanged += AllAreas_VisibleChanged;
        }
        /// <summary>
        /// Sets the width and visibility of the right column.
        /// </summary>
        public void ConfigureAppArea()
        {
            // Hides the right column's top panel and restores its width and visibility the same
            // way ConfigureNavColumn does for the navigation column.
            m_DtmClientArea.RightColumn.TopPanelVisible = false;

            String key = CreateWidthKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
            m_DtmClientArea.RightColumn.Resize += Column_Resized;

            key = CreateVisibleKey(m_DtmClientArea.RightColumn);
            m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
            m_DtmClientArea.RightColumn.VisibleChanged += AllAreas_VisibleChanged;
        }

        /// <summary>
        /// Accepts exactly one associated lookup; a second call throws ArgumentException whether or
        /// not the argument differs.
        /// </summary>
        public void AssociateLookup(Lookup lookup)
        {
            if(m_AssociatedLookup != null) 
                throw new ArgumentException("Lookup already associated.");

            m_AssociatedLookup = lookup;
        }

        #endregion

        #region overrides

        /// <summary>
        /// Allows initializing the object after the DTM has registered itself.
        /// </summary>
        protected override void OnInitialize()
        {
            // Any exception below skips the rest of initialization and is only logged, while the
            // finally block still shows the control.
            try
            {
                // Registration with the DTM comes first, before any services are read from the
                // lookup.
                RegisterDtm();
                if (Logger != null)
                {
                    Logger.Info("OnInitialize: UI on DTM registered");
                }

                // These fields must be set before the Configure calls below, which read the
                // configuration, culture, authentication and transaction services.
                m_DtmUserConfig = GetLookup().LookFor<DataStorage>();
                m_Mc6040Adapter = GetLookup().LookFor<MC6040DataAdapter>();
                m_Mc6040Adapter.ExchangingDataChanged += Mc6040Adapter_ExchangingDataChanged;
                m_Mc6040Adapter.ReadRawData += Mc6040Adapter_ReadRawData;
                m_TransactionService = GetLookup().LookFor<ITransactionService>();
                // The adapter receives this control's own logger instance, which the logger button
                // and StopLogging then control.
                m_Mc6040Adapter.DataLogger = m_DataLogger;

                m_CultureSwitcher = GetLookup().LookFor<CultureSwitcher>();
                m_AuthenticationService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();

                IHelpSupport help = GetLookup().LookFor<IHelpSupport>();
                help.Parent = this;
                // The help file namespace comes from the "Dtm.Help" configuration entry and is
                // shared with the HTML viewer when one is registered.
                help.HelpProvider = new HelpProvider { HelpNamespace = m_DtmUserConfig.Get<string>("Dtm.Help") };
                HtmlHelpViewer helpViewer = GetLookup().LookFor<HtmlHelpViewer>();
                if (helpViewer != null)
                {
                    helpViewer.DocumentCompleted += HelpViewerDocumentCompleted;
                    help.HtmlHelpViewer = helpViewer;
                    help.HtmlHelpViewer.HelpNamespace = help.HelpProvider.HelpNamespace;
                    help.HtmlHelpViewer.ExternalLinkage = true;
                }
                help.BindDefaultHelp(this);

                // Configure order matters: the head area creates the tabs that the Identification
                // check below refers to, and the tool bar needs the configuration and transaction
                // service set above.
                ConfigureHeadArea();
                ConfigureToolBar();
                ConfigureNavColumn();
                ConfigureAppArea();
                ConfigureActionArea();
                ConfigureStatusArea();
                ConfigureRightColumn();

                // m_EventClient was created by the first GetLookup call, so it is not null here.
                m_EventClient.ConnectionStateChanged += m_EventClient_ConnectionStateChanged;

                XNamespace callUri = "x-schema:DTMFunctionCallSchema.xml";
                XNamespace functionUri = "x-schema:DTMFunctionsSchema.xml";
                // FunctionCall is parsed as XML: the FDTFunctionCall element sits in the
                // call-schema namespace and its functionId attribute in the functions-schema
                // namespace. A missing element, a missing attribute or a non-numeric value throws
                // and ends initialization through the catch block.
                var functionCallRoot = XDocument.Parse(FunctionCall).Root;

                var functionIDnode = functionCallRoot.Element(callUri + "FDTFunctionCall");
                var functionID = Convert.ToUInt16(functionIDnode.Attribute(functionUri + "functionId").Value);
                // Any id other than 1 preselects the Identification tab; for id 1 no tab is
                // checked here.
                if (functionID != 1) // 1 = smartmanager ID
                {
                    m_MainTabIdent.Checked = true;
                }

                // Sets the communication state item once at start-up; later changes come through
                // Mc6040Adapter_ExchangingDataChanged.
                SyncUpdateConnectionState();
            }
            catch (Exception exception)
            {
                // Uses the field directly, so nothing is logged when the logger was never
                // resolved.
                if (m_Logger != null)
                    m_Logger.Fatal("MC6040View.OnInitialize", exception);
            }
            finally 
            {
                Show();
            }
        }

        /// <summary>
        /// Handles the DocumentComleted event of the m_HelpViewer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.WebBrowserDocumentCompletedEventArgs"/> instance containing the event data.</param>
        private void HelpViewerDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // After each help page loads, paints the body in the panel background colour, hides
            // the element with id "FHNonScroll" and shows its trimmed text as the right column's
            // bottom headline.
            try
            {
                WebBrowser webBrowser = sender as HtmlHelpViewer;
                webBrowser.Document.Body.Style = "background-color: " + System.Drawing.ColorTranslator.ToHtml(Ixmerix.UIControlLibrary.Konstanten.colorBackPanel);
                HtmlElement footer = webBrowser.Document.GetElementById("FHNonScroll");
                if (footer != null)
                {
                    footer.Style = "display: none";
                    string helptext = footer.InnerText.Trim();
                    if (String.IsNullOrEmpty(helptext))
                        m_DtmClientArea.RightColumnBottomHeadline = String.Empty;
                    else
                        m_DtmClientArea.RightColumnBottomHeadline = helptext;
                }
            }
            catch (Exception ex)
            {
                // Any error while restyling the page is logged and the page is left as it is.
                m_Logger.Error("Excpetion in RS6045.HelpViewerDocumentCompleted", ex);
            }
        }

        /// <summary>
        /// Every raw data read rechecks whether the device summary button may be enabled.
        /// </summary>
        private void Mc6040Adapter_ReadRawData(object sender, ReadRawDataHandlerArgs args)
        {
            SyncUpdateDeviceSummaryState();
        }

        /// <summary>
        /// A disconnect stops logging without a message and disables the logger button; a connect
        /// enables it; any other state leaves the button as it is.
        /// </summary>
        private void m_EventClient_ConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (e.ConnectionState == eConnectionState.Disconnected)
            {
                StopLogging(false);
                m_DataLoggerButton.Enabled = false;
            }
            else if (e.ConnectionState == eConnectionState.Connected)
            {
                m_DataLoggerButton.Enabled = true;
            }
        }

        /// <summary>
        /// Does nothing when the logger is not running; showInfo decides whether the user is told
        /// before the logger stops.
        /// </summary>
        private void StopLogging(bool showInfo)
        {
            if (m_DataLogger.LoggerEnabled)
            {
                if (showInfo)
                {
                    MessageBox.Show(this, Alrotra.MC6040UI.Properties.Resources.Txt_LoggingStopped, Ixmerix.UIControlLibrary.Properties.Resources.Txt_Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                m_DataLogger.StopLogger();
                m_DataLoggerButton.UpdateLoggingState(false);
            }
        }

        /// <summary>
        /// Stops logging and unregisters the event handlers and the control.
        /// </summary>
        protected override void OnPrepareToRelease()
        {
            // Logging is stopped first, with a notice to the user, before the adapter events are
            // detached and the control unregisters.
            StopLogging(true);

            m_Mc6040Adapter.ExchangingDataChanged -= Mc6040Adapter_ExchangingDataChanged;
            m_Mc6040Adapter.ReadRawData -= Mc6040Adapter_ReadRawData;
            UnregisterDtm();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Set some specific properties of the <see cref="Ixmerix.UIControlLibrary.DtmRightColumn"/>.
        /// </summary>
        private void ConfigureRightColumn()
        {
            // Fixes the right column's top panel at 200 pixels and makes its bottom header
            // visible.
            m_DtmClientArea.RightColumn.TopPanel.Height = 200;
            m_DtmClientArea.RightColumnBottomHeader.Visible = true;
        }

        /// <summary>
        /// Called during OnInitialize but has no body.
        /// </summary>
        private void ConfigureActionArea()
        {
        }

        private void ConfigureStatusArea()
        {
            // Restores the status area's saved visibility, defaulting to visible, then attaches
            // the handler that saves later changes.
            String key = CreateVisibleKey(m_StatusArea);
            m_StatusArea.Visible = m_DtmUserConfig.Get<bool>(key, true);
            m_StatusArea.VisibleChanged += AllAreas_VisibleChanged;

            m_StatusArea.CultureInfo = m_CultureSwitcher.Language;
            if (m_TransactionService != null && m_TransactionService.Connected)
            {
                // Status item states are stored as enum member names, so the connection item reads
                // "Connected" or "Disconnected" depending on the transaction service at this
                // moment.
                m_StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Connected.ToString();
            }
            else
            {
                m_StatusArea[eStatusAreaItems.ConnectionState].State = StatusItem.eConnectionState.Disconnected.ToString();
            }
            // Communication starts as Disabled; SyncUpdateConnectionState sets the real value at
            // the end of OnInitialize.
            m_StatusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.Disabled.ToString();
            m_StatusArea.SetItemVisibility(eStatusAreaItems.ExternalInformation, false);
            // Falls back to an empty permission text when there is no authentication service or it
            // has no level text.
            if (m_AuthenticationService != null && m_AuthenticationService.UserLevelTxt != null)
            {
                m_StatusArea[eStatusAreaItems.UserPermission].Text = m_AuthenticationService.UserLevelTxt;
            }
            else
            {
                m_StatusArea[eStatusAreaItems.UserPermission].Text = String.Empty;
            }
            m_StatusArea[eStatusAreaItems.LogTransaction].Text = String.Empty;
        }

        /// <summary>
        /// Refreshes the selected language.
        /// </summary>
        /// <param name="dropDownButton">
        /// The <see cref="Ixmerix.UIControlLibrary.LeToolStripDropDownButton"/> that should be refreshed.
        /// </param>
        private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
        {
            // Reads the stored locale identifier, defaulting to 1033, and applies the first
            // drop-down entry whose Tag matches. With no match the button keeps its current text
            // and image; a Tag that is not a boxed int makes the cast throw.
            ToolStripMenuItem curItem = null;
            int lang = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
            var currentLang = GetLookup().LookFor<CultureSwitcher>().Language;
            foreach (object item in dropDownButton.DropDownItems)
            {
                curItem = item as ToolStripMenuItem;
                if (curItem != null && (int)curItem.Tag == lang)
                {
                    dropDownButton.Text = curItem.Text;
                    if (currentLang.LCID == lang)
                    {
                        dropDownButton.Image = curItem.Image;
                    }
                    else
                    {
                        dropDownButton.Image = ImageTool.MergeImages(curItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Hides every area if at least one is visible, and shows all of them when none is.
        /// Example: only the navigation column visible gives true, negated to false, so all four
        /// areas are hidden and false is returned.
        /// </summary>
        private bool ToggleVisibilityAllAreas()
        {
            bool visible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible || m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            visible = !visible;
            // Layout is suspended so the four visibility changes are laid out in one pass by
            // PerformLayout.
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
        /// Sets the All Areas check mark only when no area is visible, then saves the sender's
        /// visibility under its type-based key.
        /// </summary>
        private void AllAreas_VisibleChanged(object sender, EventArgs e)
        {
            bool noAreaVisible = false;
            noAreaVisible = m_HeadArea.IdentPanel.Visible || m_DtmClientArea.NavColumnVisible || m_DtmClientArea.RightColumnVisible || m_StatusArea.Visible;
            m_AllAreasMenuItem.Checked = !noAreaVisible;
            Control control = null;

            if ((control = sender as Control) != null)
            {
                string key = CreateVisibleKey(sender);
                // An existing key is rewritten only when its value differs; a missing key is added
                // only for a hidden area, because loading treats a missing key as visible.
                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<bool>(key) != control.Visible)
                    {
                        m_DtmUserConfig.Set(key, control.Visible);
                    }
                }
                else if (!control.Visible)
                {
                    m_DtmUserConfig.Add(key, StorageType.User, control.Visible);
                }
            }
        }

        /// <summary>
        /// Saves the sender's width under its type-based key, adding the key whenever it is missing
        /// and rewriting it only when the width changed.
        /// </summary>
        private void Column_Resized(object sender, EventArgs e)
        {
            Control control = null;

            if ((control = sender as Control) != null)
            {
                string key = CreateWidthKey(sender);
                if (m_DtmUserConfig.Contains(key))
                {
                    if (m_DtmUserConfig.Get<int>(key) != control.Width)
                    {
                        m_DtmUserConfig.Set(key, control.Width);
                    }
                }
                else
                {
                    m_DtmUserConfig.Add(key, StorageType.User, control.Width);
                }
            }
        }

        /// <summary>
        /// The key is the runtime type's full name plus a suffix, so a System.Windows.Forms.Panel
        /// gives "System.Windows.Forms.Panel.Visible". Two areas of the same type would share one
        /// key.
        /// </summary>
        private string CreateVisibleKey(object obj)
        {
            return obj.GetType() + ".Visible";
        }

        /// <summary>
        /// Width counterpart of CreateVisibleKey, with the suffix ".Width".
        /// </summary>
        private string CreateWidthKey(object obj)
        {
            return obj.GetType() + ".Width";
        }

        /// <summary>
        /// Follows the chain from the split button's Tag to the menu item and from its Tag to an
        /// Action, and silently does nothing if any link is missing or of another type.
        /// </summary>
        private void Help_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = null;
            System.Action action = null;
            LeToolStripSplitButton button = sender as LeToolStripSplitButton;
            if (button != null)
            {
                item = button.Tag as ToolStripMenuItem;
            }

            if (item != null)
            {
                action = item.Tag as System.Action;
            }

            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Shows the HTML help using the default <see cref="Telnelin.Help.IHelpSupport"/>.
        /// </summary>
        private void ShowHelp()
        {
            GetLookup().LookFor<IHelpSupport>().ShowHelp();
        }

        /// <summary>
        /// Shows an <see cref="Ixmerix.UIControlLibrary.AboutDlg"/>. DTM name, version, and date has to be set.
        /// </summary>
        private void ShowAbout()
        {
            // Fills name, version and date from the DTM's information XML; any failure while
            // reading it is swallowed and the dialog is still shown with those fields unset.
            AboutDlg dlg = new AboutDlg(m_CultureSwitcher.Language);
            try
            {
                Telnelin.FDT.Xml.DTMInformation.FDT fdtInfo = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(GetLookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>()._GetInformation());
                dlg.DtmName = fdtInfo.DtmInfo.VersionInformation.Name;
                dlg.Version = fdtInfo.DtmInfo.VersionInformation.Version;
                dlg.Date = fdtInfo.DtmInfo.VersionInformation.Date;
            }
            catch (Exception)
            {
            }
            dlg.ShowDialog(this);
        }

        private void SynchronizedUpdateUi(object args)
        {
            // Runs on the context UpdateUI posted to; the unchecked cast throws if anything other
            // than an UpdateUiArgs is posted.
            UpdateUiArgs realArgs = (UpdateUiArgs)args;
            switch (realArgs.Reason)
            {
                case UpdateUiArgs.COMMAND_ENQUEUED:
                    {
                        // For an enqueued command, runs the command's own callback with the
                        // command when one is set.
                        ITransactionCommand command = realArgs.Details as ITransactionCommand;
                        if (command != null)
                        {
                            if (command.OnTransactionCB != null)
                            {
                                command.OnTransactionCB(command);
                            }
                        }
                    }
                    break;
                case UpdateUiArgs.CONNECTION_STATE:
                    {
                        // Forwards a connection change to the EventClient, which triggers
                        // m_EventClient_ConnectionStateChanged and any other subscriber, then
                        // shows the state's name in the status area.
                        ConnectionStateChangedEventArgs connectionState = realArgs.Details as ConnectionStateChangedEventArgs;
                        if (connectionState != null)
                        {
                            if (m_EventClient != null)
                            {
                                m_EventClient.FireConnectionStateChanged(connectionState);
                            }

                            m_StatusArea[eStatusAreaItems.ConnectionState].State = connectionState.ConnectionState.ToString();
                        }
                    }
                    break;
                // Reasons 1 and 23 are accepted without any action, so they do not reach the
                // warning below.
                case 1:
                case 23:
                    break;
                default:
                    if (Logger != null)
                    {
                        Logger.WarnFormat("Unknown UpdateReason: {0} received", realArgs.Reason);
                    }
                    break;
            }
        }

        private void RegisterDtm()
        {
            // Registers only when the Dtm object implements IDTMBaseServices; otherwise the
            // control stays unregistered without any message.
            IDTMBaseServices smartManagerCallback = Dtm as IDTMBaseServices;
            if (smartManagerCallback != null)
            {
                try
                {
                    // The call's return value is kept in m_DataSetLocked.
                    m_DataSetLocked = smartManagerCallback.RegisterActiveXControl(
                        ProgId, InvokeId, this, true);
                }
                catch (Exception exc)
                {
                    if (Logger != null)
                    {
                        Logger.Error("MC6040View.RegisterDtm", exc);
                    }
                    else
                    {
                        // Without a logger, the registration error is shown to the user in a
                        // message box instead.
                        MessageBox.Show(this, exc.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The summary button is enabled only while data is exchanged and GetDataCompleted returns
        /// 100. At 60 it stays disabled with the waiting tooltip; with no exchange it is disabled
        /// with the normal tooltip.
        /// </summary>
        private void UpdateDeviceSummaryState()
        {
            if (m_Mc6040Adapter.IsExchangingData())
            {
                if (m_Mc6040Adapter.GetDataCompleted() == 100)
                {
                    m_DeviceSummaryButton.Enabled = true;
                    m_DeviceSummaryButton.ToolTipText = m_res_Le_MC6040UI.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
                }
                else
                {
                    m_DeviceSummaryButton.Enabled = false;
                    m_DeviceSummaryButton.ToolTipText = m_res_Le_MC6040UI.GetString("Txt_DeviceSummaryWait", m_CultureSwitcher.Language);
                }
            }
            else
            {
                m_DeviceSummaryButton.Enabled = false;
                m_DeviceSummaryButton.ToolTipText = m_res_Le_MC6040UI.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
            }
        }

        private void SyncUpdateDeviceSummaryState()
        {
            // Invoke blocks the adapter's calling thread until the UI thread has run the update.
            if (InvokeRequired)
            {
                Invoke(new System.Action(UpdateDeviceSummaryState));
            }
            else
            {
                UpdateDeviceSummaryState();
            }
        }

        /// <summary>
        /// Sets the communication state item to Enabled or Disabled from IsExchangingData, moving
        /// onto the UI thread when needed, and skips the update when the status area is not
        /// created.
        /// </summary>
        private void SyncUpdateConnectionState()
        {
            if (m_StatusArea != null)
            {
                if (InvokeRequired)
                {
                    Invoke(new System.Action(
                        delegate()
                        {
                            m_StatusArea[eStatusAreaItems.CommunicationState].State =
                                m_Mc6040Adapter.IsExchangingData() ?
                                    StatusItem.eCommunicationState.Enabled.ToString() :
                                    StatusItem.eCommunicationState.Disabled.ToString();
                        }));
                }
                else
                {
                    m_StatusArea[eStatusAreaItems.CommunicationState].State =
                        m_Mc6040Adapter.IsExchangingData() ?
                            StatusItem.eCommunicationState.Enabled.ToString() :
                            StatusItem.eCommunicationState.Disabled.ToString();
                }
            }
        }

        /// <summary>
        /// A change in data exchange refreshes both the summary button and the communication state
        /// item.
        /// </summary>
        private void Mc6040Adapter_ExchangingDataChanged()
        {
            SyncUpdateDeviceSummaryState();
            SyncUpdateConnectionState();
        }

        private void UnregisterDtm()
        {
            // Detaches the resize and visibility handlers attached in ConfigureHeadArea,
            // ConfigureNavColumn, ConfigureAppArea and ConfigureStatusArea before unregistering
            // from the DTM.
            m_DtmClientArea.NavColumn.Resize -= Column_Resized;
            m_DtmClientArea.RightColumn.Resize -= Column_Resized;

            m_HeadArea.IdentPanel.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.NavColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_DtmClientArea.RightColumn.VisibleChanged -= AllAreas_VisibleChanged;
            m_StatusArea.VisibleChanged -= AllAreas_VisibleChanged;

            IDTMBaseServices smartManagerCallback = Dtm as IDTMBaseServices;
            if (smartManagerCallback != null)
            {
                // Unregistration is skipped, like registration, when the Dtm object does not
                // implement IDTMBaseServices.
                smartManagerCallback.UnregisterActiveXControl(InvokeId, true);
            }
        }
        #endregion

        #region fields

        private LeToolStripAreaVisibilityMenuItem m_AllAreasMenuItem;
        private Lookup m_AssociatedLookup;
        private SimpleAuthenticationService<eUserLevel> m_AuthenticationService;
        private CultureSwitcher m_CultureSwitcher;
        private DataLoggerButton m_DataLoggerButton;

        /// <summary>
        /// Created with the control and handed to the data adapter in OnInitialize, so the adapter
        /// and the logger button work on the same instance.
        /// </summary>
        private MC6040DataLogger m_DataLogger = new MC6040DataLogger();
        /// <summary>
        /// Holds the value returned by RegisterActiveXControl.
        /// </summary>
        private bool m_DataSetLocked;
        private LeToolStripButton m_DeviceSummaryButton;
        /// <summary>
        /// Configuration storage resolved in OnInitialize; it holds the language, help path and
        /// each area's width and visibility.
        /// </summary>
        private DataStorage m_DtmUserConfig;
        private EventClient m_EventClient;
        private ILog m_Logger;
        private Lookup m_Lookup;
        private PermissionTabReiter<eUserLevel> m_MainTabDevelopment;
        private PermissionTabReiter<eUserLevel> m_MainTabDiagnosis;
        private PermissionTabReiter<eUserLevel> m_MainTabIdent;
        private MC6040DataAdapter m_Mc6040Adapter;
        /// <summary>
        /// Null until the first summary is created, after which it seeds the dialog's starting
        /// folder.
        /// </summary>
        private string m_SummaryPath;
        private LeToolStripItemCollection m_ToolStripItemCollection;
        /// <summary>
        /// Items in the order they are placed on the tool strip by ConfigureToolBar.
        /// </summary>
        private ToolStripItemList m_toolStripItems = new ToolStripItemList();
        private ITransactionService m_TransactionService;

        /// <summary>
        /// Resource managers for this UI's own strings and the shared control library's strings,
        /// both read with the active culture from m_CultureSwitcher.
        /// </summary>
        private System.Resources.ResourceManager m_res_Le_MC6040UI;
        private System.Resources.ResourceManager m_res_Ixmerix_UICtlLib;

        #endregion
    }
}
