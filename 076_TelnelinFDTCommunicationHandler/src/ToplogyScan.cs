/*
 * Runs a device discovery scan and reports its results as FDT scan-identification XML. The
 * constructor loads a response template from a file under the configured DTM directory. StartScan
 * clears earlier results, asks the user for options through a dialog, subscribes to the discovery
 * interface's events, starts discovery and starts a progress timer. Each resolved hit is appended
 * as a copy of the template's first identification and the whole response is sent as provisional;
 * discovery completion stops the timer and sends it as final.
 */
using System;
using System.ComponentModel;
using System.Text;

using System.IO;

using System.Windows.Forms;

using log4net;

using Alrotra.StdProtocol;

using Telnelin.Xml;

using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Common.Data;

using Telnelin.I18N;
using Telnelin.FDT.CommunicationHandler.Properties;

using Telnelin.FDT.Xml.DTMScanIdent;

using Telnelin.FDT.DTMCommon;

using Telnelin.DriverInterface;
using Telnelin.DeviceDiscovery;

using dtmMANAGERWrapper;

namespace Telnelin.FDT.CommunicationHandler
{
  using FDT = Telnelin.FDT.Xml.DTMScanIdent.FDT;
  public class ToplogyScan : ReportsProgress
  {
    /// <summary>
    /// Ticks twenty times over the scan timeout, each tick adding five percent of search progress.
    /// </summary>
    System.Timers.Timer m_timer = null;

    IDiscovery m_scanIF = null;
    public IDiscovery ScanIf
    {
      get
      {
        return m_scanIF;
      }
    }

    eInterfaceList m_selInterface = eInterfaceList.NONE;
    public eInterfaceList SelInterface
    {
      get { return m_selInterface; }
    }

    string m_invokeId = string.Empty;
    /// <summary>
    /// Holds both the loaded template document and the accumulated scan results; every response
    /// sent is this whole object serialized.
    /// </summary>
    FDT m_scanResponse = null;

    /// <summary>
    /// Copy of the first identification in the template file; each device hit starts from a new
    /// copy of it.
    /// </summary>
    ScanIdentification m_scanIdentTemplate = null;

    Lookup m_lookup = null;
    CultureSwitcher m_cultureSwitcher = null;

    ILog m_logger = null;

    public FDT ScanResponse
    {
      get { return m_scanResponse; }
    }

    ChildDtmHandler m_childHandler = null;

    IdmDTMNotification m_dtmNotification = null;
    public IdmDTMNotification DtmNotification
    {
      get { return m_dtmNotification; }
    }

    public ToplogyScan(IdmDTMNotification dtmNotification, Lookup lookup)
    {
      m_dtmNotification = dtmNotification;
      m_lookup = lookup;
      if (m_lookup != null)
      {
        m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

        m_childHandler = m_lookup.LookFor<ChildDtmHandler>();

        if (m_lookup.LookFor<ILogService>() != null)
        {
          m_logger = (m_lookup.LookFor<ILogService>()).GetLogger(GetType().Name);
        }
      }

      m_timer = new System.Timers.Timer();
      m_timer.Enabled = false;
      m_timer.Elapsed += new System.Timers.ElapsedEventHandler(ScanTimer_Elapsed);

      LoadTemplate();
    }

    /// <summary>
    /// Without data storage or a DTM directory the path stays relative; any load failure is logged
    /// and leaves the template identification null.
    /// </summary>
    private void LoadTemplate()
    {
      string filename = string.Empty;
      try
      {
        string dtmDir = string.Empty;
        DataStorage dataStore = null;
        if (m_lookup != null)
        {
          dataStore = m_lookup.LookFor<DataStorage>();
        }
        if (dataStore != null)
        {
          dtmDir = dataStore.Get<string>("Dtm.Dir");
        }

        filename = Path.Combine(dtmDir, @"Xml\DTMScanIdentificationTemplate.xml");

        m_scanResponse = XmlSerialization.Deserialize<FDT>(filename);

        if (m_scanResponse != null &&
          m_scanResponse.ScanIdentifications != null &&
          m_scanResponse.ScanIdentifications.ScanIdentification != null &&
          m_scanResponse.ScanIdentifications.ScanIdentification.Length > 0)
        {
          m_scanIdentTemplate = new ScanIdentification(m_scanResponse.ScanIdentifications.ScanIdentification[0]);
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.ErrorFormat("Exception on Load DtmScanIdentTemplate. URI: '{0}'", filename, ex);
        }
      }
    }

    public bool StartScan(string scanRequest, string invokeId)
    {
      // Stored so every later provisional and final response is tagged with this scan's invoke ID.
      m_invokeId = invokeId;

      // clear previous scans
      m_scanResponse.ScanIdentifications.ScanIdentification = null;

      // Resets the timer's progress so a repeated scan starts from zero.
      m_progValue = 0;

      SubDeviceType[] subDevTypes = SubDeviceUtil.Convert(m_childHandler.GetSubDeviceTypes());
      TopologyScanOptionsDlg dlg = new TopologyScanOptionsDlg(m_lookup, subDevTypes);
      if (dlg.ShowDialog() != DialogResult.OK)
      {
        return false;
      }

      // Example: a zero timeout becomes 48 seconds, the interval becomes 48000 / 20 = 2400 ms, and
      // after 20 ticks of 5 percent the progress reaches 100 just as the timeout ends.
      uint timeout = dlg.Timeout;
      if (timeout == 0)
      {
        timeout = 480 / 10; // use default
      }
      
      m_timer.Interval = (((timeout * 1000) / 20));

      m_scanIF = dlg.ScanIF;
      m_selInterface = dlg.SelInterface;

      // Returning false here leaves the timer stopped and no events subscribed.
      if (m_scanIF == null || dlg.AdapterItem == null)
      {
        return false;
      }

      m_scanIF.OnDeviceResolved += new EventHandler<DeviceResolvedEventArgs>(OnDeviceResolved);
      m_scanIF.OnDiscoveryComplete += new EventHandler<DiscoveryCompleteEventArgs>(OnDiscoveryComplete);
      m_scanIF.OnReportDetail += new EventHandler<EventArgs>(OnReportDetail);

      // The all-adapters choice starts discovery without naming an adapter; any other choice
      // passes the selected adapter.
      if (dlg.AdapterItem is AllLocalAdpaters)
      {
        m_scanIF.DiscoverDevices(dlg.DeviceDesc, timeout, this); // this registers progress for status bar
      }
      else
      {
        m_scanIF.DiscoverDevices(dlg.AdapterItem, dlg.DeviceDesc, timeout, this); // this registers progress for status bar
      }

      // Started only after discovery has been launched, so the ticks measure discovery time.
      m_timer.Start();

      return true;
    }

    /// <summary>
    /// Details of other types are ignored. Example: 3 of 12 items done gives 3 / 12 * 100 = 25
    /// percent, shown under the service-resolution text.
    /// </summary>
    public void OnReportDetail(object sender, EventArgs e)
    {
      DiscoveryDetailEventArgs ddea = e as DiscoveryDetailEventArgs;
      if (ddea == null)
      {
        return;
      }

      short progValue = 0;
      if (ddea.CntTotal > 0 || ddea.CntCurr > 0)
      {
        progValue = (short)(ddea.CntCurr / (float)ddea.CntTotal * 100);
      }
      m_dtmNotification.SignalProgress(Resources.ResourceManager.GetString("ResolveServices", m_cultureSwitcher.Language), progValue, true);
    }

    public void OnDeviceResolved(object sender, DeviceResolvedEventArgs e)
    {
      if (e.DeviceItem == null)
      {
        return;
      }
      try
      {
        string scanResponse = null;
        // Non-hit devices add nothing, but the current response is still serialized and sent
        // again.
        if (e.DeviceItem.Hit)
        {
          ScanIdentification scanIdent = new ScanIdentification(m_scanIdentTemplate);

          scanIdent.ConfiguredState = EnumConfiguredState.AvailableButNotConfigured;
          scanIdent.IdManufacturer.Value = "Ixmerix electronic";
          scanIdent.IdTypeID.Value = e.DeviceItem.DevFamily;
          scanIdent.IdBusProtocol.Value = "LeStdProtocol";
          scanIdent.IdDeviceTag.Value = e.DeviceItem.Name;
          scanIdent.IdAddress.Value = e.DeviceItem.Address;
          scanIdent.IdSerialNumber.Value = e.DeviceItem.SerialNumber;
          scanIdent.IdSoftwareRevision.Value = e.DeviceItem.FWVersion;
          scanIdent.IdValues.IdValue = new IdValue[]
          {
            new IdValue() {Name = "OemId", ProtocolSpecificName = "OemId", Value = e.DeviceItem.OemId },
            new IdValue() {Name = "DevType", ProtocolSpecificName = "DevType", Value = e.DeviceItem.DevType },
            new IdValue() {Name = "Description", ProtocolSpecificName = "Description", Value = e.DeviceItem.Description },
          };
          m_scanResponse.ScanIdentifications.AddScanIdentification(scanIdent);
          // Provisional marks the list as still growing; the completion handler switches it to
          // final.
          m_scanResponse.ScanIdentifications.ResultState = EnumResultState.Provisional;
        }
        scanResponse = XmlEntitySerializer.SerializeToXml<FDT>(m_scanResponse);

        m_dtmNotification.SignalScanResponse(m_invokeId, scanResponse);
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("Exception in DeviceResolved", ex);
        }
      }
    }

    public void OnDiscoveryComplete(object sender, DiscoveryCompleteEventArgs e)
    {
      // Disabling the timer stops further search progress ticks once discovery reports completion.
      m_timer.Enabled = false;
      m_scanResponse.ScanIdentifications.ResultState = EnumResultState.Final;
      string scanResponse = XmlEntitySerializer.SerializeToXml<FDT>(m_scanResponse);

      m_dtmNotification.SignalScanResponse(m_invokeId, scanResponse);
    }

    short m_progValue = 0;
    public void ScanTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      // At 100 percent or more the timer stops and discovery is told its time has run out; the
      // progress message still goes out for that last tick.
      m_progValue += 5;
      if (m_progValue >= 100)
      {
        m_timer.Stop();

        if (m_scanIF != null)
        {
          m_scanIF.DiscoveryTimeElapsed();
        }
      }
      m_dtmNotification.SignalProgress(Resources.ResourceManager.GetString("SearchDevices", m_cultureSwitcher.Language), m_progValue, true);
    }

    // ReportsProgress Members

    public void ProgressChanged(int percent, string text)
    {
    }
  }
}
