/*
 * Implements the FDT DTM for the RSL 200 device type: it answers the frame's dtmMANAGER callbacks
 * and serves the RS6045 transaction interface that its UI calls. A lazily built lookup holds the
 * shared services (settings, logging, culture, model data, bus information, device identity), so
 * GetLookup must run before any member that uses them. Callback_PrepareCommunication creates a
 * worker queue, the CommunicationSet transition queues a connect, OnConnectResponse opens the
 * gateway session and starts a heartbeat, and later requests are serialized, queued and handed
 * back through OnTransactionResponse. Downloads and uploads hold the persistence manager's
 * data-set lock until their Finish methods release it, and every teardown path ends in
 * TerminateCommunication.
 */
using dtmMANAGERWrapper;
using Jigfdt.Fdt100;
using log4net;
using Telnelin.AuthenticationService;
using Telnelin.Common.Crypt;
using Telnelin.Common.Data;
using Telnelin.Common.Oem;
using Telnelin.Common.Tci;
using Telnelin.DevicePool;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.ModelDataService;
using Telnelin.FDT.Xml.DTMInformation;
using Telnelin.FDT.Xml.DTMSystemGuiLabel;
using Telnelin.FDT.Xml.DTMSystemTagList;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.FieldEditor;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.ModelDataService;
using Telnelin.Xml;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.MessageExtras;
using Telnelin.Parameter;
using Telnelin.Threading;
using Telnelin.FDT.RS6045DTM;
using Telnelin.FDT.RS6045DTM.Authentication;
using Telnelin.FDT.RS6045DTM.OnlineParameter;
using Alrotra.FDT.PlutoDTM.OnlineParameter;
using Alrotra.FDT.PlutoDTM.Properties;
using Alrotra.PlutoUI.Fields;
using Alrotra.Pluto.ModelDesc;
using Alrotra.RS.Common.ModelDesc;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.GW;
using Alrotra.Telegrams.RS.Pluto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using Dmw = dtmMANAGERWrapper;
using DTMState = dtmMANAGERWrapper.CdmDTMStateMachine.DTMState;
using DtmDownloadParameter = Alrotra.FDT.PlutoDTM.OnlineParameter.DtmDownloadParameter;
using Path = System.IO.Path;
using OemId = Telnelin.Common.Oem.OemId;

namespace Alrotra.FDT.PlutoDTM
{
    ///<summary>
    ///For further information see FDT Structure Specification. 
    ///</summary>
    [ComVisible( false )]
    public class CdmDTMCoreImpl : Dmw.CdmDTMBase, Dmw.IdmStateObserver,
                                    ICommunicationEnvironment, IRS6045TransactionService,
                                    ITransactionService, IConnectionState, Lookup.IProvider
    {
        #region Constants

        /// <summary>
        /// Compared with the selected device type's name in Callback_VerifyDeviceType, and used in
        /// Callback_Initialize to pick the local device type out of the DTM information XML, so it
        /// must match the device type name written in that XML.
        /// </summary>
        private const string DEVICETYPE_NAME = "RSL 200";
        /// <summary>
        /// Bus category that the selected device type must offer for Callback_VerifyDeviceType to
        /// accept it; the same value is exposed unchanged through SupportetProtocolUuid.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";
        /// <summary>
        /// ProgID given to every UI-backed function created in Callback_Initialize; DownloadRequest
        /// also checks that a UI with this ProgID is open and refuses to download otherwise.
        /// </summary>
        private const string RS6045UI_PROGID = "Le.FDT.PlutoUI.PlutoView";

        #endregion

        #region public properties
        /// <summary>
        /// Returns null until GetLookup has run, because the CultureSwitcher is only created inside
        /// GetLookup; a caller that may run earlier must handle null.
        /// </summary>
        public System.Globalization.CultureInfo Language
        {
            get
            {
                if ( m_cultureSwitcher == null )
                    return null;

                return m_cultureSwitcher.Language;
            }
        }

        public EmbGW2ProtSerializer EmbGWProtSerializer
        {
            get
            {
                return m_protSerializer;
            }
        }

        public eConnectionState ConnectionState
        {
            get
            {
                return m_connState;
            }
            private set
            {
                // Assigning the current value again does nothing, so no duplicate UI update, event
                // or identify request is produced.
                if ( m_connState != value )
                {
                    m_connState = value;

                    // The UI lookups are updated before the ConnectionStateChanged subscribers,
                    // such as the authentication service hooked up in _Config, receive the same
                    // event args.
                    ConnectionStateChangedEventArgs e = new ConnectionStateChangedEventArgs( m_connState );
                    m_uiLookupHandler.UpdateUI( UILookupHandler.InvokeId.ConnectionStateChanged, e );

                    if ( ConnectionStateChanged != null )
                    {
                        ConnectionStateChanged( e );
                    }

                    //on connect, visually identify the selected device
                    IRS6045TransactionService rs6045Service = this;
                    // Whenever the new state counts as connected, a visual-identify request is
                    // queued through the normal transaction path; passing the whole lookup as
                    // callback lookup makes OnTransactionResponse deliver the answer as a
                    // TransactionComplete UI update. OnConnectResponse creates m_protSerializer
                    // before it sets ConnectedIdle, so the serializer that TransactionRequest
                    // needs exists when this runs.
                    if ( rs6045Service != null && rs6045Service.Connected )
                    {
                        var req = new TeleVisuallyIdentifyDeviceReq();
                        rs6045Service.TransactionRequest(
                            Guid.NewGuid().ToString( "D" ),
                            req.Serialize(),
                            GetLookup(),
                            null,
                            req.Header2Type,
                            req.Header2Dest );
                    }
                }
            }
        }

        public bool Connected
        {
            get
            {
                // Relies on the enum order: ConnectedIdle and every state declared after it count
                // as connected, every state declared before it does not. TransactionRequest drops
                // requests while this is false.
                if ( ConnectionState < eConnectionState.ConnectedIdle )
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Set to Bluetooth or LAN by OnConnectResponse after a successful high-level connect and
        /// reset to None in TerminateCommunication; the setter raises no event.
        /// </summary>
        public eConnectedInterface ConnectedInterface
        {
            get { return m_connectedInterface; }
            private set
            {
                m_connectedInterface = value;
            }
        }


        #endregion

        #region public events
        /// <summary>
        /// Raised only from the ConnectionState setter, after the UI lookups have already received
        /// the same event args.
        /// </summary>
        public event ConnectionStateChanged ConnectionStateChanged;

        #endregion

        /// <summary>
        /// Key/value settings of the DTM: volatile paths and help file set in InitializeDtmConfig,
        /// persistent communication timeouts and language, plus entries read from the global config
        /// file. It is also registered as a persistent item in Callback_Initialize and added to the
        /// lookup.
        /// </summary>
        private DtmDataStorage m_DtmUserConfig = new DtmDataStorage();
        /// <summary>
        /// Device tag persisted with the project; seeded from the device type's version name in
        /// Callback_Initialize and overwritten when an imported parameter document carries a
        /// different tag.
        /// </summary>
        private CdmStringObject m_oTag = new CdmStringObject();

        #region private members

        /// <summary>
        /// Null until the first GetLookup call, then kept for the lifetime of the object; that is
        /// why _Config and Callback_Initialize check it before adding services.
        /// </summary>
        private LazyServiceLookup m_lookup = null;

        /// <summary>
        /// Maps open UI controls, registered by ProgID and invoke id, to their lookups so UpdateUI
        /// and CheckConfirmation can reach them; created in the constructor and passed to the model
        /// data, identity and authentication services.
        /// </summary>
        private UILookupHandler m_uiLookupHandler = null;

        private FieldAccessProfile m_fieldAccessProfile = null;

        private ParameterAccessProfile m_parameterAccessProfile = null;

        private ILog m_logger = null;

        private CultureSwitcher m_cultureSwitcher = null;

        private TypeIdentService m_typeIdentService = null;

        /// <summary>
        /// Five model data services built in GetLookup. Each is registered as a persistent item
        /// with its own validator in Callback_Initialize, rebuilt in TypeIdentificationChanged,
        /// switched to the new culture in Callback_SetLanguage and checksum-compared in
        /// UploadOnConnectRequest.
        /// </summary>
        private DtmModelDataService m_configService = null;
        private DtmModelDataService m_miscService = null;
        private DtmModelDataService m_commService = null;
        private DtmModelDataService m_pnCommService = null;
        private DtmModelDataService m_pnImService = null;

        private RS6045BusInfoService m_busInfoService = null;

        private DeviceIdentityService<IdentParamsRsl200> m_devIdentityService = null;

        private DtmDeviceType m_LocalDtmDeviceType = null;

        //Model for different devices
        private DeviceManager m_DeviceManager;
        private AliasSelector m_AliasSelector;
        private IHelpSupport m_HelpSupport;
        /// <summary>
        /// Startup results gathered by the constructor while no logger exists yet;
        /// Callback_Initialize writes them to the log and then clears the list.
        /// </summary>
        private List<string> m_CachedMessages = new List<string>();

        private CdmFunctionBase m_FunctionConfiguration;

        /// <summary>
        /// Captured from the calling thread in Callback_Initialize. Uploads, downloads and error
        /// message boxes started from another thread are run on it with Send; while it is null they
        /// run directly on the calling thread.
        /// </summary>
        private SynchronizationContext m_MainSyncContext;
        #endregion


        #region private members for transaction service

        /// <summary>
        /// Recreated by StartHeartBeat on each successful connect and disposed by StopHeartBeat;
        /// between those it is stopped while a transaction is queued and started again when a
        /// response arrives.
        /// </summary>
        private System.Timers.Timer _heartBeatTimer;
        private CdmCommunicationProvider m_oCommunicationProvider;
        /// <summary>
        /// Created once in Callback_PrepareCommunication and kept across connections; while it is
        /// null no connect is started and DisconnectRequest queues nothing.
        /// </summary>
        private WorkQueue m_workerQueue;

        /// <summary>
        /// Gateway protocol serializer for the open session: created in OnConnectResponse and set
        /// to null in TerminateCommunication, so every serialize or deserialize step depends on a
        /// session being open.
        /// </summary>
        private EmbGW2ProtSerializer m_protSerializer;

        private eConnectionState m_connState;
        private eConnectedInterface m_connectedInterface;

        /// <summary>
        /// Heartbeat period in milliseconds, the unit of System.Timers.Timer's interval: 10000
        /// gives one system-info request every 10 seconds while the timer is running.
        /// </summary>
        private readonly int HeartBeatTime = 10000;
        #endregion

        #region Construction

        /// <summary>
        /// Each setup step sits in its own try block so one failure does not stop the others; the
        /// outcome of every step is stored as text in m_CachedMessages because a logger only
        /// becomes available later through the lookup.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            try
            {
                m_CachedMessages.Add(" Initializing Lookup...");
                Lookup.InitializeDependencies();
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exLook )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exLook) );
            }

            try
            {
                // Must run before the device manager and alias selector steps, which read
                // "Dtm.Dir" from the settings that InitializeDtmConfig fills.
                m_CachedMessages.Add(" Initializing DTM config...");
                //  initialize config
                InitializeDtmConfig();
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exDtmConf )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exDtmConf) );
            }

            // Service initializations
            try
            {
                m_CachedMessages.Add(" Initializing communication provider...");
                m_oCommunicationProvider = new CdmCommunicationProvider();
                // An abort signalled by the provider tears the session down through
                // TerminateCommunication without signalling the container.
                m_oCommunicationProvider.SignalOnAbort +=
                                new EventHandler<OnAbortEventArgs>(CommunicationProvider_SignalOnAbort);
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exComProv )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exComProv) );
            }

            try
            {
                m_CachedMessages.Add(" Initializing UI lookup handler...");
                m_uiLookupHandler = new UILookupHandler();
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exUILkHdl )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exUILkHdl) );
            }

            try
            {
                m_CachedMessages.Add(" Initializing help support...");
                m_HelpSupport = new HelpSupport();
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exHlpSupp )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exHlpSupp) );
            }

            // The device manager and the alias selector both load their XML descriptions from the
            // Devices folder beside the DTM assembly, because "Dtm.Dir" is that assembly's
            // directory.
            string xmlFolder = Path.Combine( m_DtmUserConfig.Get<string>("Dtm.Dir"), "Devices" );
            try
            {
                m_CachedMessages.Add(" Initializing device manager...");
                m_DeviceManager = new DeviceManager();
                m_DeviceManager.Initialize(xmlFolder);
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exDevMnr )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exDevMnr) );
            }

            try
            {
                m_CachedMessages.Add(" Initializing alias selector...");
                m_AliasSelector = new AliasSelector();
                m_AliasSelector.Initialize(xmlFolder);
                m_CachedMessages.Add(" Done!");
            }
            catch ( Exception exAlsSel )
            {
                m_CachedMessages.Add( string.Format(" Failed: {0}", exAlsSel) );
            }
        }
        #endregion

        #region Heartbeat

        /// <summary>
        /// Disposes any previous timer first, so a repeated connect never leaves two timers firing.
        /// </summary>
        private void StartHeartBeat()
        {
            StopHeartBeat();

            _heartBeatTimer = new System.Timers.Timer( HeartBeatTime );
            _heartBeatTimer.Elapsed += new ElapsedEventHandler( _heartBeatTimer_Elapsed );
            _heartBeatTimer.Start();
        }

        /// <summary>
        /// SuspendHeartBeat and ResumeHeartBeat stop and restart the same timer object, unlike
        /// StopHeartBeat which disposes it; both do nothing while no timer exists, before the first
        /// connect or after teardown.
        /// </summary>
        private void SuspendHeartBeat()
        {
            if ( _heartBeatTimer != null )
                _heartBeatTimer.Stop();
        }

        private void ResumeHeartBeat()
        {
            if ( _heartBeatTimer != null )
                _heartBeatTimer.Start();
        }

        private void StopHeartBeat()
        {
            if ( _heartBeatTimer != null )
            {
                _heartBeatTimer.Stop();
                _heartBeatTimer.Dispose();
                _heartBeatTimer = null;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so SendHeartBeat and the
        /// queuing it does run off the UI thread.
        /// </summary>
        private void _heartBeatTimer_Elapsed( object sender, ElapsedEventArgs e )
        {
            SendHeartBeat();
        }

        /// <summary>
        /// Sent without a callback lookup, so OnTransactionResponse hands the answer to
        /// OnHeartBeat. The request stops the timer inside TransactionRequest and its response
        /// starts it again; when the DTM is not connected the request is dropped there without any
        /// callback.
        /// </summary>
        private void SendHeartBeat()
        {
            GWTeleSystemInfoReq request = new GWTeleSystemInfoReq( 1u );
            TransactionRequest(
                Guid.NewGuid().ToString( "D" ),
                request.Serialize(),
                null,
                OnHeartBeat,
                request.Header2Type,
                request.Header2Dest );
        }

        /// <summary>
        /// Does nothing with the answer; a failed heartbeat has already been logged and, unless
        /// suppressed, shown to the user by OnTransactionResponse before this runs.
        /// </summary>
        private void OnHeartBeat( ITransactionCommand transactioncommand )
        {
        }
        #endregion


        #region Lookup

        /// <summary>
        /// Builds the lookup on the first call only and returns the same instance afterwards, so
        /// the alias selector, device manager and help support are captured as they stand at that
        /// first call. Services are added in dependency order: those that receive the lookup
        /// itself, such as TypeIdentService and the model data services, can already find the
        /// settings, log and culture services added before them.
        /// </summary>
        public Lookup GetLookup()
        {
            if ( m_lookup == null )
            {
                string dtmDirectory = m_DtmUserConfig.Get<string>("Dtm.Dir");
                m_lookup = new LazyServiceLookup();

                //Service registrations
                m_lookup.Add( m_DtmUserConfig );
                // The log service reads its log4net configuration from the Xml folder under the
                // DTM directory and writes to the DTM's common log file name.
                m_lookup.Add( new LogService(
                        Path.Combine( dtmDirectory, "Xml\\Log4NetConfig.xml" ),
                        DTMCommon.DtmLogFileName ) );
                // The DTM adds itself, so services and UI controls can find it through the
                // interfaces it implements, such as the RS6045 transaction service and
                // IConnectionState.
                m_lookup.Add( this );
                // The CultureSwitcher exists only from here on; Language and every resource lookup
                // that reads m_cultureSwitcher depend on this call having happened.
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add( m_cultureSwitcher );
                m_lookup.Add( m_AliasSelector );
                m_lookup.Add( m_DeviceManager  );
                m_lookup.Add( m_HelpSupport );

                // The field and parameter access profiles are shared through the lookup and are
                // passed again to the ConfigModelValidator in Callback_Initialize.
                m_fieldAccessProfile 
                    = new FieldAccessProfile
                    ( 1400, 200, 190, 5500, 15000, 0.2, 275.2, 227.6, 238, 1161, 25000, 28.0, 
                      Constants.BEAM_OFFSET_POSITIONS, Constants.FIELD_START_POINT, Constants.FieldPattern );

                m_lookup.Add( m_fieldAccessProfile );

                m_parameterAccessProfile 
                    = new ParameterAccessProfile
                    ( false, true, true,
                      "FR", "FRDesc", "FRMonMod", "FRMod", "FRModA", "FRSeqMod", "FRSeqModAset", 
                      "FRFollowers", "FRInputModSet", "FRInputMod", "FRInputModAset", "FRSwitchTim", "FieldRecordType" );

                m_lookup.Add( m_parameterAccessProfile );

                m_typeIdentService = new TypeIdentService(m_lookup);
                m_lookup.Add(m_typeIdentService);

                m_configService = new DtmModelDataService("Config", m_uiLookupHandler, m_lookup);
                // Only the Config model data service gets an XOR de-/encoder; the other four keep
                // whatever DtmModelDataService uses by default.
                m_configService.DeEncoder = new XorDeEncoder( 0xff );
                m_lookup.Add(m_configService);

                m_miscService = new DtmModelDataService("Misc", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_miscService);

                m_commService = new DtmModelDataService("Comm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_commService);

                // Only the Comm service has a handler for missing configuration values.
                m_commService.MissingConfigurationValue += m_commService_MissingConfigurationValue;

                m_pnCommService = new DtmModelDataService("PnComm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_pnCommService);

                m_pnImService = new DtmModelDataService("PnIm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_pnImService);

                // The identity service raises UploadOnConnectRequest, subscribed in
                // Callback_Initialize, which compares the device's checksums with the model data
                // services created above.
                m_devIdentityService
                        = new DeviceIdentityService<IdentParamsRsl200>(m_lookup, m_uiLookupHandler);
                m_lookup.Add( m_devIdentityService );

                m_busInfoService = new RS6045BusInfoService(m_lookup);
                m_lookup.Add(m_busInfoService);
            }

            return m_lookup;
        }

        /// <summary>
        /// Handles only parameters whose ID starts with "C:1[1].USBMod": the Comm service is marked
        /// dirty, the UI receives an IsDirty update for the parameter, the default value is chosen
        /// and a warning is logged. For any other missing parameter the args are left untouched.
        /// </summary>
        private void m_commService_MissingConfigurationValue( object sender, MissingConfigurationValueArgs args )
        {
            if ( args.Parameter.ID.ToString().StartsWith( "C:1[1].USBMod" ) )
            {
                // missing config value for communication - use default value
                m_commService.IsDirty = true;
                if ( m_uiLookupHandler != null )
                    m_uiLookupHandler.UpdateUI( UILookupHandler.InvokeId.IsDirty, args.Parameter );


                args.Handled = MissingConfigurationValueAction.UseDefaultValue;

                Logger.WarnFormat( "Missing config values for 'Communication' (using defaults): {0}",
                                    args.Parameter.ID.ToString() );

                // The migration message appears only for the exact ID: a missing "C:1[1].USBMod"
                // shows it, while an ID that merely shares the prefix, such as "C:1[1].USBModX",
                // only gets the default value and the warning.
                if ( args.Parameter.ID.ToString() == "C:1[1].USBMod" )
                {
                    TopMostMessageBox.Show(
                        Resources.ResourceManager.GetString("MsgMigrateUsb", m_cultureSwitcher.Language),
                        Resources.ResourceManager.GetString("MsgMigrateUsbCaption", m_cultureSwitcher.Language), 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        #region Dtm(FDT)-Interface
        /// <summary>
        /// Loads the RSL200 communication template into the bus information service before the base
        /// class creates the new instance; m_busInfoService exists only after GetLookup has run.
        /// </summary>
        public override void _InitNew()
        {
            m_busInfoService.Load( Path.Combine(
                             m_DtmUserConfig.Get<string>("Dtm.Dir"),
                             "Xml\\ComConfig.RSL200.Templ.xml" ) );

            base._InitNew();
        }

        /// <summary>
        /// After the base initialization, copies the device family and the OEM derived from the
        /// manufacturer id into the type identification and marks it dirty.
        /// </summary>
        public bool _InitNew( string deviceType )
        {
            bool retValue = base._InitNew( deviceType );

            CdmDeviceType oDevType = GetDeviceType();
            m_typeIdentService.DtmTypeIdent.DevFamily = oDevType.GetDeviceTypeInformation();
            m_typeIdentService.DtmTypeIdent.OemId = oDevType.GetOemByManufacturer( oDevType.GetManufacturerId() ); ;
            m_typeIdentService.IsDirty = true;

            return retValue;
        }

        /// <summary>
        /// Fills the settings store: "Dtm.Dir" is the folder of the executing assembly and the base
        /// for every XML, device and log path used elsewhere, while the global config file lives in
        /// the user's application data folder.
        /// </summary>
        private void InitializeDtmConfig()
        {
            m_DtmUserConfig.Add( "Dtm.Dir", StorageType.Volatile, 
                          Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ) );

            m_DtmUserConfig.Add( "App.UserDir", StorageType.Volatile,
                          Application.UserAppDataPath );

            m_DtmUserConfig.GlobalConfigPath 
                = Path.Combine( m_DtmUserConfig.Get<string>("App.UserDir"), "Le.FDT.PlutoDTM.Config" );

            m_DtmUserConfig.Add( "Dtm.Help", StorageType.Volatile, String.Empty );

            // Communication timeouts
            m_DtmUserConfig.Add( "Comm.Timeout.Default", StorageType.Persistent, 10u );
            // Default timeouts stored as unsigned persistent values; the global config file read
            // below is added afterwards, also as persistent.
            m_DtmUserConfig.Add( "Comm.Timeout.Firmware", StorageType.Persistent, 60u );
            m_DtmUserConfig.Add( "Comm.Timeout.Config", StorageType.Persistent, 60u );
            m_DtmUserConfig.Add( "Comm.Timeout.Logging", StorageType.Persistent, 12u );
            m_DtmUserConfig.Add( "Comm.Timeout.FactorSlowConn", StorageType.Persistent, 5u );

            // Settings written by Callback_PrepareToRelease to the same GlobalConfigPath are read
            // back here; without that file only the defaults above exist.
            if ( File.Exists( m_DtmUserConfig.GlobalConfigPath ) )
            {
                SerializableStorage config
                  = DataSerializer.Deserialize<SerializableStorage>( m_DtmUserConfig.GlobalConfigPath );

                m_DtmUserConfig.Add( config, StorageType.Persistent );
            }
        }


        /// <summary>
        /// Runs once the frame hands over the device type: it resolves the local device type,
        /// flushes the startup messages, connects every persistent service and validator to the
        /// persistence manager, creates the DTM functions and registers for state transitions. The
        /// services it uses are those created by GetLookup, which is reached here through Logger
        /// and LookFor.
        /// </summary>
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            // Parses the DTM information XML and keeps the device type named DEVICETYPE_NAME;
            // SetHelpFile later reads its documents for each language.
            m_LocalDtmDeviceType = Telnelin.FDT.Xml.DTMInformation.FDT.DeserializeFromString( GetDTMInfomation() )
                                                  .DtmInfo
                                                  .GetDeviceType( DEVICETYPE_NAME );

            m_oTag.SetString(oDeviceType.GetVerInfo_Name());

            // The frame's calling thread becomes the main context used to marshal uploads,
            // downloads and message boxes.
            m_MainSyncContext = SynchronizationContext.Current;

            // Flushing happens here because Logger needs the lookup; after Clear a later call logs
            // no startup messages.
            if ( m_CachedMessages.Count > 0 )
            {
                Logger.Info( "Messages during startup:" );
                foreach ( string m in m_CachedMessages )
                {
                    Logger.Info( m );
                }
                m_CachedMessages.Clear();
            }

            // The OEM used for alias selection comes from the device type's manufacturer number.
            m_AliasSelector.Oem = OemId.GetIdFromNumber( oDeviceType.GetManufacturerId() );

            // set the help file according to the language
            CultureSwitcher cs = GetLookup().LookFor<CultureSwitcher>();
            SetHelpFile(m_LocalDtmDeviceType, cs.Language);

            // The persistence manager is also published in the lookup so services and UIs can
            // reach it.
            CdmPersistenceManager oPersistenceManager = this.GetPersistenceManager();
            if (m_lookup != null)
                m_lookup.Add( oPersistenceManager );

            // Every persistent service below is first registered with the manager and then handed
            // the manager through its PersistenceManager property.
            oPersistenceManager.RegisterPersistentItem(m_oTag);

            oPersistenceManager.RegisterPersistentItem( m_DtmUserConfig, m_DtmUserConfig.GetType().Name,
                                                        CdmPersistenceItem.eImportState.ImportStateUnknown,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSUndefined );

            m_DtmUserConfig.PersistenceManager = oPersistenceManager;

            oPersistenceManager.RegisterPersistentItem( m_typeIdentService, m_typeIdentService.GetType().Name,
                                                        CdmPersistenceItem.eImportState.ImportStateUnknown,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSUndefined );
            m_typeIdentService.PersistenceManager = oPersistenceManager;
            m_typeIdentService.TypeIdentificationChanged += TypeIdentificationChanged;

            m_devIdentityService.UploadOnConnectRequest += UploadOnConnectRequest;

            // Bus information is registered under the LeStdComConfig type name with DoNotImport,
            // unlike the model data services below, which use Readable and OPSReadable.
            oPersistenceManager.RegisterPersistentItem(
                m_busInfoService,
                typeof(LeStdComConfig).Name,
                CdmPersistenceItem.eImportState.DoNotImport,
                CdmPersistenceItem.eOnlineParameterState.OPSUndefined );

            m_busInfoService.PersistenceManager = oPersistenceManager;

            // Model data services are registered under their parameter container's tag.
            oPersistenceManager.RegisterPersistentItem( m_configService,
                                                        m_configService.ParamContainer.Tag.ToString(),
                                                        CdmPersistenceItem.eImportState.Readable,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSReadable );

            m_configService.PersistenceManager = oPersistenceManager;

            // Each model data service gets a validator bound to its own service and the culture
            // switcher; only the Config validator also receives the field and parameter access
            // profiles.
            m_configService.ValidateDelegate 
                = new ConfigModelValidator( m_configService, m_cultureSwitcher, 
                                            m_fieldAccessProfile, m_parameterAccessProfile )
                                                .Validate;

            oPersistenceManager.RegisterPersistentItem( m_miscService,
                                                        m_miscService.ParamContainer.Tag.ToString(),
                                                        CdmPersistenceItem.eImportState.Readable,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSReadable );

            m_miscService.PersistenceManager = oPersistenceManager;

            m_miscService.ValidateDelegate = new MiscModelValidator( m_miscService, m_cultureSwitcher ).Validate;


            oPersistenceManager.RegisterPersistentItem( m_commService,
                                                        m_commService.ParamContainer.Tag.ToString(),
                                                        CdmPersistenceItem.eImportState.Readable,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSReadable );

            m_commService.PersistenceManager = oPersistenceManager;

            m_commService.ValidateDelegate = new CommModelValidator( m_commService, m_cultureSwitcher ).Validate;


            oPersistenceManager.RegisterPersistentItem( m_pnCommService,
                                                        m_pnCommService.ParamContainer.Tag.ToString(),
                                                        CdmPersistenceItem.eImportState.Readable,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSReadable );

            m_pnCommService.PersistenceManager = oPersistenceManager;

            m_pnCommService.ValidateDelegate = new PnCommModelValidator( m_pnCommService, m_cultureSwitcher ).Validate;


            oPersistenceManager.RegisterPersistentItem( m_pnImService,
                                                        m_pnImService.ParamContainer.Tag.ToString(),
                                                        CdmPersistenceItem.eImportState.Readable,
                                                        CdmPersistenceItem.eOnlineParameterState.OPSReadable );

            m_pnImService.PersistenceManager = oPersistenceManager;

            m_pnImService.ValidateDelegate = new PnImModelValidator( m_pnImService, m_cultureSwitcher ).Validate;


            // The five UI functions all open the UI with RS6045UI_PROGID and differ only in
            // function id and application id; all start NotAccepted.
            CdmFunctionManager oFuncManger = GetFunctionManager();

            //function initalization
            m_FunctionConfiguration
                = oFuncManger.CreateFunction(
                                FUNCTION_ID.ConfigFunctionId,
                                dmLibConst.ApplicationId.PlutoDtm,
                                RS6045UI_PROGID,
                                IdmFunction.AcceptedState.NotAccepted,
                                false );

            oFuncManger.CreateFunction(
                                FUNCTION_ID.FirmwareUpdateFunctionId,
                                dmLibConst.ApplicationId.LeApplet,
                                RS6045UI_PROGID,
                                IdmFunction.AcceptedState.NotAccepted,
                                false );

            oFuncManger.CreateFunction(
                                FUNCTION_ID.CommLogFunctionId,
                                dmLibConst.ApplicationId.BusMonitor,
                                RS6045UI_PROGID,
                                IdmFunction.AcceptedState.NotAccepted,
                                false );

            oFuncManger.CreateFunction(
                                FUNCTION_ID.ServiceFunctionId,
                                dmLibConst.ApplicationId.BurntableMemory,
                                RS6045UI_PROGID,
                                IdmFunction.AcceptedState.NotAccepted,
                                false ); 

            oFuncManger.CreateFunction(
                                FUNCTION_ID.HelpFunctionId,
                                dmLibConst.ApplicationId.Info,
                                RS6045UI_PROGID,
                                IdmFunction.AcceptedState.NotAccepted,
                                false );

            // The help function is the one reported to the frame as default.
            oFuncManger.SetDefaultFunctionId( FUNCTION_ID.HelpFunctionId );

            // The identify function has a localized name from the current culture and starts
            // Pending rather than NotAccepted.
            string toolIdentifyDevice = Resources.ResourceManager.GetString( "ToolIdentifyDevice", cs.Language );
            oFuncManger.CreateFunction(
                             FUNCTION_ID.IdentifyDevice,
                             toolIdentifyDevice,
                             IdmFunction.AcceptedState.Pending,
                             false );

            // TELNELIN.RS6045.TCI.START.C2INIT
            //~~~~~~~~~~~~~~~~~~~~~~~
            oFuncManger.CreateFunction(
                FUNCTION_ID.TCIStartC2, "TELNELIN.RS6045.TCI.START.C2INIT",
                IdmFunction.AcceptedState.NotAccepted,
                false );

            // Both TCI start functions are hidden from the user; Callback_InvokeFunction reads the
            // process command line when the frame invokes them.
            oFuncManger.SetFunctionHidden( FUNCTION_ID.TCIStartC2, true );


            // LE.TCI.START.C2INIT
            //~~~~~~~~~~~~~~~~~~~~~~~
            oFuncManger.CreateFunction(
                FUNCTION_ID.TCIStartC2_2, "LE.TCI.START.C2INIT",
                IdmFunction.AcceptedState.NotAccepted,
                false );

            oFuncManger.SetFunctionHidden( FUNCTION_ID.TCIStartC2_2, true );


            // register as a state observer
            GetStateMachine().GetStateTracker().AddTrigger( DTMState.STATE_ONLINE_ACTIVE,
                        DTMState.STATE_PREPARE_TO_RELEASE_COMMUNICATION, this );
            // The DTM observes transitions from online-active to prepare-to-release-communication
            // and every transition into CommunicationSet; OnStateTransition starts the connect on
            // the latter.
            GetStateMachine().GetStateTracker().AddTrigger( DTMState.CommunicationSet, this );
        }

        /// <summary>
        /// Tries the device-type document for the given language, then the en-US one; if neither
        /// exists, "Dtm.Help" keeps its previous value, which is empty after InitializeDtmConfig.
        /// </summary>
        private void SetHelpFile( DtmDeviceType dtmDeviceType, System.Globalization.CultureInfo language )
        {
            DtmDocument document = dtmDeviceType.GetDocument( EnumDocumentClassification.DeviceType, language );

            if ( document == null )
            {
                document = dtmDeviceType.GetDocument(
                               EnumDocumentClassification.DeviceType,
                               System.Globalization.CultureInfo.GetCultureInfo( "en-US" ) );
            }

            if ( document != null )
            {
                m_DtmUserConfig.Set( "Dtm.Help", document.DocumentFile.File );
            }
        }

        

        public string SupportetProtocolUuid
        {
            get
            {
                return SUPPORTED_PROTOCOL_UUID;
            }
        }

        /// <summary>
        /// System tag from the base class; Parent_SignalParameterChanged uses it to locate and
        /// notify the parent DTM.
        /// </summary>
        public string SystemTag
        {
            get
            {
                return GetSystemTag();
            }
        }

        /// <summary>
        /// Asks the lookup for the log service on first access and caches the logger; while no
        /// ILogService is registered it returns null and retries on the next read. m_logger itself
        /// stays null until this property has been read once, so members that test m_logger
        /// directly log nothing before that.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if ( m_logger == null )
                {
                    ILogService ls = GetLookup().LookFor<ILogService>();
                    if ( ls != null )
                        m_logger = ls.GetLogger( this.GetType().Name );
                }
                return m_logger;
            }
        }

        public CdmCommunicationProvider CommunicationProvider
        {
            get
            {
                return m_oCommunicationProvider;
            }
        }

        /// <summary>
        /// After the base configuration, converts the frame's user level, OEM-service and
        /// administrator flags to an eUserLevel and gives it to a new authentication service that
        /// follows connection state changes.
        /// </summary>
        public bool _Config( string userInfo )
        {
            bool retValue = base._Config( userInfo );

            CdmUserInfo oUserInfo = GetUserInfo();

            // determine UserLevel
            eUserLevel userLevel 
                = UserLevelWrapper.Convert( 
                                    oUserInfo.GetUserLevel(), 
                                    oUserInfo.IsOEMService(), 
                                    oUserInfo.IsAdministrator() );

            // Relies on the enum order: any level above PlutoWorkshop is reduced to PlutoWorkshop.
            if ( userLevel > eUserLevel.PlutoWorkshop )
                userLevel = eUserLevel.PlutoWorkshop;


            // Without a built lookup no authentication service is created and the user level is
            // not used.
            if ( m_lookup != null )
            {
                DtmAuthenticationService authService = new DtmAuthenticationService(
                     m_DtmUserConfig.Get<string>("Dtm.Dir"),
                     m_uiLookupHandler,
                     m_lookup,
                     userLevel );

                ConnectionStateChanged += authService.OnConnectionStateChanged;

                m_lookup.Add( authService );
            }

            return retValue;
        }

        /// <summary>
        /// Turns the frame's decimal language id into a culture and spreads it to the help file,
        /// all five parameter containers and the alias selector.
        /// </summary>
        public override void Callback_SetLanguage( string oDecimalLanguageId )
        {
            Logger.DebugFormat( "Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId );
            // Convert.ToInt32 throws on a non-numeric id; for example "1031" becomes 1031, which
            // new CultureInfo(int) receives below.
            int languageId = Convert.ToInt32( oDecimalLanguageId );

            // A persistent "Dtm.Lang" wins over the frame's language; a volatile one is
            // overwritten; a missing one is added as volatile, so the frame's choice is never
            // stored as persistent here.
            if ( m_DtmUserConfig.Contains( "Dtm.Lang" ) )
            {
                if ( m_DtmUserConfig.GetStorageType( "Dtm.Lang" ) == StorageType.Persistent )
                {
                    // if there already exists a persistent setting - use it
                    languageId = m_DtmUserConfig.Get<int>( "Dtm.Lang" );
                }
                else
                {
                    m_DtmUserConfig.Set( "Dtm.Lang", languageId );
                }
            }
            else
            {
                m_DtmUserConfig.Add( "Dtm.Lang", StorageType.Volatile, languageId );
            }

            CultureSwitcher cs = GetLookup().LookFor<CultureSwitcher>();
            cs.Language = new CultureInfo( languageId );

            // Still null when this runs before Callback_Initialize has resolved the device type,
            // in which case the help file is left alone.
            if ( m_LocalDtmDeviceType != null )
                SetHelpFile( m_LocalDtmDeviceType, cs.Language );

            // The model data services were created in GetLookup, which has run above through
            // Logger and LookFor.
            m_configService.ParamContainer.Language = cs.Language;

            m_miscService.ParamContainer.Language = cs.Language;

            m_commService.ParamContainer.Language = cs.Language;

            m_pnCommService.ParamContainer.Language = cs.Language;

            m_pnImService.ParamContainer.Language = cs.Language;

            m_AliasSelector.Language = cs.Language;
        }

        /// <summary>
        /// Routes the dtmMANAGER library's logging to the log service through the shared
        /// dmLog4NetLogger instance, only when a log service is registered.
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            ILogService ls = GetLookup().LookFor<ILogService>();

            if ( ls != null )
            {
                dmLog4NetLogger.Instance.LogService = ls;
                CdmGlobal.SetCustomLogger( dmLog4NetLogger.Instance );
                Logger.Debug( "Logger attached to DtmManager." );
            }
        }

        /// <summary>
        /// The COM class id reported to the frame is that of CdmDTMCore, not of this class.
        /// </summary>
        public override Guid Callback_GetClassId()
        {
            return typeof( CdmDTMCore ).GUID;
        }

        /// <summary>
        /// Uses the persisted tag and, only when it is null or empty, falls back to the system GUI
        /// label with its angle-bracket part removed. It calls base.GetSystemGuiLabel rather than
        /// the override below, which itself falls back to this tag.
        /// </summary>
        public override string Callback_GetTag()
        {
            string result = m_oTag.GetString();
            if ( string.IsNullOrEmpty( result ) )
            {
                string sysGuiLabel = base.GetSystemGuiLabel();
                 
                if ( !string.IsNullOrEmpty( sysGuiLabel ) )
                {
                    //resolve field expression
                    Regex regex = new Regex( "<.*>\\s?" );
                    // The pattern is greedy: it removes everything from the first '<' to the last
                    // '>' and one following whitespace, so "<Field 1> Sensor A" becomes "Sensor A"
                    // and "<a> x <b> y" becomes "y".
                    result = regex.Replace( sysGuiLabel, String.Empty );
                }
            }
            return result;
        }

        /// <summary>
        /// The reverse fallback of Callback_GetTag: the base system GUI label first, the persisted
        /// tag when that label is null or empty.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string result = base.GetSystemGuiLabel();
            if ( string.IsNullOrEmpty( result ) )
            {
                result = m_oTag.GetString();
            }
            return result;
        }

        /// <summary>
        /// GetDTMInfomation supplies the XML template that the frame's information document loads.
        /// </summary>
        public override void Callback_GetDTMInformation( CdmDTMInformationDocument oInformationDocument )
        {
            oInformationDocument.LoadTemplateFromString( GetDTMInfomation() );
        }

        /// <summary>
        /// Builds one device type variant per COD alias value of every XML device; each carries the
        /// device's type and an Identify XML with the alias OEM id and a single COD entry. The
        /// variants replace those of the first device type in the first device type list; with none
        /// found, the existing variants are kept. On any exception the input XML is returned as it
        /// came in.
        /// </summary>
        private string FillDeviceTypeVariants( string dtmInformationXml )
        {
            try
            {
                Telnelin.FDT.Xml.DTMInformation.FDT dtmInformation 
                    = XmlEntitySerializer.DeserializeFromXml<Telnelin.FDT.Xml.DTMInformation.FDT>( dtmInformationXml );

                List<DeviceTypeVariant> deviceTypeVariantList = new List<DeviceTypeVariant>( 20 );

                IEnumerable<XmlAliasValue> aliasValueList = null;
                DeviceTypeVariant deviceTypeVariant = null;
                Identify identify = null;
                Entry entry = null;

                foreach ( XmlDevice device in m_AliasSelector.XmlDevices )
                {
                    aliasValueList = device.FindAll( "COD" );
                    if ( aliasValueList != null )
                    {
                        foreach ( XmlAliasValue aliasValue in aliasValueList )
                        {
                            deviceTypeVariant = new DeviceTypeVariant();
                            deviceTypeVariant.DeviceTypeVariant1 = device.DeviceType;

                            entry = new Entry();
                            entry.Id = "COD";
                            entry.Value = aliasValue.Value;

                            identify = new Identify();
                            identify.OemId = aliasValue.OemId;
                            identify.Entries = new Entry[] { entry };

                            deviceTypeVariant.DeviceTypeVariantInfo = 
                                XmlEntitySerializer.SerializeToXml( 
                                    identify, 
                                    String.Empty, 
                                    XmlEntitySerializer.EmptyNamespace,
                                    true );

                            deviceTypeVariantList.Add( deviceTypeVariant );
                        }
                    }
                }

                //at least one device variant available
                if ( deviceTypeVariantList.Count > 0 )
                {
                    if ( dtmInformation.DtmInfo.DtmDeviceTypes[0].DtmDeviceType[0].DeviceTypeVariants == null )
                    {
                        dtmInformation.DtmInfo.DtmDeviceTypes[0].DtmDeviceType[0].DeviceTypeVariants
                            = new DeviceTypeVariants();
                    }

                    dtmInformation.DtmInfo.DtmDeviceTypes[0].DtmDeviceType[0].DeviceTypeVariants.DeviceTypeVariant
                        = deviceTypeVariantList.ToArray();
                }

                dtmInformationXml = XmlEntitySerializer.SerializeToXml( dtmInformation );

            }
            catch ( Exception e )
            {
                if ( m_logger != null )
                    m_logger.Warn( "Exception in FillDeviceTypeVariants", e );
            }

            return dtmInformationXml;
        }

        /// <summary>
        /// Only the two hidden TCI functions are handled; any other function id does nothing. Every
        /// path returns true, also when the TCI handling throws, because exceptions are caught
        /// here.
        /// </summary>
        public override bool Callback_InvokeFunction(int lFunctionId, 
                                                         string oInvokeId,
                                                         string oParameters, 
                                                         ref bool bExecuteAsynchronous)
        {
            if ( lFunctionId == FUNCTION_ID.TCIStartC2 )
            {
                try
                {
                    // handle /Tci_Rsl400
                    string[] args = Environment.GetCommandLineArgs();

                    if ( m_logger != null )
                    {
                        m_logger.Info( "TCI Start called: BEGIN" );
                        m_logger.Info( "TCI args >>>" );
                        foreach ( string arg in args )
                        {
                            m_logger.Info( "TCI arg: " + arg );
                        }
                        m_logger.Info( "TCI args <<<" );
                    }

                    // Expects exactly program, "/Tci_Rsl400", file path: for args {"x.exe",
                    // "/Tci_Rsl400", "C:\p.tpf"} with an existing file the TPF is handled, while
                    // the switch in any other position is ignored.
                    if ( args.Length >= 3 && args[1].Equals( "/Tci_Rsl400" ) && File.Exists( args[2] ) )
                    {
                        HandleTPF( args[2] );
                    }
                }
                catch ( Exception ex )
                {
                    if ( m_logger != null )
                        m_logger.Error( "Error in Callback_InvokeFunction, Function.TciStartC2Init", ex );
                }
            }
            else if ( lFunctionId == FUNCTION_ID.TCIStartC2_2 )
            {
                try
                {
                    // handle /TCI 'pathToTCI'
                    string[] args = Environment.GetCommandLineArgs();

                    if ( m_logger != null )
                    {
                        m_logger.Info( "TCI 'Sensor Studio 2' Start called: BEGIN" );
                        m_logger.Info( "TCI 'Sensor Studio 2' args-Length: " + args.Length );
                        m_logger.Info( "TCI 'Sensor Studio 2' args >>>" );
                        foreach ( string arg in args )
                        {
                            m_logger.Info( "TCI 'Sensor Studio 2' arg: " + arg );
                        }
                        m_logger.Info( "TCI 'Sensor Studio 2' args <<<" );
                    }

                    // Searches for the first "/TCI" at any position and uses the next argument as
                    // the file; if there is no next argument or the file does not exist, the
                    // search still ends there.
                    for ( int i = 0; i < args.Length; ++i )
                    {
                        if ( args[i].Equals( "/TCI" ) )
                        {
                            if ( i + 1 < args.Length && File.Exists( args[i + 1] ) )
                            {
                                HandleTPF( args[i + 1] );
                            }
                            break;
                        }
                    }

                }
                catch ( Exception ex )
                {
                    if ( m_logger != null )
                        m_logger.Error( "Error in Callback_InvokeFunction, Function.TciStartC2Init_2", ex );
                }
            }

            return true;
        }

        private void HandleTPF( string tpfFile )
        {
            string address = "0.0.0.0";

            TpfXml tpf = TpfXml.DeserializeFromXmlFile( tpfFile );

            if ( tpf != null && tpf.SubsystemList != null
                                && tpf.SubsystemList.Items.Count > 0
                                && tpf.SubsystemList.Items[0].DeviceList != null
                                && tpf.SubsystemList.Items[0].DeviceList.Items.Count > 0 )
            {
                // Only the first selected device that has parameters counts: the loop breaks on it
                // whether or not it has an IP address.
                foreach ( DeviceItem item in tpf.SubsystemList.Items[0].DeviceList.Items )
                {
                    if ( item.IsSelected && item.ParameterList != null && item.ParameterList.Items.Count > 0 )
                    {
                        string ipAddress = item.ParameterList.getValueForItem( "IPAddress" );
                        if ( string.IsNullOrEmpty( ipAddress ) )
                            break;

                        address = ipAddress;
                        break;
                    }
                }
            }

            // Logging is skipped while m_logger is still null; the file is read a second time only
            // to put its content into the log.
            if ( m_logger != null )
            {
                try
                {
                    string tpfFileContent = File.ReadAllText( tpfFile );

                    m_logger.Info( "TCI TPF-File >>>>>" );
                    m_logger.Info( tpfFileContent );
                    m_logger.Info( "TCI TPF-File <<<<<" );

                    m_logger.Info( "TCI, IP-Address: '" + address + "'" );
                    m_logger.Info( "TCI Start called: END" );
                }
                catch ( Exception ex )
                {
                    if ( m_logger != null )
                        m_logger.Error( 
                                    "Error in Callback_InvokeFunction, Function.TciStartC2Init/TciStartC2Init_2, " +
                                    "Generate TCI Info: ", ex );
                }
            }

            // The file is deleted even when no address was found; a failed delete is logged and
            // the address is still applied below.
            try
            {
                //cleanup
                File.Delete( tpfFile );
            }
            catch ( Exception ex )
            {
                if ( m_logger != null )
                    m_logger.Error( 
                                "Error in Callback_InvokeFunction, Function.TciStartC2Init/TciStartC2Init_2, " + 
                                "HandleTPF",  ex );
            }

            // transfer IP-Address to BusInformation
            if ( m_busInfoService != null )
            {
                // Only a configuration that has a LAN interface receives the address, and only
                // then is the changed configuration passed to TciDeployConfigPnLan.
                LeStdComConfig comConfig = m_busInfoService.LeStdComConfig;
                if ( comConfig != null )
                {
                    LANInterface itf = comConfig.GetInterface<LANInterface>();
                    if ( itf != null )
                    {
                        itf.StaticIPAddress = address;

                        m_busInfoService.TciDeployConfigPnLan( comConfig );
                    }
                }
            }
        }

        private void OnDetectDeviceCB( ITransactionCommand command )
        {
        }

        /// <summary>
        /// Raised by the type identification service: all five model data services are rebuilt for
        /// the new managed device, with defaults when initDefault is set, before the UI is told and
        /// the parent DTM is notified.
        /// </summary>
        private void TypeIdentificationChanged( TypeIdentification typeIdent, IManagedDevice2 md, bool initDefault )
        {
            m_commService.InitializeModel( md, initDefault );
            m_configService.InitializeModel( md, initDefault );
            m_miscService.InitializeModel( md, initDefault );
            m_pnCommService.InitializeModel( md, initDefault );
            m_pnImService.InitializeModel( md, initDefault );

            m_uiLookupHandler.UpdateUI( UILookupHandler.InvokeId.DeviceTypeInitialized, typeIdent );

            Parent_SignalParameterChanged();
        }

        /// <summary>
        /// Exports the bus information and the tag; Callback_GetTag is used so the label fallback
        /// applies when no tag is stored.
        /// </summary>
        public override void Callback_GetParameterDocument( CdmDTMParameterDocument oParameterDocument )
        {
            oParameterDocument.SetBusInformation( m_busInfoService );
            oParameterDocument.SetTag( Callback_GetTag() );
        }

        /// <summary>
        /// Imports bus information and tag and returns true when either changed. A dirty bus
        /// service after the import also sends the UI a MissingDevice update.
        /// </summary>
        public override bool Callback_SetParameterDocument( CdmDTMParameterDocument oParameterDocument )
        {
            bool retValue = false;

            oParameterDocument.GetBusInformation( m_busInfoService );

            if ( m_busInfoService.IsDirty )
            {
                retValue = true;
                m_uiLookupHandler.UpdateUI( UILookupHandler.InvokeId.MissingDevice, null );
            }

            string tag = oParameterDocument.GetTag();
            // Ordinal string comparison; an equal tag leaves retValue as the bus information check
            // set it.
            if ( !m_oTag.GetString().Equals( tag ) )
            {
                retValue = true;
                m_oTag.SetString( tag );
            }

            return retValue;
        }

        /// <summary>
        /// Always reports that nothing was cancelled.
        /// </summary>
        public bool CancelAction( string invokeId )
        {
            return false;
        }



        /// <summary>
        /// Starts a download through DtmDownloadParameter with FinishDownload as completion
        /// callback; the return value is what DownloadParams returns, while the final result
        /// reaches the frame only through FinishDownload.
        /// </summary>
        public bool DownloadRequest( string invokeId, string parameterPath )
        {
            try
            {
                // If the lock is not obtained, nothing is sent and false is returned. Once the
                // lock is held, FinishDownload or one of the early returns below releases it.
                if ( GetPersistenceManager().LockDataSet() )
                {
                    SetIsCommunicating( dmLibConst.CommunicatingStatus.Communicating );

                    // These two early returns happen after the lock and the Communicating status
                    // are set, and FinishDownload is not called on these paths, so they release
                    // both themselves.
                    if ( !CheckConfirmation() )
                    {
                        GetPersistenceManager().UnlockDataSet();
                        SetIsCommunicating( dmLibConst.CommunicatingStatus.Idle );
                        return false;
                    }

                    // download with UI
                    if ( !GetUIManager().IsOpen( RS6045UI_PROGID ) )
                    {
                        MessageBox.Show(
                            Resources.ResourceManager.GetString("MsgDownloadUINotOpened", m_cultureSwitcher.Language),
                            Resources.ResourceManager.GetString("MsgDownloadCaption", m_cultureSwitcher.Language), 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GetPersistenceManager().UnlockDataSet();
                        SetIsCommunicating( dmLibConst.CommunicatingStatus.Idle );
                        return false;
                    }

                    bool retValue = false;

                    DtmDownloadParameter downloadParameter 
                        = new DtmDownloadParameter( m_lookup, m_uiLookupHandler, m_MainSyncContext );

                    // When called from another thread than the captured main context, the download
                    // is started on that context with Send, which blocks until it returns, so
                    // retValue is set before it is returned.
                    if ( m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current )
                    {
                        m_MainSyncContext.Send(
                            o => retValue = downloadParameter.DownloadParams( invokeId, FinishDownload ), null );
                    }
                    else
                    {
                        retValue = downloadParameter.DownloadParams( invokeId, FinishDownload );
                    }


                    return retValue;
                }
            }
            catch ( Exception ex )
            {
                // An exception thrown anywhere above is shown with its full text and logged, and
                // the method returns false.
                MessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadError", m_cultureSwitcher.Language)
                    + Environment.NewLine + ex.ToString(),
                    Resources.ResourceManager.GetString("MsgDownloadCaption", m_cultureSwitcher.Language), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                if ( m_logger != null )
                    m_logger.Error( "Error in DownloadRequest", ex );
            }

            return false;
        }

        /// <summary>
        /// Completion callback of the download: signals the frame first, then unlocks only if the
        /// lock is still held, then sets the Idle status; exceptions are logged, not thrown.
        /// </summary>
        public void FinishDownload( string invokeId, bool result )
        {
            try
            {
                SignalDownloadFinished( invokeId, result );

                if ( this.GetPersistenceManager().HasLock() )
                    this.GetPersistenceManager().UnlockDataSet();

                SetIsCommunicating( dmLibConst.CommunicatingStatus.Idle );
            }
            catch ( Exception ex )
            {
                if ( m_logger != null )
                    m_logger.Error( "Error in FinishDownload", ex );
            }
        }

        /// <summary>
        /// Same lock, status and thread handling as DownloadRequest, without the confirmation and
        /// open-UI checks; on the Send path the upload parameter is also created on the main
        /// context.
        /// </summary>
        public bool UploadRequest( string invokeId, string parameterPath )
        {

            try
            {
                if ( GetPersistenceManager().LockDataSet() )
                {
                    SetIsCommunicating( dmLibConst.CommunicatingStatus.Communicating );

                    bool retValue = false;

                    if ( m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current )
                    {
                        m_MainSyncContext.Send( o =>
                        {
                            DtmUploadParameter uploadParameter 
                                = new DtmUploadParameter( m_lookup,
                                                          m_MainSyncContext,
                                                          DtmOnlineParameter.eOnlineParameterType.Upload );

                            retValue = uploadParameter.UploadParams( invokeId, FinishUpload );
                        }, null );
                    }
                    else
                    {
                        DtmUploadParameter uploadParameter 
                            = new DtmUploadParameter( m_lookup,
                                                      m_MainSyncContext,
                                                      DtmOnlineParameter.eOnlineParameterType.Upload );

                        retValue = uploadParameter.UploadParams( invokeId, FinishUpload );
                    }

                    return retValue;
                }
            }
            catch ( Exception ex )
            {
                if ( m_logger != null )
                    m_logger.Error( "Error in UploadRequest", ex );
            }
            return false;
        }

        /// <summary>
        /// Completion callback of UploadRequest with the same order as FinishDownload: signal the
        /// frame, unlock if held, set Idle.
        /// </summary>
        public void FinishUpload( string invokeId, bool result )
        {
            try
            {
                SignalUploadFinished( invokeId, result );

                if ( this.GetPersistenceManager().HasLock() )
                    this.GetPersistenceManager().UnlockDataSet();

                SetIsCommunicating( dmLibConst.CommunicatingStatus.Idle );
            }
            catch ( Exception ex )
            {
                if ( m_logger != null )
                    m_logger.Error( "Error in FinishUpload", ex );
            }
        }

        /// <summary>
        /// Runs when the identity service reports the connected device; an upload is started only
        /// if at least one model's checksum reported by the device differs from the local
        /// container.
        /// </summary>
        private void UploadOnConnectRequest(
            IDeviceIdentityData<IdentParamsRsl200> identData )
        {
            // No identity data means nothing to compare. Below, Config counts as up to date when
            // the device reports no config checksum, or when checksum, signature and config time
            // all equal the local ones; a matching checksum with a different config time still
            // triggers an upload.
            if ( identData == null )
                return;

            // compare configuration
            bool cfgNeedsRefrehs =
                ( string.IsNullOrEmpty( identData.IdentParams.ChecksumConfig ) ||
                  ( identData.IdentParams.ChecksumConfig.Equals( m_configService.ParamContainer.ConfigurationChecksum ) &&
                    identData.IdentParams.Signature.Equals( m_configService.ParamContainer.ConfigurationSignature ) &&
                    identData.IdentParams.ConfigTime.Equals( m_configService.ParamContainer.ConfigTime ) ) ) ?
                    false : true;

            // The other four models are compared by checksum alone.
            bool miscNeedsRefrehs =
                ( identData.IdentParams.ChecksumMisc.Equals( m_miscService.ParamContainer.ConfigurationChecksum ) ) ?
                    false : true;

            bool commNeedsRefrehs =
                ( identData.IdentParams.ChecksumComm.Equals( m_commService.ParamContainer.ConfigurationChecksum ) ) ?
                    false : true;

            bool pnCommNeedsRefrehs =
                ( identData.IdentParams.ChecksumPnComm.Equals( m_pnCommService.ParamContainer.ConfigurationChecksum ) ) ?
                    false : true;

            bool pnImNeedsRefrehs =
                ( identData.IdentParams.ChecksumPnIm.Equals( m_pnImService.ParamContainer.ConfigurationChecksum ) ) ?
                    false : true;

            // Unlike UploadRequest, this upload has no invoke id and its completion does not
            // signal the frame; when the data-set lock cannot be taken, nothing is uploaded.
            if ( cfgNeedsRefrehs || miscNeedsRefrehs || commNeedsRefrehs ||
                 pnCommNeedsRefrehs || pnImNeedsRefrehs )
            {
                try
                {
                    if ( GetPersistenceManager().LockDataSet() )
                    {
                        SetIsCommunicating( dmLibConst.CommunicatingStatus.Communicating );

                        if ( m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current )
                        {
                            m_MainSyncContext.Send( o =>
                            {
                                DtmUploadParameter uploadParameter 
                                    = new DtmUploadParameter( m_lookup, m_MainSyncContext,
                                        DtmOnlineParameter.eOnlineParameterType.UploadOnConnect );

                                uploadParameter.UploadParams( String.Empty, FinishUploadOnConnect );
                            }, null );
                        }
                        else
                        {
                            new DtmUploadParameter( m_lookup, m_MainSyncContext,
                                DtmOnlineParameter.eOnlineParameterType.UploadOnConnect )
                                .UploadParams( String.Empty, FinishUploadOnConnect );
                        }
                    }
                }
                catch ( Exception ex )
                {
                    if ( m_logger != null )
                        m_logger.Error( "Error in UploadOnConnectRequest", ex );
                }
            }
        }

        /// <summary>
        /// Completion of an upload-on-connect only releases the lock, if held, and resets the
        /// status.
        /// </summary>
        public void FinishUploadOnConnect( string invokeId, bool result )
        {
            try
            {
                if ( this.GetPersistenceManager().HasLock() )
                    this.GetPersistenceManager().UnlockDataSet();

                SetIsCommunicating( dmLibConst.CommunicatingStatus.Idle );
            }
            catch ( Exception ex )
            {
                if ( m_logger != null )
                    m_logger.Error( "Error in FinishUploadOnConnect", ex );
            }
        }

        /// <summary>
        /// Asks every registered UI lookup for an IDivDisplay; the first one that declines the
        /// confirmation ends the loop with false. Without any IDivDisplay the result stays true.
        /// </summary>
        private bool CheckConfirmation()
        {
            bool result = true;

            IDivDisplay dd = null;

            // find DivDisplay / ModifyingMonitor
            foreach ( Lookup lookup in m_uiLookupHandler.UIMap.Values )
            {
                dd = lookup.LookFor<IDivDisplay>();

                if ( dd != null )
                {
                    result = dd.CheckConfirmation( "MsgParamUnconfirmedDL" );

                    if ( !result )
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Accepts only a device type named DEVICETYPE_NAME that has a bus category for
        /// SUPPORTED_PROTOCOL_UUID; each rejection is logged as a warning and returns false.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            bool retValue = false;

            DtmDeviceType selDevType = XmlSerialization.DeserializeFromString<DtmDeviceType>(
                                                        oSelectedDeviceType.GetXML() );

            if ( selDevType.VersionInformation.Name != DEVICETYPE_NAME )
            {
                Logger.WarnFormat( "Callback_VerifyDeviceType: Device Type '{0}' not found.",
                               DEVICETYPE_NAME );
            }
            else if ( selDevType.GetBusCategory( SUPPORTED_PROTOCOL_UUID ) == null )
            {
                Logger.WarnFormat( "Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.",
                               SUPPORTED_PROTOCOL_UUID );
            }
            else
            {
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Appends the exception message on a new line only when both the exception and the message
        /// are non-null.
        /// </summary>
        private void ShowErrorMessage( string RICaption, string message, Exception ex )
        {
            if ( ex != null && message != null )
            {
                message = message + Environment.NewLine + ex.Message;
            }
            ShowErrorMessage( RICaption, message );
        }

        /// <summary>
        /// RICaption is a resource key resolved in the current culture, while message is shown as
        /// given. From another thread the box is shown on the main context with Send, so the caller
        /// waits until the user closes it.
        /// </summary>
        private void ShowErrorMessage( string RICaption, string message )
        {
            string caption = Resources.ResourceManager.GetString( RICaption, m_cultureSwitcher.Language );

            if ( m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current )
            {
                m_MainSyncContext.Send( o =>
                {
                    MessageBox.Show( message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }, null );
            }
            else
            {
                MessageBox.Show( message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Returns a localized error text for a null or empty name and null otherwise; null means
        /// the name is acceptable.
        /// </summary>
        private string CheckDeviceName( string devName )
        {
            if ( string.IsNullOrEmpty( devName ) )
            {
                return Resources.ResourceManager.GetString("MsgInvalidDevName", m_cultureSwitcher.Language);
            }
            return null;
        }

        /// <summary>
        /// Fails only when all three values are null or empty; any one of name, static IP or IP is
        /// enough.
        /// </summary>
        private string CheckLANTarget( string devName, string staticIPAddress, string ipAddress )
        {
            if ( string.IsNullOrEmpty( devName ) && string.IsNullOrEmpty( staticIPAddress ) && string.IsNullOrEmpty( ipAddress ) )
            {
                return Resources.ResourceManager.GetString("MsgInvalidLANTarget", m_cultureSwitcher.Language);
            }
            return null;
        }

        /// <summary>
        /// Sends the gateway connect synchronously with PerformSync instead of through
        /// TransactionRequest, which only queues while Connected is true, and ConnectedIdle is set
        /// only after this connect succeeds. It needs m_protSerializer, which OnConnectResponse
        /// creates just before calling it.
        /// </summary>
        private bool PerformHighLevelConnect()
        {
            bool connected = false;

            GWTeleConnectReq conreq = new GWTeleConnectReq( EmbGWProtSerializer );

            // The request is wrapped by the serializer with its header destination and type, as
            // TransactionRequest does for queued requests.
            byte[] requestTele =
                m_protSerializer.Serialize( conreq.Header2Dest, conreq.Header2Type, conreq.Serialize() );

            TransactionCommand command
                = new TransactionCommand( this, Guid.NewGuid().ToString( "D" ), requestTele, null, null );

            command.PerformSync();

            connected = EvaluateHighLevelConnect( command );

            return connected;
        }

        /// <summary>
        /// Returns true only for a ConRes answer. An ErrorRes shows a session error, with the
        /// connect data summary when it is initialized; any other answer type returns false
        /// silently; a transport error or a deserialize failure shows an error message.
        /// </summary>
        private bool EvaluateHighLevelConnect( TransactionCommand command )
        {
            bool connected = false;

            if ( command.Exception != null )
            {
                ShowErrorMessage(
                    "MsgTransactionErrorCaption",
                    Resources.ResourceManager.GetString("MsgTransactionError", m_cultureSwitcher.Language),
                    command.Exception );

                return connected;
            }
            try
            {
                command.RecvData = m_protSerializer.Deserialize( command.RecvTele );

                GWTeleConnectRes conres = new GWTeleConnectRes();
                conres.Deserialize( command.RecvData, m_protSerializer.Type );

                if ( conres.TypeReceived == eEmbGWTeleType.ConRes )
                {
                    connected = true;
                }
                else if ( conres.TypeReceived == eEmbGWTeleType.ErrorRes )
                {
                    string eventString = null;

                    if ( conres.ConnectData != null && conres.ConnectData.IsInitialized() )
                    {
                        eventString = Resources.ResourceManager.GetString("MsgSessionError", m_cultureSwitcher.Language) 
                            + Environment.NewLine
                            + conres.ConnectData.GetSummary( m_cultureSwitcher.Language );
                    }
                    else
                    {
                        eventString = Resources.ResourceManager.GetString("MsgSessionErrorUnknown", m_cultureSwitcher.Language);
                    }

                    ShowErrorMessage( "MsgConnectErrorCaption", eventString, null );
                }
            }
            catch ( Exception ex )
            {
                ShowErrorMessage(
                        "MsgConnectErrorCaption",
                        String.Format( 
                            Resources.ResourceManager.GetString("MsgConnectError", m_cultureSwitcher.Language),
                            m_busInfoService.LeStdComConfig.DevName ),
                        ex );
            }
            return connected;
        }

        /// <summary>
        /// Worker exceptions are only logged as fatal; the queue and the connection state stay as
        /// they are.
        /// </summary>
        private void WorkerQueue_WorkerException( object sender, ResourceExceptionEventArgs e )
        {
            Logger.Fatal( "WorkerQueue_WorkerException: Exception...", e.Exception );
        }

        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            try
            {
                // While a connect request is pending the frame gets false and a warning, and
                // nothing else changes; "Warning" is passed as a resource key for the caption.
                if ( GetState() == DTMState.STATE_WAIT_FOR_ANSWER )
                {
                    ShowErrorMessage( "Warning", "A connect request is pending.\r\n\r\nPlease wait for completion and try again." );
                    return false;
                }
                else
                {
                    // Asynchronous when the disconnect goes through the worker queue, and the
                    // container is signalled later from OnDisconnectResponse.
                    bExecuteAsynchronous = m_workerQueue != null;

                    // Without a worker queue this only stops the heartbeat, and the synchronous
                    // true tells the frame the release is prepared.
                    DisconnectRequest( null );

                    return true;
                }

            }
            catch ( Exception ex )
            {
                Logger.Fatal( "Callback_PrepareToReleaseCommunication: Exception...", ex );
                return false;
            }
        }

        private void CommunicationProvider_SignalOnAbort( object sender, OnAbortEventArgs e )
        {
            TerminateCommunication( false );
        }

        /// <summary>
        /// Every teardown path ends here. The heartbeat stops first, the state becomes Closed and
        /// the interface None (informing UI and subscribers), the queue is cleared with responses
        /// so pending transactions are answered, the serializer is dropped, an open provider
        /// connection is aborted and the provider terminated. Only with signalContainer true does
        /// the frame hear that communication can be released; the abort and failed-connect paths
        /// pass false.
        /// </summary>
        public void TerminateCommunication( bool signalContainer )
        {
            try
            {
                StopHeartBeat();

                this.ConnectionState = eConnectionState.Closed;
                this.ConnectedInterface = eConnectedInterface.None;

                if ( m_workerQueue != null )
                {
                    m_workerQueue.ClearWithResponse();
                }

                if ( m_protSerializer != null )
                    m_protSerializer = null;

                // Abort receives a disconnect request XML that carries the provider's current
                // communication reference.
                if ( m_oCommunicationProvider.IsConnected() )
                {
                    DisconnectRequest disconreq = new DisconnectRequest();
                    disconreq.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();

                    m_oCommunicationProvider.Abort( disconreq.Xml );
                }

                if ( m_oCommunicationProvider.Initialized() )
                {
                    m_oCommunicationProvider.Terminate();
                }

                if ( signalContainer )
                    SignalPreparedToReleaseCommunication();
            }
            catch ( Exception ex )
            {
                Logger.Error( "TerminateCommunication: Exception...", ex );
            }
        }

        /// <summary>
        /// Answers commands removed from the queue by ClearWithResponse: items whose State is
        /// Processed or later are skipped, transaction commands go through OnTransactionResponse,
        /// and other work items get no response.
        /// </summary>
        private void WorkerQueue_WorkItemDeleted( object sender, WorkItemEventArgs e )
        {
            try
            {
                Logger.Warn( "WorkItem deleted with response" );

                if ( ( e.WorkItem.State >= State.Processed ) ) return;

                TransactionCommand transactionCommand = e.WorkItem as TransactionCommand;
                if ( transactionCommand != null )
                {
                    OnTransactionResponse( transactionCommand );
                }
                else
                {
                    return;
                }
            }
            catch ( Exception ex )
            {
                Logger.Error( "WorkItemDeleted: Exception...", ex );
            }
        }

        /// <summary>
        /// Only tells the frame that the function list may have changed.
        /// </summary>
        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }

        /// <summary>
        /// Destroys the communication provider and writes the settings to the global config file
        /// that InitializeDtmConfig reads on the next start; errors are logged and release still
        /// reports true.
        /// </summary>
        public override bool Callback_PrepareToRelease()
        {
            try
            {
                if ( m_oCommunicationProvider != null )
                    m_oCommunicationProvider.Destroy();

                //Gloabl config
                m_DtmUserConfig.Write2ConfigFile( m_DtmUserConfig.GlobalConfigPath );
            }
            catch ( Exception ex )
            {
                if ( Logger != null )
                    Logger.Error( "Exception in Callback_PrepareToRelease", ex );
            }

            return true;
        }

        public override bool Callback_PrepareToDelete()
        {
            return true;
        }

        /// <summary>
        /// Returns the RSL200 device identification XML from the DTM's Xml folder whatever device
        /// type or protocol is requested; XElement.Load throws if the file is missing.
        /// </summary>
        public override string Callback_GetDeviceIdentificationInformation(
            CdmDeviceType oRequestDeviceType, 
            string oProtocolId )
        {
            return XElement.Load( 
                                Path.Combine(
                                    m_DtmUserConfig.Get<string>("Dtm.Dir"),
                                    "Xml\\DTMDeviceTypeIdent.RSL200.xml" ) ).ToString();
        }

        /// <summary>
        /// Expects FDT system GUI label XML, not a plain label: its inner label becomes the base
        /// label and the log service's logger base name, then the parent DTM is notified.
        /// </summary>
        public override void SetSystemGuiLabel( string oSystemGuiLabel )
        {
            Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT systemGuiLabel = null;

            try
            {
                systemGuiLabel = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>( oSystemGuiLabel );

                base.SetSystemGuiLabel( systemGuiLabel.SystemGuiLabel.SystemGuiLabel1 );

                ILogService logservice = GetLookup().LookFor<ILogService>();
                if ( logservice != null )
                {
                    logservice.LoggerBaseName = systemGuiLabel.SystemGuiLabel.SystemGuiLabel1;
                    Logger.DebugFormat( "LoggerBaseName changed to '{0}'", logservice.LoggerBaseName );
                }

                Parent_SignalParameterChanged();
            }
            catch ( Exception ex )
            {
                m_logger.Error( "Exception in SetSystemGuiLabel", ex );
            }
        }

        /// <summary>
        /// Tells the primary parent DTM in the frame's topology that this child's parameters
        /// changed. Returns quietly when the container offers no topology, no primary parent tag
        /// exists, or the parent DTM does not implement IFdtEvents.
        /// </summary>
        public void Parent_SignalParameterChanged()
        {
            IFdtTopology topology = null;
            Telnelin.FDT.Xml.DTMSystemTagList.FDT pnDtmSystemTag = null;
            IFdtEvents parentEvents = null;

            try
            {
                topology = this.GetIFdtContainer() as IFdtTopology;

                if ( topology == null )
                    return;

                pnDtmSystemTag 
                    = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>( topology.GetParentNodes( GetSystemTag() ) );

                if ( pnDtmSystemTag == null 
                    || pnDtmSystemTag.DtmParentList == null || pnDtmSystemTag.DtmParentList.DtmPrimaryParentSystemTag == null
                    || String.IsNullOrEmpty( pnDtmSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag ) )
                {
                    return;
                }

                parentEvents = topology.GetDtmForSystemTag( pnDtmSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag )
                                    as IFdtEvents;

                if ( parentEvents == null )
                    return;

                parentEvents.OnChildParameterChanged( GetSystemTag() );
            }
            catch ( Exception ex )
            {
                m_logger.Error( "Exception in Parent_SignalParameterChanged", ex );
            }
            finally
            {
                // A parent DTM obtained through GetDtmForSystemTag is released with the same tag,
                // also when OnChildParameterChanged throws.
                if ( parentEvents != null )
                {
                    // release parent dtm
                    topology.ReleaseDtmForSystemTag( pnDtmSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag );
                }
            }


        }

        #endregion

        #region IFdtDtm

        /// <summary>
        /// Only "SystemGuiLabel" is answered; any other name returns null, and a null name throws
        /// NullReferenceException.
        /// </summary>
        public object _GetItem( string itemName )
        {
            if (itemName.Equals("SystemGuiLabel"))
            {
                return GetSystemGuiLabel();
            }

            return null;
        }

        /// <summary>
        /// Accepts every item without storing it.
        /// </summary>
        public bool _SetItem( string itemName, object itemValue )
        {
            return true;
        }


        /// <summary>
        /// Load errors are logged and shown to the user instead of being passed on to the frame.
        /// </summary>
        public void _Load( System.Runtime.InteropServices.UCOMIStream stream )
        {
            try
            {
                base._Load( stream );
            }
            catch ( System.Exception e )
            {
                if ( Logger != null )
                    Logger.Fatal( "Exception on _Load project data", e );

                string aString
                    = Resources.ResourceManager.GetString("MsgLoadError", m_cultureSwitcher.Language);
                
                ShowErrorMessage( "MsgErrorCaption", String.Format( aString, GetSystemGuiLabel() ) );
            }
        }

        /// <summary>
        /// Publishes pending model data before saving unless the data-set lock is held, such as
        /// during a running download or upload.
        /// </summary>
        public void _Save( System.Runtime.InteropServices.UCOMIStream stream, bool fClearDirty )
        {
            if ( !GetPersistenceManager().HasLock() )
                GetPersistenceManager().Publish( false, false );

            base._Save( stream, fClearDirty );
        }

        /// <summary>
        /// Lets the open UIs react to the completed save.
        /// </summary>
        public override void OnAfterSave()
        {
            m_uiLookupHandler.UpdateUI( UILookupHandler.InvokeId.Saved, null );
        }

        #endregion

        #region IDtmContainer
        /// <summary>
        /// After the base registration, gives the control the DTM lookup if it accepts one, and
        /// records the control's own lookup so UpdateUI and CheckConfirmation can reach it.
        /// </summary>
        public bool _RegisterActiveXControl(
            string progId,
            string invokeId,
            IDtmActiveXControl activeXControl,
            bool LockDataSet )
        {
            bool retValue = base._RegisterActiveXControl( progId, invokeId, activeXControl, LockDataSet );

            IAssociatableLookup associatableLookup = activeXControl as IAssociatableLookup;
            if ( associatableLookup != null )
                associatableLookup.AssociateLookup( GetLookup() );

            Lookup.IProvider lookupProvider = activeXControl as Lookup.IProvider;
            if ( lookupProvider != null )
            {
                Lookup lookup = lookupProvider.GetLookup();
                if ( lookup != null )
                {
                    m_uiLookupHandler.RegisterUILookup( progId, invokeId, lookupProvider, lookup );
                }
            }

            return retValue;
        }

        /// <summary>
        /// Removes the control's lookup; when the persistence manager's state is not Saved, the
        /// base lock-publish-unlock sequence runs.
        /// </summary>
        public bool _UnregisterActiveXControl( string invokeId, bool unlockDataSet )
        {
            bool retValue = base._UnregisterActiveXControl( invokeId, unlockDataSet );

            m_uiLookupHandler.UnregisterUILookup( invokeId );

            if ( GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.Saved )
                LockPublishUnlockSequence();

            return retValue;
        }

        #endregion

        #region IdmStateObserver
        /// <summary>
        /// Called by the state tracker for the triggers registered in Callback_Initialize.
        /// </summary>
        public void OnStateTransition(DTMState eFrom, DTMState eTo, string oCommunicationError)
        {
            // state transition from online-operation
            if ( eFrom == DTMState.STATE_ONLINE_ACTIVE )
            {
            }

            // Once the channel is set the DTM connects to the device with its bus information.
            if ( eTo == DTMState.CommunicationSet && !Connected && m_workerQueue != null )
            {
                // Connecting is set before the connect is queued; OnConnectResponse later moves
                // the state to ConnectedIdle or Closed. Nothing happens when already connected or
                // when no worker queue exists yet.
                this.ConnectionState = eConnectionState.Connecting;
                m_workerQueue.Add( new ConnectCommand( this, m_busInfoService.LeStdComConfig ) );
            }
        }

        /// <summary>
        /// The frame has set a channel: the transactions get their worker queue.
        /// </summary>
        public override bool Callback_PrepareCommunication()
        {
            // Creates the queue only once, so later channel setups reuse it with the same event
            // handlers.
            if ( m_workerQueue == null )
            {
                m_workerQueue = new WorkQueue( "PlutoDTM" );
                m_workerQueue.WorkerException += WorkerQueue_WorkerException;
                m_workerQueue.WorkItemDeleted += WorkerQueue_WorkItemDeleted;
            }
            return true;
        }
        #endregion

        #region IRS6045TransactionService
        /// <summary>
        /// The shorter overloads all fill in defaults: a transparent request to the remote side,
        /// timeout 10, keep-alive true and no special behavior.
        /// </summary>
        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB )
        {
            TransactionRequest(
                invokeId,
                sendData,
                cbLookup,
                onTransactionCB,
                eEmbGWTeleType.TransparentReq,
                eEmbGWAddress.RemoteSide );
        }

        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, uint timeout, bool keepAlive )
        {
            TransactionRequest(
                invokeId,
                sendData,
                cbLookup,
                onTransactionCB,
                eEmbGWTeleType.TransparentReq,
                eEmbGWAddress.RemoteSide,
                timeout,
                keepAlive );
        }

        /// <summary>
        /// Takes an explicit gateway type and address but keeps the default timeout of 10 and
        /// keep-alive true.
        /// </summary>
        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, eEmbGWTeleType type,
                                        eEmbGWAddress remoteAddr )
        {
            TransactionRequest( invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr,
                                10u, true );
        }

        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, eEmbGWTeleType type,
                                        eEmbGWAddress remoteAddr, uint timeout )
        {
            TransactionRequest( invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr, timeout, true );
        }

        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, eEmbGWTeleType type, 
                                        eEmbGWAddress remoteAddr, uint timeout, bool keepAlive )
        {
            TransactionRequest( invokeId, sendData, cbLookup, onTransactionCB, 
                                type, remoteAddr, timeout, keepAlive, eSpecialBehavior.None );
        }

        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, eEmbGWTeleType type,
                                        eEmbGWAddress remoteAddr, eSpecialBehavior specialBehavior )
        {
            TransactionRequest( invokeId, sendData, cbLookup, onTransactionCB, 
                                type, remoteAddr, 10u, true, specialBehavior );
        }

        /// <summary>
        /// Requests made while not Connected are dropped without any callback, so the caller gets
        /// no OnTransactionResponse. Otherwise the heartbeat pauses until a response arrives, the
        /// payload is wrapped by the serializer with address and type, and the command is queued
        /// with its timeout, keep-alive and special behavior.
        /// </summary>
        public void TransactionRequest( string invokeId, byte[] sendData, Lookup cbLookup,
                                        TransactionCB onTransactionCB, eEmbGWTeleType type,
                                        eEmbGWAddress remoteAddr, uint timeout, bool keepAlive, eSpecialBehavior specialBehavior )
        {
            if ( !Connected )
            {
                return;
            }

            SuspendHeartBeat();

            sendData = m_protSerializer.Serialize( remoteAddr, type, sendData );

            TransactionCommand transactionCommand
                = new TransactionCommand( this, invokeId, sendData, cbLookup, onTransactionCB );

            transactionCommand.Timeout = timeout;
            transactionCommand.KeepAlive = keepAlive;
            transactionCommand.SpecialBehavior = specialBehavior;

            m_workerQueue.Add( transactionCommand );
        }

        /// <summary>
        /// Stops the heartbeat even without a queue; with one, the disconnect is queued and the
        /// state becomes WantClose, and OnDisconnectResponse completes the teardown.
        /// </summary>
        public void DisconnectRequest( DisconnectCB onDisconnectCB )
        {
            StopHeartBeat();

            if ( m_workerQueue != null )
            {
                m_workerQueue.Add( new DisconnectCommand( this, onDisconnectCB ) );
                this.ConnectionState = eConnectionState.WantClose;
            }
        }

        /// <summary>
        /// Common completion of queued transactions: errors are logged and shown unless
        /// OmitUserInformationOnError is set, received bytes are deserialized and the gateway
        /// addressing is attached as DataLookup, and the result goes to the callback lookup or,
        /// only when that is null, to the callback.
        /// </summary>
        public void OnTransactionResponse( ITransactionCommand command )
        {
            if ( command.Exception != null )
            {
                Logger.Error( "Communication-Error (OnTransactionResponse):", command.Exception );

                if ( command.SpecialBehavior != eSpecialBehavior.OmitUserInformationOnError )
                {
                    ShowErrorMessage(
                        "MsgTransactionErrorCaption",
                        Resources.ResourceManager.GetString("MsgTransactionError", m_cultureSwitcher.Language),
                        command.Exception );
                }
            }

            if ( command.RecvTele != null && command.RecvTele.Length > 0 )
            {
                // Needs m_protSerializer, which TerminateCommunication sets to null only after
                // clearing the queue.
                command.RecvData = m_protSerializer.Deserialize( command.RecvTele );

                EmbGWData remoteData = new EmbGWData();
                remoteData.GWType = m_protSerializer.Type;
                remoteData.LocalAddr = m_protSerializer.LocalAddr;
                remoteData.RemoteAddr = m_protSerializer.RemoteAddr;

                command.DataLookup = Lookups.Singleton( remoteData );
            }


            // A callback lookup takes precedence: when both are set, the delegate is never
            // invoked.
            if ( command.CBLookup != null )
            {
                m_uiLookupHandler.UpdateUI( command.CBLookup,
                                            UILookupHandler.InvokeId.TransactionComplete,
                                            command );
            }
            else if ( command.OnTransactionCB != null )
            {
                command.OnTransactionCB.Invoke( command );
            }

            // Restarts the heartbeat that TransactionRequest suspended.
            ResumeHeartBeat();
        }
        #endregion

        #region Interface ICommunicationEnvironment
        /// <summary>
        /// The channel's connect is answered: the gateway session is opened on it, and the heartbeat
        /// keeps it while the DTM stays connected.
        /// </summary>
        public void OnConnectResponse( ConnectCommand command )
        {
            // A failed channel connect ends in Closed with an error message, without going through
            // TerminateCommunication.
            if ( command.Exception != null )
            {
                this.ConnectionState = eConnectionState.Closed;
                ShowErrorMessage( "MsgConnectErrorCaption",
                    String.Format( Resources.ResourceManager.GetString( "MsgConnectError", m_cultureSwitcher.Language ),
                                   m_busInfoService.LeStdComConfig.DevName ),
                    command.Exception );
                return;
            }

            // Device data from the connect response is stored before the session starts, whether
            // or not the high-level connect succeeds, and a new serializer is created for this
            // session.
            PersistNewDeviceInformation( command.ConnectResponse );
            m_protSerializer = new EmbGW2ProtSerializer();

            if ( PerformHighLevelConnect() )
            {
                // ConnectedInterface is set before ConnectionState so handlers of the state change
                // see the right interface; any interface other than Bluetooth is reported as LAN.
                this.ConnectedInterface = m_busInfoService.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Bluetooth
                    ? eConnectedInterface.Bluetooth : eConnectedInterface.LAN;
                // Setting ConnectedIdle also queues the visual-identify request in the setter,
                // which can pass TransactionRequest now because the serializer exists and
                // Connected is true.
                this.ConnectionState = eConnectionState.ConnectedIdle;
                StartHeartBeat();
            }
            else
            {
                TerminateCommunication( false );
            }
        }

        /// <summary>
        /// TerminateCommunication(true) signals the frame, matching the asynchronous answer given
        /// by Callback_PrepareToReleaseCommunication; the error message and the caller's callback
        /// come after it.
        /// </summary>
        public void OnDisconnectResponse( DisconnectCommand command )
        {
            TerminateCommunication( true );

            if ( command.Exception != null )
            {
                ShowErrorMessage( "MsgDisconnectErrorCaption", Resources.ResourceManager.GetString("MsgDisconnectError", m_cultureSwitcher.Language),
                                  command.Exception );
            }

            if ( command.OnDisconnectCB != null )
                command.OnDisconnectCB.Invoke( command );
        }
        #endregion


        #region internals

        /// <summary>
        /// Replaces the bus configuration with the device's own and marks it dirty, only when the
        /// response exists, has no exception and carries a configuration.
        /// </summary>
        public void PersistNewDeviceInformation( ConnectResponse connectResponse )
        {
            // persist new device specific configuration
            if ( connectResponse != null
                && connectResponse.Exception == null
                && connectResponse.LeStdComConfig != null )
            {
                m_busInfoService.LeStdComConfig = connectResponse.LeStdComConfig;
                m_busInfoService.IsDirty = true;
            }
        }

        /// <summary>
        /// Starts an upload-on-connect directly on the calling thread without comparing checksums;
        /// FinishUploadOnConnect releases the data-set lock only if one is held and sets the Idle
        /// status.
        /// </summary>
        private void StartUploadOnConnect( object state )
        {
            var uploadParameter
                = new DtmUploadParameter(
                    m_lookup, m_MainSyncContext,
                    DtmOnlineParameter.eOnlineParameterType.UploadOnConnect );

            uploadParameter.UploadParams( String.Empty, FinishUploadOnConnect );
        }

        #endregion

    }
}
