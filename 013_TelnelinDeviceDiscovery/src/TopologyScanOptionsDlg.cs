using System;
using System.Windows.Forms;
using Telnelin.DriverInterface;
using Telnelin.Services;
using Telnelin.I18N;

namespace Telnelin.DeviceDiscovery
{
  /// <summary>
  /// This class implements the search configuration dialog.
  /// </summary>
  public partial class TopologyScanOptionsDlg : Form
  {
  /// <summary>
  /// Initializes a new instance of the <see cref="TopologyScanOptionsDlg"/> class.
  /// </summary>
  /// <param name="lookup">Lookup</param>
  /// <param name="subDeviceTypes">Sub device types</param>
  public TopologyScanOptionsDlg(Lookup lookup, SubDeviceType[] subDeviceTypes)
    : this(lookup)
  {
    // The chained constructor runs first, so m_discoveryOptions already exists when this is set.
    SubDeviceTypes = subDeviceTypes;
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="TopologyScanOptionsDlg"/> class.
  /// </summary>
  /// <param name="lookup">Lookup</param>
  public TopologyScanOptionsDlg(Lookup lookup)
  {
    m_lookup = lookup;
    if (m_lookup != null)
    {
      m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
    }
    InitializeComponent();
    // Subscribed after InitializeComponent, which creates m_discoveryOptions.
    m_discoveryOptions.InterfaceSelectionChanged += HandleInterfaceSelectionChanged;
    if (m_cultureSwitcher != null)
    {
      m_cultureSwitcher.ApplyLanguage(this);
    }
  }

    #region member variables
    /// <summary>
    /// Lookup with services
    /// </summary>
    private Lookup m_lookup;

    /// <summary>
    /// Culture switcher
    /// </summary>
    private CultureSwitcher m_cultureSwitcher;
    #endregion

  #region properties
  /// <summary>
  /// Sets the sub device types.
  /// </summary>
  public SubDeviceType[] SubDeviceTypes
  {
    set
    {
      // When the options control is missing, the value is ignored.
      if (m_discoveryOptions != null)
      {
        m_discoveryOptions.SubDeviceTypes = value;
      }
    }
  }

  /// <summary>
  /// Gets the timeout for the search.
  /// </summary>
  public uint Timeout
  {
    get
    {
      // Read from the options control; callers read this and the properties below after the dialog
      // has closed.
      return m_discoveryOptions.Timeout;
    }
  }

  /// <summary>
  /// Gets or sets the selected interface.
  /// </summary>
  public eInterfaceList SelInterface
  {
    get
    {
      return m_discoveryOptions.SelInterface;
    }
    set
    {
      m_discoveryOptions.SelInterface = value;
    }
  }

  /// <summary>
  /// Gets the local LAN adapter item
  /// </summary>
  public LocalAdapterItem AdapterItem
  {
    get
    {
      return m_discoveryOptions.SelAdapter;
    }
  }

  /// <summary>
  /// Gets the scan interface.
  /// </summary>
  public IDiscovery ScanIF
  {
    get
    {
      return m_discoveryOptions.ScanIF;
    }
  }

  /// <summary>
  /// Gets the device description  for upload configuration
  /// </summary>
  public DeviceTypeDescription DeviceDesc
  {
    get
    {
      return m_discoveryOptions.DeviceDesc;
    }
  }
  #endregion

  #region event handlers

  /// <summary>
  /// Handles the interface selection has changed event
  /// </summary>
  /// <param name="selInterface">The selected interface</param>
  private void HandleInterfaceSelectionChanged(eInterfaceList selInterface)
  {
    // OK depends only on an adapter being selected; it is re-evaluated on every interface change.
    if (m_discoveryOptions.SelAdapter != null)
    {
      btnOK.Enabled = true;
    }
    else
    {
      btnOK.Enabled = false;
    }
  }

  /// <summary>
  /// Handles the form load event
  /// </summary>
  /// <param name="e">The event arguments</param>
  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);

    // Disabled before the list is filled, so a selection change raised while filling can still
    // enable OK.
    btnOK.Enabled = false;

    // Lookup is set and the list filled here rather than in the constructor, so SubDeviceTypes
    // from the second constructor is already in place.
    m_discoveryOptions.Lookup = m_lookup;
    m_discoveryOptions.FillInterfaceSelection();
  }

  /// <summary>
  /// Handles the OK click event
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void OK_Click(object sender, EventArgs e)
  {
    if (m_discoveryOptions.Timeout < 0)
    {
      return;
    }
    // Setting OK lets the ShowDialog caller tell acceptance apart from the Cancel button, whose
    // designer DialogResult is Cancel.
    DialogResult = DialogResult.OK;
    Close();
  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #endregion
  }
}
