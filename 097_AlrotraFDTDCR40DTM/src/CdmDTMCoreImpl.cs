/*
 * Implements the core of a DCR40 device DTM. The FDT container calls the Callback_ and
 * underscore-prefixed methods to create, initialize, persist and release the instance, and UI
 * controls reach its services through a lookup that is built on first use. The constructor and
 * InitializeDtmConfig fill a settings store that GetLookup, Callback_Initialize and
 * Callback_PrepareToRelease later read and save, so GetLookup must run before _InitNew or any use
 * of the bus info service. Device commands go from SyncCommand or AsyncCommand through
 * InternalCommand and TransactionRequest into a worker queue, and results come back through
 * OnTransactionResponse to either a registered UI lookup or the command's callback. Upload and
 * download lock the persistence data set and ask the user on the main thread captured at
 * initialization. They release the lock in their finished callbacks, or at once when they do not
 * proceed.
 */
namespace Alrotra.FDT.DCR40DTM
{
    using System;
    using System.Collections.Generic;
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
    using Telnelin.AuthenticationService;
    using Telnelin.Common.Data;
    using Telnelin.FDT.DTMCommon;
    using Telnelin.FDT.DTMCommon.Commands;
    using Telnelin.FDT.DTMCommon.Data;
    using Telnelin.FDT.Xml.FDTDataTypes;
    using Telnelin.Help;
    using Telnelin.I18N;
    using Telnelin.LogService;
    using log4net;
    using Alrotra.DCR40.TransactionService;
    using Alrotra.PT.Parameter;
    using Telnelin.Services;
    using Telnelin.Threading;
    using Telnelin.TransactionService;
    using Telnelin.Xml;
    using Telnelin.LogServiceImpl;
    using Alrotra.Com.DCR40;

    [ComVisible(false)]
    public partial class CdmDTMCoreImpl : CdmDTMBase, IdmStateObserver, ICommunicationEnvironment, IDCR40TransactionService, ITransactionService, IConnectionState, Lookup.IProvider
    {
        /// <summary>
        /// Function ids passed to the function manager in Callback_Initialize; MainOperation
        /// evaluates to 6 and is made the default function.
        /// </summary>
        private enum FunctionID
        {
            Configuration = 1,
            MainOperation = 2 + 4
        }

        /// <summary>
        /// Must equal the DeviceTypeInformation of the device type XML exactly, or
        /// Callback_VerifyDeviceType rejects the device type.
        /// </summary>
        private const string DEVICETYPE_NAME = "DCR40";
        /// <summary>
        /// Bus category id a device type must offer to pass Callback_VerifyDeviceType;
        /// SupportetProtocolUuid also returns it.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";

        /// <summary>
        /// Path of the per-user settings file that InitializeDtmConfig reads and
        /// Callback_PrepareToRelease writes back.
        /// </summary>
        private string m_DtmGlobalConfigPath;

        /// <summary>
        /// Created by the first GetLookup call and null before that, which several methods check
        /// before registering services in it.
        /// </summary>
        private LazyServiceLookup m_lookup;
        /// <summary>
        /// Key/value settings store; entries added as NonPersistence are runtime values, while
        /// Persistence entries are saved to the settings file.
        /// </summary>
        private DtmDataStorage m_DtmUserConfig = new DtmDataStorage();
        private UILookupHandler m_uiLookupHandler;
        /// <summary>
        /// Tag text registered for persistence; Callback_Initialize sets it to the device type
        /// name, and an imported parameter document may replace it.
        /// </summary>
        private CdmStringObject m_oTag = new CdmStringObject();
        private CdmStringObject m_PersistenceString = new CdmStringObject();
        private ParameterDataService parameterService;
        /// <summary>
        /// Context of the thread that ran Callback_Initialize; dialogs raised on other threads are
        /// sent to it. While it is null, dialogs show on the calling thread.
        /// </summary>
        private SynchronizationContext m_MainSyncContext = null;
        private ILog m_logger = null;
        private CultureSwitcher m_cultureSwitcher;
        private SimpleAuthenticationService<eUserLevel> m_authService;
        private DCR40BusInfoService m_busInfoService;
        private Alrotra.FDT.DCR40DTM.VersionSelection.SelectedVersionStorage m_selectedVersionStorage;

        private IHelpSupport m_HelpSupport;
        /// <summary>
        /// Startup errors from loading the settings file; Callback_Initialize writes them as
        /// warnings and then empties the list.
        /// </summary>
        private List<string> m_CachedMessages = new List<string>();
        private DeviceUpload _deviceUpload;
        private DeviceDownload _deviceDownload;

        private CdmCommunicationProvider m_oCommunicationProvider;
        private WorkQueue m_workerQueue;
        private ProcessDataService _processDataService;
        /// <summary>
        /// Set to 1 in the constructor and passed unchanged to the ParameterDataService
        /// constructor.
        /// </summary>
        private int parameterBaseSize;
        /// <summary>
        /// Backing field of ConnectionState; change it only through that setter so that UIs and
        /// event subscribers are notified.
        /// </summary>
        private eConnectionState m_connState;
        private ProcessDataHandler _processDataHandler;
        /// <summary>
        /// Holds the transaction data of the latest AsyncCommand call, and each call replaces it;
        /// SyncCommand uses its own local instance instead.
        /// </summary>
        private TransactionData _transactionData = new TransactionData();

        public event ConnectionStateChanged ConnectionStateChanged;

        /// <summary>
        /// Lookup dependencies are initialized first and the settings next, so "Dtm.Dir" already
        /// exists when GetLookup reads it.
        /// </summary>
        public CdmDTMCoreImpl()
            : base()
        {
            Lookup.InitializeDependencies();

            parameterBaseSize = 1;

            InitializeDtmConfig();

            m_oCommunicationProvider = new CdmCommunicationProvider();
            // A communication abort reported by the provider runs TerminateCommunication(true), so
            // the container is told it may release communication.
            m_oCommunicationProvider.SignalOnAbort += CommunicationProvider_SignalOnAbort;

            m_uiLookupHandler = new UILookupHandler();

            _processDataService = new ProcessDataService(this);

            m_HelpSupport = new HelpSupport();
        }

        #region IConnectionState
        /// <summary>
        /// Assigning the current value does nothing. A new value updates the registered UIs first
        /// and then the ConnectionStateChanged subscribers, both with the same event args.
        /// </summary>
        public eConnectionState ConnectionState
        {
            get { return m_connState; }
            private set
            {
                if (m_connState != value)
                {
                    m_connState = value;
                    ConnectionStateChangedEventArgs e = new ConnectionStateChangedEventArgs(m_connState);
                    m_uiLookupHandler.UpdateUI(UILookupActions.ConnectionStateChanged, e);
                    if (ConnectionStateChanged != null)
                        ConnectionStateChanged(e);
                }
            }
        }
        /// <summary>
        /// Every state whose value is at least Online counts as connected; TransactionRequest
        /// refuses to queue commands otherwise.
        /// </summary>
        public bool Connected
        {
            get { return ConnectionState >= eConnectionState.Online; }
        }
        #endregion

        /// <summary>
        /// Null until GetLookup has created the culture switcher.
        /// </summary>
        public CultureInfo Language
        {
            get
            {
                if (m_cultureSwitcher == null)
                    return null;
                return m_cultureSwitcher.Language;
            }
        }

        /// <summary>
        /// Builds the service lookup once and returns the same instance afterwards. It reads
        /// "Dtm.Dir", which the constructor stores, to locate the log configuration, and it
        /// registers the DTM itself so services can reach its transaction and connection
        /// interfaces. m_cultureSwitcher and m_busInfoService exist only after this first call, and
        /// the bus info service receives the lookup while it is still being filled.
        /// </summary>
        public Lookup GetLookup()
        {
            if (m_lookup == null)
            {
                string dtmDir = m_DtmUserConfig.Get<string>("Dtm.Dir");

                m_lookup = new LazyServiceLookup();
                m_lookup.Add(m_DtmUserConfig);

                // The log configuration is resolved under the assembly folder, so a folder X gives
                // X\Xml\Log4NetConfig.xml.
                m_lookup.Add(new LogService(Path.Combine(dtmDir, "Xml\\Log4NetConfig.xml"), DTMCommon.DtmLogFileName));
                m_lookup.Add(this);
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add(m_cultureSwitcher);

                m_lookup.Add(m_HelpSupport);
                m_busInfoService = new DCR40BusInfoService(m_lookup);
                m_lookup.Add(m_busInfoService);
            }
            return m_lookup;
        }

        /// <summary>
        /// Loads the bus info template from the assembly's Xml folder before the base creates the
        /// new instance. m_busInfoService is created by GetLookup, so GetLookup must have run
        /// before this, or the call throws.
        /// </summary>
        public override void _InitNew()
        {
            m_busInfoService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\ComConfig.DCR40.Templ.xml"));

            base._InitNew();
        }
        /// <summary>
        /// Version selection runs after base initialization and needs the version storage created
        /// in Callback_Initialize; without that storage PerformVersionSelection does nothing. The
        /// base result is returned unchanged.
        /// </summary>
        public bool _InitNew(string deviceType)
        {
            bool bRet = base._InitNew(deviceType);
            PerformVersionSelection();
            return bRet;
        }

        /// <summary>
        /// Order matters here: App.UserDir must be stored before the settings path is built from
        /// it. A missing file leaves only the runtime entries. A file that fails to deserialize
        /// does not stop construction; its error text goes to m_CachedMessages.
        /// </summary>
        private void InitializeDtmConfig()
        {
            // The folder of the executing assembly; help, log and XML files are resolved against
            // it.
            m_DtmUserConfig.Add("Dtm.Dir", StorageType.NonPersistence, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            m_DtmUserConfig.Add("App.UserDir", StorageType.NonPersistence, Application.UserAppDataPath);
            m_DtmUserConfig.Add("IntroductionHtml", StorageType.NonPersistence, string.Empty);
            m_DtmUserConfig.Add("Dtm.Help", StorageType.NonPersistence, string.Empty);

            m_DtmGlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Le.FDT.DCR40DTM.Config");
            if (File.Exists(m_DtmGlobalConfigPath))
            {
                try
                {
                    // Entries read from the file are added as Persistence, so
                    // Callback_PrepareToRelease saves them back.
                    m_DtmUserConfig.Add(DataSerializer.Deserialize<SerializableStorage>(m_DtmGlobalConfigPath), StorageType.Persistence);
                }
                catch (Exception ex)
                {
                    m_CachedMessages.Add(string.Format("Configuration file '{0}' failed to load due to:", m_DtmGlobalConfigPath));
                    m_CachedMessages.Add(ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs once the container supplies the device type. It captures the main thread context,
        /// flushes startup errors, fills the introduction and help entries and registers the
        /// persistent items. It then builds the parameter data model and creates the two functions.
        /// Persistent items are registered before the data model setup, so they are still
        /// registered when that setup fails.
        /// </summary>
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            m_oTag.SetString(oDeviceType.GetVerInfo_Name());

            // Later upload, download and error dialogs raised on worker threads are marshalled to
            // the thread captured here.
            m_MainSyncContext = SynchronizationContext.Current;

            if (m_CachedMessages.Count > 0)
            {
                Logger.Warn("Errors during startup:");
                foreach (string s in m_CachedMessages)
                    Logger.Warn(s);
                m_CachedMessages.Clear();
            }

            SetIntroductionHtml(oDeviceType.GetXML());
            // Help lookup uses the current culture; GetLookup creates m_cultureSwitcher if it has
            // not run yet.
            GetLookup();
            SetHelpFile(oDeviceType.GetXML(), m_cultureSwitcher.Language);

            CdmPersistenceManager pPM = GetPersistenceManager();

            // m_lookup is non-null here because GetLookup ran above; the persistence manager is
            // added so that services can find it.
            if (m_lookup != null)
                m_lookup.Add(pPM);

            // Register IdmPersistence objects
            pPM.RegisterPersistentItem(m_oTag);
            // The settings store is registered as not importable and handled as configuration
            // data.
            pPM.RegisterPersistentItem(m_DtmUserConfig, null,
                CdmPersistenceItem.eImportState.NotImportable,
                CdmPersistenceItem.eOnlineParameterState.Configuration);

            m_DtmUserConfig.PersistenceManager = pPM;

            if (m_lookup != null)
                m_lookup.Add(m_PersistenceString);
            pPM.RegisterPersistentItem(m_PersistenceString);

            pPM.RegisterPersistentItem(m_busInfoService);
            m_busInfoService.PersistenceManager = pPM;


            #region initialize parameterService
            // A failed data model setup only shows a message. parameterService or
            // m_selectedVersionStorage may then be null, and the registration below skips them.
            try
            {
                // Fixed configuration and standard file names of the parameter model, passed to
                // ParameterDataService together with the parameter resource manager and the base
                // size.
                string cfgFile = "DCR40V0100.cfg";
                string stdFile = "DCR40V0100.std";

                parameterService = new ParameterDataService(m_lookup, cfgFile, stdFile, DCR40ParameterResources.ResourceManager, parameterBaseSize);
                
                m_lookup.Add(parameterService);

                string deviceName = oDeviceType.GetVerInfo_Name();

                // The version storage is built for the device name and added to the lookup before
                // ReInit runs with that name and the device type version.
                m_selectedVersionStorage = new VersionSelection.SelectedVersionStorage(m_lookup, deviceName);
                m_lookup.Add(m_selectedVersionStorage);

                parameterService.ReInit(deviceName, oDeviceType.GetVerInfo_Version());

                // The finished callbacks bound here release the data set lock taken by
                // DownloadRequest and UploadRequest. If setup throws before this point,
                // _deviceDownload and _deviceUpload stay null.
                _deviceDownload = new DeviceDownload(m_lookup, new Action<object>(deviceDownload_callbackFinished));

                _deviceUpload = new DeviceUpload(m_lookup, new Action<object>(deviceUpload_callbackFinished));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initializing DTM Data model failed:" + Environment.NewLine + Environment.NewLine
                    + ex.GetType().ToString() + Environment.NewLine + Environment.NewLine
                    + ex.Message, "DTM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (m_selectedVersionStorage != null)
            {
                pPM.RegisterPersistentItem(m_selectedVersionStorage);
                m_selectedVersionStorage.PersistenceManager = pPM;
            }

            if (parameterService != null)
            {
                pPM.RegisterPersistentItem(parameterService);
                parameterService.PersistenceManager = pPM;
            }

            #endregion
            #region create final FUNCTIONS
            CdmFunctionManager pFM = GetFunctionManager();

            // Both functions use the same UI view and are accepted offline; Configuration maps to
            // the communication-test application id and MainOperation to Operate.
            pFM.CreateFunction((Int32)FunctionID.Configuration, dmLibConst.ApplicationId.dmApplicationId_UnsignedCommunicationTest, "Le.FDT.DCR40UI.DCR40View", IdmFunction.AcceptedState.AcceptedOffline, false);

            pFM.CreateFunction((Int32)FunctionID.MainOperation, dmLibConst.ApplicationId.dmApplicationId_Operate, "Le.FDT.DCR40UI.DCR40View", IdmFunction.AcceptedState.AcceptedOffline, false);

            pFM.SetDefaultFunctionId((Int32)FunctionID.MainOperation);
            #endregion
        }

        /// <summary>
        /// Asks for a device version only when the storage exists, no version is stored yet, and
        /// the device name matches "DCR" followed by optional whitespace and 50 or 55, for example
        /// "DCR50" or "DCR  55". If the dialog is not closed with OK, the version is built from the
        /// device type version string instead. That string must have at least four dot-separated
        /// parts, each numeric and within Int16 range, or an exception is thrown.
        /// </summary>
        private void PerformVersionSelection()
        {
            if (m_selectedVersionStorage != null && m_selectedVersionStorage.SelectedVersion == null)
            {
                string deviceName;
                string fullVersion;

                CdmDeviceType deviceType = GetDeviceType();
                deviceName = deviceType.GetVerInfo_Name();
                fullVersion = deviceType.GetVerInfo_Version();

                if (!Regex.IsMatch(deviceName, @"DCR\s*50", RegexOptions.None) && !Regex.IsMatch(deviceName, @"DCR\s*55", RegexOptions.None))
                    return;

                VersionSelection.VersionSelectionDialog dlg = new VersionSelection.VersionSelectionDialog(m_selectedVersionStorage, deviceName);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    string[] versionSplit = fullVersion.Split(new char[] { '.' });
                    Version selectedVersion = new Version(Convert.ToInt16(versionSplit[0]), Convert.ToInt16(versionSplit[1]), Convert.ToInt16(versionSplit[3]), Convert.ToInt16(versionSplit[2]));
                    
                    m_selectedVersionStorage.SelectedVersion = selectedVersion;
                }
            }
        }

        /// <summary>
        /// Looks up only the en-US information document named IntroductionHtml; when there is none,
        /// the entry keeps its empty value. The file name is stored as given, whereas the help file
        /// is combined with Dtm.Dir.
        /// </summary>
        private void SetIntroductionHtml(string deviceXml)
        {
            DtmDeviceType device = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            DtmDocument doc = device.GetDocument(EnumDocumentClassification.Information, "IntroductionHtml", CultureInfo.GetCultureInfo("en-US"));
            if (doc != null)
                m_DtmUserConfig.Set("IntroductionHtml", doc.DocumentFile.File);
        }

        /// <summary>
        /// Browses XMLData for available Help documents for given language and sets DtmDocument iteam accordingly.
        /// If no document for current language parameter exists then help documents with default language will be used.
        /// </summary>
        /// <param name="deviceXml">The DTM xml data to become searched for help documents.</param>
        /// <param name="language">Culture Info to become searched for help documents.</param>
        private void SetHelpFile(string deviceXml, CultureInfo language)
        {
            // If neither the requested culture nor en-US has a help document, Dtm.Help keeps the
            // empty string set by InitializeDtmConfig.
            DtmDeviceType device = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            DtmDocument doc = device.GetDocument(EnumDocumentClassification.Help, language);
            if (doc == null)
            {
                // Provide default language help.
                doc = device.GetDocument(EnumDocumentClassification.Help, CultureInfo.GetCultureInfo("en-US"));
            }
            // The document names its file relative to the DTM's folder.
            if (doc != null)
                m_DtmUserConfig.Set("Dtm.Help", Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), doc.DocumentFile.File));
        }

        #region ICommunicationEnvironment
        public string SupportetProtocolUuid
        {
            get { return SUPPORTED_PROTOCOL_UUID; }
        }
        public string SystemTag
        {
            get { return GetSystemTag(); }
        }
        /// <summary>
        /// Created on first use from the log service in the lookup and then cached; this call also
        /// builds the lookup if needed. It stays null while no ILogService is registered. Several
        /// catch blocks use m_logger directly, so they log nothing until this property has been
        /// read once.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    ILogService srv = this.GetLookup().LookFor<ILogService>();
                    if (srv != null)
                        m_logger = srv.GetLogger(this.GetType().Name);
                }

                return m_logger;
            }
        }
        public CdmCommunicationProvider CommunicationProvider
        {
            get { return m_oCommunicationProvider; }
        }

        #endregion

        /// <summary>
        /// After base configuration, builds an authentication service from the container's user
        /// info, which combines the user level with the OEM-service and administrator flags. This
        /// happens only once the lookup exists, and the service uses the language current at this
        /// moment.
        /// </summary>
        public bool _Config(string userInfo)
        {
            bool result = base._Config(userInfo);

            CdmUserInfo ui = GetUserInfo();
            eUserLevel level = UserLevelWrapper.Convert(ui.GetUserLevel(), ui.IsOEMService(), ui.IsAdministrator());

            if (m_lookup != null)
            {
                m_authService = new SimpleAuthenticationService<eUserLevel>(level, m_cultureSwitcher.Language);
                m_lookup.Add(m_authService);
            }

            return result;
        }

        #region Protocol specific code

        /// <summary>
        /// The container passes a decimal locale id, so "1031" becomes 1031. A Dtm.Lang entry
        /// loaded as Persistence from the settings file takes precedence over it. Otherwise the
        /// container value is stored as a runtime entry. Non-numeric text, or an id with no
        /// culture, makes Convert.ToInt32 or the CultureInfo constructor throw.
        /// </summary>
        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);

            int langId = Convert.ToInt32(oDecimalLanguageId);

            if (m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Persistence)
                {
                    langId = m_DtmUserConfig.Get<int>("Dtm.Lang");
                }
                else
                {
                    m_DtmUserConfig.Set("Dtm.Lang", langId);
                }
            }
            else
            {
                m_DtmUserConfig.Add("Dtm.Lang", StorageType.NonPersistence, langId);
            }

            m_cultureSwitcher.Language = new CultureInfo(langId);
        }

        /// <summary>
        /// Routes the DtmManager's logging into the DTM's log service through the shared logger
        /// instance; without a log service nothing is attached.
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            ILogService service = this.GetLookup().LookFor<ILogService>();
            if (service != null)
            {
                Telnelin.FDT.DTMCommon.dmLog4NetLogger.Instance.LogService = service;
                CdmGlobal.SetCustomLogger(Telnelin.FDT.DTMCommon.dmLog4NetLogger.Instance);
                Logger.Debug("Logger attached to DtmManager.");
            }
        }
        /// <summary>
        /// Returns the GUID of the CdmDTMCore type rather than that of this class.
        /// </summary>
        public override Guid Callback_GetClassId()
        {
            return typeof(CdmDTMCore).GUID;
        }
        /// <summary>
        /// When no tag is stored, falls back to the base system GUI label and removes everything
        /// from the first '&lt;' to the last '&gt;' plus one following whitespace character, so
        /// "&lt;ab&gt; Pump" gives "Pump". It reads the base label, not the override below, so the
        /// two fallbacks cannot call each other in a loop.
        /// </summary>
        public override string Callback_GetTag()
        {
            string retVal = m_oTag.GetString();
            if (string.IsNullOrEmpty(retVal))
            {
                string sl = base.GetSystemGuiLabel();
                if (!string.IsNullOrEmpty(sl))
                {
                    Regex idRgx = new Regex(@"<.*>\s?");
                    retVal = idRgx.Replace(sl, string.Empty);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Reverse fallback: an empty base label is replaced by the stored tag.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string retVal = base.GetSystemGuiLabel();
            if (string.IsNullOrEmpty(retVal))
            {
                retVal = m_oTag.GetString();
            }
            return retVal;
        }
        /// <summary>
        /// Returns true for every function id and leaves bExecuteAsynchronous unchanged.
        /// </summary>
        public override bool Callback_InvokeFunction(Int32 lFunctionId, string oInvokeId, string oParameters,
            ref bool bExecuteAsynchronous)
        {
            return true;
        }
        /// <summary>
        /// Exports the bus info and the current tag, including its label fallback, into the
        /// container's parameter document.
        /// </summary>
        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            oParameterDocument.SetBusInformation(m_busInfoService);
            oParameterDocument.SetTag(this.Callback_GetTag());
        }
        /// <summary>
        /// Imports bus info and tag, then reports whether anything is dirty. The result is true if
        /// bus info was dirty before, became dirty through the import, or the tag differs from the
        /// stored one. Only dirty bus info refreshes the window caption.
        /// </summary>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            bool bIsDirty = m_busInfoService.IsDirty;

            oParameterDocument.GetBusInformation(m_busInfoService);
            if (m_busInfoService.IsDirty)
            {
                bIsDirty = true;
                m_uiLookupHandler.UpdateUI(UILookupActions.UpdateWindowCaption, null);
            }

            string tag = oParameterDocument.GetTag();
            if (!m_oTag.GetString().Equals(tag))
            {
                bIsDirty = true;
                m_oTag.SetString(tag);
            }
            return bIsDirty;
        }

        #region Download
        /// <summary>
        /// No action can be cancelled; the method always returns false.
        /// </summary>
        public bool CancelAction(string invokeId)
        {
            return false;
        }
        /// <summary>
        /// Returns true only when the data set was locked, the user answered Yes and the download
        /// was initialized. In that case the lock and the communicating state are held until
        /// deviceDownload_callbackFinished. On every other path, including exceptions, the finally
        /// block undoes both.
        /// </summary>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            bool doDownload = false;
            try
            {
                // Without the lock the download returns false with no prompt; the finally block
                // only unlocks if a lock is actually held.
                if (this.GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.IsCommunicating);
                }
                else
                {
                    return false;
                }

                DialogResult diaResult = DialogResult.No;
                // Send blocks until the dialog has been answered on the main thread, so diaResult
                // is set before it is read.
                if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current)) // not in main thread
                {
                    m_MainSyncContext.Send(delegate(object s)
                    {
                        diaResult = _deviceDownload.AskForDownload();
                    }, null);
                }
                else // in main thread
                {
                    diaResult = _deviceDownload.AskForDownload();
                }

                if (diaResult == DialogResult.Yes)
                {
                    _deviceDownload.InitializeDownload(invokeId);

                    doDownload = true;
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in DownloadRequest", ex);
            }
            finally
            {
                if (!doDownload)
                {
                    if (this.GetPersistenceManager().HasLock())
                    {
                        this.GetPersistenceManager().UnlockDataSet();
                    }

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.IsNotCommunicating);
                }
            }

            return doDownload;
        }

        /// <summary>
        /// Reports the result to the container as true only when the transfer reached Finished. It
        /// then releases the data set lock and the communicating state and shows the transfer's
        /// message. Exceptions are logged only if the logger was already created.
        /// </summary>
        private void deviceDownload_callbackFinished(object obj)
        {
            try
            {
                var lastDownload = obj as DeviceDownload;
                if (obj != null)
                {
                    bool success = lastDownload.State == TransferPorcessState.Finished;

                    SignalDownloadFinished(lastDownload.InvokeId, success);
                    if (this.GetPersistenceManager().HasLock())
                    {
                        this.GetPersistenceManager().UnlockDataSet();
                    }

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.IsNotCommunicating);
                    lastDownload.ShowMessage(null);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in FinishDownload", ex);
            }
        }
        #endregion

        #region Upload
        /// <summary>
        /// Follows the same protocol as DownloadRequest. When the lock cannot be taken, nothing is
        /// asked, false is returned, and the finally block still sets IsNotCommunicating.
        /// </summary>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            bool doUpload = false;
            try
            {
                if (this.GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.IsCommunicating);

                    DialogResult diaResult = DialogResult.No;
                    if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current)) // not in main thread
                    {
                        m_MainSyncContext.Send(delegate(object s)
                        {
                            diaResult = _deviceUpload.AskForUpload();
                        }, null);
                    }
                    else // in main thread
                    {
                        diaResult = _deviceUpload.AskForUpload();
                    }

                    if (diaResult == DialogResult.Yes)
                    {
                        _deviceUpload.InitializeUpload(invokeId);

                        doUpload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in UploadRequest", ex);
            }
            finally
            {
                if (!doUpload)
                {
                    if (this.GetPersistenceManager().HasLock())
                    {
                        this.GetPersistenceManager().UnlockDataSet();
                    }

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.IsNotCommunicating);
                }
                
            }

            return doUpload;
        }
        /// <summary>
        /// The dirty flag of the parameter service is cleared while the container is signalled and
        /// the lock released, then set again before the view is refreshed. A null parameterService
        /// or sender ends in the catch block, which logs only if the logger exists.
        /// </summary>
        private void deviceUpload_callbackFinished(object sender)
        {
            try
            {
                var lastUpload = sender as DeviceUpload;
                parameterService.IsDirty = false;

                SignalUploadFinished(lastUpload.InvokeId, lastUpload.State == TransferPorcessState.Finished);
                if (this.GetPersistenceManager().HasLock())
                {
                    this.GetPersistenceManager().UnlockDataSet();
                }

                parameterService.IsDirty = true;
                m_uiLookupHandler.UpdateUI(UILookupActions.UpdateView, null);
                SetIsCommunicating(dmLibConst.CommunicatingStatus.IsNotCommunicating);

                lastUpload.ShowMessage(null);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in FinishUpload", ex);
            }
        }
        #endregion

        
        /// <summary>
        /// Called before creating the DTMHost. Verifies for given deviceType's XMLData, whether it contains the required references for creating a DTM Containing the DCR40.
        /// </summary>
        /// <param name="oSelectedDeviceType">Set of data that defines the DTM to be created.</param>
        /// <returns>TRUE if the Device Type contains the required device and Profile information; otherwise FALSE.</returns>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            DtmDeviceType deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());

            // Exact, case-sensitive comparison with the fixed device type name.
            if (deviceType.DeviceTypeInformation != DEVICETYPE_NAME)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.", DEVICETYPE_NAME);
                return false;
            }

            // A null bus category means the device type does not offer the supported protocol.
            if (deviceType.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.", SUPPORTED_PROTOCOL_UUID);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The exception text is appended only when both the message and the exception are given; a
        /// null message is passed on as it is.
        /// </summary>
        private void ShowErrorMessage(string RICaption, string message, Exception ex)
        {
            if (ex != null && message != null)
                message = message + Environment.NewLine + ex.Message;
            ShowErrorMessage(RICaption, message);
        }

        /// <summary>
        /// RICaption is a resource key, not caption text, and is resolved in the current DTM
        /// language, so m_cultureSwitcher must exist. A dialog raised on another thread is shown
        /// synchronously on the main thread. Before Callback_Initialize the context is null and the
        /// dialog appears on the caller's thread.
        /// </summary>
        private void ShowErrorMessage(string RICaption, string message)
        {
            string RI_Caption = global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString(RICaption, m_cultureSwitcher.Language);

            if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current)) // not in main thread
            {
                m_MainSyncContext.Send(delegate(object s)
                {
                    MessageBox.Show(message, RI_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }, null);
                return;
            }

            // in main thread
            MessageBox.Show(message, RI_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        #endregion

        #region Outbound commands

        /// <summary>
        /// Exceptions from the worker queue are only logged.
        /// </summary>
        private void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
        {
            Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
        }

        /// <summary>
        /// Returns false only when starting the disconnect throws. With no worker queue,
        /// DisconnectRequest does nothing and the release is reported as synchronous.
        /// </summary>
        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            try
            {
                bExecuteAsynchronous = m_workerQueue != null;

                // With a worker queue, release runs asynchronously: the container learns of
                // completion through SignalPreparedToReleaseCommunication, which is called once the
                // disconnect response arrives.
                DisconnectRequest(null);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Fatal("Callback_PrepareToReleaseCommunication: Exception...", ex);
                return false;
            }
        }

        private void CommunicationProvider_SignalOnAbort(object sender, OnAbortEventArgs e)
        {
            TerminateCommunication(true);
        }

        /// <summary>
        /// Tears down in this order: the process data subscription, pending queued commands, an
        /// abort that carries a disconnect request if still connected, provider termination, and
        /// then the Offline state. With signalContainer true, the container is also told it may
        /// release communication. An exception is logged and skips the remaining steps.
        /// </summary>
        public void TerminateCommunication(bool signalContainer)
        {
            try
            {
                TerminateProcessDataThread();
                
                if (m_workerQueue != null)
                {
                    m_workerQueue.Clear();
                }

                if (m_oCommunicationProvider.IsConnected())
                {
                    // The abort message carries the provider's current communication reference.
                    Alrotra.StdProtocol.DisconnectRequest disconnectRequest = new Alrotra.StdProtocol.DisconnectRequest();
                    disconnectRequest.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();
                    m_oCommunicationProvider.Abort(disconnectRequest.Xml);
                }
                if (m_oCommunicationProvider.Initialized())
                {
                    m_oCommunicationProvider.Terminate();
                }

                ConnectionState = eConnectionState.Offline;

                if (signalContainer == true)
                {
                    SignalPreparedToReleaseCommunication();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("TerminateCommunication: Exception...", ex);
            }
        }

        /// <summary>
        /// Only notifies the container that the function changed, and always reports success.
        /// </summary>
        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }
        /// <summary>
        /// Destroys the communication provider, then writes the Persistence entries of the settings
        /// store to the per-user file that InitializeDtmConfig reads.
        /// </summary>
        public override bool Callback_PrepareToRelease()
        {
            if (m_oCommunicationProvider != null)
            {
                m_oCommunicationProvider.Destroy();
            }
            DataSerializer.Serialize(m_DtmGlobalConfigPath,
                m_DtmUserConfig.GetSerializableStorage(StorageType.Persistence));
            return true;
        }
        public override bool Callback_PrepareToDelete()
        {
            return true;
        }
        public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            XElement xElement = XElement.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\DTMDeviceTypeIdent.DCR40.xml"));
            return string.Empty;
        }

        #endregion

        #region SystemGuiLabel

        /// <summary>
        /// The argument is FDT XML. Its label becomes the base system GUI label and the log
        /// service's logger base name, and the primary parent is then notified. Parsing or
        /// notification errors are logged through m_logger.
        /// </summary>
        public override void SetSystemGuiLabel(string oSystemGuiLabel)
        {
            Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT fdt = null;
            try
            {
                fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);
                base.SetSystemGuiLabel(fdt.SystemGuiLabel.SystemGuiLabel1);

                ILogService srv = this.GetLookup().LookFor<ILogService>();
                if (srv != null)
                {
                    srv.LoggerBaseName = fdt.SystemGuiLabel.SystemGuiLabel1;
                    Logger.DebugFormat("LoggerBaseName changed to '{0}'", srv.LoggerBaseName);
                }

                Parent_SignalParameterChanged();
            }
            catch (Exception ex)
            {
                m_logger.Error("Exception in SetSystemGuiLabel", ex);
            }
        }

        /// <summary>
        /// Uses the container's topology to find the primary parent for this DTM's system tag and
        /// calls OnChildParameterChanged with that tag. It returns quietly when the container has
        /// no topology, the parent list gives no tag, or the parent is not an IFdtEvents. The
        /// finally block releases the parent reference only after GetDtmForSystemTag returned an
        /// IFdtEvents, and it also runs on the early return.
        /// </summary>
        public void Parent_SignalParameterChanged()
        {
            IFdtTopology fdtTopology = null;
            Telnelin.FDT.Xml.DTMSystemTagList.FDT t = null;
            IFdtEvents target = null;
            try
            {
                fdtTopology = GetIFdtContainer() as IFdtTopology;
                if (fdtTopology == null)
                    return;

                t = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>(fdtTopology.GetParentNodes(GetSystemTag()));
                if (t != null && t.DtmParentList != null && t.DtmParentList.DtmPrimaryParentSystemTag != null && !string.IsNullOrEmpty(t.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
                {
                    target = fdtTopology.GetDtmForSystemTag(t.DtmParentList.DtmPrimaryParentSystemTag.SystemTag) as IFdtEvents;
                    if (target == null)
                        return;

                    target.OnChildParameterChanged(GetSystemTag());
                    return;
                }

            }
            catch (Exception ex)
            {
                m_logger.Error("Exception in Parent_SignalParameterChanged", ex);
            }
            finally
            {
                if (target != null)  // meaning, we found a parent
                {
                    fdtTopology.ReleaseDtmForSystemTag(t.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
                }
            }
        }

        #endregion

        #region IItemSupport
        /// <summary>
        /// Only "SystemGuiLabel" is recognised; any other name gives null.
        /// </summary>
        public object _GetItem(string itemName)
        {
            if (itemName.Equals("SystemGuiLabel")) { return this.GetSystemGuiLabel(); }
            return null;
        }
        /// <summary>
        /// Every set is reported as successful, and the value is ignored.
        /// </summary>
        public bool _SetItem(string itemName, object itemValue)
        {
            return true;
        }
        #endregion

        #region IPersistStreamInit
        /// <summary>
        /// When the DTM does not hold the data set lock, pending data is published before the base
        /// saves it; while the lock is held, the base saves without publishing.
        /// </summary>
        public void _Save(UCOMIStream stream, bool fClearDirty)
        {
            if (!this.GetPersistenceManager().HasLock())
                this.GetPersistenceManager().Publish(false, false);

            base._Save(stream, fClearDirty);
        }
        /// <summary>
        /// Refreshes the container caption in the registered UIs after each save.
        /// </summary>
        public override void OnAfterSave()
        {
            m_uiLookupHandler.UpdateUI(UILookupActions.UpdateContainerCaption, null);
        }
        #endregion

        #region IdmUiSupport

        /// <summary>
        /// After base registration, a control that accepts a lookup gets the DTM's lookup. A
        /// control that provides its own lookup is registered with the UI handler under its invoke
        /// id, so later UpdateUI calls reach it; a control whose lookup is null is not registered.
        /// </summary>
        public bool _RegisterActiveXControl(string progId,
                                            string invokeId,
                                            IDtmActiveXControl activeXControl,
                                            bool LockDataSet)
        {
            bool bRet = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);

            IAssociatableLookup lookupProvider = activeXControl as IAssociatableLookup;
            if (lookupProvider != null)
                lookupProvider.AssociateLookup(this.GetLookup());

            Lookup.IProvider uiProvider = activeXControl as Lookup.IProvider;
            if (uiProvider != null)
            {
                Lookup lookup = uiProvider.GetLookup();
                if (lookup != null)
                    m_uiLookupHandler.RegisterUILookup(progId, invokeId, uiProvider, lookup);
            }

            return bRet;
        }

        /// <summary>
        /// The UI lookup is removed by invoke id after base unregistration.
        /// </summary>
        public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            bool bRet = base._UnregisterActiveXControl(invokeId, unlockDataSet);

            m_uiLookupHandler.UnregisterUILookup(invokeId);

            if (this.GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.CopyOfCentral)
            {
                // data is offline or central, but not a local copy
                // for DCR40 plugin this is a read-only configuration dialog so unlock and 
                // throw away any changes from the parameter which may have been done
                LockPublishUnlockSequence();
            }

            return bRet;
        }
        #endregion

        #region IDCR40TransactionService

        /// <summary>
        /// Reflects whether the process data service's channel is subscribed.
        /// </summary>
        public bool ProcessDataSubscribed
        {
            get { return _processDataService.ChannelIsSubscribed; }
        }

        /// <summary>
        /// Disconnects the device and releases the communication.
        /// </summary>
        public void Disconnect()
        {
            // Runs synchronously, unlike DisconnectRequest. Process data stops, the disconnect
            // runs on the calling thread, the state becomes Offline and the container is told
            // communication may be released.
            UnsubscribeProcessData();

            var dCommand = new DisconnectCommand(this);
            dCommand.PerformSync();

            ConnectionState = eConnectionState.Offline;

            SignalPreparedToReleaseCommunication();
        }

        /// <summary>
        /// Sends a command and blocks for up to 10000 ms, that is 10 s, waiting for the reply. A
        /// result is kept only for an error-free response whose source is the device; an exception,
        /// another source or a timeout returns null. A response with empty received data never
        /// reaches the callback, so the call then waits the full 10 s.
        /// </summary>
        public ResponseData SyncCommand(string command, Lookup cbLookup)
        {
            ResponseData result = null;

            ManualResetEvent mre = new ManualResetEvent(false);
            TransactionData td = new TransactionData(null, delegate(object sender, CommandResponseArgs args)
            {
                if (args.Exception == null && args.ReveiveData != null && args.ReveiveData.ResponseSource == ResponseSource.Device)
                    result = args.ReveiveData;
                mre.Set();
            }, cbLookup);

            InternalCommand(command, td);

            mre.WaitOne(10000);

            return result;
        }

        /// <summary>
        /// Overload without a request callback.
        /// </summary>
        public void AsyncCommand(string command, Lookup cbLookup, CommandResponseHandler responseCallback)
        {
            AsyncCommand(command, cbLookup, null, responseCallback);
        }

        /// <summary>
        /// Stores the new transaction data in _transactionData, replacing that of any earlier call,
        /// and then sends the command.
        /// </summary>
        public void AsyncCommand(string command, Lookup cbLookup, CommandRequestHandler requestCallback, CommandResponseHandler responseCallback)
        {
            _transactionData = new TransactionData(requestCallback, responseCallback, cbLookup);
            InternalCommand(command, _transactionData);
        }

        /// <summary>
        /// Creates the transaction object from the command text and lets the request callback see
        /// it before anything is sent. It then queues the request under a fresh GUID invoke id in
        /// "D" format, 32 hex digits with hyphens. The lambda captures this call's transactionData,
        /// so the response goes to the matching callbacks.
        /// </summary>
        private void InternalCommand(string command, TransactionData transactionData)
        {
            transactionData.TransactionObject = TransactionObject.Create(command);

            if (transactionData.RequestCallback != null)
            {
                transactionData.RequestCallback(this, new CommandRequestArgs()
                {
                    TransactionObject = transactionData.TransactionObject
                });
            }

            string invokeId = Guid.NewGuid().ToString("D");
            TransactionRequest(invokeId, transactionData.TransactionObject.GetRequestData(), transactionData.CbLookup, (ITransactionCommand transactioncommand) => DCR40_OnCommandResponse(transactioncommand, transactionData));
        }

        /// <summary>
        /// On an exception, the response callback receives only the exception, and the transaction
        /// data is then reset, which drops its callbacks. Otherwise the callback runs only when the
        /// received data is non-empty. Exceptions thrown by callbacks are swallowed. Nothing
        /// happens when the transaction object is null, for example after a reset.
        /// </summary>
        private void DCR40_OnCommandResponse(ITransactionCommand transactioncommand, CdmDTMCoreImpl.TransactionData transactionData)
        {
            if (transactionData.TransactionObject != null)
            {
                // check first if there is an exception
                if (transactioncommand.Exception != null)
                {
                    if (transactionData.ResponseCallback != null)
                    {
                        try
                        {
                            transactionData.ResponseCallback(this, new CommandResponseArgs() { Exception = transactioncommand.Exception });
                        }
                        catch { }
                    }

                    transactionData.Reset(); // reset local variable before return

                    return;
                }

                if (transactioncommand.RecvTele != null && transactioncommand.RecvTele.Length > 0 &&
                    transactionData.ResponseCallback != null)
                {
                    ResponseData resp = ResponseData.Deserialize(transactioncommand.RecvTele);
                    try
                    {
                        transactionData.ResponseCallback(this, new CommandResponseArgs() { ReveiveData = resp });
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The handler is stored before subscribing, so data that arrives at once is forwarded. A
        /// failure is shown as an error dialog, and the handler stays set.
        /// </summary>
        public void SubscribeProcessData(Lookup cbLookup, ProcessDataHandler callback)
        {
            try
            {
                _processDataHandler = callback;

                _processDataService.SubscribeChannel(cbLookup, DCR40_OnProcessData);
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString("MsgSubscribeError", m_cultureSwitcher.Language), ex);
            }
        }

        /// <summary>
        /// The handler is cleared even when unsubscribing fails, so no further data is forwarded.
        /// </summary>
        public void UnsubscribeProcessData()
        {
            try
            {
                _processDataService.UnsubscribeChannel();
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString("MsgUnsubscribeError", m_cultureSwitcher.Language), ex);
            }

            _processDataHandler = null;
        }

        /// <summary>
        /// Drops the data when no handler is set or the received telegram is empty.
        /// </summary>
        private void DCR40_OnProcessData(ITransactionCommand transactioncommand)
        {
            if (transactioncommand.RecvTele != null && transactioncommand.RecvTele.Length > 0 && _processDataHandler != null)
            {
                var resp = ResponseData.Deserialize(transactioncommand.RecvTele);
                _processDataHandler(this, new TransactionDataArgs() { ReveiveData = resp });
            }
        }

        #endregion

        #region DCR40 transaction impl

        /// <summary>
        /// Issues a new request for the DCR40. The request is sent if the device is connected.
        /// The provided callback function will be called when (not if) the request transaction has finished; any data will be sent by the callback function.
        /// </summary>
        /// <param name="invokeId">The invoke id of the calling UI control</param>
        /// <param name="sendData">The transaction data to be sent</param>
        /// <param name="cbLookup">The lookup of the UI control calling. The callback will check whether the Lookup is Alive to update the caller; this will eventually prevent exception on the callback handler.</param>
        /// <param name="onTransactionCB">The callback method being called if the transaction has finished</param>
        public void TransactionRequest(string invokeId,
                               byte[] sendData,
                               Lookup cbLookup,
                               TransactionCB onTransactionCB)
        {
            // Uses the protocol's default timeout and keepAlive true.
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, Alrotra.StdProtocol.TransactionRequest.DefaultTimeout, true);
        }

        /// <summary>
        /// Issues a new request for the DCR40. The request is sent if the device is connected.
        /// The provided callback function will be called when (not if) the request transaction has finished; any data will be sent by the callback function.
        /// </summary>
        /// <param name="invokeId">The invoke id of the calling UI control</param>
        /// <param name="sendData">The transaction data to be sent</param>
        /// <param name="cbLookup">The lookup of the UI control calling. The callback will check whether the Lookup is Alive to update the caller; this will eventually prevent exception on the callback handler.</param>
        /// <param name="onTransactionCB">The callback method being called if the transaction has finished</param>
        /// <param name="timeout">Period of time in ms when the transaction will be cancelled</param>
        /// <param name="keepAlive">True if connection sould be kept alive after transaction, otherwise False.</param>
        public void TransactionRequest(string invokeId,
                               byte[] sendData,
                               Lookup cbLookup,
                               TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            // Commands are queued only while Connected; otherwise an error dialog is shown and
            // nothing is queued. Errors while building or queueing the command are shown with
            // their message.
            try
            {
                if (!Connected)
                {
                    ShowErrorMessage("MsgTransactionErrorCaption", "There is no connection to the device.");
                    return;
                }

                TransactionCommand command = TransactionServiceHelper.GenerateTransactionCommand(this,
                                                                                                 invokeId,
                                                                                                 sendData,
                                                                                                 timeout,
                                                                                                 cbLookup,
                                                                                                 onTransactionCB);

                m_workerQueue.Add(command);
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes the channel, but unlike UnsubscribeProcessData it keeps the handler and
        /// lets exceptions reach the caller.
        /// </summary>
        private void TerminateProcessDataThread()
        {
            _processDataService.UnsubscribeChannel();
        }

        /// <summary>
        /// Issues a new disconnect request for the DCR40.
        /// The provided callback function will be called when (not if) the request transaction has finished; any data will be sent by the callback function.
        /// </summary>
        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            // Without a worker queue nothing is sent and the state stays unchanged. Otherwise
            // process data stops, the disconnect is queued, and the state stays Disconnecting
            // until OnDisconnectResponse sets Offline through TerminateCommunication.
            if (m_workerQueue != null)
            {
                _processDataService.UnsubscribeChannel();

                m_workerQueue.Add(new DisconnectCommand(this, onDisconnectCB));

                ConnectionState = eConnectionState.Disconnecting;
            }
        }
        #endregion


        #region ITransactionNotification impl

        /// <summary>
        /// Callback function being called if the transaction has finished and any information can be passed to callback delegate property from ControlData instance
        /// </summary>
        /// <param name="command"></param>
        public void OnTransactionResponse(ITransactionCommand command)
        {
            // An exception first shows a localized error that asks the user to verify the
            // connection; the command is still delivered afterwards.
            if (command.Exception != null)
            {
                string message = global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString("MsgTransactionError", m_cultureSwitcher.Language);
                message += Environment.NewLine + Environment.NewLine;
                message += global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString("MsgVerifyConnection", m_cultureSwitcher.Language);

                ShowErrorMessage("MsgTransactionErrorCaption", message);
            }

            // With a callback lookup, the command goes only to that UI through the handler, and
            // OnTransactionCB is not called.
            if (command.CBLookup != null)
            {
                m_uiLookupHandler.UpdateUI(command.CBLookup, UILookupActions.CommunicationCB, command);
                return;
            }

            if (command.OnTransactionCB != null)
            {
                command.OnTransactionCB(command);
            }
        }


        #endregion

        #region ICommandsNotification impl

        /// <summary>
        /// Callback function being called if the connection request has finished
        /// </summary>
        /// <param name="command">Connect command being created and sent; command returns with error and any informations about the device or the error</param>
        public void OnConnectResponse(ConnectCommand command)
        {
            // Success sets Online, which lets TransactionRequest queue commands; failure sets
            // Disconnected and shows the exception message.
            if (command.Exception == null)
            {
                ConnectionState = eConnectionState.Online;
            }
            else
            {
                ConnectionState = eConnectionState.Disconnected;
                ShowErrorMessage("MsgTransactionErrorCaption", command.Exception.Message);
            }
        }

        /// <summary>
        /// Callback function being called when the disconnect request has finished; DCR40 then closes communication path to all components and resets the DLL
        /// </summary>
        /// <param name="command">Disconnect command being created and sent</param>
        public void OnDisconnectResponse(DisconnectCommand command)
        {
            // Terminates first, which sets Offline and signals the container, then reports any
            // error, and finally runs the caller's callback.
            TerminateCommunication(true);

            if (command.Exception != null)
            {
                ShowErrorMessage("MsgDisconnectErrorCaption",
                    global::Alrotra.FDT.DCR40DTM.Properties.Resources.ResourceManager.GetString("MsgDisconnectError", m_cultureSwitcher.Language),
                    command.Exception);
            }

            if (command.OnDisconnectCB != null)
                command.OnDisconnectCB(command);
        }
        
        #endregion

        /// <summary>
        /// Per-command bundle of the transaction object, the request and response callbacks and the
        /// caller's lookup. InternalCommand fills TransactionObject, and DCR40_OnCommandResponse
        /// reads it. Reset sets every member to null, after which responses for this bundle are
        /// ignored.
        /// </summary>
        internal class TransactionData
        {
            public TransactionObject TransactionObject { get; set; }
            public CommandRequestHandler RequestCallback { get; private set; }
            public CommandResponseHandler ResponseCallback { get; private set; }
            public Lookup CbLookup { get; private set; }


            /// <summary>
            /// Empty instance used to initialize _transactionData.
            /// </summary>
            public TransactionData()
                : this(null, null, null)
            {
            }

            public TransactionData(CommandRequestHandler requestCallback, CommandResponseHandler responseCallback, Lookup cbLookup)
            {
                TransactionObject = null;
                RequestCallback = requestCallback;
                ResponseCallback = responseCallback;
                CbLookup = cbLookup;
            }

            public void Reset()
            {
                TransactionObject = null;
                RequestCallback = null;
                ResponseCallback = null;
                CbLookup = null;
            }
        }
    }
}
