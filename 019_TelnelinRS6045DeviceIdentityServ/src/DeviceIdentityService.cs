/*
 * Keeps the current device identity data and rebuilds it when the connection state changes, when
 * the configuration changes, on explicit UpdateDeviceIdentity calls, and on reads while offline.
 * When connected, it sends an identity parameter request through the transaction service. The
 * callback then deserializes the response, sets the type identification, raises
 * UploadOnConnectRequest if that succeeded, adds alias-derived texts and records the device
 * checksums. When offline, the data is rebuilt from the type identification service and the
 * configuration model instead. Each rebuild replaces m_devIdentData with a new object; rebuilds
 * triggered by events or UpdateDeviceIdentity also pass it to the UI handler.
 */
using System;

using Telnelin.RS6045.DeviceIdentityServiceImpl.Properties;

using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.TransactionService;

using Telnelin.ModelDataService;
using Telnelin.FDT.DTMCommon;
using Telnelin.DevicePool;
using Telnelin.TransactionService;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;

using Alrotra.Telegrams.RS;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using dtmMANAGERWrapper;

namespace Telnelin.RS6045.DeviceIdentityServiceImpl
{
    /// <summary>
    /// T must derive from CIdentParams so the callback can read DevFamily, OemId, DevType,
    /// FwVersion and the checksum fields. It also needs a parameterless constructor so
    /// DeviceIdentityData&lt;T&gt; can create it.
    /// </summary>
    public class DeviceIdentityService<T> : IDeviceIdentityService<T>, IdmPersistence
        where T : CIdentParams, new()
    {
        /// <summary>
        /// Raised only after SetTypeIdentification accepted the device's type. It runs before
        /// FillExtendedData and the checksum recording, on the same object those steps then modify.
        /// </summary>
        public event Action<IDeviceIdentityData<T>> UploadOnConnectRequest;
        /// <summary>
        /// Raised only from Safety_ConfigurationChanged, and only while offline.
        /// </summary>
        public event Action DtmTypeIdentChanged;

        private Lookup m_lookup;
        private log4net.ILog m_logger;
        private CultureSwitcher m_cultureSwitcher = null;
        private IRS6045TransactionService m_transService = null;
        private IModelDataService m_configService = null;
        private TypeIdentService m_typeIdentService = null;
        private IAliasSelector m_AliasSelector = null;
        private UILookupHandler m_uiLookupHandler = null;

        #region IDeviceIdentService implementation
        /// <summary>
        /// While offline, every read rebuilds the offline data, so each read returns a new object
        /// and earlier references go stale. While connected, it returns the last object built by
        /// the request or callback.
        /// </summary>
        public IDeviceIdentityData<T> DeviceIdentData
        {
            get
            {
                if ((m_transService == null) || (m_transService.Connected == false))
                {
                    FillOfflineData();
                }
                return m_devIdentData;
            }
        }

        /// <summary>
        /// Within this class, only OnDeviceIdentParameterCB writes these checksums, so they keep
        /// the last device values after disconnecting.
        /// </summary>
        public string NoticedDeviceChecksumConfig
        {
            get;
            set;
        }
        public string NoticedDeviceChecksumMisc
        {
            get;
            set;
        }
        public string NoticedDeviceChecksumComm
        {
            get;
            set;
        }
        public string NoticedDeviceChecksumPnComm
        {
            get;
            set;
        }
        public string NoticedDeviceChecksumPnIm
        {
            get;
            set;
        }
        #endregion

        #region IdmPersistence implementation
        public CdmPersistenceManager PersistenceManager
        {
            get;
            set;
        }

        private bool m_bIsDirty = false;
        /// <summary>
        /// Setting true also calls ForceTransient on an attached persistence manager; setting false
        /// only clears the flag.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return m_bIsDirty;
            }

            set
            {
                if (value && (PersistenceManager != null))
                {
                    PersistenceManager.ForceTransient();
                }

                m_bIsDirty = value;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Subscribes to connection state changes and to configuration changes of the "Config"
        /// model, so those events drive the refreshes. With a null lookup, no services or
        /// subscriptions are set up.
        /// </summary>
        public DeviceIdentityService(Lookup lookup, UILookupHandler uiLookupHandler)
        {
            m_lookup = lookup;
            m_uiLookupHandler = uiLookupHandler;
            PersistenceManager = null;

            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_transService.ConnectionStateChanged += TransService_ConnectionStateChanged;
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_typeIdentService = m_lookup.LookFor<TypeIdentService>();
                m_configService = ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
                m_configService.ParamContainer.ConfigurationChanged += Safety_ConfigurationChanged;
                // Looks up the concrete AliasSelector type and stores it through the
                // IAliasSelector interface.
                m_AliasSelector = m_lookup.LookFor<AliasSelector>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }
        }
        #endregion // constructor

        #region public functions
        public void ReadFromXML(String oXML)
        {
        }

        public string WriteToXML()
        {
            return String.Empty;
        }
        #endregion

        #region private functions
        private void FireDeviceIdentChanged(DeviceIdentityData<T> devIdentData)
        {
            if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI(50, devIdentData);
            }
        }

        /// <summary>
        /// The offline view is built from the configuration model, so it is rebuilt here. While
        /// connected, the displayed data comes from the device response and is left alone.
        /// </summary>
        void Safety_ConfigurationChanged(object paramContainer)
        {
            if ((m_transService == null) || (m_transService.Connected == false))
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
                if (DtmTypeIdentChanged != null)
                {
                    DtmTypeIdentChanged();
                }
            }
        }

        /// <summary>
        /// Starts as an empty object, so DeviceIdentData never returns null before the first
        /// refresh.
        /// </summary>
        private DeviceIdentityData<T> m_devIdentData = new DeviceIdentityData<T>();

        private void TransService_ConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (e.Connected == true)
                PerformDeviceIdentityRequest();
            else
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
            }
        }

        /// <summary>
        /// Replaces the data with an empty object before sending. Until the callback runs, readers
        /// see "-" texts and a default T. Each request gets a new GUID in hyphenated "D" format as
        /// its identifier.
        /// </summary>
        private void PerformDeviceIdentityRequest()
        {
            if ((m_transService != null) && (m_transService.Connected == true))
            {
                m_devIdentData = new DeviceIdentityData<T>();

                var request = new TeleIdentParameterReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), null, OnDeviceIdentParameterCB, request.Header2Type, request.Header2Dest);
            }
        }

        /// <summary>
        /// If Deserialize throws, m_devIdentData stays the empty object from
        /// PerformDeviceIdentityRequest. A later exception leaves it partly filled. In both cases
        /// the checksums and the UI update are skipped, and the error is only logged.
        /// </summary>
        private void OnDeviceIdentParameterCB(ITransactionCommand command)
        {
            try
            {
                var identParameterResponse = new TeleIdentParameterRes<T>();
                identParameterResponse.Deserialize(command.RecvData);

                m_devIdentData = new DeviceIdentityData<T>();
                m_devIdentData.IdentParams = identParameterResponse.Content;

                // The identification combines the response's family, OEM id and device type with
                // the firmware's major.minor version.
                var typeIdent = new TypeIdentification(m_devIdentData.IdentParams.DevFamily,
                                                 m_devIdentData.IdentParams.OemId,
                                                 m_devIdentData.IdentParams.DevType,
                                                 m_devIdentData.IdentParams.FwVersion.MajorMinorVersion);

                // Returns false if no managed device is found or the user declines the type
                // change. The upload is then not requested, but the data is still completed and
                // shown.
                var ok = m_typeIdentService.SetTypeIdentification(typeIdent, eTypeOrigin.DEVICE);
                if (ok && (UploadOnConnectRequest != null))
                {
                    UploadOnConnectRequest(m_devIdentData);
                }
                FillExtendedData(true);

                NoticedDeviceChecksumConfig = m_devIdentData.IdentParams.ChecksumConfig;
                NoticedDeviceChecksumComm = m_devIdentData.IdentParams.ChecksumComm;
                NoticedDeviceChecksumMisc = m_devIdentData.IdentParams.ChecksumMisc;
                NoticedDeviceChecksumPnComm = m_devIdentData.IdentParams.ChecksumPnComm;
                NoticedDeviceChecksumPnIm = m_devIdentData.IdentParams.ChecksumPnIm;
                FireDeviceIdentChanged(m_devIdentData);
            }
            catch (Exception e)
            {
                m_logger.Error("DeviceIdentityResponse: ", e);
            }
        }

        public void UpdateDeviceIdentity()
        {
            if ((m_transService != null) && (m_transService.Connected == true))
                PerformDeviceIdentityRequest();
            else
            {
                FillOfflineData();
                FireDeviceIdentChanged(m_devIdentData);
            }
        }

        /// <summary>
        /// The device name becomes the localized "Offline" text, and the family, OEM id and type
        /// come from the current DTM type identification. Configuration-based fields and extended
        /// texts are filled only when a model is loaded. Otherwise the texts stay "-", IsOnline
        /// stays false, and the type fields stay at T's defaults if there is no type service.
        /// </summary>
        private void FillOfflineData()
        {
            m_devIdentData = new DeviceIdentityData<T>();
            m_devIdentData.IdentParams.ComConfig.DevName = Resources.ResourceManager.GetString("Offline", m_cultureSwitcher.Language);
            if (m_typeIdentService != null)
            {
                m_devIdentData.IdentParams.DevFamily = m_typeIdentService.DtmTypeIdent.DevFamily;
                m_devIdentData.IdentParams.OemId = m_typeIdentService.DtmTypeIdent.OemId;
                m_devIdentData.IdentParams.DevType = m_typeIdentService.DtmTypeIdent.DevType;
            }

            if ((m_configService != null) && m_configService.ParamContainer.HasModel() == true)
            {
                var id = PathTool.JoinPath(new string[] { "R:1[1]", "ConfigName" });
                m_devIdentData.IdentParams.ConfigName = GetParameterValueById(id);

                // Stored as DateTime ticks rather than as a date.
                m_devIdentData.IdentParams.InternalConfigTime = m_configService.ParamContainer.ConfigTime.Ticks;
                m_devIdentData.IdentParams.Signature = m_configService.ParamContainer.ConfigurationSignature;

                id = PathTool.JoinPath(new string[] { "R:1[1]", "MachineId" });
                m_devIdentData.IdentParams.MachineId = GetParameterValueById(id);
                FillExtendedData(false);
            }
        }

        /// <summary>
        /// Returns the parameter's Data as text only when the parameter exists, has data and is
        /// active. Otherwise it returns an empty string, including after a logged exception.
        /// </summary>
        private string GetParameterValueById(string id)
        {
            if (m_configService != null)
            {
                try
                {
                    var param = m_configService.GetParameterById(id);
                    if ((param != null) && (param.Data != null) && (param.Active == true))
                    {
                        return param.Data.ToString();
                    }
                }
                catch (Exception e)
                {
                    m_logger.Error("DeviceIdentityService.GetParameterValueById: ", e);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// IsOnline is set even when no alias entry is found. In that case the five texts keep
        /// their "-" defaults. Note that the alias keys "Fieldpairs" and "SignalOut" feed
        /// FieldPairs and InputOutputSpec.
        /// </summary>
        private void FillExtendedData(bool isOnline)
        {
            m_devIdentData.IsOnline = isOnline;
            XmlDevice xmlDevice = null;
            if (m_AliasSelector != null)
            {
                xmlDevice = m_AliasSelector.GetDevice(m_devIdentData.IdentParams.DevFamily, m_devIdentData.IdentParams.DevType);
            }
            if (xmlDevice != null)
            {
                m_devIdentData.Designation = m_AliasSelector.GetFormattedValue(xmlDevice, "Designation").ToString();
                m_devIdentData.Range = m_AliasSelector.GetFormattedValue(xmlDevice, "Range").ToString();
                m_devIdentData.FieldPairs = m_AliasSelector.GetFormattedValue(xmlDevice, "Fieldpairs").ToString();
                m_devIdentData.InputOutputSpec = m_AliasSelector.GetFormattedValue(xmlDevice, "SignalOut").ToString();
                m_devIdentData.FunctionPackage = m_AliasSelector.GetFormattedValue(xmlDevice, "FunctionPackage").ToString();
            }
        }
        #endregion
    }
}
