// The RS6045 DTM's implementation class. It works with the coclass (CdmDTMCore), the services this
// folder's files look up (DtmOnlineParameter, DtmDownloadParameter, DtmUploadParameter,
// RS6045BusInfoService, DtmAuthenticationService), the view RS6045View (040: its update reasons,
// ProgId and lookups) and the strings of this folder's Properties.Resources; it is built like the
// other device DTMs over dtmMANAGERWrapper.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using dtmMANAGERWrapper;
using Jigfdt.Fdt100;
using log4net;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.GW;
using Telnelin.AuthenticationService;
using Telnelin.Common.Crypt;
using Telnelin.Common.Data;
using Telnelin.DevicePool;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.ModelDataService;
using Telnelin.FDT.RS6045DTM.Authentication;
using Telnelin.FDT.RS6045DTM.OnlineParameter;
using Telnelin.FDT.RS6045DTM.Properties;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.ModelDesc;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;
using Telnelin.Xml;
using Limits = Telnelin.RS6045UI.Fields.Constants;
using DTMState = dtmMANAGERWrapper.CdmDTMStateMachine.DTMState;
using Option = Telnelin.FDT.RS6045DTM.UIUpdateHelper.eUIUpdateOption;

namespace Telnelin.FDT.RS6045DTM
{
    /// <summary>The functions the RS6045 DTM offers the frame.</summary>
    public static class FUNCTION_ID
    {
        /// <summary>
        /// Callback_Initialize creates functions for the ids 1 through 6 and makes HelpFunctionId
        /// the default; each id passed to CreateFunction must be distinct, since the function
        /// manager keys the functions by it.
        /// </summary>
        public const int ConfigFunctionId = 1;
        public const int FirmwareUpdateFunctionId = 2;
        public const int CommLogFunctionId = 3;
        public const int ServiceFunctionId = 4;
        public const int HelpFunctionId = 5;
        public const int IdentifyDevice = 6;
        public const int TCIStartC2 = 7;
        public const int TCIStartC2_2 = 8;
    }

    /// <summary>
    /// The frame never reaches this class over COM directly: the coclass CdmDTMCore is created by
    /// ProgId and forwards each call to an instance of this class.
    /// </summary>
    [ComVisible(false)]
    public class CdmDTMCoreImpl : CdmDTMBase, IdmStateObserver, ICommunicationEnvironment,
                                  IRS6045TransactionService, ITransactionService, IConnectionState, Lookup.IProvider
    {
        #region Constants
        /// <summary>
        /// Callback_VerifyDeviceType compares this name with the selected device type's version
        /// name and rejects the type on any mismatch.
        /// </summary>
        private const string DEVICETYPE_NAME = "RSL 400";
        /// <summary>
        /// The selected device type must list a bus category for this protocol id;
        /// SupportetProtocolUuid hands the same value out.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";
        /// <summary>
        /// Every view function created in Callback_Initialize uses this ProgId, and DownloadRequest
        /// refuses to start unless a view with this ProgId is open.
        /// </summary>
        private const string RS6045UI_PROGID = "Telnelin.FDT.RS6045UI.RS6045View";
        /// <summary>
        /// Interval in milliseconds for System.Timers.Timer: 10000 ms gives one system-info request
        /// after every 10 seconds without a transaction.
        /// </summary>
        private const int HeartBeatTime = 10000;
        #endregion

        #region private members
        /// <summary>
        /// Holds volatile entries that are recomputed at each start and persistent entries whose
        /// defaults a stored config file can extend; it is persisted both through the persistence
        /// manager and, on release, to GlobalConfigPath.
        /// </summary>
        private readonly DtmDataStorage m_DtmUserConfig = new DtmDataStorage();
        /// <summary>
        /// The DTM tag: set from the device type name in Callback_Initialize, replaced by the
        /// parameter document, and registered as a persistent item.
        /// </summary>
        private readonly CdmStringObject m_oTag = new CdmStringObject();
        /// <summary>
        /// Stays null until the first GetLookup call, which builds every service at once.
        /// </summary>
        private LazyServiceLookup m_lookup;
        private UILookupHandler m_uiLookupHandler;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        private TypeIdentService m_typeIdentService;
        private DtmModelDataService m_configService;
        private DtmModelDataService m_miscService;
        private DtmModelDataService m_commService;
        private DtmModelDataService m_pnCommService;
        private DtmModelDataService m_pnImService;
        private RS6045BusInfoService m_busInfoService;
        private DeviceIdentityService<IdentParamsRsl400> m_devIdentityService;
        private DeviceManager m_DeviceManager;
        private AliasSelector m_AliasSelector;
        private IHelpSupport m_HelpSupport;
        /// <summary>
        /// Constructor steps run before any logger can resolve, so their results are kept here;
        /// Callback_Initialize writes them to the log and clears the list.
        /// </summary>
        private readonly System.Collections.Generic.List<string> m_CachedMessages = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Captured in Callback_Initialize; RunOnMain sends work to it, and while it is null
        /// RunOnMain runs the work inline.
        /// </summary>
        private SynchronizationContext m_MainSyncContext;

        /// <summary>
        /// Null whenever no heartbeat runs: StartHeartBeat creates it on connect, and StopHeartBeat
        /// disposes it and sets it back to null.
        /// </summary>
        private System.Timers.Timer _heartBeatTimer;
        private CdmCommunicationProvider m_oCommunicationProvider;
        /// <summary>
        /// Created once in Callback_PrepareCommunication; connect, transaction and disconnect
        /// commands are all added to it. OnStateTransition and DisconnectRequest test it for null,
        /// because it does not exist until then.
        /// </summary>
        private WorkQueue m_workerQueue;
        /// <summary>
        /// Created anew on each successful channel connect and set to null in
        /// TerminateCommunication; it wraps every payload with the gateway header and unwraps each
        /// answer.
        /// </summary>
        private EmbGW2ProtSerializer m_protSerializer;
        /// <summary>
        /// Starts as Closed and changes only through the ConnectionState setter, so every change
        /// reaches both the view and the event.
        /// </summary>
        private eConnectionState m_connState = eConnectionState.Closed;
        private eConnectedInterface m_connectedInterface;
        #endregion

        #region Construction
        /// <summary>
        /// Each part is set up on its own, so one failure does not stop the rest; the outcome is kept
        /// and logged in Callback_Initialize, where the logger first resolves.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            // Each Step catches its own exception, so a failing part leaves its field null while
            // the remaining parts are still built.
            Step("Lookup", () => Lookup.InitializeDependencies());
            Step("DTM config", InitializeDtmConfig);
            Step("communication provider", () =>
            {
                m_oCommunicationProvider = new CdmCommunicationProvider();
                // When the communication provider signals an abort, communication ends without
                // signalling the container, the same path a failed session connect takes.
                m_oCommunicationProvider.SignalOnAbort += (s, e) => TerminateCommunication(false);
            });
            Step("UI lookup handler", () => m_uiLookupHandler = new UILookupHandler());
            Step("help support", () => m_HelpSupport = new HelpSupport());

            // The device manager and the alias selector both read their XML from the Devices
            // subfolder of the folder this assembly lies in.
            string xmlFolder = Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Devices");
            Step("device manager", () => { m_DeviceManager = new DeviceManager(); m_DeviceManager.Initialize(xmlFolder); });
            Step("alias selector", () => { m_AliasSelector = new AliasSelector(); m_AliasSelector.Initialize(xmlFolder); });
        }

        /// <summary>
        /// Records " Initializing &lt;what&gt;..." and then either " Done!" or " Failed: " followed
        /// by the exception text. For example, a throwing help support leaves the two entries "
        /// Initializing help support..." and " Failed: ...", and construction goes on with the next
        /// step.
        /// </summary>
        private void Step(string what, Action action)
        {
            m_CachedMessages.Add(" Initializing " + what + "...");
            try
            {
                action();
                m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }
        }

        /// <summary>
        /// The volatile paths are taken from the running assembly and the user's application data
        /// folder; the persistent entries are defaults that a stored file can extend.
        /// </summary>
        private void InitializeDtmConfig()
        {
            m_DtmUserConfig.Add("Dtm.Dir", StorageType.Volatile, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            m_DtmUserConfig.Add("App.UserDir", StorageType.Volatile, Application.UserAppDataPath);
            // The same path is read below and written again in Callback_PrepareToRelease, so the
            // persistent settings carry over from one session to the next.
            m_DtmUserConfig.GlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Telnelin.FDT.RS6045DTM.Config");
            m_DtmUserConfig.Add("Dtm.Help", StorageType.Volatile, String.Empty);

            // Communication timeouts (seconds) and the factor for connections slower than the bridge
            m_DtmUserConfig.Add("Comm.Timeout.Default", StorageType.Persistent, 10u);
            m_DtmUserConfig.Add("Comm.Timeout.Firmware", StorageType.Persistent, 60u);
            m_DtmUserConfig.Add("Comm.Timeout.Config", StorageType.Persistent, 60u);
            m_DtmUserConfig.Add("Comm.Timeout.Logging", StorageType.Persistent, 12u);
            m_DtmUserConfig.Add("Comm.Timeout.FactorSlowConn", StorageType.Persistent, 5u);

            // The stored entries are added as persistent items after the defaults; when there is
            // no file, only the defaults above exist.
            if (File.Exists(m_DtmUserConfig.GlobalConfigPath))
            {
                SerializableStorage config = DataSerializer.Deserialize<SerializableStorage>(m_DtmUserConfig.GlobalConfigPath);
                m_DtmUserConfig.Add(config, StorageType.Persistent);
            }
        }
        #endregion

        #region Lookup
        /// <summary>
        /// Builds the lookup on the first call and returns the same instance afterwards. Whichever
        /// caller comes first (_InitNew, Logger, Callback_Initialize and others) builds it, so
        /// every service the other methods use exists once any of them has run.
        /// </summary>
        public Lookup GetLookup()
        {
            if (m_lookup == null)
            {
                string dtmDirectory = m_DtmUserConfig.Get<string>("Dtm.Dir");
                m_lookup = new LazyServiceLookup();
                m_lookup.Add(m_DtmUserConfig);
                // The log service is added before the other services so that Logger can resolve
                // through this lookup.
                m_lookup.Add(new Telnelin.LogServiceImpl.LogService(Path.Combine(dtmDirectory, "Xml\\Log4NetConfig.xml"), Telnelin.FDT.DTMCommon.DTMCommon.DtmLogFileName));
                // The DTM adds itself, so the services and views find its transaction service,
                // connection state and communication environment here.
                m_lookup.Add(this);
                // The culture switcher exists only from this point, so Language returns null until
                // the lookup has been built.
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add(m_cultureSwitcher);
                m_lookup.Add(m_AliasSelector);
                m_lookup.Add(m_DeviceManager);
                m_lookup.Add(m_HelpSupport);

                // The scanner's beam and field limits and its field-pair parameter names, which the
                // field editor and the view's field pages look up.
                m_lookup.Add(new Telnelin.FieldEditor.FieldAccessProfile(Limits.BEAM_COUNT, Limits.REF_CONT_GAP, Limits.MIN_BEAM_RADIUS,
                    Limits.MAX_PROT_BEAM_RADIUS, Limits.MAX_WARN_BEAM_RADIUS, Limits.BEAM_ANGLE_DELTA, Limits.ANGLE_RANGE, Limits.START_ANGLE,
                    Limits.FIRST_IDX_180, Limits.LAST_IDX_180, Limits.MAX_BEAM_RADIUS, Limits.MIN_RECTANGLE_WIDTH,
                    Limits.BEAM_OFFSET_POSITIONS, Limits.FIELD_START_POINT, Limits.FieldPattern));
                m_lookup.Add(new Telnelin.FieldEditor.ParameterAccessProfile(Limits.BANK_USAGE, false, false,
                    ConfigDescrModel.FP, ConfigDescrModel.FPDesc, ConfigDescrModel.FPMonMod, ConfigDescrModel.FPMod, ConfigDescrModel.FPModA,
                    ConfigDescrModel.FPSeqMod, ConfigDescrModel.FPSeqModAset, ConfigDescrModel.FPFollowers, ConfigDescrModel.FPInputModSet,
                    ConfigDescrModel.FPInputMod, ConfigDescrModel.FPInputModAset, ConfigDescrModel.FPSwitchTim, ConfigDescrModel.FieldPairType));

                m_typeIdentService = new TypeIdentService(m_lookup);
                m_lookup.Add(m_typeIdentService);

                // The five model data services are named Config, Misc, Comm, PnComm and PnIm. Each
                // gets the UI lookup handler for view updates, and Callback_Initialize registers
                // each one with the persistence manager.
                m_configService = new DtmModelDataService("Config", m_uiLookupHandler, m_lookup);
                // Of the five containers, only the Config one gets a de/encoder here.
                m_configService.DeEncoder = new XorDeEncoder(0xff);
                m_lookup.Add(m_configService);
                m_miscService = new DtmModelDataService("Misc", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_miscService);
                m_commService = new DtmModelDataService("Comm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_commService);
                m_pnCommService = new DtmModelDataService("PnComm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_pnCommService);
                m_pnImService = new DtmModelDataService("PnIm", m_uiLookupHandler, m_lookup);
                m_lookup.Add(m_pnImService);

                // Its UploadOnConnectRequest event is subscribed in Callback_Initialize and
                // decides whether a connect is followed by an upload.
                m_devIdentityService = new DeviceIdentityService<IdentParamsRsl400>(m_lookup, m_uiLookupHandler);
                m_lookup.Add(m_devIdentityService);

                // Holds the LeStdComConfig used by every connect; _InitNew fills it from a
                // template, and a connect response can replace it.
                m_busInfoService = new RS6045BusInfoService(m_lookup);
                m_lookup.Add(m_busInfoService);
            }
            return m_lookup;
        }
        #endregion

        #region public properties
        /// <summary>
        /// This is null before GetLookup has run; ResourceManager.GetString with a null culture
        /// falls back to the current UI culture.
        /// </summary>
        public CultureInfo Language { get { return m_cultureSwitcher == null ? null : m_cultureSwitcher.Language; } }
        public EmbGW2ProtSerializer EmbGWProtSerializer { get { return m_protSerializer; } }
        public string SupportetProtocolUuid { get { return SUPPORTED_PROTOCOL_UUID; } }
        public string SystemTag { get { return GetSystemTag(); } }
        public CdmCommunicationProvider CommunicationProvider { get { return m_oCommunicationProvider; } }

        /// <summary>
        /// Resolved lazily and cached. It stays null while no log service can be found, so the next
        /// access tries again.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    ILogService ls = GetLookup().LookFor<ILogService>();
                    if (ls != null)
                        m_logger = ls.GetLogger(GetType().Name);
                }
                return m_logger;
            }
        }

        public event ConnectionStateChanged ConnectionStateChanged;

        /// <summary>
        /// Setting the value it already holds does nothing, so listeners get no duplicate notices.
        /// Otherwise the view is updated through the UI lookup handler before the
        /// ConnectionStateChanged event fires, and the event is where _Config hooks in the
        /// authentication service.
        /// </summary>
        public eConnectionState ConnectionState
        {
            get { return m_connState; }
            private set
            {
                if (m_connState == value)
                    return;
                m_connState = value;
                var e = new ConnectionStateChangedEventArgs(m_connState);
                m_uiLookupHandler.UpdateUI((int)Option.CONNECTION_STATE_CHANGED, e);
                if (ConnectionStateChanged != null)
                    ConnectionStateChanged(e);
            }
        }

        /// <summary>
        /// Compares the numeric enum values: ConnectedIdle and every state declared with a value
        /// above it count as connected.
        /// </summary>
        public bool Connected { get { return ConnectionState >= eConnectionState.ConnectedIdle; } }

        public eConnectedInterface ConnectedInterface
        {
            get { return m_connectedInterface; }
            private set { m_connectedInterface = value; }
        }
        #endregion

        #region Dtm(FDT)-Interface
        public override void _InitNew()
        {
            // The frame's persistence InitNew comes before any toolkit callback: the services exist from here on.
            GetLookup();
            // A new data set takes its connection settings from the XML template in the Xml folder
            // before the base class initialises.
            m_busInfoService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\ComConfig.RSL400.Templ.xml"));
            base._InitNew();
        }

        public override bool _InitNew(string deviceType)
        {
            // The base call comes first, so GetDeviceType already returns the chosen type. Its
            // family and OEM are then copied into the type identification, which is marked dirty
            // so that the persistence manager stores it.
            bool retValue = base._InitNew(deviceType);
            CdmDeviceType oDevType = GetDeviceType();
            m_typeIdentService.DtmTypeIdent.DevFamily = oDevType.GetDeviceTypeInformation();
            m_typeIdentService.DtmTypeIdent.OemId = oDevType.GetOemByManufacturer(oDevType.GetManufacturerId());
            m_typeIdentService.IsDirty = true;
            return retValue;
        }

        /// <summary>
        /// The selected type is parsed from its XML and must pass both checks, the name first and
        /// then the protocol's bus category. Each failure logs a warning and returns false.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            DtmDeviceType selDevType = XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());
            if (selDevType.VersionInformation.Name != DEVICETYPE_NAME)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.", DEVICETYPE_NAME);
                return false;
            }
            if (selDevType.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Supported Protocol UUID '{0}' not found.", SUPPORTED_PROTOCOL_UUID);
                return false;
            }
            return true;
        }

        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            m_oTag.SetString(oDeviceType.GetVerInfo_Name());
            // Captures the context of the thread the frame initialises on; RunOnMain sends views,
            // message boxes and uploads back to it.
            m_MainSyncContext = SynchronizationContext.Current;

            if (m_CachedMessages.Count > 0)
            {
                Logger.Info("Messages during startup:");
                foreach (string m in m_CachedMessages)
                    Logger.Info(m);
                m_CachedMessages.Clear();
            }

            // The alias selector's OEM comes from the device type's manufacturer id, but only when
            // the constructor step that built the selector succeeded.
            if (m_AliasSelector != null)
                m_AliasSelector.Oem = Telnelin.Common.Oem.OemId.GetIdFromNumber(oDeviceType.GetManufacturerId());

            CultureSwitcher cs = GetLookup().LookFor<CultureSwitcher>();
            CdmPersistenceManager pm = GetPersistenceManager();
            // The persistence manager is added to the lookup, so the services built earlier can
            // find it as well.
            m_lookup.Add(pm);

            // Each item is registered and also gets the manager assigned, so its data can be
            // written and read with the data set.
            pm.RegisterPersistentItem(m_oTag);
            pm.RegisterPersistentItem(m_DtmUserConfig, m_DtmUserConfig.GetType().Name,
                CdmPersistenceItem.eImportState.ImportStateUnknown, CdmPersistenceItem.eOnlineParameterState.OPSUndefined);
            m_DtmUserConfig.PersistenceManager = pm;

            pm.RegisterPersistentItem(m_typeIdentService, m_typeIdentService.GetType().Name,
                CdmPersistenceItem.eImportState.ImportStateUnknown, CdmPersistenceItem.eOnlineParameterState.OPSUndefined);
            m_typeIdentService.PersistenceManager = pm;
            m_typeIdentService.TypeIdentificationChanged += TypeIdentificationChanged;

            m_devIdentityService.UploadOnConnectRequest += UploadOnConnectRequest;

            // The bus information never comes in with an import: the connection settings stay.
            pm.RegisterPersistentItem(m_busInfoService, typeof(LeStdComConfig).Name,
                CdmPersistenceItem.eImportState.DoNotImport, CdmPersistenceItem.eOnlineParameterState.OPSUndefined);
            m_busInfoService.PersistenceManager = pm;

            // Each model container is registered under its own container tag and is readable both
            // on import and as an online parameter.
            foreach (DtmModelDataService service in new[] { m_configService, m_miscService, m_commService, m_pnCommService, m_pnImService })
            {
                pm.RegisterPersistentItem(service, service.ParamContainer.Tag.ToString(),
                    CdmPersistenceItem.eImportState.Readable, CdmPersistenceItem.eOnlineParameterState.OPSReadable);
                service.PersistenceManager = pm;
            }
            // Validators are set for the Config, Misc and Comm containers only. The Config
            // validator also gets the field and parameter access profiles that GetLookup
            // registered.
            m_configService.ValidateDelegate = new ConfigModelValidator(m_configService, m_cultureSwitcher,
                m_lookup.LookFor<Telnelin.FieldEditor.FieldAccessProfile>(), m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>()).Validate;
            m_miscService.ValidateDelegate = new MiscModelValidator(m_miscService, m_cultureSwitcher).Validate;
            m_commService.ValidateDelegate = new CommModelValidator(m_commService, m_cultureSwitcher).Validate;

            CdmFunctionManager oFuncManager = GetFunctionManager();
            // These five functions open the same view ProgId and differ only in their application
            // id; each starts as not accepted.
            oFuncManager.CreateFunction(FUNCTION_ID.ConfigFunctionId, dmLibConst.ApplicationId.Configuration,
                RS6045UI_PROGID, IdmFunction.AcceptedState.NotAccepted, false);
            oFuncManager.CreateFunction(FUNCTION_ID.FirmwareUpdateFunctionId, dmLibConst.ApplicationId.LeApplet,
                RS6045UI_PROGID, IdmFunction.AcceptedState.NotAccepted, false);
            oFuncManager.CreateFunction(FUNCTION_ID.CommLogFunctionId, dmLibConst.ApplicationId.BusMonitor,
                RS6045UI_PROGID, IdmFunction.AcceptedState.NotAccepted, false);
            oFuncManager.CreateFunction(FUNCTION_ID.ServiceFunctionId, dmLibConst.ApplicationId.BurntableMemory,
                RS6045UI_PROGID, IdmFunction.AcceptedState.NotAccepted, false);
            oFuncManager.CreateFunction(FUNCTION_ID.HelpFunctionId, dmLibConst.ApplicationId.Info,
                RS6045UI_PROGID, IdmFunction.AcceptedState.NotAccepted, false);
            oFuncManager.SetDefaultFunctionId(FUNCTION_ID.HelpFunctionId);

            // The identify function is created through the other overload: it gets a localized
            // display name from this folder's resources, with no ProgId, and starts as pending.
            oFuncManager.CreateFunction(FUNCTION_ID.IdentifyDevice,
                Resources.ResourceManager.GetString("ToolIdentifyDevice", cs.Language),
                IdmFunction.AcceptedState.Pending, false);

            // Registers this object as the observer for CommunicationSet; the state tracker then
            // calls OnStateTransition, which starts the connect.
            GetStateMachine().GetStateTracker().AddTrigger(DTMState.CommunicationSet, this);
        }

        public override bool _Config(string userInfo)
        {
            bool retValue = base._Config(userInfo);
            CdmUserInfo oUserInfo = GetUserInfo();
            // The frame's user level, together with its OEM-service and administrator flags,
            // becomes the level the authentication service works with.
            eUserLevel userLevel = UserLevelWrapper.Convert(oUserInfo.GetUserLevel(), oUserInfo.IsOEMService(), oUserInfo.IsAdministrator());

            // The authentication service is built only once the lookup exists. It follows each
            // connection state change through the event it subscribes to here.
            if (m_lookup != null)
            {
                var authService = new DtmAuthenticationService(m_DtmUserConfig.Get<string>("Dtm.Dir"), m_uiLookupHandler, m_lookup, userLevel);
                ConnectionStateChanged += authService.OnConnectionStateChanged;
                m_lookup.Add(authService);
            }
            return retValue;
        }

        /// <summary>
        /// A persistent "Dtm.Lang" wins over the frame's language, a volatile one is overwritten,
        /// and a missing one is added as volatile. For example, with "Dtm.Lang" stored as
        /// persistent 1033 and the frame passing "1031", Convert.ToInt32 gives 1031, but the
        /// culture is built from 1033.
        /// </summary>
        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            int languageId = Convert.ToInt32(oDecimalLanguageId);
            if (m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Persistent)
                    languageId = m_DtmUserConfig.Get<int>("Dtm.Lang");
                else
                    m_DtmUserConfig.Set("Dtm.Lang", languageId);
            }
            else
            {
                m_DtmUserConfig.Add("Dtm.Lang", StorageType.Volatile, languageId);
            }

            CultureSwitcher cs = GetLookup().LookFor<CultureSwitcher>();
            cs.Language = new CultureInfo(languageId);
            // All five containers and the alias selector get the same culture, so texts and
            // validation messages match the view's language.
            foreach (DtmModelDataService service in new[] { m_configService, m_miscService, m_commService, m_pnCommService, m_pnImService })
                service.ParamContainer.Language = cs.Language;
            if (m_AliasSelector != null)
                m_AliasSelector.Language = cs.Language;
        }

        /// <summary>
        /// Routes the toolkit's global logging to the same log service the DTM uses; when no log
        /// service exists, nothing is changed.
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            ILogService ls = GetLookup().LookFor<ILogService>();
            if (ls != null)
            {
                dmLog4NetLogger.Instance.LogService = ls;
                CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);
            }
        }

        /// <summary>
        /// The frame sees the coclass's COM GUID, not the GUID of this implementation class.
        /// </summary>
        public override Guid Callback_GetClassId()
        {
            return typeof(CdmDTMCore).GUID;
        }

        /// <summary>
        /// Falls back to the base system GUI label when no tag is stored. The greedy pattern
        /// removes everything from the first '&lt;' to the last '&gt;' plus one following
        /// whitespace: "&lt;1&gt; Left" becomes "Left". It calls base.GetSystemGuiLabel, so it does
        /// not loop through the override below.
        /// </summary>
        public override string Callback_GetTag()
        {
            string result = m_oTag.GetString();
            if (string.IsNullOrEmpty(result))
            {
                string sysGuiLabel = base.GetSystemGuiLabel();
                if (!string.IsNullOrEmpty(sysGuiLabel))
                    result = new Regex("<.*>\\s?").Replace(sysGuiLabel, String.Empty);
            }
            return result;
        }

        /// <summary>
        /// When the frame has no label, the tag stands in for it.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string result = base.GetSystemGuiLabel();
            return string.IsNullOrEmpty(result) ? m_oTag.GetString() : result;
        }

        public override void Callback_GetDTMInformation(CdmDTMInformationDocument oInformationDocument)
        {
            oInformationDocument.LoadTemplateFromString(GetDTMInfomation());
        }

        public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, string oParameters, ref bool bExecuteAsynchronous)
        {
            return true;
        }

        /// <summary>
        /// Both parameters are ignored: every request gets the same identification XML, loaded from
        /// the Xml folder.
        /// </summary>
        public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            return XElement.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\DTMDeviceTypeIdent.RSL400.xml")).ToString();
        }

        private void TypeIdentificationChanged(TypeIdentification typeIdent, IManagedDevice2 md, bool initDefault)
        {
            // Each container rebuilds its model for the managed device, with defaults or without
            // them depending on initDefault.
            foreach (DtmModelDataService service in new[] { m_commService, m_configService, m_miscService, m_pnCommService, m_pnImService })
            {
                service.InitializeModel(md, initDefault);
                // A type set without defaults and before any stored data (as the RS4 import sets it
                // from its device selection) leaves a model without values: it starts from its
                // defaults, as after a chosen device; stored data read later replaces them.
                if (service.ParamContainer.HasModel() && service.ParamContainer.GetRootParameterSet() == null)
                    service.ParamContainer.InitializeDefaultValues();
            }
            // The views hear of the new type only after all five models have been rebuilt.
            m_uiLookupHandler.UpdateUI((int)Option.MODEL_SYNCHRONIZED, typeIdent);
        }

        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            // The parameter document carries the bus information and the tag;
            // Callback_SetParameterDocument reads both back.
            oParameterDocument.SetBusInformation(m_busInfoService);
            oParameterDocument.SetTag(Callback_GetTag());
        }

        /// <summary>
        /// Returns true when either the bus information became dirty or the tag changed, but only
        /// the bus information change is sent to the views. For example, unchanged bus information
        /// with the tag going from "A" to "B" returns true with no view update.
        /// </summary>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            bool retValue = false;
            oParameterDocument.GetBusInformation(m_busInfoService);
            if (m_busInfoService.IsDirty)
            {
                retValue = true;
                m_uiLookupHandler.UpdateUI((int)Option.BUS_INFORMATION_CHANGED, null);
            }
            string tag = oParameterDocument.GetTag();
            if (!m_oTag.GetString().Equals(tag))
            {
                retValue = true;
                m_oTag.SetString(tag);
            }
            return retValue;
        }

        /// <summary>
        /// Destroys the communication provider and writes the persistent settings to the global
        /// config file. Any exception is logged, and true is returned in every case, so release
        /// goes on.
        /// </summary>
        public override bool Callback_PrepareToRelease()
        {
            try
            {
                if (m_oCommunicationProvider != null)
                    m_oCommunicationProvider.Destroy();
                m_DtmUserConfig.Write2ConfigFile(m_DtmUserConfig.GlobalConfigPath);
            }
            catch (Exception ex)
            {
                if (Logger != null) Logger.Error("Exception in Callback_PrepareToRelease", ex);
            }
            return true;
        }

        public override bool Callback_PrepareToDelete() { return true; }

        /// <summary>
        /// Only the exact, case-sensitive name "SystemGuiLabel" is answered; any other name gives
        /// null.
        /// </summary>
        public object _GetItem(string itemName)
        {
            return itemName.Equals("SystemGuiLabel") ? GetSystemGuiLabel() : null;
        }

        /// <summary>
        /// Every item is accepted, and nothing is stored.
        /// </summary>
        public bool _SetItem(string itemName, object itemValue) { return true; }

        public new void _Save(System.Runtime.InteropServices.UCOMIStream stream, bool fClearDirty)
        {
            // While no lock is held, Publish is called on the persistence manager before the base
            // save. While a download or upload holds the lock, the save goes straight to the base.
            if (!GetPersistenceManager().HasLock())
                GetPersistenceManager().Publish(false, false);
            base._Save(stream, fClearDirty);
        }

        public override void OnAfterSave()
        {
            // Tells the registered views, through MODEL_SAVED, that the data set has been saved.
            m_uiLookupHandler.UpdateUI((int)Option.MODEL_SAVED, null);
        }

        public override bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            bool retValue = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);

            // A view that can be associated gets the DTM's lookup. A view that has its own lookup
            // is recorded under its ProgId and invoke id, so later UpdateUI calls reach it, until
            // _UnregisterActiveXControl removes it by the invoke id.
            IAssociatableLookup associatableLookup = activeXControl as IAssociatableLookup;
            if (associatableLookup != null)
                associatableLookup.AssociateLookup(GetLookup());

            Lookup.IProvider lookupProvider = activeXControl as Lookup.IProvider;
            if (lookupProvider != null && lookupProvider.GetLookup() != null)
                m_uiLookupHandler.RegisterUILookup(progId, invokeId, lookupProvider, lookupProvider.GetLookup());
            return retValue;
        }

        public override bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            bool retValue = base._UnregisterActiveXControl(invokeId, unlockDataSet);
            m_uiLookupHandler.UnregisterUILookup(invokeId);
            return retValue;
        }
        #endregion

        #region Download / Upload
        public bool CancelAction(string invokeId) { return false; }

        /// <summary>
        /// Works only under the data set lock; when the lock is refused, false is returned and the
        /// communicating status is left alone. The download starts on the main context, RunOnMain
        /// blocks until DownloadParams returns its start result, and FinishDownload later signals
        /// the frame and releases the lock.
        /// </summary>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            try
            {
                if (GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.Communicating);
                    if (!GetUIManager().IsOpen(RS6045UI_PROGID))
                    {
                        MessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadUINotOpened", Language),
                            Resources.ResourceManager.GetString("MsgDownloadCaption", Language), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Without an open view the request ends at once: FinishDownload signals
                        // failure and releases the lock taken above.
                        FinishDownload(invokeId, false);
                        return false;
                    }
                    var downloadParameter = new DtmDownloadParameter(m_lookup, m_uiLookupHandler, m_MainSyncContext);
                    bool retValue = false;
                    RunOnMain(() => retValue = downloadParameter.DownloadParams(invokeId, FinishDownload));
                    return retValue;
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null) m_logger.Error("Error in DownloadRequest", ex);
            }
            return false;
        }

        /// <summary>
        /// Pairs with the lock taken in DownloadRequest: the frame is told the result, then the
        /// lock and the communicating status are released.
        /// </summary>
        public void FinishDownload(string invokeId, bool result)
        {
            SignalDownloadFinished(invokeId, result);
            Unlock();
        }

        /// <summary>
        /// Follows the same lock, main-context and finish pattern as DownloadRequest, but needs no
        /// open view.
        /// </summary>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            try
            {
                if (GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.Communicating);
                    bool retValue = false;
                    RunOnMain(() => retValue = new DtmUploadParameter(m_lookup, m_MainSyncContext, DtmOnlineParameter.eOnlineParameterType.Upload)
                        .UploadParams(invokeId, FinishUpload));
                    return retValue;
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null) m_logger.Error("Error in UploadRequest", ex);
            }
            return false;
        }

        /// <summary>
        /// Pairs with the lock taken in UploadRequest, in the same order as FinishDownload.
        /// </summary>
        public void FinishUpload(string invokeId, bool result)
        {
            SignalUploadFinished(invokeId, result);
            Unlock();
        }

        /// <summary>
        /// On connect the device's checksums are compared with the data set's; an upload starts only
        /// when one differs.
        /// </summary>
        private void UploadOnConnectRequest(IDeviceIdentityData<IdentParamsRsl400> identData)
        {
            if (identData == null)
                return;
            IdentParamsRsl400 p = identData.IdentParams;
            // The Config part counts as equal when the device reports a null or empty config
            // checksum, or when its checksum, signature and config time all match. The four other
            // containers compare checksums only. For example, an empty config checksum together
            // with a different Misc checksum still starts an upload.
            bool differs =
                !(string.IsNullOrEmpty(p.ChecksumConfig) ||
                  (p.ChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum) &&
                   p.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature) &&
                   p.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime)))
                || !p.ChecksumMisc.Equals(m_miscService.ParamContainer.ConfigurationChecksum)
                || !p.ChecksumComm.Equals(m_commService.ParamContainer.ConfigurationChecksum)
                || !p.ChecksumPnComm.Equals(m_pnCommService.ParamContainer.ConfigurationChecksum)
                || !p.ChecksumPnIm.Equals(m_pnImService.ParamContainer.ConfigurationChecksum);
            // No upload starts when everything matches or when the lock is refused, for instance
            // while another transfer holds it.
            if (!differs || !GetPersistenceManager().LockDataSet())
                return;

            SetIsCommunicating(dmLibConst.CommunicatingStatus.Communicating);
            // This upload runs without a frame invoke id, so its completion only releases the lock
            // and signals nothing to the frame.
            RunOnMain(() => new DtmUploadParameter(m_lookup, m_MainSyncContext, DtmOnlineParameter.eOnlineParameterType.UploadOnConnect)
                .UploadParams(String.Empty, (id, result) => Unlock()));
        }

        /// <summary>
        /// Unlocks only when a lock is held, so a call without a lock just sets the status back to
        /// idle.
        /// </summary>
        private void Unlock()
        {
            if (GetPersistenceManager().HasLock())
                GetPersistenceManager().UnlockDataSet();
            SetIsCommunicating(dmLibConst.CommunicatingStatus.Idle);
        }

        /// <summary>
        /// SynchronizationContext.Send is synchronous, so the caller waits until the action has run
        /// on the main context; this is what lets the download and upload callers read retValue
        /// right after the call.
        /// </summary>
        private void RunOnMain(Action action)
        {
            if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
                m_MainSyncContext.Send(o => action(), null);
            else
                action();
        }
        #endregion

        #region Communication
        /// <summary>The frame has set a channel: the transactions get their worker queue.</summary>
        public override bool Callback_PrepareCommunication()
        {
            // Only the first call creates the queue; later calls keep it. Exceptions thrown by
            // queued commands are logged as fatal.
            if (m_workerQueue == null)
            {
                m_workerQueue = new WorkQueue("RS6045DTM");
                m_workerQueue.WorkerException += (s, e) => Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
            }
            return true;
        }

        /// <summary>Once the channel is set the DTM connects to the device with its bus information.</summary>
        public void OnStateTransition(DTMState eFrom, DTMState eTo, string oCommunicationError)
        {
            // The connect is queued only when not yet connected and the queue exists. Connecting
            // is set first, so the views see it before the command runs.
            if (eTo == DTMState.CommunicationSet && !Connected && m_workerQueue != null)
            {
                ConnectionState = eConnectionState.Connecting;
                m_workerQueue.Add(new ConnectCommand(this, m_busInfoService.LeStdComConfig));
            }
        }

        /// <summary>
        /// The channel's connect is answered: the gateway session is opened on it, and the heartbeat
        /// keeps it while the DTM stays connected.
        /// </summary>
        public void OnConnectResponse(ConnectCommand command)
        {
            // A failed connect closes the state and shows the device name from the bus information
            // together with the exception.
            if (command.Exception != null)
            {
                ConnectionState = eConnectionState.Closed;
                ShowErrorMessage("MsgConnectErrorCaption",
                    String.Format(Resources.ResourceManager.GetString("MsgConnectError", Language), m_busInfoService.LeStdComConfig.DevName),
                    command.Exception);
                return;
            }
            // The device information from the connect response replaces the stored connection
            // settings. The serializer is created before the session connect because
            // PerformHighLevelConnect serializes its request with it.
            PersistNewDeviceInformation(command.ConnectResponse);
            m_protSerializer = new EmbGW2ProtSerializer();
            if (PerformHighLevelConnect())
            {
                // A Bluetooth interface is reported as Bluetooth; every other selected interface
                // is reported as LAN.
                ConnectedInterface = m_busInfoService.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Bluetooth
                    ? eConnectedInterface.Bluetooth : eConnectedInterface.LAN;
                ConnectionState = eConnectionState.ConnectedIdle;
                StartHeartBeat();
            }
            else
            {
                // When the gateway session does not open, the channel is released without
                // signalling the container.
                TerminateCommunication(false);
            }
        }

        /// <summary>
        /// Runs the gateway connect directly with PerformSync instead of through
        /// TransactionRequest, which sends only while Connected; ConnectedIdle is set only after
        /// this returns true.
        /// </summary>
        private bool PerformHighLevelConnect()
        {
            var conreq = new GWTeleConnectReq(EmbGWProtSerializer);
            byte[] requestTele = m_protSerializer.Serialize(conreq.Header2Dest, conreq.Header2Type, conreq.Serialize());
            var command = new TransactionCommand(this, Guid.NewGuid().ToString("D"), requestTele, null, null);
            command.PerformSync();

            if (command.Exception != null)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", Resources.ResourceManager.GetString("MsgTransactionError", Language), command.Exception);
                return false;
            }
            try
            {
                // Only a ConRes answer opens the session. An ErrorRes answer shows the device's
                // connect data summary when the data is initialized, and a generic session message
                // otherwise. Any other answer type returns false without a message.
                command.RecvData = m_protSerializer.Deserialize(command.RecvTele);
                var conres = new GWTeleConnectRes();
                conres.Deserialize(command.RecvData, m_protSerializer.Type);
                if (conres.TypeReceived == eEmbGWTeleType.ConRes)
                    return true;
                if (conres.TypeReceived == eEmbGWTeleType.ErrorRes)
                {
                    string eventString = conres.ConnectData != null && conres.ConnectData.IsInitialized()
                        ? Resources.ResourceManager.GetString("MsgSessionError", Language) + Environment.NewLine + conres.ConnectData.GetSummary(Language)
                        : Resources.ResourceManager.GetString("MsgSessionErrorUnknown", Language);
                    ShowErrorMessage("MsgConnectErrorCaption", eventString, null);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgConnectErrorCaption",
                    String.Format(Resources.ResourceManager.GetString("MsgConnectError", Language), m_busInfoService.LeStdComConfig.DevName), ex);
            }
            return false;
        }

        /// <summary>
        /// The stored settings change only for an answer with no exception and with a config; the
        /// dirty flag makes the persistence manager save them.
        /// </summary>
        public void PersistNewDeviceInformation(ConnectResponse connectResponse)
        {
            if (connectResponse != null && connectResponse.Exception == null && connectResponse.LeStdComConfig != null)
            {
                m_busInfoService.LeStdComConfig = connectResponse.LeStdComConfig;
                m_busInfoService.IsDirty = true;
            }
        }

        /// <summary>
        /// Refused while the state machine waits for an answer. With no queue or no connection the
        /// channel is terminated at once and the call completes synchronously. Otherwise it runs
        /// asynchronously: a queued disconnect is answered in OnDisconnectResponse, which calls
        /// TerminateCommunication(true) and so SignalPreparedToReleaseCommunication.
        /// </summary>
        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            if (GetState() == DTMState.STATE_WAIT_FOR_ANSWER)
                return false;
            if (m_workerQueue == null || !Connected)
            {
                TerminateCommunication(false);
                return true;
            }
            bExecuteAsynchronous = true;
            DisconnectRequest(null);
            return true;
        }

        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }

        /// <summary>
        /// The heartbeat stops first, so the timer queues no new request. Nulling the serializer
        /// makes OnTransactionResponse skip late answers. The provider is aborted only while
        /// connected and terminated only while initialized; exceptions are logged and not rethrown.
        /// </summary>
        public void TerminateCommunication(bool signalContainer)
        {
            try
            {
                StopHeartBeat();
                ConnectionState = eConnectionState.Closed;
                ConnectedInterface = eConnectedInterface.Undef;
                if (m_workerQueue != null)
                    m_workerQueue.ClearWithResponse();
                m_protSerializer = null;
                if (m_oCommunicationProvider.IsConnected())
                {
                    var disconreq = new DisconnectRequest();
                    disconreq.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();
                    m_oCommunicationProvider.Abort(disconreq.Xml);
                }
                if (m_oCommunicationProvider.Initialized())
                    m_oCommunicationProvider.Terminate();
                if (signalContainer)
                    SignalPreparedToReleaseCommunication();
            }
            catch (Exception ex)
            {
                Logger.Error("TerminateCommunication: Exception...", ex);
            }
        }

        /// <summary>
        /// When both are present, the exception's message is appended on a new line: message "X"
        /// with exception message "Y" shows "X", a newline, then "Y". The box opens on the main
        /// context, and since Send is synchronous, the caller waits until it is closed.
        /// </summary>
        private void ShowErrorMessage(string captionId, string message, Exception ex)
        {
            if (ex != null && message != null)
                message = message + Environment.NewLine + ex.Message;
            string caption = Resources.ResourceManager.GetString(captionId, Language);
            if (Logger != null) Logger.Error(message, ex);
            RunOnMain(() => MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error));
        }
        #endregion

        #region Heartbeat
        /// <summary>
        /// Replaces any running timer. The Elapsed handler runs on a thread-pool thread and sends a
        /// system-info request through the same path as every other transaction.
        /// </summary>
        private void StartHeartBeat()
        {
            StopHeartBeat();
            _heartBeatTimer = new System.Timers.Timer(HeartBeatTime);
            _heartBeatTimer.Elapsed += (s, e) =>
            {
                var request = new GWTeleSystemInfoReq(1u);
                // Goes through the six-argument overload, so it uses timeout 10 and keepAlive
                // true. Its callback is empty, so OnTransactionResponse delivers the answer to
                // nobody and only restarts the timer.
                TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), null, c => { }, request.Header2Type, request.Header2Dest);
            };
            _heartBeatTimer.Start();
        }

        private void StopHeartBeat()
        {
            if (_heartBeatTimer != null)
            {
                _heartBeatTimer.Stop();
                _heartBeatTimer.Dispose();
                _heartBeatTimer = null;
            }
        }
        #endregion

        #region IRS6045TransactionService
        /// <summary>
        /// The overloads fill in defaults and end in the full form: TransparentReq to RemoteSide,
        /// timeout 10, keepAlive true, no special behavior. For example, this four-argument form
        /// becomes (TransparentReq, RemoteSide, 10, true, None).
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, eEmbGWTeleType.TransparentReq, eEmbGWAddress.RemoteSide);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, eEmbGWTeleType.TransparentReq, eEmbGWAddress.RemoteSide, timeout, keepAlive);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB,
                                       eEmbGWTeleType type, eEmbGWAddress remoteAddr)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr, 10u, true);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB,
                                       eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr, timeout, true);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB,
                                       eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr, timeout, keepAlive, eSpecialBehavior.None);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB,
                                       eEmbGWTeleType type, eEmbGWAddress remoteAddr, eSpecialBehavior specialBehavior)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, type, remoteAddr, 10u, true, specialBehavior);
        }

        /// <summary>While not connected a request is dropped without message or callback.</summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB,
                                       eEmbGWTeleType type, eEmbGWAddress remoteAddr, uint timeout, bool keepAlive, eSpecialBehavior specialBehavior)
        {
            if (!Connected)
                return;
            // The heartbeat pauses while a request is outstanding and restarts in
            // OnTransactionResponse, so it fires only after HeartBeatTime without traffic.
            if (_heartBeatTimer != null) _heartBeatTimer.Stop();

            // Callers pass the raw payload, and the gateway header for the address and type is
            // added here.
            sendData = m_protSerializer.Serialize(remoteAddr, type, sendData);
            var transactionCommand = new TransactionCommand(this, invokeId, sendData, cbLookup, onTransactionCB);
            transactionCommand.Timeout = timeout;
            transactionCommand.KeepAlive = keepAlive;
            transactionCommand.SpecialBehavior = specialBehavior;
            // Commands run in queue order, and each answer comes back through
            // OnTransactionResponse.
            m_workerQueue.Add(transactionCommand);
        }

        /// <summary>
        /// The heartbeat stops before the disconnect is queued. WantClose is set only when a queue
        /// exists; without one, neither the queue nor the state changes.
        /// </summary>
        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            StopHeartBeat();
            if (m_workerQueue != null)
            {
                m_workerQueue.Add(new DisconnectCommand(this, onDisconnectCB));
                ConnectionState = eConnectionState.WantClose;
            }
        }

        public void OnTransactionResponse(ITransactionCommand command)
        {
            // Every error is logged. The message box is left out only for
            // OmitUserInformationOnError.
            if (command.Exception != null)
            {
                Logger.Error("Communication-Error (OnTransactionResponse):", command.Exception);
                if (command.SpecialBehavior != eSpecialBehavior.OmitUserInformationOnError)
                    ShowErrorMessage("MsgTransactionErrorCaption", Resources.ResourceManager.GetString("MsgTransactionError", Language), command.Exception);
            }

            // Answers are unwrapped only while a serializer exists, that is, between a successful
            // connect and TerminateCommunication. The gateway type and both addresses go along as
            // the command's data lookup.
            if (command.RecvTele != null && command.RecvTele.Length > 0 && m_protSerializer != null)
            {
                command.RecvData = m_protSerializer.Deserialize(command.RecvTele);
                var remoteData = new EmbGWData();
                remoteData.GWType = m_protSerializer.Type;
                remoteData.LocalAddr = m_protSerializer.LocalAddr;
                remoteData.RemoteAddr = m_protSerializer.RemoteAddr;
                command.DataLookup = Lookups.Singleton(remoteData);
            }

            // A command with a callback lookup is answered through the views' UpdateUI, any other
            // through its callback, and never through both.
            if (command.CBLookup != null)
                m_uiLookupHandler.UpdateUI(command.CBLookup, (int)Option.TRANSACTION_COMPLETE, command);
            else if (command.OnTransactionCB != null)
                command.OnTransactionCB.Invoke(command);

            // The timer exists only while connected, so after a terminate no heartbeat restarts.
            if (_heartBeatTimer != null) _heartBeatTimer.Start();
        }

        public void OnDisconnectResponse(DisconnectCommand command)
        {
            // Terminates first, so the state is already Closed when the error is shown and when
            // the caller's disconnect callback runs.
            TerminateCommunication(true);
            if (command.Exception != null)
                ShowErrorMessage("MsgDisconnectErrorCaption", Resources.ResourceManager.GetString("MsgDisconnectError", Language), command.Exception);
            if (command.OnDisconnectCB != null)
                command.OnDisconnectCB.Invoke(command);
        }
        #endregion
    }
}
