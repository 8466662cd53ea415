/*
 * Keeps one device identity object current by switching between an online path and an offline
 * path. When the transaction service reports a connection, an ident parameter request is sent, and
 * its callback rebuilds the data, sets the noticed type identification, may raise
 * UploadOnConnectRequest and copies five checksums. When the connection is lost, or the
 * configuration changes while offline, the data is rebuilt from the type identification service
 * and the configuration model. Both paths replace m_devIdentData with a new object, add display
 * strings from alias management and pass the result to the UI handler.
 */
using dtmMANAGERWrapper;
using Telnelin.DevicePool;
using Telnelin.FDT.DTMCommon;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using log4net;
using System;
using Alrotra.StdProtocol.BusInformation;

namespace Telnelin.RS6045.DeviceIdentityServiceImpl
{
    public class DeviceIdentityService : IDeviceIdentityService, IdmPersistence
    {
        public event Action<IDeviceIdentityData> UploadOnConnectRequest;
        /// <summary>
        /// Returns data object of Device Identity.
        /// </summary>
        /// <returns></returns>
        public IDeviceIdentityData DeviceIdentData
        {
            // Without a connection, each read rebuilds the offline data, so callers see the
            // current configuration. While connected, the stored object is returned, which holds
            // only constructor defaults until the response callback has run.
            get
            {
                if (m_transService == null || m_transService.Connected == false)
                {
                    FillOfflineData();
                }

                return m_devIdentData;
            }
        }

        public string NoticedDeviceChecksumConfig { get; set; }
        public string NoticedDeviceChecksumMisc { get; set; } 
        public string NoticedDeviceChecksumComm { get; set; }
        public string NoticedDeviceChecksumPnComm { get; set; }
        public string NoticedDeviceChecksumPnIm { get; set; }


        public CdmPersistenceManager PersistenceManager {get;set;}

        private bool m_bIsDirty;
        public bool IsDirty 
        {
            get { return m_bIsDirty;  }
            // Setting true with a persistence manager present calls ForceTransient before the flag
            // is stored. Setting false, or having no manager, only stores the flag.
            set
            {
                if( value && PersistenceManager != null )
                {
                    //if dirty is set devicedata shall was changed so clean the objectstate cache
                    PersistenceManager.ForceTransient();
                }
                m_bIsDirty = value;
            }
        }

        public void ReadFromXML(string oXML)
        {
        }

        public string WriteToXML()
        {
            return string.Empty;
        }

        // Anzeige der Identitätsdaten
        private DeviceIdentityData m_devIdentData = new DeviceIdentityData();

        // Services
        private Lookup m_lookup;
        /// <summary>
        /// Set only when a lookup is given and it returns a log service.
        /// </summary>
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        private IRS6045TransactionService m_transService;
        private IModelDataService m_configService;
        private TypeIdentService m_typeIdentService;
        private IAliasSelector m_AliasSelector;
        private UILookupHandler m_uiLookupHandler;


        // CTOR
        public DeviceIdentityService(Lookup lookup, UILookupHandler uiLookupHandler)
        {
            // With a null lookup no service is resolved and no event is subscribed, so the
            // instance reacts only to direct calls.
            m_lookup = lookup;
            m_uiLookupHandler = uiLookupHandler;
            this.PersistenceManager = null;

            //get service references
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                // This subscription drives the online/offline switch: a connect sends the ident
                // request, and a disconnect rebuilds and publishes the offline data.
                m_transService.ConnectionStateChanged += new ConnectionStateChanged(TransService_ConnectionStateChanged);
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_typeIdentService = m_lookup.LookFor<TypeIdentService>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_configService.ParamContainer.ConfigurationChanged += new ConfigurationChanged(Safety_ConfigurationChanged);
                m_AliasSelector = m_lookup.LookFor<AliasSelector>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }
        }

        private void FireDeviceIdentChanged(DeviceIdentityData devIdentData)
        {
            // Without a UI handler the new data is only stored, not pushed.
            if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI(50, devIdentData);
            }
        }

        private void Safety_ConfigurationChanged(object paramContainer)
        {
            // While connected, configuration edits are ignored, because the shown data comes from
            // the device response.
            if (m_transService == null || m_transService.Connected == false)
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
            }
        }

        private void TransService_ConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (e.Connected)
            {
                PerformDeviceIdentityRequest();
            }
            else
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
            }
        }

        private void PerformDeviceIdentityRequest()
        {
            if (m_transService != null && m_transService.Connected)
            {
                // The previous data is dropped before sending, so reads made before the callback
                // runs get a default object.
                m_devIdentData = new DeviceIdentityData();

                TeleIdentParameterReq request = new TeleIdentParameterReq();
                // Each request gets a new GUID as its transaction id. The header type and
                // destination come from the request object, and OnDeviceIdentParameterCB receives
                // the reply command.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), null, OnDeviceIdentParameterCB, request.Header2Type, request.Header2Dest);
            }
        }

        // This method sets the typ ident when the identity parameters are received
        private void OnDeviceIdentParameterCB(ITransactionCommand command)
        {
            // Any exception is logged, and the UI update is skipped. m_devIdentData keeps whatever
            // was assigned before the throw.
            try
            {
                TeleIdentParameterRes response = new TeleIdentParameterRes();
                response.Deserialize(command.RecvData);
                m_devIdentData = new DeviceIdentityData();
                m_devIdentData.IdentParams = response.Content;

                // The type identification is built from the device's family, OEM id, device type
                // and major/minor firmware version, and is registered as noticed.
                TypeIdentification typeIdent = new TypeIdentification(
                    m_devIdentData.IdentParams.DevFamily,
                    m_devIdentData.IdentParams.OemId,
                    m_devIdentData.IdentParams.DevType,
                    m_devIdentData.IdentParams.FwVersion.MajorMinorVersion);

                // The event fires only when SetTypeIdentification returns true and a handler is
                // attached. Handlers get the data before FillExtendedData runs, so its display
                // strings still read "-" at that point.
                if (m_typeIdentService.SetTypeIdentification(typeIdent, eTypeOrigin.Noticed) &&
                    UploadOnConnectRequest != null)
                {
                    UploadOnConnectRequest(m_devIdentData);
                }

                // Passing true marks the data as online. Alias lookup uses the family and type
                // from the response.
                FillExtendedData(true);


                // The checksums keep the values from the last device response. The offline path
                // does not reset them.
                NoticedDeviceChecksumConfig = m_devIdentData.IdentParams.ChecksumConfig;
                NoticedDeviceChecksumComm = m_devIdentData.IdentParams.ChecksumComm;
                NoticedDeviceChecksumMisc = m_devIdentData.IdentParams.ChecksumMisc;
                NoticedDeviceChecksumPnComm = m_devIdentData.IdentParams.ChecksumPnComm;
                NoticedDeviceChecksumPnIm = m_devIdentData.IdentParams.ChecksumPnIm;

                // The UI is notified only after all fields, including the checksums, have been
                // set.
                FireDeviceIdentChanged(m_devIdentData);
            }
            catch (Exception ex)
            {
                m_logger.Error("DeviceIdentityResponse: ", ex);
            }
        }

        public void UpdateDeviceIdentity()
        {
            // This uses the same decision as the connection event. When connected, the result
            // arrives later through the callback; otherwise offline data is rebuilt and pushed
            // right away.
            if (m_transService != null && m_transService.Connected)
            {
                PerformDeviceIdentityRequest();
            }
            else
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
            }
        }

        private void FillOfflineData()
        {
            // A new object means IsOnline is false and the display strings are "-". The device
            // name is set to the localized "Offline" resource text for the current language.
            m_devIdentData = new DeviceIdentityData();
            m_devIdentData.IdentParams.ComConfig.DevName = Properties.Resources.ResourceManager.GetString("Offline", m_cultureSwitcher.Language);
            // Without a type identification service, family, OEM id and type keep the defaults of
            // a new CIdentParams.
            if (m_typeIdentService != null)
            {
                m_devIdentData.IdentParams.DevFamily = m_typeIdentService.DtmTypeIdent.DevFamily;
                m_devIdentData.IdentParams.OemId = m_typeIdentService.DtmTypeIdent.OemId;
                m_devIdentData.IdentParams.DevType = m_typeIdentService.DtmTypeIdent.DevType;
            }
            // Config name, time, signature, machine id and the alias strings are filled only when
            // a model is loaded. Otherwise they keep their defaults, and IsOnline stays false.
            if (m_configService != null && m_configService.ParamContainer.HasModel())
            {
                // The parameter id is joined from the root element path and the parameter name.
                string configName = PathTool.JoinPath(new string[] { "R:1[1]", "ConfigName" });
                m_devIdentData.IdentParams.ConfigName = GetParameterValueById(configName);
                // The configuration time is stored as its tick count.
                m_devIdentData.IdentParams.InternalConfigTime = m_configService.ParamContainer.ConfigTime.Ticks;
                m_devIdentData.IdentParams.Signature = m_configService.ParamContainer.ConfigurationSignature;
                
                string machineId = PathTool.JoinPath(new string[] { "R:1[1]", "MachineId" });
                m_devIdentData.IdentParams.MachineId = GetParameterValueById(machineId);

                FillExtendedData(false);
            }
        }

        /// <summary>
        /// Reads the value of the parameter.
        /// </summary>
        /// <param name="id">The identifier of the parameter.</param>
        /// <returns></returns>
        private string GetParameterValueById(string id)
        {
            // The method returns an empty string when there is no config service, the parameter is
            // missing, its data is null, the parameter is inactive, or the lookup throws (the
            // exception is logged). For example, an inactive MachineId parameter leaves MachineId
            // as "".
            if (m_configService != null)
            {
                try
                {
                    IParameter param = m_configService.GetParameterById(id);
                    if (param != null && param.Data != null && param.Active)
                    {
                        return param.Data.ToString();
                    }
                }
                catch (System.Exception ex)
                {
                    m_logger.Error("DeviceIdentityService.GetParameterValueById: ", ex);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the extended data (Designation, FW, FP etc.) from Alias-management.
        /// The extended data will be read state depending.
        /// </summary>
        /// <param name="isOnline"></param>
        private void FillExtendedData(bool isOnline)
        {
            // The online flag is set even when alias management finds no device.
            m_devIdentData.IsOnline = isOnline;
            XmlDevice device = null;
            if (m_AliasSelector != null)
            {
                device = m_AliasSelector.GetDevice(m_devIdentData.IdentParams.DevFamily, m_devIdentData.IdentParams.DevType);
            }
            // If no alias device matches the family and type, the display strings keep the "-"
            // defaults. Both callers pass a newly created object.
            if (device != null)
            {
                m_devIdentData.Designation = m_AliasSelector.GetFormattedValue(device, "Designation").ToString();
                m_devIdentData.Range = m_AliasSelector.GetFormattedValue(device, "Range").ToString();
                // The alias keys are read as spelled here ("Fieldpairs", "SignalOut"), which
                // differ from the property names they fill.
                m_devIdentData.FieldPairs = m_AliasSelector.GetFormattedValue(device, "Fieldpairs").ToString();
                m_devIdentData.InputOutputSpec = m_AliasSelector.GetFormattedValue(device, "SignalOut").ToString();
                m_devIdentData.FunctionPackage = m_AliasSelector.GetFormattedValue(device, "FunctionPackage").ToString();
            }
        }
    }
}
