/*
 * Finds Bluetooth devices on a chosen local radio, matches them against a device type description,
 * and reports progress, each resolved device and the final list through the DiscoveryBase events.
 * DiscoverDevices starts a dedicated thread that creates the discovery object, installs a Windows
 * Forms synchronization context and runs a message loop while the library searches. The completion
 * handler then resolves every found device on that thread and ends the loop, after which Dispose
 * releases the discovery object and context. Terminate sets a shared flag and posts
 * TerminateRequest to that context, so cancellation runs on the scan thread. Per device the chain
 * is class-of-device lookup, filter test, range check for paired devices and, for hits,
 * serial-port service enumeration with pairing when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using log4net;
using wcl;
using Telnelin.BTCrypt;
using Telnelin.I18N;
using System.Diagnostics.Eventing;
using Telnelin.BTInterface.Properties;





namespace Telnelin.BTInterface
{
    public class BTScan : DiscoveryBase
    {
        /// <summary>
        /// Used in ThreadProc as the discovery duration when FastScan is requested with a zero
        /// timeout.
        /// </summary>
        public  const uint MaxTimeout = 48;
        public  const uint DefTimeout  = 10;

        private Lookup m_lookup;
        
        private ILog m_logger;

        private WellKnowUAPs m_wellKnownUAPS = new WellKnowUAPs();

        private wclBluetoothDiscovery m_wclDiscovery;
       
        private BTDeviceTypeDescription m_btDeviceTypeDesc;

        private LocalBTAdapterItem _btAdapter;

        private Thread m_btThread;
        /// <summary>
        /// Set on the scan thread but read by Terminate on the caller's thread; Terminate posts
        /// work only while thread, context and discovery are all set.
        /// </summary>
        private WindowsFormsSynchronizationContext m_btContext;
        private uint m_timeout;

        /// <summary>
        /// Checked before each device in wclOnDiscoveryComplete; ThreadProc clears it when a scan
        /// starts.
        /// </summary>
        private bool m_bTerminate;

        public override uint DefaultTimeout
        {
            get 
            { 
                return DefTimeout; 
            }
        }

        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Without a lookup no logger is obtained, and all logging in this class is skipped.
        /// </summary>
        public BTScan(Lookup lookup)
        {
            m_lookup = lookup;

            if (m_lookup != null)
            {
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }

        /// <summary>
        /// Hands back a non-null array in every case: one LocalBTAdapterItem per radio the library
        /// counted, or an empty array when enumeration throws. An EnumRadios error code is only
        /// logged, and the radios collection is then read as it stands. The temporary radios
        /// collection and discovery object are disposed before returning.
        /// </summary>
        public override void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems)
        {
            localAdapterItems = null;
            wclBluetoothRadios wclRadios = null;
            wclBluetoothDiscovery wclDisc = null;

            try
            {
               
                wclRadios = new wclBluetoothRadios();
                wclDisc = new wclBluetoothDiscovery();
                int rc = wclDisc.EnumRadios(wclRadios);
                if (rc != wclErrors.WCL_E_SUCCESS)
                {
                    if (m_logger != null)
                        m_logger.ErrorFormat("Error on EnumRadios. ErrorCode: {0} Message: {1}",
                            rc, wclErrors.wclGetErrorMessage(rc));
                }

                localAdapterItems = new LocalBTAdapterItem[wclRadios.Count];
                for (uint i = 0; i < wclRadios.Count; i++)
                {
                    if (i < localAdapterItems.Length)
                        localAdapterItems[i] = new LocalBTAdapterItem(wclRadios[i]);
                }
            }
            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("Exception in ListLocalAdapter", exp);   
            }
            finally
            {
                if (localAdapterItems == null)
                    localAdapterItems = new LocalBTAdapterItem[0];

                if (wclRadios != null)
                    wclRadios.Dispose();

                if (wclDisc != null)
                    wclDisc.Dispose();
            }
        }

        /// <summary>
        /// Callable from any thread: the flag stops the per-device loop, and TerminateRequest is
        /// posted to the scan thread's context so the discovery object is handled on the thread
        /// that created it. Without a running scan thread only the flag is set.
        /// </summary>
        public override void Terminate()
        {
            m_bTerminate = true;

            if (m_btThread != null && m_btContext != null && m_wclDiscovery != null)
            {
                m_btContext.Post(state => TerminateRequest(), this);
            }
        }

        /// <summary>
        /// Returns as soon as the scan thread is started; results arrive through base class events
        /// raised on that thread. A non-Bluetooth adapter returns here without starting the thread
        /// or reporting progress; otherwise progress is reported with -1 and the localized search
        /// text before the thread starts.
        /// </summary>
        public override void DiscoverDevices(LocalAdapterItem localAdapterItem,
                                             DeviceTypeDescription deviceTypeDescription,
                                             uint timeout,
                                             ReportsProgress reportsProgress)
        {
            try
            {
                m_timeout = timeout;
                m_btDeviceTypeDesc = deviceTypeDescription as BTDeviceTypeDescription;
                m_btThread = new Thread(new ParameterizedThreadStart(ThreadProc));
                _btAdapter = localAdapterItem as LocalBTAdapterItem;
                if (_btAdapter == null)
                    return;

                reportsProgress.ProgressChanged(
                    -1,
                    Resources.ResourceManager.GetString(
                       "SearchBtDevices",
                        m_cultureSwitcher.Language));

                m_btThread.Start(localAdapterItem);

            }
            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("Exception in DiscoverDevices", exp);
            }

        }

        /// <summary>
        /// Creating the synchronization context here ties it to the scan thread, so work posted by
        /// Terminate runs here while Application.Run pumps messages. When discovery starts,
        /// Application.Run blocks until wclOnDiscoveryComplete or TerminateRequest calls
        /// Application.ExitThread. When it fails to start, completion fires at once with a null
        /// list and an exception holding the library message and the code under "Error". Dispose
        /// runs in every case.
        /// </summary>
        private void ThreadProc(object obj)
        {
          
            try
            {
                if (_btAdapter == null)
                    return;

                m_wclDiscovery = new wclBluetoothDiscovery();
                m_wclDiscovery.OnDiscoveryComplete += new
                    wclBluetoothDiscoveryCompleteEventHandler(wclOnDiscoveryComplete);

                m_btContext = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(m_btContext);

                m_bTerminate = false;

                //Berechnung Discovery-Parameter
                int rc = 0;
                // Worked cases: timeout 10 calls Discovery(radio, 10, FastScan); timeout 0 without
                // FastScan uses the overload with no duration; timeout 0 with FastScan uses 48
                // from MaxTimeout.
                byte dt = (byte)m_timeout;
                if (dt <= 0 && !m_btDeviceTypeDesc.FastScan)
                    rc = m_wclDiscovery.Discovery(_btAdapter.BtRadio);
                else
                {
                    if (dt <= 0)
                        dt = Convert.ToByte(MaxTimeout);  
                    rc = m_wclDiscovery.Discovery(_btAdapter.BtRadio, dt, m_btDeviceTypeDesc.FastScan);
                }

                if (rc != wclErrors.WCL_E_SUCCESS)
                {
                    DiscoveryCompleteEventArgs e = new DiscoveryCompleteEventArgs(null);
                    e.Exception = new Exception(wclErrors.wclGetErrorMessage(rc));
                    e.Exception.Data.Add("Error", rc);
                    base.FireOnDiscoveryComplete(e);
                }
                else
                    Application.Run();

            }
            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("Exception in wcl ThreadProc", exp);
            }
            finally
            {
                Dispose(); 
            }
        }

        /// <summary>
        /// Runs on the scan thread's message loop. Every found device is added to the result list
        /// whether it matched or not; only matched devices get the range check and service lookup.
        /// A terminate request stops the loop early, and the devices resolved so far are still
        /// reported as the complete list. The finally ends the message loop so ThreadProc can
        /// dispose.
        /// </summary>
        public void wclOnDiscoveryComplete(object sender, wclBluetoothDiscoveryCompleteEventArgs e)
        {
            
            DiscoveryDetailEventArgs args;
            bool completeFired = false;

            try
            {
               
                if (e.Devices != null)
                {
                    args = new DiscoveryDetailEventArgs(eDiscoveryStep.Discovering, 0, e.Devices.Count); //WCL-API nutzt uint
                    List<BTDeviceItem> btDevList = new List<BTDeviceItem>((int)e.Devices.Count); //WCL-API nutzt uint
                    BTDeviceItem item = null;
                    wclBluetoothDevice btDevice = null;
                    uint i;
                    string deviceName;
                    uint classOfDevice;
                    for (i = 0; i < e.Devices.Count; i++)
                    {
                        deviceName = string.Empty;
                        classOfDevice = 0;
                        if (m_bTerminate)
                            break;

                        // CntCurr is 1-based: with three devices the reports carry 1, 2 and 3,
                        // each with step Resolving.
                        args.CntCurr = i + 1;
                        args.DiscoveryStep = eDiscoveryStep.Resolving;
                        FireOnReportDetail(args);

                        btDevice = e.Devices[i];
                        item = new BTDeviceItem(btDevice.Address);
                        item.LocalAdapter = _btAdapter;
                        item.BtDevice = btDevice;

                        btDevice.GetName(e.Radio, ref deviceName);
                        // An empty first answer triggers one more name query; the second result is
                        // used even if still empty.
                        if (deviceName.Equals(string.Empty))
                            btDevice.GetName(e.Radio, ref deviceName);
                        item.Name = deviceName;

                        btDevice.GetClassOfDevice(e.Radio, ref classOfDevice);
                        item.Cod = classOfDevice;

                        //HINWEIS: BTSoftstack kennt dies nicht!
                        //Nur über Verarbeitungsketten TypeByCod bzw. m_wellKnownUAPS.Lookup realisierbar
                        ResolveTypeByCod(item);

                        //Wenn HIT, dann prüfen ob inRange = nur bei Paired Devices!!!
                        if (item.Hit)
                        {
                            CheckBTInRange(e.Radio, item); 
                        }

                        // Checked again because CheckBTInRange clears Hit for paired devices that
                        // are out of range.
                        if (item.Hit)
                        {
                            EnumServices(e.Radio, item);
                        }

                        btDevList.Add(item);

                        FireOnDeviceResolved(item);
                    }

                    BTDeviceItem[] btDevs = btDevList.ToArray();
                    // Set before the event is raised, so an exception from a subscriber does not
                    // lead to a second completion in the catch.
                    completeFired = true;
                    base.FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(
                        btDevs)); 
                    
                }
                else
                {
                    completeFired = true;
                    base.FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(null));
                }

                


            }
            catch (Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("Exception in wclOnDiscoveryComplete", exp);

                if (!completeFired)
                {
                    DiscoveryCompleteEventArgs ce = new DiscoveryCompleteEventArgs(null);
                    ce.Exception = exp;
                    base.FireOnDiscoveryComplete(ce);
                }
            }
            finally
            {
                Application.ExitThread();
            }

        }

        /// <summary>
        /// Only paired devices can be range-tested: for them, IsInRange and Hit take the library's
        /// answer, which keeps out-of-range devices from the service lookup. Unpaired devices are
        /// marked in range and keep their Hit value.
        /// </summary>
        private void CheckBTInRange(wclBluetoothRadio radio, BTDeviceItem item)
        {
            bool paired = false;
            item.BtDevice.GetPaired(radio,
                ref paired);
            if (paired)
            {
                bool inRange = false;
                item.BtDevice.IsInRange(radio,
                    ref inRange);
                item.IsInRange = inRange;
                item.Hit = inRange; //inRange == false -> Fliter-out!!!
            }
            else
            {
                //Geräte die nicht gepaired sind (PIN), können nicht
                //auf Range geprüft werden, sodass diese im Discovery verbleiben
                item.IsInRange = true;
            }
        }

        /// <summary>
        /// Each sub-type's "COD" entry is parsed as hexadecimal and compared with the device's
        /// class; for example "1F00" matches a class value of 7936. The first match copies family,
        /// OEM id and type onto the item and runs HitTest; with no match Hit is left as it was. A
        /// malformed entry throws, is logged, and ends the search over the remaining sub-types.
        /// </summary>
        private void ResolveTypeByCod(BTDeviceItem item)
        {
            if (m_btDeviceTypeDesc.SubDeviceTypes == null)
                return;

            try
            {
                string codText = null;
                uint cod = 0;

                foreach (SubDeviceType subDevType in m_btDeviceTypeDesc.SubDeviceTypes)
                {
                    if (subDevType.Entries.TryGetValue("COD", out codText))
                    { 
                        cod = Convert.ToUInt32(codText, 16);
                        if (item.Cod == cod)
                        {
                            item.DevFamily = subDevType.DevFamiliy;
                            item.OemId = subDevType.OemId;
                            item.DevType = subDevType.DevType;

                            HitTest(item);

                            break;
                        }
                    }

                }
            }
            catch(Exception exp)
            {
                if (m_logger != null)
                    m_logger.Error("Exception in ResolveTypeByCOD", exp);
            }
        }

        /// <summary>
        /// A description field that is null or empty accepts any value, and each set field must
        /// equal the item's value for a hit. Example: family "A" with no OEM id hits an item of
        /// family "A" whatever its OEM id.
        /// </summary>
        private void HitTest(BTDeviceItem item)
        {
          
            if (!string.IsNullOrEmpty(m_btDeviceTypeDesc.DevFamily)
                    && !m_btDeviceTypeDesc.DevFamily.Equals(item.DevFamily))
            {
                item.Hit = false;
                return;
            }

            if (!string.IsNullOrEmpty(m_btDeviceTypeDesc.OemId)
                    && !m_btDeviceTypeDesc.OemId.Equals(item.OemId))
            {
                item.Hit = false;
                return;
            }

            item.Hit = true;
            
        }

        /// <summary>
        /// Asks for serial-port services; if that fails and the device is not paired, it is paired
        /// with the description's PIN and the query is repeated once. On success only the first
        /// returned record is considered, and its name must start with the description's
        /// ServiceName before its name and channel are copied onto the item.
        /// </summary>
        private void EnumServices(wclBluetoothRadio radio, BTDeviceItem item)
        {             
            wclBluetoothServices tmpBtServ = new wclBluetoothServices();

            int rc = item.BtDevice.EnumServices(radio, 
              tmpBtServ,
             wclUUIDs.SerialPortServiceClass_UUID);

            if (rc != wclErrors.WCL_E_SUCCESS)
            {
                //HINWEIS 29.01.2013:
                //wclEnumServices() muss für gepaarte Geräte einmalig aufgerufen werden, 
                //Fehler tritt bei bestimmten Geräten auf, wenn direkt paringDevice aufgerufen wird: Fehlercode -2147220469
                //Security Fehler 
                //Fehlermebdung:
                //	 message	"The authentication process failed because of a bad password or an invalid PIN." 

                bool paired = false;
                item.BtDevice.GetPaired(radio,
                    ref paired);

                if (!paired)
                {
                    if (m_logger != null)
                        m_logger.InfoFormat("BTScan: Call PairDevice for Device: {0}", item.BtDevice.Address);

                    // 28.01.2013: EINMALIGE Paarungsbereit stellen um EnumSerivces aufrufen zu können
                    // für Geräte die bereits gepaart sind tritt Fehler -2147220469 auf
                    rc = TelnelinBTCrypt.BTPairing.PairDevice(item.BtDevice,
                        radio,
                        m_btDeviceTypeDesc.Pin);

                    if (rc == wclErrors.WCL_E_SUCCESS)
                    {

                        rc = item.BtDevice.EnumServices(radio,
                            tmpBtServ,
                            wclUUIDs.SerialPortServiceClass_UUID);

                    }
                    else
                    {
                        if (m_logger != null)
                            m_logger.ErrorFormat(
                                "BTScan: Error on PairDevice. Device: {0} ErrorCode: {1} Message: {2}",
                                item.BtDevice.Address, rc, wclErrors.wclGetErrorMessage(rc));
                    }

                }
            }

            //Hinweis: Ein Treffer bei EnumServices ist NICHT vorhanden, wenn dies false ist!!!!
            if (rc == wclErrors.WCL_E_SUCCESS)
            {
                if (tmpBtServ.Count > 0 && tmpBtServ[0].Name.StartsWith(m_btDeviceTypeDesc.ServiceName))
                {
                    item.ServiceName = tmpBtServ[0].Name;
                    item.SppChannel = Convert.ToUInt32(tmpBtServ[0].Channel);
                    if (m_logger != null)
                        m_logger.DebugFormat("BTScan.EnumServices: Device: {0}|ServiceName: {1}|Channel: {2}|Comment: '{3}'",
                            item.BtDevice.Address, item.ServiceName, item.SppChannel, item.ServiceName);
                }
            }
            else
            {
                if (m_logger != null)
                    m_logger.ErrorFormat(
                        "BTScan: Error on EnumServices. Device: {0} ErrorCode: {1} Message: {2}",
                        item.BtDevice.Address, rc, wclErrors.wclGetErrorMessage(rc));
            }
        }

        /// <summary>
        /// Runs on the scan thread through the posted delegate. During an active search it asks the
        /// library to stop; otherwise it reports completion with a null list and ends the message
        /// loop itself.
        /// </summary>
        public void TerminateRequest()
        {
            //ACHTUNG: nur ausführen, wenn in Suche
            if (m_wclDiscovery != null
                && m_wclDiscovery.Active)
            {
                m_wclDiscovery.Terminate();

              
            }
            else
            {
                base.FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(null));
                Application.ExitThread();
            }
           
         }

       
        #region IDisposable Members

       

        /// <summary>
        /// Called at the end of ThreadProc on the scan thread; clearing the discovery, context and
        /// thread fields makes later Terminate calls only set the flag.
        /// </summary>
        public override void Dispose()
        {
            if (m_wclDiscovery != null)
            {
                //Sollte laut Doku automatisch erfolgen: Terminate();
                m_wclDiscovery.Dispose();
                m_wclDiscovery = null;
            }

            if (m_btContext != null)
            {
                m_btContext.Dispose();
                m_btContext = null;
            }

            m_btThread = null;

        }

        #endregion
    }
}
