using System;
using System.Windows.Forms;
using Telnelin.DriverInterface;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.DeviceDiscovery.Properties;
using Alrotra.StdProtocol.BusInformation;

namespace Telnelin.DeviceDiscovery
{
  /// <summary>
  /// This class implements the device discovery dialog.
  /// </summary>
public partial class ScanDeviceDlg : Form
  {
  /// <summary>
  /// Initializes a new instance of the <see cref="ScanDeviceDlg"/> class.
  /// </summary>
  /// <param name="lookup">Lookup</param>
  public ScanDeviceDlg(Lookup lookup)
  {
    // The lookup may be null; then no culture switcher is found and the dialog keeps its designer
    // language.
    m_lookup = lookup;
    if (m_lookup != null)
    {
      m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
    }
    // Must run before the subscriptions below, because it creates m_scanDeviceCtrl and its list.
    InitializeComponent();
    m_scanDeviceCtrl.DiscoveryOptions.InterfaceSelectionChanged += HandleInterfaceSelectionChanged;
    m_scanDeviceCtrl.Lookup = m_lookup;
    m_scanDeviceCtrl.DiscoveryCtrl.LvDevices.MouseDoubleClick += LvDevices_MouseDoubleClick;
    m_scanDeviceCtrl.DiscoveryCtrl.LvDevices.SelectedIndexChanged += LvDevices_SelectedIndexChanged;
    if (m_cultureSwitcher != null)
    {
      // Applied after InitializeComponent so that all controls already exist when their texts are
      // switched.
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

  /// <summary>
  /// Gets scan device control.
  /// </summary>
  public ScanDeviceCtrl ScanDeviceCtrl
  {
    get
    {
      return m_scanDeviceCtrl;
    }
  }

  /// <summary>
  /// Sets the LeStandard bus information.
  /// </summary>
  public LeStdBusInfoXml LeStdBusInfo
  {
    set
    {
      if (m_scanDeviceCtrl != null)
      {
        // Bus info is set before the interface list is filled, so the list is built from the new
        // value.
        m_scanDeviceCtrl.LeStdBusInfo = value;
        m_scanDeviceCtrl.DiscoveryOptions.FillInterfaceSelection();
      }   
    }
  }

  /// <summary>
  /// Gets or sets a value indicating whether to enable accept.
  /// </summary>
  public bool EnableAccept { get; set; }

  /// <summary>
  /// Called when the dialog was loaded.
  /// </summary>
  /// <param name="e">Event data</param>
  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);

    // Accept starts disabled; only a list selection with EnableAccept set turns it on.
    btnAccept.Enabled = false;
  }

    #region event handlers

  /// <summary>
  /// Called when interface seletion has changed.
  /// </summary>
  /// <param name="selInterface">Interface selected</param>
  private void HandleInterfaceSelectionChanged(eInterfaceList selInterface)
  {
    // A new interface disables accept until a device is selected again.
    btnAccept.Enabled = false;
  }

  /// <summary>
  /// Handles the selected index changed event
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void LvDevices_SelectedIndexChanged(object sender, EventArgs e)
  {
    // Both conditions are needed: with EnableAccept false, accept stays off even when a device is
    // selected.
    if (m_scanDeviceCtrl.DiscoveryCtrl.LvDevices.SelectedIndices.Count > 0 && EnableAccept)
    {
      btnAccept.Enabled = true;
    }
    else
    {
      btnAccept.Enabled = false;
    }
  }

  /// <summary>
  /// Handles the accept button click
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void btnAccept_Click(object sender, EventArgs e)
  {
    ListView.SelectedListViewItemCollection items = m_scanDeviceCtrl.DiscoveryCtrl.LvDevices.SelectedItems;
    if (items.Count > 0)
    {
      // Only the first selected item is taken, even if several are selected.
      m_scanDeviceCtrl.SelectDevice(items[0]);
      Close();
    }
  }

  /// <summary>
  /// Handles the device list double click
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void LvDevices_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    ListView.SelectedListViewItemCollection items = m_scanDeviceCtrl.DiscoveryCtrl.LvDevices.SelectedItems;
    // Double click follows the same EnableAccept rule as the accept button.
    if (items.Count > 0 && EnableAccept)
    {
      m_scanDeviceCtrl.SelectDevice(items[0]);
      Close();
    }
  }

  /// <summary>
  /// Handles the close button click
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void btnClose_Click(object sender, EventArgs e)
  {
    Close();
  }

  /// <summary>
  /// Handles the form closing event
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">The event arguments</param>
  private void ScanDeviceDlg_FormClosing(object sender, FormClosingEventArgs e)
  {
    // Also runs for Close() from accept or double click, so a running search is prompted for on
    // every close path.
    if (m_scanDeviceCtrl.Started)
    {
      // A null culture makes the resource lookup use the current UI culture.
      System.Globalization.CultureInfo language = m_cultureSwitcher != null ? m_cultureSwitcher.Language : null;
      if (MessageBox.Show(this, Resources.ResourceManager.GetString("MsgCancelingSearch", language),
        Resources.ResourceManager.GetString("MsgCancelingSearchCaption", language), 
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
      {
        // Answering No keeps the dialog open and the search running.
        e.Cancel = true;
      }
      else
      {
        // The search is cancelled before the form finishes closing.
        m_scanDeviceCtrl.CancelSearch();
      }
    }  
  }
    #endregion

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  }
}
