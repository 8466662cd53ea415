/*
 * Hosts the device-type-manager user interface for a code reader as an FDT ActiveX view.
 * OnInitialize registers the control with the device type manager (DTM) and pulls configuration,
 * culture, authentication and help services from the lookup. It then builds the head area,
 * toolbar, navigation and right columns and status line, and opens either the Configuration or the
 * Identification tab according to the function call XML. Substring checks on the device name
 * (BCL8, BCL75, BCL95, BCL92) pick images, help IDs, reading-curve controls and which
 * configuration nodes appear. Area visibility and column widths are written to DataStorage under
 * keys built from type names. UpdateUI calls are posted to the synchronization context and
 * dispatched by reason code, and OnPrepareToRelease detaches the handlers and unregisters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using Ixmerix.UIControlLibrary;
using dtmMANAGERWrapper;
using Telnelin.Services;
using Alrotra.CR100UI;
using Alrotra.CR100UI.Configuration;
using Alrotra.CR100UI.Diagnosis;
using Alrotra.CR100UI.Identification;
using Alrotra.CR100UI.Maintenance;
using Telnelin.LogService;
using log4net;
using Telnelin.I18N;
using Telnelin.Common.Data;
using Telnelin.Help;
using Jigfdt.Fdt100;
using Telnelin.AuthenticationService;
using Telnelin.Common.Utils;
using Telnelin.FDT.RS6045UI.FdtActiveX;
using Telnelin.Xml;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Interop.dtmMANAGERSatellite_01;

namespace Alrotra.FDT.CR100UI
{
  // Definition of the FDT-ActiveX-Class
  [ProgIdAttribute("Le.FDT.CR100UI.CR100View"),
	ComVisibleAttribute(true),
  GuidAttribute(MyGuid)]

  public class CR100View : FdtActiveXImpl, IUpdateUI, Lookup.IProvider, IAssociatableLookup
	{
    /// <summary>
    /// Referenced by the GuidAttribute on the class, so this value is the COM class identity;
    /// changing it makes the control register as a different COM class.
    /// </summary>
    private const string MyGuid = "9C8AFCDB-2E56-4bcf-8D6E-AEDA554AC8DF";
    /// <summary>
    /// Passed to the base constructor and used as the logger name; the ProgIdAttribute on the class
    /// repeats the same literal, so both must be changed together.
    /// </summary>
    private const string MyProgId = "Le.FDT.CR100UI.CR100View";
    
    /// <summary>
    /// Holds the boolean that RegisterActiveXControl returned in RegisterDtm.
    /// </summary>
    private bool _dataSetLocked;
    protected IdmContainerServices m_dmContainerServices;
    /// <summary>
    /// Built once, on the first GetLookup call, and reused after that.
    /// </summary>
    private Lookup m_DefaultLookup;
    /// <summary>
    /// Set at most once, by AssociateLookup; while it is non-null, GetLookup combines it with the
    /// default lookup.
    /// </summary>
    private Lookup m_AssocLookup;
    /// <summary>
    /// Stays null until GetLookup first runs; SynchronizedUpdateUi checks for null before it fires
    /// events on it.
    /// </summary>
    private EventClient m_eventClient;
    /// <summary>
    /// Cached by the Logger property; the catch block in OnInitialize reads this field directly.
    /// </summary>
    private ILog m_logger;

    protected LeToolStripItemCollection m_ToolStripItemCollection;

    // Definition User Administration
    protected PermissionTabReiter<eUserLevel> m_tabIdent;
    protected PermissionTabReiter<eUserLevel> m_tabConfig;
    protected PermissionTabReiter<eUserLevel> m_tabDiagnosis;
    protected PermissionTabReiter<eUserLevel> m_tabMaintenance;
    /// <summary>
    /// Created in ConfigureToolBar; AllAreas_VisibleChanged sets its check state, so the toolbar
    /// must exist before any area's visibility changes.
    /// </summary>
    private LeToolStripAreaVisibilityMenuItem m_allAreasMenuItem;
    /// <summary>
    /// DataStorage that holds the help namespace, the stored language and the per-area visibility
    /// and width entries read and written in this class.
    /// </summary>
    private DataStorage m_DtmUserConfig;
    private CultureSwitcher m_cultureSwitcher;
    private SimpleAuthenticationService<eUserLevel> m_authService;

    /// <summary>
    /// The first call fills a LazyServiceLookup with this view, the tool strip, the HTML help
    /// viewer, the status area and a new EventClient. That client's parameter-changed event is
    /// wired to OnParameterValueChanged. Later calls reuse the same lookup, so only one EventClient
    /// is ever created here.
    /// </summary>
    public override Lookup GetLookup()
    {
      if (m_DefaultLookup == null)
      {
        LazyServiceLookup lookup = new LazyServiceLookup();

        lookup.Add(
          this,
          m_ToolStrip,
          m_DtmClientArea.HtmlHelpViewer,
          m_StatusArea);

        m_eventClient = new EventClient();
        m_eventClient.OnParameterValueChanged += OnParameterValueChanged;
        lookup.Add(m_eventClient);

        m_DefaultLookup = lookup;
      }

      // Once a lookup is associated, each call returns a new ProxyLookup, with the associated
      // lookup passed first and the default lookup second.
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
    /// Resolved on first access through the lookup. If no ILogService is found it returns null, and
    /// the lookup is tried again on the next access.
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
            m_logger = logService.GetLogger(MyProgId);
          }
        }

        return m_logger;
      }
    }

    public LeToolStripItemCollection ToolStripItemCollection
    {
      get { return m_ToolStripItemCollection; }
    }

    /// <summary>
    /// The control stays hidden from here until the finally block of OnInitialize calls Show, so
    /// the areas are built while it is hidden.
    /// </summary>
    public CR100View()
      : base(MyProgId)
    {
      Hide();

      Name = "CR100View";

      m_ToolStripItemCollection = new LeToolStripItemCollection(10);
    }

    /// <summary>
    /// Posting rather than calling directly makes SynchronizedUpdateUi run later on the
    /// synchronization context's thread; this method returns before the update is handled.
    /// </summary>
    void IUpdateUI.UpdateUI(int reason, object details)
    {
      SynchronizationContext.Post(
        SynchronizedUpdateUi,
        new UpdateUiArgs(reason, details));
    }

    #region FdtActiveXImpl Members

    /// <summary>
    /// The order matters. The services must be fetched before ConfigureHeadArea, which reads
    /// m_authService and m_DtmUserConfig. The tabs must exist before the starting tab is chosen.
    /// Any exception skips the remaining steps, but the control is still shown.
    /// </summary>
    protected override void OnInitialize()
		{
      try
      {
        RegisterDtm();

        // Reading Logger here also fills m_logger, which is the only way the catch block below can
        // log.
        if (Logger != null)
        {
          Logger.Info("OnInitialize: UI on DTM registered");
        }

        // Retrieve DTM Configuration object
        m_DtmUserConfig = GetLookup().LookFor<DataStorage>();

        m_cultureSwitcher = GetLookup().LookFor<CultureSwitcher>();

        m_authService = GetLookup().LookFor<SimpleAuthenticationService<eUserLevel>>();
        
        // The help provider's namespace comes from the "Dtm.Help" entry in DataStorage. The
        // embedded viewer is given the same namespace, so both open the same help file.
        IHelpSupport help = GetLookup().LookFor<IHelpSupport>();
        help.Parent = this;

        help.HelpProvider = new HelpProvider();
        help.HelpProvider.HelpNamespace = m_DtmUserConfig.Get<string>(
            "Dtm.Help");

        help.HtmlHelpViewer = m_DtmClientArea.HtmlHelpViewer;
        help.HtmlHelpViewer.HelpNamespace = help.HelpProvider.HelpNamespace;

        // ConfigureHeadArea creates m_tabIdent and m_tabConfig, which the tab selection below
        // uses. ConfigureToolBar creates m_allAreasMenuItem, which the VisibleChanged handlers
        // use.
        ConfigureHeadArea();
        ConfigureToolBar();
        ConfigureNavColumn();
        ConfigureAppArea();
        ConfigureActionArea();
        ConfigureStatusArea();

        // The FDTFunctionCall element lies in the call-schema namespace, but its functionId
        // attribute is looked up in the functions-schema namespace.
        XNamespace ns = "x-schema:DTMFunctionCallSchema.xml";
        XNamespace nsVeri = "x-schema:DTMFunctionsSchema.xml";

        XDocument xDoc = XDocument.Parse(FunctionCall);
        XElement el = xDoc.Root.Element(ns + "FDTFunctionCall");

        // functionId "1" opens the Configuration tab; any other number, for example "3", opens
        // Identification. A missing element or a non-numeric value throws, and then no tab is
        // checked.
        if (Convert.ToUInt16(el.Attribute(nsVeri + "functionId").Value) == 1)
        {
          m_tabConfig.Checked = true;
        }
        else
        {
          m_tabIdent.Checked = true;
        }
      }

      catch (Exception ex)
      {
        // This checks the field rather than the Logger property, so the error is logged only if a
        // logger was already resolved.
        if (m_logger != null)
        {
          m_logger.Fatal("CR100View.OnInitialize", ex);
        }

      }

      finally
      {
        // Runs whether or not initialization succeeded, so a failed setup still shows the partly
        // built view.
        Show();
      }
		}

    /// <summary>
    /// The device image is chosen by the first substring that matches, in the order BCL8, BCL75,
    /// BCL95, BCL92; a name matching none of them gets the CR100 image. The method then creates the
    /// four permission tabs and restores whether the head area is minimized.
    /// </summary>
    public void ConfigureHeadArea()
    {
      // Get localized resources
      System.Resources.ResourceManager res = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

      // set device type to head area
      CdmDTMBase dtm = GetLookup().LookFor<CdmDTMBase>();
      string deviceName = dtm.GetDeviceType().GetVerInfo_Name();

      m_HeadArea.IdentPanel.LabelGroup.DeviceName = deviceName;
      m_HeadArea.IdentPanel.LabelGroup.DeviceDesc = "Code Reader";
      m_HeadArea.IdentPanel.LabelGroup.SpecText = "Analysis Automation";

      // Regex.IsMatch with a plain pattern finds the text anywhere in the name, so a name
      // containing "BCL8" takes this branch before the later checks are reached.
      if (Regex.IsMatch(deviceName, "BCL8"))
      {
        m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR100UI.Properties.Resources.BCL8;
      }
      else if (Regex.IsMatch(deviceName, "BCL75"))
      {
        m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR100UI.Properties.Resources.BCL75;
      }
      else if (Regex.IsMatch(deviceName, "BCL95"))
      {
        m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR100UI.Properties.Resources.BCL95;
      }
      else if (Regex.IsMatch(deviceName, "BCL92"))
      {
        m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR100UI.Properties.Resources.BCL92;
      }
      else
      {
        m_HeadArea.DevicePicture.Image = Alrotra.FDT.CR100UI.Properties.Resources.CR100;
      }

      // Padding is a struct, so it is copied, changed and assigned back; setting a field through
      // the property directly would not compile.
      Padding pict_padding = m_HeadArea.DevicePicture.Padding;

      pict_padding.Top = 7;
      pict_padding.Bottom = 7;
      pict_padding.Left = 7;

      m_HeadArea.DevicePicture.Padding = pict_padding;

      #region Add default Tab Navigation reiters
      // All four tabs follow the same pattern: they take the user level from m_authService, get
      // their tree nodes, and are added to the tab bar in this order. m_authService must be
      // non-null at this point.
      m_tabIdent = new PermissionTabReiter<eUserLevel>(this);
      m_tabIdent.Text = "Identification";
      m_tabIdent.PermissionObject.UserLevel = m_authService.UserLevel;
      InitializeSubNavIdentification(m_tabIdent);
      m_HeadArea.TabPanel.TabBar.AddItem(m_tabIdent);

      m_tabConfig = new PermissionTabReiter<eUserLevel>(this);
      m_tabConfig.Text = "Configuration";
      m_tabConfig.PermissionObject.UserLevel = m_authService.UserLevel;
      InitializeSubNavConfig(m_tabConfig);
      m_HeadArea.TabPanel.TabBar.AddItem(m_tabConfig);

      m_tabDiagnosis = new PermissionTabReiter<eUserLevel>(this);
      m_tabDiagnosis.Text = "Diagnosis";
      m_tabDiagnosis.PermissionObject.UserLevel = m_authService.UserLevel;
      InitializeSubNavDiagnosis(m_tabDiagnosis);
      m_HeadArea.TabPanel.TabBar.AddItem(m_tabDiagnosis);

      m_tabMaintenance = new PermissionTabReiter<eUserLevel>(this);
      m_tabMaintenance.Text = "Maintenance";
      m_tabMaintenance.PermissionObject.UserLevel = m_authService.UserLevel;
      InitializeSubNavMaintenance(m_tabMaintenance);
      m_HeadArea.TabPanel.TabBar.AddItem(m_tabMaintenance); 
      #endregion

      // Arrange all Tabs
      m_HeadArea.TabPanel.ArrangeItems();

      // Set Minmum Size of Ident Panel
      m_HeadArea.SetMinSize();

      // The stored value is a visibility flag, so it is negated to get Minimized; with no stored
      // entry the default true leaves the head area expanded.
      string key = CreateVisibleKey(m_HeadArea.IdentPanel);
      m_HeadArea.Minimized = !m_DtmUserConfig.Get<bool>(key, true);
      m_HeadArea.IdentPanel.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);
    }

    private void ConfigureActionArea()
    {
    }

    /// <summary>
    /// Restores the status line's visibility and shows the connection state: USB only when a
    /// transaction service exists and is connected, otherwise Offline. It also sets the
    /// communication state to Idle, hides the lock item and fills the user-level text.
    /// </summary>
    private void ConfigureStatusArea()
    {
      string key = CreateVisibleKey(StatusArea);
      StatusArea.Visible = m_DtmUserConfig.Get<bool>(key, true);
      m_StatusArea.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);

      StatusArea.CultureInfo = new CultureInfo("EN-us");

      ITransactionService service = GetLookup().LookFor<ITransactionService>();

      if ((service != null) && service.Connected)
      {
        StatusArea[eStatusAreaItems.Local_Connection].State = StatusItem.eConnectionState.USB.ToString();
      }
      else
      {
        StatusArea[eStatusAreaItems.Local_Connection].State = StatusItem.eConnectionState.Offline.ToString();
      }

      StatusArea[eStatusAreaItems.Local_Communication].State = StatusItem.eCommunicationState.Idle.ToString();

      StatusArea.SetItemVisibility(eStatusAreaItems.Lock, false);

      // Falls back to an empty text when there is no authentication service or it has no level
      // text.
      if (m_authService != null && m_authService.UserLevelTxt != null)
      {
        StatusArea[eStatusAreaItems.UserLevel].Text = m_authService.UserLevelTxt;
      }
      else
      {
        StatusArea[eStatusAreaItems.UserLevel].Text = String.Empty;
      }

      StatusArea[eStatusAreaItems.SensorState].Text = String.Empty;
    }

    /// <summary>
    /// Both Identification nodes share a help ID made from "Technical-Data" plus the device suffix.
    /// For example, a name containing "BCL95" gives "Technical-Data_BCL95", and an unmatched name
    /// keeps the plain "Technical-Data". The reading-curve control type is chosen by the same
    /// matching order.
    /// </summary>
    public void InitializeSubNavIdentification(TabReiter tabReiter)
    {
      LeTreeNode node;

      // Get type of device to show appropriate device images
      CdmDTMBase dtm = GetLookup().LookFor<CdmDTMBase>();
      string deviceName = dtm.GetDeviceType().GetVerInfo_Name();

      string relPath = "Technical-Data";

      if (Regex.IsMatch(deviceName, "BCL8"))
      {
        relPath = relPath + "_BCL8";
      }
      else if (Regex.IsMatch(deviceName, "BCL75"))
      {
        relPath = relPath + "_BCL75";
      }
      else if (Regex.IsMatch(deviceName, "BCL95"))
      {
        relPath = relPath + "_BCL95";
      }
      else if (Regex.IsMatch(deviceName, "BCL92"))
      {
        relPath = relPath + "_BCL92";
      }

      // Device Introduction Page (Image with/without transition)
      node = new LeTreeNode("Device Image");
      node.Content.AppContent = new ControlTag(typeof(IntroductionCtrl), GetLookup());
      node.Name = "Ident-DeviceImage";
      node.Content.HelpId = HelpID.CreateHtmlID(relPath);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(relPath);
      
      // Only the Identification nodes bind their help IDs to the node's control here; the nodes of
      // the other tabs only set the IDs.
      GetLookup().LookFor<HelpSupport>().BindHelpToControl(
        node.Content.AppContent.Control,
        node.Content.HelpId,
        node.Content.QuickHelpId);

      tabReiter.TreeNodes.Add(node);

      // Reading Curves (Graphical depiction of beam movement and symbology)
      node = new LeTreeNode("Reading Field");

      if (Regex.IsMatch(deviceName, "BCL8"))
      {
        node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrlBCL8), GetLookup());
      }
      else if (Regex.IsMatch(deviceName, "BCL75"))
      {
        node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrlBCL75), GetLookup());
      }
      else if (Regex.IsMatch(deviceName, "BCL95"))
      {
        node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrlBCL95), GetLookup());
      }
      else if (Regex.IsMatch(deviceName, "BCL92"))
      {
        node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrlBCL92), GetLookup());
      }
      else
      {
        node.Content.AppContent = new ControlTag(typeof(ReadingCurvesCtrl), GetLookup());
      }

      node.Name = "Ident-ReadingCurves";
      node.Content.HelpId = HelpID.CreateHtmlID(relPath);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(relPath);

      GetLookup().LookFor<HelpSupport>().BindHelpToControl(
        node.Content.AppContent.Control,
        node.Content.HelpId,
        node.Content.QuickHelpId);

      tabReiter.TreeNodes.Add(node);
    }

    /// <summary>
    /// Adds a single Terminal node, whose help IDs come from its node name.
    /// </summary>
    public void InitializeSubNavDiagnosis(TabReiter tabReiter)
    {
      LeTreeNode node;

      // Terminal
      node = new LeTreeNode("Terminal");
      node.Content.AppContent = new ControlTag(typeof(TerminalCtrl), GetLookup());
      node.Name = "Diagnosis-Terminal";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
      tabReiter.TreeNodes.Add(node);
    }

    /// <summary>
    /// Adds Decode, Output, Control, Host Interface and Reference Code nodes, each with its fixed
    /// sub-nodes. Laser, AutoControl and the number of sensor and switch nodes depend on the device
    /// name. Help IDs come from each node's Name.
    /// </summary>
    public void InitializeSubNavConfig(TabReiter tabReiter)
    {
      LeTreeNode node, subNode;

      // Get type of device to show appropriate configuration pages
      CdmDTMBase dtm = GetLookup().LookFor<CdmDTMBase>();
      string deviceName = dtm.GetDeviceType().GetVerInfo_Name();

      // Decode
      node = new LeTreeNode("Decode");
      node.Content.AppContent = new ControlTag(typeof(DecodeTableCtrl), GetLookup());
      node.Name = "Config-Decode";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);

      subNode = new LeTreeNode("Symbologies");
      subNode.Content.AppContent = new ControlTag(typeof(SymbologiesCtrl), GetLookup());
      subNode.Name = "Config-Decode-Symbologies";
      subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
      subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
      node.Nodes.Add(subNode);

      subNode = new LeTreeNode("Properties");
      subNode.Content.AppContent = new ControlTag(typeof(DecodePropertiesCtrl), GetLookup());
      subNode.Name = "Config-Decode-Properties";
      subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
      subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
      node.Nodes.Add(subNode);

      tabReiter.TreeNodes.Add(node);

      // Output
      node = new LeTreeNode("Output");
      node.Content.AppContent = new ControlTag(typeof(OutputFormatCtrl), GetLookup());
      node.Name = "Config-Output";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);

      subNode = new LeTreeNode("Properties");
      subNode.Content.AppContent = new ControlTag(typeof(OutputProperties), GetLookup());
      subNode.Name = "Config-Output-Properties";
      subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
      subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
      node.Nodes.Add(subNode);

      tabReiter.TreeNodes.Add(node);

      // Control
      node = new LeTreeNode("Control");
      node.Content.AppContent = new ControlTag(typeof(DecodeControlCtrl), GetLookup());
      node.Name = "Config-Control";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
      
      // AutoControl appears only for names matching BCL95, BCL92 or BCL8, so BCL75 and the CR100
      // default get no such sub-node.
      if (Regex.IsMatch(deviceName, "BCL95") || Regex.IsMatch(deviceName, "BCL92") || Regex.IsMatch(deviceName, "BCL8"))
      {
        subNode = new LeTreeNode("AutoControl");
        subNode.Content.AppContent = new ControlTag(typeof(AutoControlCtrl), GetLookup());
        subNode.Name = "Config-AutoControl";
        subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
        subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
        node.Nodes.Add(subNode);
      }

      tabReiter.TreeNodes.Add(node);
      
      // Host Interface
      node = new LeTreeNode("Host Interface");
      node.Content.AppContent = new ControlTag(typeof(HostInterfaceCtrl), GetLookup());
      node.Name = "Config-HostInterface";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);

      subNode = new LeTreeNode("Framing Protocol");
      subNode.Content.AppContent = new ControlTag(typeof(FramingProtocolCtrl), GetLookup());
      subNode.Name = "Config-FramingProtocol";
      subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
      subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
      node.Nodes.Add(subNode);

      tabReiter.TreeNodes.Add(node);

      // Reference Code
      node = new LeTreeNode("Reference Code");
      node.Content.AppContent = new ControlTag(typeof(ReferenceCodeCtrl), GetLookup());
      node.Name = "Config-ReferenceCode";
      node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);

      subNode = new LeTreeNode("Properties");
      subNode.Content.AppContent = new ControlTag(typeof(ReferenceCodePropertiesCtrl), GetLookup());
      subNode.Name = "Config-ReferenceCode-Properties";
      subNode.Content.HelpId = HelpID.CreateHtmlID(subNode.Name);
      subNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID(subNode.Name);
      node.Nodes.Add(subNode);

      tabReiter.TreeNodes.Add(node);

      // Laser (BCL8xx only)
      if (Regex.IsMatch(deviceName, "BCL8"))
      {
        // This node is added only when the device name contains "BCL8".
        node = new LeTreeNode("Laser");
        node.Content.AppContent = new ControlTag(typeof(LaserCtrl), GetLookup());
        node.Name = "Config-Laser";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);
      }

      // Io Sensor
      if (Regex.IsMatch(deviceName, "BCL92"))
      {
        // BCL92 gets two sensor nodes that share the control type and the Name "Config-Sensor";
        // they differ only in text and in the Tag, "sensor0" or "sensor1". Every other device gets
        // one node tagged "sensor0".
        node = new LeTreeNode("Sensor 1");
        node.Tag = "sensor0";
        node.Content.AppContent = new ControlTag(typeof(IOSensorCtrl), GetLookup());
        node.Name = "Config-Sensor";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);

        node = new LeTreeNode("Sensor 2");
        node.Tag = "sensor1";
        node.Content.AppContent = new ControlTag(typeof(IOSensorCtrl), GetLookup());
        node.Name = "Config-Sensor";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);
      }
      else
      {
        node = new LeTreeNode("Sensor");
        node.Tag = "sensor0";
        node.Content.AppContent = new ControlTag(typeof(IOSensorCtrl), GetLookup());
        node.Name = "Config-Sensor";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);
      }

      // Io Switch
      if (Regex.IsMatch(deviceName, "BCL92"))
      {
        // Switch nodes follow the same rule as the sensor nodes: two nodes tagged "switch0" and
        // "switch1" for BCL92, otherwise one node tagged "switch0".
        node = new LeTreeNode("Switch 1");
        node.Tag = "switch0";
        node.Content.AppContent = new ControlTag(typeof(IOSwitchCtrl), GetLookup());
        node.Name = "Config-Switch";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);

        node = new LeTreeNode("Switch 2");
        node.Tag = "switch1";
        node.Content.AppContent = new ControlTag(typeof(IOSwitchCtrl), GetLookup());
        node.Name = "Config-Switch";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);
      }
      else
      {
        node = new LeTreeNode("Switch");
        node.Tag = "switch0";
        node.Content.AppContent = new ControlTag(typeof(IOSwitchCtrl), GetLookup());
        node.Name = "Config-Switch";
        node.Content.HelpId = HelpID.CreateHtmlID(node.Name);
        node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(node.Name);
        tabReiter.TreeNodes.Add(node);
      }
    }

    /// <summary>
    /// The node Name stays "Firmware-Reload", while the help ID gets the device suffix; for
    /// example, a BCL75 name gives "Firmware-Reload_BCL75".
    /// </summary>
    public void InitializeSubNavMaintenance(TabReiter tabReiter)
    {
      LeTreeNode node;

      // Get type of device to choose the appropriate help page
      CdmDTMBase dtm = GetLookup().LookFor<CdmDTMBase>();
      string deviceName = dtm.GetDeviceType().GetVerInfo_Name();

      string relPath = "Firmware-Reload";
      string htmlID = relPath;

      if (Regex.IsMatch(deviceName, "BCL8"))
      {
        htmlID = htmlID + "_BCL8";
      }
      else if (Regex.IsMatch(deviceName, "BCL75"))
      {
        htmlID = htmlID + "_BCL75";
      }
      else if (Regex.IsMatch(deviceName, "BCL95"))
      {
        htmlID = htmlID + "_BCL95";
      }
      else if (Regex.IsMatch(deviceName, "BCL92"))
      {
        htmlID = htmlID + "_BCL92";
      }

      // Firmware Reload
      node = new LeTreeNode("Firmware Reload");
      node.Content.AppContent = new ControlTag(typeof(FirmwareReloadCtrl), GetLookup());
      node.Name = relPath;
      node.Content.HelpId = HelpID.CreateHtmlID(htmlID);
      node.Content.QuickHelpId = HelpID.CreateQuickHtmlID(htmlID);
      tabReiter.TreeNodes.Add(node);

    }

    /// <summary>
    /// Builds an area-visibility split button, whose drop-down holds one item per area plus "All
    /// Areas", and a help split button, with separators between them. It then replaces the tool
    /// strip's items with m_toolStripItems. The help button is added to m_toolStripItems but not to
    /// m_ToolStripItemCollection.
    /// </summary>
    public void ConfigureToolBar()
    {
      ToolStripSeparator sep = null;

      // Get localized resources
      System.Resources.ResourceManager res = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;

      LeToolStripSplitButton showHideButton = new LeToolStripSplitButton(true);
      showHideButton.Name = "AreaVisibility";
      showHideButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      showHideButton.Alignment = ToolStripItemAlignment.Left;
      showHideButton.ButtonClick += new EventHandler(AreaVisibility_Click);
      
      LeToolStripAreaVisibilityMenuItem menuItem = new LeToolStripAreaVisibilityMenuItem();
      menuItem.Text = "Identification Area";
      menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.IdentArea32;
      // Each area item stores its toggle delegate in Tag. Its Area_VisibleChanged handler is
      // subscribed to the area's VisibleChanged, so the check mark can follow the area.
      menuItem.Tag = new ToggleVisibility(m_HeadArea.ToggleMinimized);
      menuItem.Checked = true;
      m_HeadArea.IdentPanel.VisibleChanged += new EventHandler(menuItem.Area_VisibleChanged);
      showHideButton.DropDownItems.Add(menuItem);

      // The split button copies the first item's image, text and check state and keeps that item
      // in its Tag. The item's CheckedChanged is forwarded to the button.
      showHideButton.Image = menuItem.Image;
      showHideButton.Text = menuItem.Text;
      showHideButton.Checked = menuItem.Checked;
      menuItem.CheckedChanged += new EventHandler(showHideButton.MenuItem_CheckedChanged);
      showHideButton.Tag = menuItem;

      menuItem = new LeToolStripAreaVisibilityMenuItem();
      menuItem.Text = "Navigation Area";
      menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.NavArea32;
      menuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleNavColumnVisibility);
      menuItem.Checked = true;
      m_DtmClientArea.NavColumn.VisibleChanged += new EventHandler(menuItem.Area_VisibleChanged);
      showHideButton.DropDownItems.Add(menuItem);

      menuItem = new LeToolStripAreaVisibilityMenuItem();
      menuItem.Text = "Description Area";
      menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.DescriptionArea32;
      menuItem.Tag = new ToggleVisibility(m_DtmClientArea.ToggleRightColumnVisibility);
      menuItem.Checked = true;
      m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(menuItem.Area_VisibleChanged);
      showHideButton.DropDownItems.Add(menuItem);

      menuItem = new LeToolStripAreaVisibilityMenuItem();
      menuItem.Text = "Status Line";
      menuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.StatusArea32;
      menuItem.Tag = new ToggleVisibility(m_StatusArea.ToggleVisibility);
      menuItem.Checked = true;
      m_StatusArea.VisibleChanged += new EventHandler(menuItem.Area_VisibleChanged);
      showHideButton.DropDownItems.Add(menuItem);

      // Create "All Areas" Entry 
      m_allAreasMenuItem = new LeToolStripAreaVisibilityMenuItem();
      // Unlike the area items, "All Areas" listens to no area; AllAreas_VisibleChanged sets its
      // check state instead.
      m_allAreasMenuItem.Text = "All Areas";
      m_allAreasMenuItem.Image = Ixmerix.UIControlLibrary.Properties.Resources.AllArea32;
      m_allAreasMenuItem.Tag = new ToggleVisibility(this.ToggleVisibilityAllAreas);
      m_allAreasMenuItem.Checked = true;
      showHideButton.DropDownItems.Add(m_allAreasMenuItem);

      m_toolStripItems.Add(showHideButton);
      m_ToolStripItemCollection.Add(showHideButton.Name, showHideButton);

      // Left separator
      sep = new ToolStripSeparator();
      sep.Name = "Sep1Left";
      sep.Alignment = ToolStripItemAlignment.Left;
      m_toolStripItems.Add(sep);
      m_ToolStripItemCollection.Add(sep.Name, sep);

      // Create HELP Button
      LeToolStripSplitButton helpButton = new LeToolStripSplitButton(true);
      // A click on the button part runs the Action stored on the "Help" entry, which the button
      // holds in its Tag; see Help_ButtonClick.
      helpButton.Name = "Help";
      helpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpButton.Alignment = ToolStripItemAlignment.Right;
      helpButton.ButtonClick += new EventHandler(Help_ButtonClick);

      LeToolStripMenuItem entry = new LeToolStripMenuItem();
      entry.Text = "Help";
      entry.Image = Ixmerix.UIControlLibrary.Properties.Resources.Hilfe32;
      entry.Tag = new Action(ShowHelp);
      helpButton.Image = entry.Image;
      helpButton.Text = entry.Text;
      helpButton.Tag = entry;
      helpButton.DropDownItems.Add(entry);

      entry = new LeToolStripMenuItem();
      entry.Text = "About";
      entry.Image = Ixmerix.UIControlLibrary.Properties.Resources.About32;
      entry.Tag = new Action(ShowAbout);
      helpButton.DropDownItems.Add(entry);
      m_toolStripItems.Add(helpButton);

      // Right Separator
      sep = new ToolStripSeparator();
      sep.Name = "Sep1Right";
      sep.Alignment = ToolStripItemAlignment.Right;
      m_toolStripItems.Add(sep);
      m_ToolStripItemCollection.Add(sep.Name, sep);

      // Add all commands to toolstrip
      m_ToolStrip.Items.Clear();
      // Items already on the strip are dropped first, so the strip ends up with exactly the items
      // collected in m_toolStripItems, in the order they were added.
      m_ToolStrip.Items.AddRange(m_toolStripItems.ToArray());
    }

    /// <summary>
    /// Reads the stored language LCID (default 1033) and finds the first drop-down item whose Tag
    /// equals it, then puts that item's text on the button. The plain image is used when the
    /// current culture has the same LCID; otherwise the image is merged with the language-changed
    /// indicator.
    /// </summary>
    private void DisplaySelectedLanguage(LeToolStripDropDownButton dropDownButton)
    {
      ToolStripMenuItem selectedMenuItem = null;
      int selectedLanguage = m_DtmUserConfig.Get<int>("Dtm.Lang", 1033);
      CultureInfo currentCulture = GetLookup().LookFor<CultureSwitcher>().Language;
      foreach (object item in dropDownButton.DropDownItems)
      {
        ToolStripMenuItem menuItem  = item as ToolStripMenuItem;

        selectedMenuItem = menuItem;
        if ((menuItem != null) && ((int)selectedMenuItem.Tag == selectedLanguage))
        {
          dropDownButton.Text = selectedMenuItem.Text;

          if (currentCulture.LCID == selectedLanguage)
          {
            dropDownButton.Image = selectedMenuItem.Image;
          }
          else
          {
            dropDownButton.Image = ImageTool.MergeImages(selectedMenuItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
          }
          break;
        }
      }
    }

    /// <summary>
    /// Takes the item from the button's Tag, not from the clicked-item event argument. It stores
    /// that item's LCID in memory under "Dtm.Lang" and marks the button when the LCID differs from
    /// the current culture. It does not switch the culture itself.
    /// </summary>
    public void LanguageSelection_Click(object sender, ToolStripItemClickedEventArgs e)
    {
      ToolStripMenuItem selectedMenuItem = null;
      LeToolStripDropDownButton dropDownButton = sender as LeToolStripDropDownButton;
      if (dropDownButton != null)
      {
        selectedMenuItem = dropDownButton.Tag as ToolStripMenuItem;
      }

      if (selectedMenuItem != null)
      {
        DataStorage dtmUserConfig = GetLookup().LookFor<DataStorage>();
        dtmUserConfig.Set("Dtm.Lang", selectedMenuItem.Tag);
        dtmUserConfig.SetStorageType("Dtm.Lang", StorageType.InMemory);
        if (GetLookup().LookFor<CultureSwitcher>().Language.LCID == (int)(selectedMenuItem.Tag))
        {
          // Just remove the indicator image
          dropDownButton.Image = selectedMenuItem.Image;
        }
        else
        {
          dropDownButton.Image = ImageTool.MergeImages(selectedMenuItem.Image, Ixmerix.UIControlLibrary.Properties.Resources.LanguageChanged32);
        }

      }

    }

    #region ConfigureNavColumn
    /// <summary>
    /// Restores the navigation column's width (default 200) and visibility (default true). It
    /// subscribes handlers so that later resizes and visibility changes are stored.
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
    #endregion

    #region ConfigureAppArea
    /// <summary>
    /// Hides the right column's top panel, then restores the column's width (default 200) and
    /// visibility (default true). It subscribes the same storing handlers as the navigation column.
    /// </summary>
    public void ConfigureAppArea()
    {
      // Remove TopPanel (contains Type, Name and tooltip etc)
      m_DtmClientArea.RightColumn.TopPanelVisible = false;

      // Then set width of right column
      string key = CreateWidthKey(m_DtmClientArea.RightColumn);

      m_DtmClientArea.RightColumn.Width = m_DtmUserConfig.Get<int>(key, 200);
      m_DtmClientArea.RightColumn.Resize += new EventHandler(Column_Resized);

      key = CreateVisibleKey(m_DtmClientArea.RightColumn);
      m_DtmClientArea.RightColumnVisible = m_DtmUserConfig.Get<bool>(key, true);
      m_DtmClientArea.RightColumn.VisibleChanged += new EventHandler(AllAreas_VisibleChanged);

    }
    #endregion

    /// <summary>
    /// If any area is visible, all of them are hidden; only when every area is already hidden are
    /// they all shown. For example, with only the status line visible, visibility becomes false and
    /// everything is hidden. The head area is handled through Minimized, not Visible. The method
    /// returns the new visibility.
    /// </summary>
    private bool ToggleVisibilityAllAreas()
    {
      // First check the visibility of all areas.
      bool visibility = m_HeadArea.IdentPanel.Visible ||
        m_DtmClientArea.NavColumnVisible ||
        m_DtmClientArea.RightColumnVisible ||
        this.m_StatusArea.Visible;

      // Then invert the visibility.
      visibility = !visibility;

      // Layout is suspended so the four changes lead to a single layout pass at PerformLayout.
      SuspendLayout();

      // Finally we're setting all areas to the new value.
      m_HeadArea.Minimized = !visibility;
      m_DtmClientArea.NavColumnVisible = visibility;
      m_DtmClientArea.RightColumnVisible = visibility;
      m_StatusArea.Visible = visibility;
      ResumeLayout(false);
      PerformLayout();

      return visibility;
    }

    private void AllAreas_VisibleChanged(object sender, EventArgs e)
    {
      bool visibility = m_HeadArea.IdentPanel.Visible ||
        m_DtmClientArea.NavColumnVisible ||
        m_DtmClientArea.RightColumnVisible ||
        this.m_StatusArea.Visible;

      // "All Areas" is checked only while every area is hidden.
      m_allAreasMenuItem.Checked = !visibility;

      Control c;
      if ((c = sender as Control) != null)
      {
        // An existing entry is updated only when its value differs. A missing entry is added only
        // when the control is hidden, because a visible control without an entry already matches
        // the default of true.
        string key = CreateVisibleKey(sender);

        if (m_DtmUserConfig.Contains(key))
        {
          if (m_DtmUserConfig.Get<bool>(key) != c.Visible)
          {
            m_DtmUserConfig.Set(key, c.Visible);
          }
        }
        else if (!c.Visible)
        {
          m_DtmUserConfig.Add(key, StorageType.InMemory, c.Visible);
        }
      }
    }

    /// <summary>
    /// Stores the sender's width in memory. A missing entry is added on the first resize whatever
    /// the width is, and an existing entry is updated only when it differs.
    /// </summary>
    private void Column_Resized(object sender, EventArgs e)
    {
      Control c;
      if ((c = sender as Control) != null)
      {
        string key = CreateWidthKey(sender);

        if (m_DtmUserConfig.Contains(key))
        {
          if (m_DtmUserConfig.Get<int>(key) != c.Width)
          {
            m_DtmUserConfig.Set(key, c.Width);
          }
        }
        else
        {
          m_DtmUserConfig.Add(key, StorageType.InMemory, c.Width);
        }
      }
    }

    /// <summary>
    /// Keys depend only on the runtime type's full name plus ".Visible" or ".Width", so two
    /// controls of the same type would share one key.
    /// </summary>
    private string CreateVisibleKey(object obj)
    {
      return obj.GetType().ToString() + ".Visible";
    }

    private string CreateWidthKey(object obj)
    {
      return obj.GetType().ToString() + ".Width";
    }

    /// <summary>
    /// Follows the chain from the button's Tag to a menu item and from that item's Tag to an
    /// Action. If any link is missing or of another type, nothing happens.
    /// </summary>
    private void Help_ButtonClick(object sender, EventArgs e)
    {
      ToolStripMenuItem item = null;
      Action todo = null;

      LeToolStripSplitButton dropDownButton = sender as LeToolStripSplitButton;
      if (dropDownButton != null)
      {
        item = dropDownButton.Tag as ToolStripMenuItem;
      }

      if (item != null)
      {
        todo = item.Tag as Action;
      }

      if (todo != null)
      {
        todo();
      }
    }

    private void ShowHelp()
    {
      GetLookup().LookFor<IHelpSupport>().ShowHelp();
    }

    /// <summary>
    /// Fills the dialog's name, version and date from the DTM information XML. Any failure while
    /// reading or deserializing it is ignored, and the dialog is still shown modally, with only the
    /// fields set before the failure.
    /// </summary>
    private void ShowAbout()
    {
      AboutDlg aboutDialog = new AboutDlg(new CultureInfo("EN-us"));

      try
      {
        CdmDTMBase dtm = GetLookup().LookFor<CdmDTMBase>();
        string info = dtm._GetInformation();

        Telnelin.FDT.Xml.DTMInformation.FDT dtmInfo = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMInformation.FDT>(info);

        aboutDialog.DtmName = dtmInfo.DtmInfo.VersionInformation.Name;
        aboutDialog.Version = dtmInfo.DtmInfo.VersionInformation.Version;
        aboutDialog.Date = dtmInfo.DtmInfo.VersionInformation.Date;

      }
      catch (Exception)
      {
      }

      aboutDialog.ShowDialog(this);
    }

    private void PerformDeviceSelection()
    {
    }

    /// <summary>
    /// Called after a save (reason 28) to mark the parameters as linked in store.
    /// </summary>
    private void UpdateSumParamState()
    {
      StatusArea[eStatusAreaItems.ParameterState].State = StatusItem.eSumParamState.LinkedInStore.ToString();
    }

    /// <summary>
    /// Wired to the EventClient in GetLookup; marks the parameter state as changed.
    /// </summary>
    private void OnParameterValueChanged()
    {
      StatusArea[eStatusAreaItems.ParameterState].State = StatusItem.eSumParamState.Changed.ToString();
    }

    /// <summary>
    /// Runs on the synchronization context via UpdateUI. Reason 20 runs the transaction command's
    /// callback, and 21 forwards the new connection state and shows it in the status line. Reason
    /// 28 fires after-save and updates the parameter state, and 26 fires parameter-changed. Reasons
    /// 1 and 23 are ignored, and any other value is logged as a warning.
    /// </summary>
    private void SynchronizedUpdateUi(object args)
    {
      UpdateUiArgs newArgs = (UpdateUiArgs)args;

      switch (newArgs.Reason)
      {
        case 20:
          {
            Telnelin.TransactionService.ITransactionCommand command = newArgs.Details as ITransactionCommand;
            if ((command != null) && (command.OnTransactionCB != null))
            {
              command.OnTransactionCB(command);
            }
          }
          break;
        case 21:
          {
            ConnectionStateChangedEventArgs e = newArgs.Details as ConnectionStateChangedEventArgs;
            if (e != null)
            {
              if (m_eventClient != null)
              {
                m_eventClient.FireConnectionStateChanged(e);
              }

              // Update ConnectionMode depicted in status line
              StatusArea[eStatusAreaItems.Local_Connection].State = e.ConnectionState.ToString();
            }
          }
          break;
        case 28:
          {
            if (m_eventClient != null)
            {
              m_eventClient.FireAfterSave();
            }

            UpdateSumParamState();
          }
          break;
        case 26:
          {
            if (m_eventClient != null)
            {
              m_eventClient.FireParameterValuechanged();
            }
          }
          break;
        case 1:
        case 23:
          break;
        default:
          if (Logger != null)
          {
            Logger.WarnFormat("Unknown UpdateReason: {0} received", newArgs.Reason);
          }
          break;
      }
    }

    /// <summary>
    /// Unregistering here removes the handlers and detaches the control from the DTM before it is
    /// released.
    /// </summary>
    protected override void OnPrepareToRelease()
    {
      UnregisterDtm();
    }

    #endregion
    /// <summary>
    /// Does nothing unless Dtm implements IDTMBaseServices. A registration failure is logged, or
    /// shown in a message box when no logger is available.
    /// </summary>
    void RegisterDtm()
    {
      IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
      if (dtmBaseServices != null)
      {
        try
        {
          _dataSetLocked = dtmBaseServices.RegisterActiveXControl(ProgId, InvokeId, this, true);

        }
        catch (Exception ex)
        {
          if (Logger != null)
          {
            Logger.Error("CR100View.RegisterDtm", ex);
          }
          else
          {
            MessageBox.Show(this, ex.ToString(), "RegisterDtm", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Removing with a new delegate works because delegates compare equal when their target and
    /// method match, so the handlers added during configuration are detached.
    /// </summary>
    void UnregisterDtm()
    {
      m_DtmClientArea.NavColumn.Resize -= new EventHandler(Column_Resized);
      m_DtmClientArea.RightColumn.Resize -= new EventHandler(Column_Resized);
      m_HeadArea.IdentPanel.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
      m_DtmClientArea.NavColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
      m_DtmClientArea.RightColumn.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);
      m_StatusArea.VisibleChanged -= new EventHandler(AllAreas_VisibleChanged);

      IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
      if (dtmBaseServices != null)
      {
        dtmBaseServices.UnregisterActiveXControl(InvokeId, true);
      }
    }

    #region IAssociatableLookup Members

    /// <summary>
    /// Only one association is allowed; a second call throws even if it passes the same lookup.
    /// Passing null leaves no association, so a later call is still accepted.
    /// </summary>
    public void AssociateLookup(Lookup lookup)
    {
      if (m_AssocLookup != null)
      {
        throw new ArgumentException("Lookup already associated.");
      }

      m_AssocLookup = lookup;
    }

    #endregion
  }
}
