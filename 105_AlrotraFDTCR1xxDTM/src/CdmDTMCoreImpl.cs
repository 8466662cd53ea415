namespace Alrotra.FDT.CR1xxDTM
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using dtmMANAGERWrapper;
    using Jigfdt.Fdt100;
    using Telnelin.AuthenticationService;
    using Telnelin.Common.Data;
    using Telnelin.FDT.DTMCommon;
    using Telnelin.FDT.DTMCommon.Commands;
    using Telnelin.FDT.DTMCommon.Data;
    using Telnelin.FDT.Xml;
    using Telnelin.FDT.Xml.FDTDataTypes;
    using Telnelin.Help;
    using Telnelin.I18N;
    using Telnelin.LogService;
    using Telnelin.LogServiceImpl;
    using Telnelin.Services;
    using Telnelin.Threading;
    using Telnelin.TransactionService;
    using Telnelin.Xml;
    using BelmeVio.Parameter;
    using Alrotra.FDT.CR1xxDTM.Authentication;
    using Alrotra.FDT.CR1xxDTM.VersionSelection;
    using Alrotra.FramingSettings;
    using Alrotra.Serial.TransactionService;
    using Alrotra.StdProtocol;
    using SystemGuiLabelFdt = Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT;
    using SystemTagListFdt = Telnelin.FDT.Xml.DTMSystemTagList.FDT;

    /// <summary>
    /// Implements the core DTM behavior
    /// </summary>
    [ComVisible(false)]
    public partial class CdmDTMCoreImpl : CdmDTMBase, IdmStateObserver, ICommunicationEnvironment, ISerialTransactionService, ITransactionService, IConnectionState, Lookup.IProvider
    {
        #region Private constants

        private const string DEVICETYPE_NAME = "CR110";

        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";

        #endregion

        #region Private fields

        /// <summary>
        /// Persistency string
        /// </summary>
        private readonly CdmStringObject oTag = new CdmStringObject();

        /// <summary>
        /// Persistency string
        /// </summary>
        private readonly CdmStringObject m_PersistenceString = new CdmStringObject();

        /// <summary>
        /// Enthält output zur Uhrzeit des Aufrufs von _InitNew und _Config. Hier ist
        /// das LogService noch nicht verfügbar, deshalb puffern und später ausgeben
        /// </summary>
        private readonly List<string> m_CachedMessages = new List<string>();


        /// <summary>
        /// DataStorage for framing settings
        /// </summary>
        private readonly DtmDataStorage m_DtmUserConfig = new DtmDataStorage();

        /// <summary>
        /// Directory for framing settings
        /// </summary>
        private string m_DtmGlobalConfigPath;


        private LazyServiceLookup m_lookup;

        private UILookupHandler m_uiLookupHandler;

        private ParameterDataService parameterService;

        /// <summary>
        /// Gets a reference to the Main UI thread
        /// </summary>
        private SynchronizationContext m_MainSyncContext;

        /// <summary>
        /// This instances logger
        /// </summary>
        private log4net.ILog m_logger;

        private CultureSwitcher m_cultureSwitcher;

        private CR1xxBusInfoService m_busInfoService;

        private LeFramingSettingsService m_framingSettingsService;

        private SelectedVersionStorage m_selectedVersionStorage;



        private IHelpSupport m_HelpSupport;

        /// <summary>
        /// Download transaction instance
        /// </summary>
        private DownloadHandler downloadHandler;

        /// <summary>
        /// Upload transaction instance
        /// </summary>
        private UploadHandler uploadHandler;

        /// <summary>
        /// WorkerQueue instance
        /// </summary>
        private WorkQueue m_workerQueue;

        /// <summary>
        /// SubscribeCommand instance
        /// </summary>
        private SubscribeCommand m_subscribeCommand;

        private Thread m_processDataThread;

        /// <summary>
        /// holds 'WorkOnList' state
        /// </summary>
        private bool m_channelIsSubscribed = false;

        private eConnectionState m_connState = eConnectionState.Disconnected;

        private TransactionCB subscribedTransactionCallback;

        private Alrotra.Serial.TransactionService.SendCallback subscribedSendCallback;

        #endregion

        #region ICommunicationEnvironment-Members
        public bool ChannelIsSubscribed
        {
            get { return m_channelIsSubscribed; }
            private set
            {
                if (m_channelIsSubscribed != value)
                {
                    m_channelIsSubscribed = value;
                }
            }
        }

        #endregion

        #region Construction and termination

        /// <summary>
        /// Initializes a new instance of the CdmDTMCoreImpl class.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            // Service dependencies are registered before anything else is built, because
            // InitializeDtmConfig and the later lookup rely on them being in place.
            Lookup.InitializeDependencies();

            // Must run before GetLookup, which reads "Dtm.Dir" from this storage to find the log
            // configuration and templates.
            this.InitializeDtmConfig();

            // Objekte außerhalb der Eventhandler instanzieren
            this.CommunicationProvider = new CdmCommunicationProvider();
            this.CommunicationProvider.SignalOnAbort += this.CommunicationProvider_SignalOnAbort;

            this.m_uiLookupHandler = new UILookupHandler();

            // Create HelpSupport before creating Lookup
            this.m_HelpSupport = new HelpSupport();
        }

        

        public event ConnectionStateChanged ConnectionStateChanged;
        #endregion

        #region DTM business logic

        public eConnectionState ConnectionState
        {
            get { return m_connState; }
            private set
            {
                if (m_connState != value)
                {
                    m_connState = value;
                    ConnectionStateChangedEventArgs args = new ConnectionStateChangedEventArgs(m_connState);

                    this.m_uiLookupHandler.UpdateUI(UILookupWorkItem.eUIEvents.ConnectionStateChanged, args);

                    if (ConnectionStateChanged != null)
                        ConnectionStateChanged(args);
                }
            }
        }

        public bool Connected
        {
            get
            {
                return ConnectionState >= eConnectionState.Connected;
            }
        }

        /// <summary>
        /// Gets language used by this component
        /// </summary>
        public CultureInfo Language
        {
            get { return m_cultureSwitcher == null ? null : m_cultureSwitcher.Language; }
        }

        /// <summary>
        /// Creates or returns previously created Lookup member
        /// Use LazyServiceLookup to reduce startup time
        /// </summary>
        /// <returns>Initialized Lookup</returns>
        public Lookup GetLookup()
        {
            // Built only once. The order matters: services constructed later, such as the framing
            // settings and bus info services, receive m_lookup and may resolve services added
            // before them.
            if (m_lookup == null)
            {
                string appDir = m_DtmUserConfig.Get<string>("Dtm.Dir");

                m_lookup = new LazyServiceLookup();
                m_lookup.Add(m_DtmUserConfig);
                // The log configuration path is relative to the assembly directory stored as
                // "Dtm.Dir", so the Xml folder must ship next to the DLL.
                m_lookup.Add(new LogService(Path.Combine(appDir, @"Xml\Log4NetConfig.xml"), DTMCommon.DtmLogFileName));
                m_lookup.Add(this);

                // m_cultureSwitcher is created only here, so Language returns null and
                // Callback_SetLanguage depends on GetLookup having been called first.
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add(m_cultureSwitcher);

                m_lookup.Add(this.m_HelpSupport);

                m_framingSettingsService = new LeFramingSettingsService(m_lookup);
                m_lookup.Add(m_framingSettingsService);

                this.m_busInfoService = new CR1xxBusInfoService(m_lookup);
                m_lookup.Add(this.m_busInfoService);
            }

            return m_lookup;
        }

        #endregion

        #region FDT/COM methods

        /// <summary>
        /// InitNew class method
        /// </summary>
        public override void _InitNew()
        {
            // Load template to get all parameters for device type "CR110"
            this.m_busInfoService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\ComConfig.CR1xx.Templ.xml"));
            this.m_framingSettingsService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\FramingProtocol.CR1xx.Templ.xml"));

            base._InitNew();
        }

        /// <summary>
        /// InitNew class method
        /// </summary>
        /// <param name="deviceType">DeviceType</param>
        /// <returns>success</returns>
        public bool _InitNew(string deviceType)
        {
            // The base result is returned unchanged. The device type read and the version
            // selection that follow do not affect success.
            bool success = base._InitNew(deviceType);

            // read DeviceType because sometimes it's not known at _OnConnect time
            this.GetDeviceType();

            this.PerformVersionSelection();

            return success;
        }

        /// <summary>
        /// Fills the per-instance storage with internal paths, then merges the per-user saved
        /// settings file. A missing file leaves only the internal defaults. A file that fails to
        /// load is recorded in m_CachedMessages instead of being logged, and is written out again
        /// on Callback_PrepareToRelease.
        /// </summary>
        private void InitializeDtmConfig()
        {
            // Keep application directory (where the files will be searched)
            m_DtmUserConfig.Add("Dtm.Dir", StorageType.Internal, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            // Keep user application data directory (to read settings and to write log files)
            m_DtmUserConfig.Add("App.UserDir", StorageType.Internal, Application.UserAppDataPath);

            m_DtmUserConfig.Add("IntroductionHtml", StorageType.Internal, string.Empty);
            m_DtmUserConfig.Add("Dtm.Help", StorageType.Internal, string.Empty);

            // The user settings file sits in the user application data folder, so it is shared by
            // every instance run by the same Windows user rather than kept per project.
            this.m_DtmGlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Le.FDT.CR110DTM.Config");

            if (File.Exists(this.m_DtmGlobalConfigPath))
            {
                try
                {
                    m_DtmUserConfig.Add(DataSerializer.Deserialize<SerializableStorage>(this.m_DtmGlobalConfigPath), StorageType.Saved);
                }
                catch (Exception ex)
                {
                    // Logging is not available yet during construction, so the text is buffered
                    // and written out as warnings in Callback_Initialize.
                    this.m_CachedMessages.Add(string.Format("Configuration file '{0}' failed to load due to:", this.m_DtmGlobalConfigPath));
                    this.m_CachedMessages.Add(ex.Message);
                }
            }
        }


        #region private Functions

        /// <summary>
        /// Callback to set Device Type data objects
        /// </summary>
        /// <param name="oDeviceType">device type object</param>
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            this.m_MainSyncContext = SynchronizationContext.Current;

            this.oTag.SetString(oDeviceType.GetVerInfo_Name());

            // Flushes the startup messages buffered by InitializeDtmConfig now that Logger can
            // resolve the log service.
            if (this.m_CachedMessages.Count > 0)
            {
                Logger.Warn("Errors during startup:");

                foreach (string msg in this.m_CachedMessages)
                {
                    this.Logger.Warn(msg);
                }

                this.m_CachedMessages.Clear();
            }

            this.SetIntroductionHtml(oDeviceType.GetXML());
            this.GetLookup();
            // Uses m_cultureSwitcher.Language, so the help file follows whatever language is
            // current when this runs.
            this.SetHelpFile(oDeviceType.GetXML(), m_cultureSwitcher.Language);

            var pm = GetPersistenceManager();

            // GetLookup has run above, so the persistence manager is added to the existing lookup.
            if (m_lookup != null)
                m_lookup.Add(pm);

            pm.RegisterPersistentItem(oTag);
            // The user configuration is marked not importable and not online relevant, so it is
            // stored with the project but not taken over by parameter import or device comparison.
            pm.RegisterPersistentItem(m_DtmUserConfig, null, CdmPersistenceItem.eImportState.notImportable, CdmPersistenceItem.eOnlineParameterState.nonOnlineRelevantParameters);

            m_DtmUserConfig.PersistenceManager = pm;

            if (m_lookup != null)
                m_lookup.Add(this.m_PersistenceString);
            pm.RegisterPersistentItem(this.m_PersistenceString);

            pm.RegisterPersistentItem(this.m_busInfoService);
            m_busInfoService.PersistenceManager = pm;

            pm.RegisterPersistentItem(this.m_framingSettingsService);
            m_framingSettingsService.PersistenceManager = pm;

            // Failures here are reported to the user in a message box and then swallowed.
            // Execution continues to the registrations below, which skip m_selectedVersionStorage
            // and parameterService if they were never assigned.
            try
            {
                this.parameterService = new ParameterDataService(m_lookup);
                m_lookup.Add(this.parameterService);

                string version = oDeviceType.GetVerInfo_Name();

                m_selectedVersionStorage = new SelectedVersionStorage(m_lookup, version);
                m_lookup.Add(m_selectedVersionStorage);

                // The device type name is passed as the "version" key, and the actual version info
                // is passed as the second argument.
                this.parameterService.ReInit(version, oDeviceType.GetVerInfo_Version());
                // These handlers call back into DownloadResponse and UploadResponse.
                // DownloadRequest and UploadRequest rely on them existing.
                downloadHandler = new DownloadHandler(m_lookup, DownloadResponse);
                uploadHandler   = new UploadHandler(m_lookup, UploadResponse);
            }
            catch (Exception e)
            {
                MessageBox.Show("Initializing DTM Data model failed:"      + Environment.NewLine
                              + Environment.NewLine
                              + e.GetType().ToString()                     + Environment.NewLine
                              + Environment.NewLine
                              + e.Message, "DTM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (m_selectedVersionStorage != null)
            {
                pm.RegisterPersistentItem(m_selectedVersionStorage);
                m_selectedVersionStorage.PersistenceManager = pm;
            }

            if (this.parameterService != null)
            {
                pm.RegisterPersistentItem(this.parameterService);
                this.parameterService.PersistenceManager = pm;
            }
            
            CdmFunctionManager functionManager = this.GetFunctionManager();

            // Both functions open the same view class. They differ only in application id, and
            // MainOperation is the default opened by the frame.
            functionManager.CreateFunction(
                (int)FunctionID.Configuration,
                dtmMANAGERWrapper.dmLibConst.ApplicationId.compositeApplication_32,
                "Alrotra.FDT.CR1xxUI.CR1xxView",
                dtmMANAGERWrapper.IdmFunction.AcceptedState.compositeApplicationAccepted,
                false);

            functionManager.CreateFunction(
                (int)FunctionID.MainOperation,
                dtmMANAGERWrapper.dmLibConst.ApplicationId.customComponent,
                "Alrotra.FDT.CR1xxUI.CR1xxView",
                dtmMANAGERWrapper.IdmFunction.AcceptedState.compositeApplicationAccepted,
                false);

            functionManager.SetDefaultFunctionId((int)FunctionID.MainOperation);
        }

        private void PerformVersionSelection()
        {
            // A new instance asks for its device's version; the storage reinitialises the
            // parameters for the version confirmed (an unknown device type aborts with a message).
            // Without a storage (the data model failed to initialise) there is nothing to select.
            if (m_selectedVersionStorage == null)
                return;

            using (VersionSelectionDialog dialog = new VersionSelectionDialog(m_selectedVersionStorage, GetDeviceType().GetVerInfo_Name()))
            {
                if (dialog.DialogResult != DialogResult.Abort)
                {
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Set Introduction Html to Ds
        /// </summary>
        /// <param name="deviceXml">device type xml string</param>
        private void SetIntroductionHtml(string deviceXml)
        {
            // The introduction document is always taken in en-US, independent of the current
            // language. If none is found, "IntroductionHtml" keeps its empty default.
            var deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);

            var doc = deviceType.GetDocument(EnumDocumentClassification.IntroductionHtml, "IntroductionHtml", CultureInfo.GetCultureInfo("en-US"));

            if (doc != null)
            {
                m_DtmUserConfig.Set("IntroductionHtml", doc.DocumentFile.File);
            }
        }

        private void SetHelpFile(string deviceXml, CultureInfo language)
        {
            var deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);

            // Looks for help in the requested language first, then falls back to en-US. If neither
            // exists, "Dtm.Help" stays empty.
            var doc = deviceType.GetDocument(EnumDocumentClassification.Help, language);

            // fall back to english
            if (doc == null)
                doc = deviceType.GetDocument(EnumDocumentClassification.Help, CultureInfo.GetCultureInfo("en-US"));

            if (doc != null)
                m_DtmUserConfig.Set("Dtm.Help", doc.DocumentFile.File);
        }

        #endregion

        #endregion
        #region ICommunicationEnvironment-Members

        public string SupportetProtocolUuid
        {
            get { return SUPPORTED_PROTOCOL_UUID; }
        }

        public string SystemTag
        {
            get { return this.GetSystemTag(); }
        }

        /// <summary>
        /// Gets current logger instance
        /// </summary>
        public log4net.ILog Logger
        {
            get
            {
                // Only a successfully resolved logger is cached. If the log service is absent,
                // this returns null and the next access tries again. Callers that use m_logger
                // directly skip logging until then.
                if (this.m_logger == null)
                {
                    ILogService logservice = this.GetLookup().LookFor<ILogService>();

                    if (logservice != null)
                        this.m_logger = logservice.GetLogger(this.GetType().Name);
                }

                return this.m_logger;
            }
        }

        /// <summary>
        /// Gets reference to communication provider
        /// </summary>
        public CdmCommunicationProvider CommunicationProvider { get; private set; }
        #endregion

        #region User interface interaction

        #region FDT/COM methods

        /// <summary>
        /// Config class method
        /// </summary>
        /// <param name="userInfo">user info string</param>
        /// <returns>success</returns>
        public bool _Config(string userInfo)
        {
            // Base configuration runs first so GetUserInfo reflects the user info passed in.
            bool success = base._Config(userInfo);

            CdmUserInfo usr = base.GetUserInfo();
            // Whatever level the frame grants, this plugin never allows more than Operator. For
            // example, an administrator is still authenticated as Operator.
            eUserLevel level = UserLevelWrapper.Convert(usr.GetUserLevel(), usr.IsOEMService(), usr.IsAdministrator());

            // limit maximum role to operator
            if (level > eUserLevel.Operator)
                level = eUserLevel.Operator;


            // The authentication service is added only if the lookup already exists. Otherwise
            // this call registers nothing.
            if (this.m_lookup != null)
            {
                var authenticationService = new DtmAuthenticationService(this.m_DtmUserConfig.Get<string>("Dtm.Dir"), this.m_uiLookupHandler, this.m_lookup, level);
                this.m_lookup.Add(authenticationService);
            }

            return success;
        }

        #endregion

        /// <summary>
        /// Callback to set language according to FDT language keys
        /// </summary>
        /// <param name="oDecimalLanguageId">language decimal id</param>
        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            // The frame passes a decimal Windows LCID as a string. A non-numeric value throws from
            // Convert.ToInt32.
            Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);

            int code = Convert.ToInt32(oDecimalLanguageId);

            // verify taking stored language setting into account
            if (m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Saved)
                {
                    code = m_DtmUserConfig.Get<int>("Dtm.Lang");
                }
                else
                {
                    m_DtmUserConfig.Set("Dtm.Lang", code);
                }
            }
            else
            {
                m_DtmUserConfig.Add("Dtm.Lang", StorageType.Internal, code);
            }
            
            // Throws if the LCID is not a culture known to .NET, or if m_cultureSwitcher has not
            // been created yet.
            m_cultureSwitcher.Language = new CultureInfo(code);
        }

        /// <summary>
        /// Inits logging
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            ILogService logService = GetLookup().LookFor<ILogService>();

            if (logService != null)
            {
                dmLog4NetLogger.Instance.LogService = logService;
                CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);
                Logger.Debug("Logger attached to DtmManager.");
            }
        }

        /// <summary>
        /// Gets class id
        /// </summary>
        /// <returns>Guid for this class</returns>
        public override Guid Callback_GetClassId()
        {
            // Reports the GUID of CdmDTMCore rather than of this class, so the frame identifies
            // the instance by the COM-visible core type.
            return typeof(CdmDTMCore).GUID;
        }

        #region FDT/COM methods

        /// <summary>
        /// Callback to return device tag string
        /// Do not modify without consulting the FDT documentation, as this function 
        /// is called internally by the RI frame code as well
        /// </summary>
        /// <returns>device tag or empty string</returns>
        public override string Callback_GetTag()
        {
            string deviceTag = oTag.GetString();

            // If no tag is stored, it is derived from the system GUI label.
            if (string.IsNullOrEmpty(deviceTag))
            {
                string systemGuiLabel = base.GetSystemGuiLabel();

                if (string.IsNullOrEmpty(systemGuiLabel) == false)
                {
                    // remove anything xml
                    var regex = new Regex(@"<.*>\s?");
                    deviceTag = regex.Replace(systemGuiLabel, string.Empty);
                }
            }

            return deviceTag;
        }

        /// <summary>
        /// This is the reverse fallback of Callback_GetTag: if the frame has no label, the stored
        /// tag is used.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string sys = base.GetSystemGuiLabel();

            if (string.IsNullOrEmpty(sys))
                sys = oTag.GetString();

            return sys;
        }

        /// <summary>
        /// Function callbacks are not implemented
        /// </summary>
        /// <param name="lFunctionId">function id</param>
        /// <param name="oInvokeId">invoke id</param>
        /// <param name="oParameters">parameters string</param>
        /// <param name="bExecuteAsynchronous">for asynchronous execution</param>
        /// <returns>success</returns>
        public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, 
            string oParameters, ref bool bExecuteAsynchronous)
        {
            return true;
        }

        /// <summary>
        /// Callback to return current xml string
        /// </summary>
        /// <param name="oParameterDocument">parameter document</param>
        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            oParameterDocument.SetBusInformation(m_busInfoService);
            oParameterDocument.SetTag(this.Callback_GetTag());
        }

        /// <summary>
        /// Callback to update current xml string
        /// </summary>
        /// <param name="oParameterDocument">parameter document</param>
        /// <returns>changed flag</returns>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            // The result is true if either the bus information became dirty or the tag text
            // differs. Both are always applied.
            bool retVal = false;

            oParameterDocument.GetBusInformation(m_busInfoService);
            retVal = m_busInfoService.IsDirty;

            string newTag = oParameterDocument.GetTag();

            // Throws if the incoming tag is null. The comparison is ordinal and case-sensitive.
            if (!oTag.GetString().Equals(newTag))
            {
                retVal = true;
                oTag.SetString(newTag);
            }

            return retVal;
        }
        #endregion

        #region Store connection to UI of the device

        /// <summary>
        /// Abort current communication opertaion
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <returns>success</returns>
        public bool CancelAction(string invokeId)
        {
            return false;
        }

        /// <summary>
        /// Initialize a download
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <param name="parameterPath">parameter path name</param>
        /// <returns>Request accepted</returns>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            DialogResult result;

            bool accepted = false;

            try
            {
                if (GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.isCommunicatingSync);

                    result = DialogResult.No;

                    // The confirmation dialog must run on the captured UI thread. Send blocks this
                    // thread until the user answers. If no context was captured, the dialog runs
                    // on the calling thread.
                    if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
                        m_MainSyncContext.Send(
                            e => result = downloadHandler.AskForDownload(), null);
                    else
                        result = downloadHandler.AskForDownload();

                    if (result == DialogResult.Yes)
                    {
                        downloadHandler.InitializeDownload(invokeId);

                        accepted = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in DownloadRequest", ex);
            }
            finally
            {
                // Only an accepted request keeps the lock and the communicating status. Every
                // other path restores both here, including when LockDataSet itself returned false.
                if (!accepted)
                {
                    if (GetPersistenceManager().HasLock())
                        GetPersistenceManager().UnlockDataSet();

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.isNotCommunicating);
                }
            }

            return accepted;
        }

        /// <summary>
        /// The handler state after evaluation decides the next step. Any state other than InProcess
        /// or Finishing ends the exchange without signalling the frame.
        /// </summary>
        private void DownloadResponse(ITransactionCommand command)
        {
            downloadHandler.EvaluateResponse(command);
            switch (downloadHandler.State)
            {
                case DownloadHandler.DownloadState.InProcess:
                    downloadHandler.ProcessDownload();
                    break;

                case DownloadHandler.DownloadState.Finishing:
                    // The frame is signalled and unlocked before the handler resets itself. Finish
                    // must come after FinishDownload because InvokeId is read first.
                    this.FinishDownload(downloadHandler.InvokeId, true);
                    downloadHandler.Finish();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Finish a download actively if all needed data has been downloaded, or if 
        /// error occurs.
        /// Invoke id and return value are needed.
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <param name="result">success</param>
        public void FinishDownload(string invokeId, bool result)
        {
            try
            {
                // The frame is signalled before unlocking. Exceptions are logged only, so a
                // failure here can leave the lock and the communicating status in place.
                SignalDownloadFinished(invokeId, result);

                if (GetPersistenceManager().HasLock())
                    GetPersistenceManager().UnlockDataSet();

                SetIsCommunicating(dmLibConst.CommunicatingStatus.isNotCommunicating);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Error in FinishDownload", ex);
            }
        }

        /// <summary>
        /// Initialize an upload
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <param name="parameterPath">parameter path name</param>
        /// <returns>Request accepted</returns>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            DialogResult result;

            bool accepted = false;

            try
            {
                if (GetPersistenceManager().LockDataSet())
                {
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.isCommunicatingSync);

                    result = DialogResult.No;

                    if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
                        m_MainSyncContext.Send(
                            e => result = uploadHandler.AskForUpload(), null);
                    else
                        result = uploadHandler.AskForUpload();

                    if (result == DialogResult.Yes)
                    {
                        uploadHandler.InitializeUpload(invokeId);

                        accepted = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                    this.m_logger.Error("Error in UploadRequest", ex);
            }
            finally
            {
                if (accepted == false)
                {
                    if (GetPersistenceManager().HasLock())
                        GetPersistenceManager().UnlockDataSet();

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.isNotCommunicating);
                }
            }

            return accepted;
        }

        private void UploadResponse(ITransactionCommand command)
        {
            // Unlike the download path, only the received telegram is evaluated.
            this.uploadHandler.EvaluateResponse(command.RecvTele);
            switch (uploadHandler.State)
            {
                case UploadHandler.UploadState.InProcess:
                    this.uploadHandler.ProcessUpload();
                    break;

                case UploadHandler.UploadState.Finishing:
                    this.FinishUpload(uploadHandler.InvokeId, true);
                    uploadHandler.Finish();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Finish an upload actively if all needed data has been uploaded.
        /// Invoke id and return value are needed.
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <param name="result">success</param>
        public void FinishUpload(string invokeId, bool result)
        {
            try
            {
                // The dirty flag is cleared while the frame is notified and the data set is
                // unlocked, then set again. This makes the uploaded values show as changed, and
                // the UI is refreshed afterwards.
                parameterService.IsDirty = false;
                SignalUploadFinished(invokeId, result);

                if (GetPersistenceManager().HasLock())
                    GetPersistenceManager().UnlockDataSet();

                parameterService.IsDirty = true;
                m_uiLookupHandler.UpdateUI(UILookupWorkItem.eUIEvents.RefreshUI, null);

                SetIsCommunicating(dmLibConst.CommunicatingStatus.isNotCommunicating);


            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                    this.m_logger.Error("Error in FinishUpload", ex);
            }
        }

        #endregion

        #region life

        /// <summary>
        /// Checking whether the Device Type is allowed for that project by looking for:
        /// - product type name
        /// - supported protocol uuid
        /// </summary>
        /// <param name="oSelectedDeviceType">Selected device type object</param>
        /// <returns>Allowed Device Type?</returns>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            var deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());

            // Both the product name and the protocol UUID must match. The warning always names the
            // expected type, not the type that was offered.
            if (deviceType.DeviceTypeInformation != DEVICETYPE_NAME)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.", DEVICETYPE_NAME);
                return false;
            }

            if (deviceType.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.", SUPPORTED_PROTOCOL_UUID);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The exception text is appended only when both a message and an exception are given.
        /// </summary>
        private void ShowErrorMessage(string RICaption, string message, Exception ex)
        {
            if (ex != null && message != null)
                message = message + Environment.NewLine + ex.Message;

            ShowErrorMessage(RICaption, message);
        }

        private void ShowErrorMessage(string RICaption, string message)
        {
            // Get en-US resource for messagebox title
            string caption = Alrotra.FDT.CR1xxDTM.Properties.Resources.ResourceManager.GetString(RICaption, new CultureInfo("EN-us"));

            if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
                m_MainSyncContext.Send(
                    e => MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error), null);
            else
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
        {
            Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
        }
        #endregion

        /// <summary>
        /// Callback-function for cancel online communication.
        /// </summary>
        /// <param name="bExecuteAsynchronous">asynchronous execution flag</param>
        /// <returns>execution flag</returns>
        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            try
            {
                // Reported as asynchronous when the disconnect is queued. Completion is
                // signalled later through OnDisconnectResponse and TerminateCommunication.
                bExecuteAsynchronous = this.m_workerQueue != null;

                this.DisconnectRequest(null);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Fatal("Callback_PrepareToReleaseCommunication: Exception...", ex);

                return false;
            }
        }

        #region Support for aborting

        /// <summary>
        /// handling of out-of-thread abort<br/>
        /// do actions necessary to force all ongoing communication to abort<br/>
        /// Do not use a BeginInvoke to call this (leads to general protection fault)
        /// </summary>
        /// <param name="sender">doesn't matter</param>
        /// <param name="e">doesn't matter</param>
        private void CommunicationProvider_SignalOnAbort(object sender, OnAbortEventArgs e)
        {
            // Called out of thread. It terminates directly and signals the container.
            this.TerminateCommunication(true);
        }

        /// <summary>
        /// terminate communication without aborting
        /// </summary>
        /// <param name="signalContainer">whether to call SignalPreparedToReleaseCommunication</param>
        public void TerminateCommunication(bool signalContainer)
        {
            // Order matters: streaming is stopped and pending commands are dropped before the
            // connection is aborted and terminated. The state is then forced to Disconnected.
            // Exceptions are logged, and in that case the container is not signalled.
            try
            {
                TerminateProcessDataThread();

                if (m_workerQueue != null)
                    m_workerQueue.Clear();

                if (CommunicationProvider.IsConnected())
                {
                    DisconnectRequest disconnect = new DisconnectRequest();

                    disconnect.CommunicationReference = CommunicationProvider.GetCommunicationReference();

                    CommunicationProvider.Abort(disconnect.Xml);
                }

                if (CommunicationProvider.Initialized())
                    CommunicationProvider.Terminate();

                ConnectionState = eConnectionState.Disconnected;

                if (signalContainer)
                    SignalPreparedToReleaseCommunication();
            }
            catch (Exception e)
            {
                Logger.Error("TerminateCommunication: Exception...", e);
            }
        }
        #endregion

        /// <summary>
        /// Callback-function for RC terminate communication.
        /// </summary>
        /// <returns>execution flag</returns>
        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }

        /// <summary>
        /// Callback function for user data saving.
        /// </summary>
        /// <returns>execution flag</returns>
        public override bool Callback_PrepareToRelease()
        {
            // The communication provider is destroyed before the settings file is written. Only
            // entries stored as Saved are serialized.
            if (this.CommunicationProvider != null)
            {
                this.CommunicationProvider.Destroy();
            }

            // save global config
            DataSerializer.Serialize(m_DtmGlobalConfigPath, m_DtmUserConfig.GetSerializableStorage(StorageType.Saved));

            return true;
        }

        public override bool Callback_PrepareToDelete()
        {
            return true;
        }
        #region FDT/COM methods

        /// <summary>
        /// Callback function for DeviceIdentification-request with a given, fully filled DeviceType.
        /// </summary>
        /// <param name="oRequestDeviceType">device type object</param>
        /// <param name="oProtocolId">protocol id</param>
        /// <returns>xml string for identification</returns>
        public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            // The template is loaded, so a missing file throws, but the identification string
            // returned is always empty.
            XElement deviceTypeTmpl = XElement.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\DTMDeviceTypeIdent.CR1xx.xml"));

            return string.Empty;
        }

        public override void SetSystemGuiLabel(string oSystemGuiLabel)
        {
            SystemGuiLabelFdt parsedSystemGuiLabel = null;

            try
            {
                // erst einmal checken, dass wir überhaupt ein xml system tag parsen können
                parsedSystemGuiLabel = XmlSerialization.DeserializeFromString<SystemGuiLabelFdt>(oSystemGuiLabel);

                base.SetSystemGuiLabel(parsedSystemGuiLabel.SystemGuiLabel.SystemGuiLabel1);

                var logService = GetLookup().LookFor<ILogService>();

                if (logService != null)
                {
                    // The logger base name follows the label, so log output is grouped by the
                    // device's label.
                    logService.LoggerBaseName = parsedSystemGuiLabel.SystemGuiLabel.SystemGuiLabel1;
                    Logger.DebugFormat("LoggerBaseName changed to '{0}'", logService.LoggerBaseName);
                }

                // The parent is notified after the label change so it can refresh its view of this
                // child.
                Parent_SignalParameterChanged();
            }
            catch (Exception ex)
            {
                this.m_logger.Error("Exception in SetSystemGuiLabel", ex);
            }
        }

        public void Parent_SignalParameterChanged()
        {
            IFdtTopology topology = null;

            SystemTagListFdt fdtDtmPrimaryParentSystemTag = null;

            IFdtEvents events = null;

            try
            {
                // Hole Container "Topology", der dem Teilnehmer die Wurzelknoten und den Parent.Systemtag liefert
                topology = this.GetIFdtContainer() as IFdtTopology;

                if (topology == null)
                    return;

                // hole den primary Parent
                fdtDtmPrimaryParentSystemTag = XmlSerialization.DeserializeFromString<SystemTagListFdt>(topology.GetParentNodes(this.GetSystemTag()));

                if (fdtDtmPrimaryParentSystemTag == null || fdtDtmPrimaryParentSystemTag.DtmParentList == null ||
                    fdtDtmPrimaryParentSystemTag.DtmParentList.DtmPrimaryParentSystemTag == null ||
                    string.IsNullOrEmpty(fdtDtmPrimaryParentSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
                    return;

                // hole den Event Container "IFdtEvents" vom primären Parent
                events = topology.GetDtmForSystemTag(fdtDtmPrimaryParentSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag) as IFdtEvents;

                if (events == null)
                    return;

                // Informiert den Parent, dass eine Child-Parameteraenderung stattgefunden hat
                events.OnChildParameterChanged(this.GetSystemTag());
            }
            catch (Exception ex)
            {
                this.m_logger.Error("Exception in Parent_SignalParameterChanged", ex);
            }
            finally
            {
                // The DTM obtained from the topology is released only when it was retrieved as
                // IFdtEvents. A DTM that was returned but did not implement IFdtEvents is not
                // released.
                if (events != null)
                    topology.ReleaseDtmForSystemTag(fdtDtmPrimaryParentSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            }
        }
        #endregion

        #region User interface for other DTMs

        #region Standard Interface

        /// <summary>
        /// Callback to retrieve value custom format items
        /// </summary>
        /// <param name="itemName">item name</param>
        /// <returns>COM variant</returns>
        public object _GetItem(string itemName)
        {
            if (itemName.Equals("SystemGuiLabel"))
                return this.GetSystemGuiLabel();

            return null;
        }

        /// <summary>
        /// Callback to set value of custom format items
        /// </summary>
        /// <param name="itemName">item name</param>
        /// <param name="itemValue">variant value</param>
        /// <returns>success</returns>
        public bool _SetItem(string itemName, object itemValue)
        {
            return true;
        }

        /// <summary>
        /// Whenever fClearDirty=TRUE is defined in the Save-Call, then the Container 
        /// has to be saved. If the container is not able to save data at this moment, 
        /// the changes are lost.
        /// Overriden to always ensure consistency, i.e. flush data to DTM.
        /// </summary>
        /// <param name="stream">stream to write to</param>
        /// <param name="fClearDirty">save data?</param>
        public void _Save(UCOMIStream stream, bool fClearDirty)
        {
            // As the frame application doesn't call OnAfterSave, publish the dataset here if 
            // nobody has a lock.
            // If a lock exists, signal to unlock in OnAfterSave.
            if (!GetPersistenceManager().HasLock())
                GetPersistenceManager().Publish(false, false);

            // Call base method
            base._Save(stream, fClearDirty);
        }

        /// <summary>
        /// Handler called after data has been saved
        /// </summary>
        public override void OnAfterSave()
        {
            // wer das DataSet zum Bearbeiten locked hat, bekommt genau einmal das _Save mit fClearDirty=true
            // aufgrund dieses Handshakings unlocked er jetzt das DataSet
            this.m_uiLookupHandler.UpdateUI(UILookupWorkItem.eUIEvents.ActiveXSignalsOnAfterSave, null);
        }
        #endregion

        /// <summary>
        /// Registers a new user interface (on AcitveX) for a certain plugin
        /// </summary>
        /// <param name="progId">interface name</param>
        /// <param name="invokeId">involke id</param>
        /// <param name="activeXControl">interface implementation</param>
        /// <param name="LockDataSet">lock structure for editing</param>
        /// <returns>success</returns>
        public bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            // The lookup association and UI registration happen even if the base registration
            // failed. Only controls that expose a non-null lookup receive UI events.
            var retVal = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);

            var associatable = activeXControl as IAssociatableLookup;

            if (associatable != null)
                associatable.AssociateLookup(this.GetLookup());

            // ActiveXControl registriert -> update UI
            var provider = activeXControl as Lookup.IProvider;

            if (provider != null)
            {
                Lookup lk = provider.GetLookup();

                if (lk != null)
                {
                    m_uiLookupHandler.RegisterUILookup(progId, invokeId, provider, lk);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Unregisters a UI (eventually saving current user input!)
        /// </summary>
        /// <param name="invokeId">invoke id</param>
        /// <param name="unlockDataSet">unlock datastructure from edit</param>
        /// <returns>success</returns>
        public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            var retVal = base._UnregisterActiveXControl(invokeId, unlockDataSet);

            this.m_uiLookupHandler.UnregisterUILookup(invokeId);

            // some user might have called Ui.Apply to change parameters without actually saving the modified data
            if (this.GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.dmStorageStatePublished)
                this.LockPublishUnlockSequence();

            return retVal;
        }

        #endregion

        #endregion

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB)
        {
            // Defaults: a timeout of 10 and keepAlive true. keepAlive is not passed on by the next
            // overload.
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10, true);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.Default);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, requestType, null);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType, global::Alrotra.Serial.TransactionService.SendCallback onSendCB)
        {
            try
            {
                // Every request type is refused while not connected, including Close, and the user
                // is told so in a fixed German text.
                if (!this.Connected)
                {
                    ShowErrorMessage("MsgTransactionErrorCaption", "Es besteht keine Verbindung zum Gerät");
                    return;
                }

                switch (requestType)
                {
                    case eRequestType.Close:
                        UnsubscribeChannel();
                        return;


                    case eRequestType.StartStream:
                        SubscribeChannel(invokeId, sendData, cbLookup, onTransactionCB, onSendCB);
                        return;
                    default:
                        // With a stream subscribed, outgoing data is echoed to the subscriber's
                        // send callback before it is queued.
                        if (subscribedSendCallback != null)
                        {
                            subscribedSendCallback(sendData);
                        }
                        Alrotra.StdProtocol.TransactionRequest cr = new Alrotra.StdProtocol.TransactionRequest(sendData);
                        cr.RequestType = requestType;

                        TransactionCommand trxCmd = new TransactionCommand(this, invokeId, cr, cbLookup, onTransactionCB);
                        trxCmd.Timeout = timeout;

                        // Throws NullReferenceException if the worker queue was never created.
                        // That exception is caught below and shown as a message box.
                        this.m_workerQueue.Add(trxCmd);

                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
            }
        }

        private void TerminateProcessDataThread()
        {
            // Only the subscription command is asked to end. The thread itself is neither joined
            // nor cleared.
            if (this.m_processDataThread != null && this.m_processDataThread.IsAlive)
            {
                if (this.m_subscribeCommand != null)
                {
                    this.m_subscribeCommand.Terminate();
                }
            }
        }



        /// <summary>
        /// Diese Methode ist ein Sonderfall. Mit Ihr wird der WorkList-Communication-Channel
        /// "verlassen", d.h. er ist danach wieder für andere Teilnehmer verfügbar.
        /// </summary>
        public void UnsubscribeChannel()
        {
            try
            {
                // Calling this without a subscription does nothing, so repeated calls are
                // harmless.
                if (!this.m_channelIsSubscribed)
                    return;

                // The callbacks are cleared before the close request, so no further data reaches
                // the former subscriber even if the request fails.
                this.subscribedSendCallback = null;
                this.subscribedTransactionCallback = null;

                string communicationReference = Command.CheckCommunicationState(CommunicationProvider, new CultureInfo("EN-us"));
                                                
                Alrotra.StdProtocol.TransactionRequest unSubscribe = new Alrotra.StdProtocol.TransactionRequest(new byte[0]);
                unSubscribe.RequestType = eRequestType.Close;
                unSubscribe.CommunicationReference = communicationReference;

                // Sent directly to the provider with a new id, bypassing the worker queue, so it
                // goes out ahead of any queued commands.
                this.CommunicationProvider.TransactionRequest(Guid.NewGuid().ToString("D"), unSubscribe.Xml);

                this.ChannelIsSubscribed = false;
            }
            catch (Exception ex)
            {
                string msg = Alrotra.FDT.CR1xxDTM.Properties.Resources.ResourceManager.GetString("MsgUnsubscribeError", new CultureInfo("EN-us"));
                ShowErrorMessage("MsgTransactionErrorCaption", msg, ex);
            }
        }

        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            // Does nothing while no worker queue exists, and the state does not change then.
            // Otherwise the subscription is closed first, so the disconnect does not leave the
            // channel held.
            if (m_workerQueue != null)
            {
                if (this.ChannelIsSubscribed)
                {
                    this.UnsubscribeChannel();
                }
                m_workerQueue.Add(new DisconnectCommand(this, onDisconnectCB));
                this.ConnectionState = eConnectionState.Disconnecting;
            }

        }
        public void OnTransactionResponse(ITransactionCommand command)
        {
            // Errors are reported but still delivered. A UI lookup takes precedence over the
            // direct callback, and only one of the two is invoked.
            if (command.Exception != null)
            {
                string msg = Alrotra.FDT.CR1xxDTM.Properties.Resources.ResourceManager.GetString("MsgTransactionError", new CultureInfo("EN-us"));
                msg += Environment.NewLine + Environment.NewLine;
                msg += Alrotra.FDT.CR1xxDTM.Properties.Resources.ResourceManager.GetString("MsgVerifyConnection", new CultureInfo("EN-us"));

                ShowErrorMessage("MsgTransactionErrorCaption", msg);
            }

            if (command.CBLookup != null)
            {
                this.m_uiLookupHandler.UpdateUI(command.CBLookup, UILookupWorkItem.eUIEvents.EvaluateTransaction, command);
            }
            else if (command.OnTransactionCB != null)
            {
                command.OnTransactionCB.Invoke(command);
            }
        }

        public void OnConnectResponse(ConnectCommand command)
        {
            return;
        }

        public void OnDisconnectResponse(DisconnectCommand command)
        {
            // Termination and container signalling happen before any error is shown and before the
            // caller's callback runs.
            this.TerminateCommunication(true);

            if (command.Exception != null)
            {
                ShowErrorMessage("MsgDisconnectErrorCaption", Alrotra.FDT.CR1xxDTM.Properties.Resources.ResourceManager.GetString("MsgDisconnectError", new CultureInfo("EN-us")), command.Exception);
            }

            if (command.OnDisconnectCB != null)
            {
                command.OnDisconnectCB.Invoke(command);
            }
        }

        /// <summary>
        /// These values are the function ids registered with the frame's function manager.
        /// MainOperation is the default.
        /// </summary>
        private enum FunctionID
        {
            Configuration = 1,
            MainOperation = 6
        }
    }
}
