/*
 * Implements the device manager core for a DCR80 device. It answers the host framework's
 * callbacks, builds a service lookup on first use, and routes serial transactions through a worker
 * queue. GetLookup creates the lookup with the user configuration, logging, culture switcher,
 * help, parameter service, download and upload handlers and the bus information service;
 * Callback_Initialize then registers these with the persistence manager and creates the two UI
 * functions. Download and upload requests lock the data set and set the communicating state, then
 * advance through handler callbacks until the Finish methods release both. Abort, disconnect and
 * release paths all end in TerminateCommunication, which sets the connection state to
 * Disconnected.
 */
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.FDT.Xml.DTMSystemGuiLabel;
using Telnelin.FDT.Xml.DTMSystemTagList;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;
using Telnelin.Xml;
using Alrotra.PT.Parameter;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using dtmMANAGERWrapper;
using log4net;
using Jigfdt.Fdt100;
using System.Diagnostics;
using System.Threading;
using Alrotra.DCR80.Communication.UI;
using System.Windows.Forms;

namespace Alrotra.FDT.DCR80DTM
{
    [ComVisible(false)]
    public partial class CdmDTMCoreImpl : CdmDTMBase, IdmStateObserver, ICommunicationEnvironment, ISerialTransactionService, ITransactionService, IConnectionState, Lookup.IProvider
    {
        #region Constants/Members
        /// <summary>
        /// Compared with the device type's DeviceTypeInformation in Callback_VerifyDeviceType; a
        /// mismatch rejects the device type.
        /// </summary>
        private const string DEVICETYPE_NAME = "DCR80";
        /// <summary>
        /// Protocol identifier that the device type must list as a bus category to pass
        /// Callback_VerifyDeviceType; also returned by SupportetProtocolUuid.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";

        /// <summary>
        /// Key/value storage shared through the lookup. Entries are added as Constant or Global,
        /// and only the Global part is serialized back to the per-user file in
        /// Callback_PrepareToRelease.
        /// </summary>
        private Telnelin.FDT.DTMCommon.Data.DtmDataStorage m_DtmUserConfig = new Telnelin.FDT.DTMCommon.Data.DtmDataStorage();		//store variables of type object
        /// <summary>
        /// Set in InitializeDtmConfig from App.UserDir; the same path is read at construction and
        /// written at release.
        /// </summary>
        private string m_DtmGlobalConfigPath;
        /// <summary>
        /// Persisted tag; Callback_GetTag derives a tag from the GUI label when this is empty, and
        /// Callback_SetParameterDocument overwrites it.
        /// </summary>
        CdmStringObject m_oTag = new CdmStringObject();
        CdmStringObject m_PersistenceString = new CdmStringObject();

        /// <summary>
        /// Stays null until the first GetLookup call and is reused afterwards, which is why several
        /// methods test it for null.
        /// </summary>
        private LazyServiceLookup m_lookup;
        private UILookupHandler m_uiLookupHandler;
        private ParameterDataService parameterService;
        /// <summary>
        /// Captured in Callback_Initialize; dialogs requested from other threads are marshalled to
        /// it with Send.
        /// </summary>
        private SynchronizationContext m_MainSyncContext;

        /// <summary>
        /// Collects config-load errors raised in the constructor, when no logger exists yet;
        /// Callback_Initialize writes them as warnings and clears the list.
        /// </summary>
        private List<String> m_CachedMessages = new List<string>();

        /// <summary>
        /// Filled lazily by the Logger property; code that reads this field directly checks it for
        /// null instead of resolving it.
        /// </summary>
        private ILog m_logger = null;

        private CultureSwitcher m_cultureSwitcher;
        private SimpleAuthenticationService<eUserLevel> m_authService = null;

        private DCR80BusInfoService m_busInfoService = null;
        IHelpSupport m_HelpSupport = null;

        DownloadHandler downloadHandler = null;
        UploadHandler uploadHandler = null;
        #endregion


        /// <summary>
        /// Ids passed to the function manager; MainOperation is also set as the default function.
        /// </summary>
        private enum FunctionID
        {
            Configuration = 1,
            MainOperation = 6
        }

        private CdmCommunicationProvider m_oCommunicationProvider;
        private WorkQueue m_workerQueue;
        private SubscribeCommand m_subscribeCommand;
        private Thread m_processDataThread;
        private TransactionCB subscribedTransactionCallback;
        private SendCallback subscribedSendCallback;
        /// <summary>
        /// Read through ChannelIsSubscribed; UnsubscribeChannel returns early while it is false and
        /// clears it once the unsubscribe request has been sent.
        /// </summary>
        private bool m_channelIsSubscribed = false;
        /// <summary>
        /// Fixed at 4 by the constructor and handed to ParameterDataService when GetLookup builds
        /// it.
        /// </summary>
        private int parameterBaseSize;

        public bool ChannelIsSubscribed
        {
            get { return m_channelIsSubscribed; }
            private set
            {
                m_channelIsSubscribed = value;
            }
        }

        #region IConnectionState Members

        /// <summary>
        /// Starts Disconnected; Connected treats any state below Online as not connected.
        /// </summary>
        private eConnectionState m_connState = eConnectionState.Disconnected;
        
        public event ConnectionStateChanged ConnectionStateChanged;

        public eConnectionState ConnectionState
        {
            get
            {
                return m_connState;
            }
            // Notifies only on a real change, so assigning Disconnected twice fires
            // UpdateConnnectionState once.
            private set
            {
                if (m_connState != value)
                {
                    m_connState = value;
                    UpdateConnnectionState();
                }
            }
        }

        /// <summary>
        /// Tells the UI lookups first and then external subscribers, with the same args object.
        /// FinishDownload and FinishUpload call it directly to re-announce an unchanged state.
        /// </summary>
        void UpdateConnnectionState()
        {
            var args = new ConnectionStateChangedEventArgs(m_connState);

            m_uiLookupHandler.UpdateUI((int)UILookupHandler.SIGNAL.CONNECTIONSTATE_CHANGED, args);

            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged(args);
            }
        }

        /// <summary>
        /// Relies on the enum's numeric order: Online and any state that compares greater count as
        /// connected.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (ConnectionState < eConnectionState.Online)
                    return false;
                else
                    return true;
            }
        }

        #endregion


        //CBN-463 - ELO-CBN-238 changes
        public System.Globalization.CultureInfo Language
        {
            // Null until GetLookup has created the culture switcher.
            get { return (m_cultureSwitcher == null) ? null : m_cultureSwitcher.Language; }
        }

        #region Constructors
        /// <summary>
        /// Reads the configuration before any lookup exists, because GetLookup later needs Dtm.Dir
        /// from InitializeDtmConfig to locate its files.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            Lookup.InitializeDependencies();
            parameterBaseSize = 4;
            InitializeDtmConfig();

            m_oCommunicationProvider = new CdmCommunicationProvider();
            // An abort from the provider tears down communication and signals the container
            // through TerminateCommunication(true).
            m_oCommunicationProvider.SignalOnAbort += new EventHandler<OnAbortEventArgs>(CommunicationProvider_SignalOnAbort);
            m_uiLookupHandler = new UILookupHandler();
            m_HelpSupport = new HelpSupport();

        }
        #endregion

        #region Service Helper
        /// <summary>
        /// Builds the lookup once and returns the same instance afterwards. If building the
        /// parameter model fails, a message box is shown and the lookup is still returned;
        /// whichever of parameterService, downloadHandler and uploadHandler was not yet created
        /// stays null.
        /// </summary>
        public  Lookup GetLookup()
        {
            if (m_lookup == null)
            {
                string dir = m_DtmUserConfig.Get<string>("Dtm.Dir");

                m_lookup = new LazyServiceLookup();
                m_lookup.Add(m_DtmUserConfig);
                // The log4net configuration is resolved relative to the assembly directory stored
                // as Dtm.Dir.
                m_lookup.Add(new LogService(Path.Combine(dir, @"Xml\Log4NetConfig.xml"), DTMCommon.DtmLogFileName));
                // Registers this instance alongside the other services, so it is reachable through
                // the lookup as well.
                m_lookup.Add(this); //Add CdmDTMCoreImpl  to the list of Services.

                //CBN-463 - ELO-CBN-238 changes to register internal CultureSwitcher service
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add(m_cultureSwitcher);

                m_lookup.Add(m_HelpSupport);

                try
                {
                    string _szDeviceConfigurationFile = "DCR80V0100.cfg";
                    string _szStructuralElementFile = "DCR80V0100.std";

                    // Receives the partly filled lookup, holding the storage, log service, culture
                    // switcher and help support added above.
                    parameterService = new ParameterDataService(m_lookup, _szDeviceConfigurationFile, _szStructuralElementFile, DCR80ParameterResources.ResourceManager, parameterBaseSize);
                    m_lookup.Add(parameterService);

                    // The callbacks given here make DownloadResponse and UploadResponse run on
                    // each transfer reply.
                    downloadHandler = new DownloadHandler(m_lookup, new TransactionCB(DownloadResponse));
                    uploadHandler = new UploadHandler(m_lookup, new TransactionCB(UploadResponse));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Initializing DTM Data model failed:" + Environment.NewLine + Environment.NewLine + ex.GetType().ToString() + Environment.NewLine + Environment.NewLine + ex.Message,
                        "DTM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //ELO-CBN-251: Add BusInformation to Lookup
                m_busInfoService = new DCR80BusInfoService(m_lookup);
                // Created outside the try, so the bus information service exists even when the
                // parameter model failed to load.
                m_lookup.Add(m_busInfoService);
            }
            return m_lookup;
        }

        #endregion

        #region CdmDTMBase Override Members
        //Function is invoked when a new DeviceType object is created by the Host Application
        public override void _InitNew()
        {
            // Needs m_busInfoService, which exists only after GetLookup has run; the bus template
            // is loaded before the base initializes the new object.
            m_busInfoService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\ComConfig.DCR80.Templ.xml"));

            base._InitNew();
        }

        /// <summary>
        /// Goes straight to the base overload; this path loads no bus template.
        /// </summary>
        public bool _InitNew(string deviceType)
        {
            return base._InitNew(deviceType);
        }

        /// <summary>
        /// Create and initialize DTM configuration
        /// </summary>
        void InitializeDtmConfig()
        {
            // Dtm.Dir is the directory of this assembly; log, template and identification XML
            // paths are built from it.
            m_DtmUserConfig.Add("Dtm.Dir", StorageType.Constant, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            string _userAppPath = Application.UserAppDataPath;
            m_DtmUserConfig.Add("App.UserDir", StorageType.Constant, _userAppPath);
            // Empty placeholders, later filled by SetIntroductionHtml and SetHelpFile when the
            // device XML has matching documents.
            m_DtmUserConfig.Add("IntroductionHtml", StorageType.Constant, string.Empty);
            m_DtmUserConfig.Add("Dtm.Help", StorageType.Constant, string.Empty);

            //read user configuration
            m_DtmGlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Alrotra.FDT.DCR80DTM.Config");
            // A missing file leaves only the constant entries. A load error is recorded in
            // m_CachedMessages rather than thrown, because no logger exists yet.
            if (File.Exists(m_DtmGlobalConfigPath))
            {
                try
                {
                    #region Deserialization
                    //deserialize
                    m_DtmUserConfig.Add(DataSerializer.Deserialize<SerializableStorage>(m_DtmGlobalConfigPath), StorageType.Global);
                    #endregion 
                }
                catch (Exception ex)
                {
                    this.m_CachedMessages.Add(string.Format("Configuration file '{0}' failed to load due to:", this.m_DtmGlobalConfigPath));
                    this.m_CachedMessages.Add(ex.Message);
                }
            }
        }
        
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            // The thread calling this becomes the target for cross-thread dialogs. If Current is
            // null here, later dialogs are shown on whichever thread asks.
            this.m_MainSyncContext = SynchronizationContext.Current;

            m_oTag.SetString(oDeviceType.GetVerInfo_Name());

            // Reading Logger here runs GetLookup if the lookup does not exist yet.
            if (this.m_CachedMessages.Count > 0)
            {
                this.Logger.Warn("Errors during startup:");
                foreach (String _szMessage in m_CachedMessages)
                    this.Logger.Warn(_szMessage);
                // Cleared so the same warnings are not written again on a later call.
                this.m_CachedMessages.Clear();
            }

            #region IntroductionHtml
            this.SetIntroductionHtml(oDeviceType.GetXML());
            #endregion

            #region Help Documents
            this.GetLookup();
            // GetLookup is called first because m_cultureSwitcher is created only there.
            this.SetHelpFile(oDeviceType.GetXML(), m_cultureSwitcher.Language);
            #endregion

            #region PersistenceManager
            CdmPersistenceManager _oPersistenceManager = GetPersistenceManager();

            // GetLookup has run above, so the persistence manager and the persistence string are
            // added to the lookup; they are registered for persistence too.
            if (m_lookup != null)
                m_lookup.Add(_oPersistenceManager);

            // Registration order is tag, user config, persistence string, bus information, then
            // the parameter service when it loaded.
            _oPersistenceManager.RegisterPersistentItem(m_oTag);
            // The user config is registered as imported and as not reloadable from online
            // parameters.
            _oPersistenceManager.RegisterPersistentItem(m_DtmUserConfig, null,
                CdmPersistenceItem.eImportState.Imported, CdmPersistenceItem.eOnlineParameterState.NotReloadable);
            this.m_DtmUserConfig.PersistenceManager = _oPersistenceManager;

            if (m_lookup != null)
                m_lookup.Add(m_PersistenceString);
            
            _oPersistenceManager.RegisterPersistentItem(m_PersistenceString);
            
            //ELO-CBN-251: Register BusInformation in persistence
            _oPersistenceManager.RegisterPersistentItem(m_busInfoService);
            m_busInfoService.PersistenceManager = _oPersistenceManager;

            // parameterService is null when GetLookup failed to build the data model; it is then
            // neither persisted nor given a manager.
            if (parameterService != null)
            {
                _oPersistenceManager.RegisterPersistentItem(parameterService);
                parameterService.PersistenceManager = _oPersistenceManager;
            }


            #endregion

            #region FunctionManager
            CdmFunctionManager _oFunctionManager = GetFunctionManager();

            // Both functions open the same view class, one as extended interface and one as
            // external UI, and both start disabled.
            _oFunctionManager.CreateFunction((int)FunctionID.Configuration, dmLibConst.ApplicationId.ExtendedInterface, "Alrotra.FDT.DCR80UI.DCR80View", IdmFunction.AcceptedState.Disabled, false);
            _oFunctionManager.CreateFunction((int)FunctionID.MainOperation, dmLibConst.ApplicationId.ExternalUI, "Alrotra.FDT.DCR80UI.DCR80View", IdmFunction.AcceptedState.Disabled, false);

            _oFunctionManager.SetDefaultFunctionId((int)FunctionID.MainOperation);
            #endregion
        }

        /// <summary>
        /// Looks only for an en-US introduction document; when none exists, IntroductionHtml keeps
        /// its earlier value.
        /// </summary>
        private void SetIntroductionHtml(string deviceXml)
        {
            DtmDeviceType _oDeviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            DtmDocument _oDoc = _oDeviceType.GetDocument(EnumDocumentClassification.UserDocumentation, "IntroductionHtml", CultureInfo.GetCultureInfo("en-US"));

            if (_oDoc != null)
                m_DtmUserConfig.Set("IntroductionHtml", _oDoc.DocumentFile.File);
        }

        /// <summary>
        /// Tries the current language first and then en-US. For example, with de-DE active and only
        /// an English help document, Dtm.Help gets the English file; if neither exists, Dtm.Help is
        /// left unchanged.
        /// </summary>
        private void SetHelpFile(string deviceXml, CultureInfo language)
        {
            DtmDeviceType _oDeviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            DtmDocument _oDoc = _oDeviceType.GetDocument(EnumDocumentClassification.Help, language);
            if (_oDoc == null)
                _oDoc = _oDeviceType.GetDocument(EnumDocumentClassification.Help, CultureInfo.GetCultureInfo("en-US"));
            if (_oDoc != null)
                m_DtmUserConfig.Set("Dtm.Help", _oDoc.DocumentFile.File);
        }


        public string SupportetProtocolUuid
        {
            get { return SUPPORTED_PROTOCOL_UUID; }
        }

        public string SystemTag
        {
            get { return GetSystemTag(); }
        }

        /// <summary>
        /// Resolves a logger named after the runtime type the first time it is read. If no log
        /// service is found it returns null, and the next read tries again.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger == null)
                {
                    ILogService _oLogService = GetLookup().LookFor<ILogService>();
                    if (_oLogService != null)
                        this.m_logger = _oLogService.GetLogger(this.GetType().Name);
                }
                return m_logger;
            }
        }

        public CdmCommunicationProvider CommunicationProvider
        {
            get { return m_oCommunicationProvider; }
        }

        /// <summary>
        /// Derives the user level from the base's user info and registers an authentication service
        /// in that level and language. This is skipped when the lookup has not been built yet.
        /// </summary>
        public bool _Config(string userInfo)
        {
            bool _bResult = base._Config(userInfo);

            CdmUserInfo _oUserInfo = GetUserInfo();
            eUserLevel _eUserLevel = UserLevelWrapper.Convert(_oUserInfo.GetUserLevel(),
                                                        _oUserInfo.IsOEMService(),
                                                        _oUserInfo.IsAdministrator());

            if (m_lookup != null)
            {
                m_authService = new SimpleAuthenticationService<eUserLevel>(_eUserLevel,
                    m_cultureSwitcher.Language);
                m_lookup.Add(m_authService);
            }

            return _bResult;
        }

        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);

            // The host passes the locale id as a decimal string; for example "1031" becomes 1031,
            // which CultureInfo accepts as an LCID. A non-numeric string throws.
            int _oLanguageId = Convert.ToInt32(oDecimalLanguageId); // Locale-identifier: used by .NET CulturInfo.LCID
            
            // A Global Dtm.Lang, loaded from the user file, overrides the host's choice; otherwise
            // the host's id is stored. For example, Global 1033 with host 1031 keeps 1033.
            if (m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                //keep language in user config if configuration is global
                if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Global)
                    _oLanguageId = m_DtmUserConfig.Get<int>("Dtm.Lang");
                else
                    m_DtmUserConfig.Set("Dtm.Lang", _oLanguageId);
            }
            else
                m_DtmUserConfig.Add("Dtm.Lang", StorageType.Constant, _oLanguageId);

            // m_cultureSwitcher exists here because reading Logger above has already run
            // GetLookup.
            this.m_cultureSwitcher.Language = new CultureInfo(_oLanguageId);
        }

        public override void Callback_InitializeLogging()
        {
            // Routes the framework's own logging into this device manager's log service through
            // the shared dmLog4NetLogger instance.
            ILogService _oLogService = this.GetLookup().LookFor<ILogService>();
            if (_oLogService != null)
            {
                dmLog4NetLogger.Instance.LogService = _oLogService;
                CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);
                Logger.Debug("Logger attached to DtmManager.");
            }
        }

        public override Guid Callback_GetClassId()
        {
            return typeof(CdmDTMCore).GUID;
        }

        /// <summary>
        /// Prefers the persisted tag; when it is empty, the tag is taken from the GUI label with
        /// the markup match removed. The pattern is greedy, so "&lt;b&gt;Dev&lt;/b&gt; A" loses
        /// everything from the first &lt; to the last &gt; plus one whitespace, leaving "A".
        /// </summary>
        public override string Callback_GetTag()
        {
            string _szTag = m_oTag.GetString();

            if (string.IsNullOrEmpty(_szTag))
            {
                string _szSystemGuiLabel = GetSystemGuiLabel();
                if (!string.IsNullOrEmpty(_szSystemGuiLabel))
                {
                    Regex _MyRegEx = new Regex(@"<.*>\s?");
                    _szTag = _MyRegEx.Replace(_szSystemGuiLabel, string.Empty);
                }
            }
            return _szTag;
        }

        /// <summary>
        /// Falls back to the tag when the base has no label. When both are empty the result is
        /// empty, and Callback_GetTag then returns an empty tag.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string _szSystemGuiLabel = base.GetSystemGuiLabel();

            if (string.IsNullOrEmpty(_szSystemGuiLabel))
                _szSystemGuiLabel = m_oTag.GetString();

            return _szSystemGuiLabel;
        }

        /// <summary>
        /// Accepts every function id without doing anything and leaves bExecuteAsynchronous
        /// unchanged.
        /// </summary>
        public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, string oParameters, ref bool bExecuteAsynchronous)
        {
            return true;
        }

        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            oParameterDocument.SetBusInformation(m_busInfoService);
            oParameterDocument.SetTag(Callback_GetTag());
        }

        /// <summary>
        /// IsDirty is read before the document's bus information is applied, so the result is the
        /// earlier bus state or-ed with whether the tag changed.
        /// </summary>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            bool _bDirty = m_busInfoService.IsDirty;

            oParameterDocument.GetBusInformation(m_busInfoService);
            string tag = oParameterDocument.GetTag();
            if( !m_oTag.GetString().Equals( tag ) )	// set dirty flag if tag has changed
            {
                _bDirty = true;
                m_oTag.SetString(tag);
            }

            return _bDirty;
        }
        #endregion

        #region IdmCommunication Staff
        //-------------------------------------------------------------------------
        // IDM Communication Part
        //-------------------------------------------------------------------------
        public bool CancelAction(string invokeId)
        {
            // Cancelling is never supported.
            return false;
        }

        /// <summary>
        /// Locks the data set, marks the state as communicating, asks the user on the UI thread and
        /// starts the download. A refused lock skips the dialog and returns false.
        /// </summary>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            DialogResult _send = DialogResult.No;
            bool _success = false;
            try
            {
                //lock storage
                if (GetPersistenceManager().LockDataSet())
                {
                    //change communication state
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingInProgress);

                    //ask for download
                    _send = DialogResult.No;
                    // The dialog runs on the captured UI context. It is shown directly when called
                    // from that same thread or when no context was captured.
                    if (this.m_MainSyncContext != null && this.m_MainSyncContext != SynchronizationContext.Current)
                    {
                        m_MainSyncContext.Send(delegate(object state) {
                            _send = downloadHandler.AskForDownload();
                        }, null);
                    }
                    else
                        _send = downloadHandler.AskForDownload();

                    //start download
                    if (_send == DialogResult.Yes)
                    {
                        #region Unsubscribe
                        // Releases any subscribed channel first; UnsubscribeChannel returns at
                        // once when none is active.
                        UnsubscribeChannel();
                        #endregion

                        this.downloadHandler.InitializeDownload(invokeId);
                        // Success is set only once the download has started, so the finally block
                        // releases the storage lock and the communicating state if a step above
                        // throws; after a start FinishDownload releases both.
                        _success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the field rather than Logger, so nothing is logged if the logger was never
                // resolved.
                if (this.m_logger != null)
                    this.m_logger.Error("Error in DownloadRequest", ex);
            }
            finally
            {
                //reset storage state if nothing happened
                if (!_success)
                {
                    if (GetPersistenceManager().HasLock())
                        GetPersistenceManager().UnlockDataSet();

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingNone);
                }
            }
            return _success;
        }

        /// <summary>
        /// Runs for each download reply. It continues in state InProcess and finishes in state
        /// Finishing; any other state causes no action here.
        /// </summary>
        private void DownloadResponse(ITransactionCommand command)
        {
            this.downloadHandler.EvaluateResponse(command.RecvTele);
            switch (downloadHandler.State)
            {
                case DownloadHandler.DownloadState.InProcess:
                    this.downloadHandler.ProcessDownload();
                    break;
                case DownloadHandler.DownloadState.Finishing:
                    FinishDownload(this.downloadHandler.InvokeId, true);
                    break;
            }
        }

        /// <summary>
        /// The container is signalled before the lock is released and the communicating state
        /// reset, and the invoke id is cleared last.
        /// </summary>
        public void FinishDownload(string invokeId, bool result)
        {
            try
            {
                this.downloadHandler.Finish();

                //signal finish
                this.SignalDownloadFinished(invokeId, result);

                //Unlock storage
                if (GetPersistenceManager().HasLock())
                    GetPersistenceManager().UnlockDataSet();

                //change communication state
                SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingNone);

                //invoke id
                this.downloadHandler.InvokeId = string.Empty;

                // Re-sends the current connection state to the UI and to subscribers even though
                // it did not change.
                UpdateConnnectionState();
            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                    this.m_logger.Error("Error in FinishDownload", ex);
            }
        }

        /// <summary>
        /// Handles an upload request: asks the user and starts the upload
        /// </summary>
        /// <param name="invokeId">InvokeId for FDT.UploadFinished</param>
        /// <param name="parameterPath">Not used</param>
        /// <returns></returns>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            #region CBN-637 - Archiving contains default values
            // Same lock, dialog and unsubscribe sequence as DownloadRequest, using the upload
            // handler. A refused lock or a No answer returns false and resets the communicating
            // state.
            DialogResult _answer = DialogResult.No;
            bool _result = false;
            try
            {
                //lock storage
                if (GetPersistenceManager().LockDataSet())
                {
                    //change communication state
                    SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingInProgress);

                    //ask for upload
                    _answer = DialogResult.No;
                    if (this.m_MainSyncContext != null && this.m_MainSyncContext != SynchronizationContext.Current)
                    {
                        m_MainSyncContext.Send(delegate(object state)
                        {
                            _answer = uploadHandler.AskForUpload();
                        }, null);
                    }
                    else
                        _answer = uploadHandler.AskForUpload();

                    //start upload
                    if (_answer == DialogResult.Yes)
                    {
                        #region Unsubscribe
                        UnsubscribeChannel();
                        #endregion

                        this.uploadHandler.InitializeUpload(invokeId);
                        // Set only once the upload has started, as in DownloadRequest; after a
                        // start FinishUpload releases the lock and the communicating state.
                        _result = true;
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
                //reset storage state if nothing happened
                if (!_result)
                {
                    if (GetPersistenceManager().HasLock())
                        GetPersistenceManager().UnlockDataSet();

                    SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingNone);
                }
            }
            return _result;
            #endregion
        }

        /// <summary>
        /// Reaction on an upload response: continues the upload or finishes it
        /// </summary>
        /// <param name="command"></param>
        private void UploadResponse(ITransactionCommand command)
        {
            // Mirrors DownloadResponse for uploads, with FinishUpload as the end step.
            this.uploadHandler.EvaluateResponse(command.RecvTele);
            switch (uploadHandler.State)
            {
                case UploadHandler.UploadState.InProcess:
                    this.uploadHandler.ProcessUpload();
                    break;
                case UploadHandler.UploadState.Finishing:
                    FinishUpload(this.uploadHandler.InvokeId, true);
                    break;
            }
        }

        /// <summary>
        /// The parameter dirty flag is false while the finish is signalled and the lock released,
        /// and is set true again afterwards. The UI is told the data changed before the
        /// communicating state is reset.
        /// </summary>
        public void FinishUpload(string invokeId, bool result)
        {
            try
            {
                this.uploadHandler.Finish();

                this.parameterService.IsDirty = false;

                //signal finish
                this.SignalUploadFinished(invokeId, result);

                //Unlock storage
                if (GetPersistenceManager().HasLock())
                    GetPersistenceManager().UnlockDataSet();

                this.parameterService.IsDirty = true;

                // Update UI
                this.m_uiLookupHandler.UpdateUI((int)UILookupHandler.SIGNAL.DATA_CHANGED, null);

                //change communication state
                SetIsCommunicating(dmLibConst.CommunicatingStatus.CommunicatingNone);

                //invoke id
                this.uploadHandler.InvokeId = string.Empty;

                UpdateConnnectionState();
            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                    this.m_logger.Error("Error in FinishUpload", ex);
            }
        }


        /// <summary>
        /// Both checks must pass: the device type name must equal DCR80, and the protocol must
        /// appear as a bus category. Each failure is logged as a warning and returns false.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)  
        {
            DtmDeviceType _oDeviceType = Telnelin. Xml. XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());

            if (_oDeviceType.DeviceTypeInformation != DEVICETYPE_NAME)
            {
                this.Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.",DEVICETYPE_NAME);
                return false;
            }

            if (_oDeviceType.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
            {
                this.Logger.WarnFormat("Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.",SUPPORTED_PROTOCOL_UUID);
                return false;
            }
            return true;
        }

        //-------------------------------------------------------------------------
        // Communication Environment Implementation
        //-------------------------------------------------------------------------

        #region Execute
        private void ShowErrorMessage(string RICaption, string message, Exception ex)
        {
            // Appends the exception message on a new line only when both the exception and the
            // message are present; a null message stays null.
            if (ex != null && message != null)
                message = message + Environment.NewLine + ex.Message;

            ShowErrorMessage(RICaption, message);
        }

        private void ShowErrorMessage(string RICaption, string message)
        {
            // The caption argument is a resource key, resolved in the en-US resources whatever the
            // current UI language is.
            string caption = Alrotra.FDT.DCR80DTM.Properties.Resources.ResourceManager.GetString(RICaption, new CultureInfo("EN-us"));
            if (this.m_MainSyncContext != null && this.m_MainSyncContext != SynchronizationContext.Current)
            {
                m_MainSyncContext.Send(delegate(object state)
                {
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }, null);
            }
            else
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Logs worker exceptions as fatal; nothing else reacts to them here.
        /// </summary>
        void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
        {
            Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
        }

        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            try
            {
                // True is returned at once, and the container waits for a later signal. If no
                // worker queue exists, DisconnectRequest does nothing and that signal does not
                // follow from this call.
                bExecuteAsynchronous = true;
                DisconnectRequest(null); // The Container waits for the signal PreparedToReleaseCommunication, which will be sent after TerminateCommunication is finished
                return true;
            }
            catch (Exception e)
            {
                Logger.Fatal("Callback_PrepareToReleaseCommunication: Exception...", e);
                return false;
            }
        }

        private void CommunicationProvider_SignalOnAbort(object sender, OnAbortEventArgs e)
        {
            TerminateCommunication(true);
        }

        /// <summary>
        /// Stops in order: the subscription thread, pending queue entries, a direct abort while
        /// still connected, provider termination, then state Disconnected. An exception is logged
        /// and skips the remaining steps, including the container signal.
        /// </summary>
        public void TerminateCommunication(bool signalContainer)
        {
            try
            {
                TerminateProcessDataThread();

                // Clearing drops commands still waiting, so none of them run after teardown.
                if (m_workerQueue != null)
                    m_workerQueue.Clear();

                if (m_oCommunicationProvider.IsConnected())
                {
                    // Direct Disconnect, without queuing the disconnect request
                    DisconnectRequest disconnectRequest = new DisconnectRequest();
                    disconnectRequest.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();
                    m_oCommunicationProvider.Abort(disconnectRequest.Xml);
                }

                if (m_oCommunicationProvider.Initialized())
                    m_oCommunicationProvider.Terminate();
                
                // Setting the property notifies the UI and subscribers unless the state was
                // already Disconnected.
                ConnectionState = eConnectionState.Disconnected;

                if (signalContainer)
                    SignalPreparedToReleaseCommunication();
            }
            catch (Exception e)
            {
                Logger.Error("TerminateCommunication: Exception...", e);
            }
        }

        /// <summary>
        /// Releasing only signals that functions changed, and always reports success.
        /// </summary>
        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }

        //-------------------------------------------------------------------------
        // Self-Functions
        //-------------------------------------------------------------------------

        public override bool Callback_PrepareToRelease()
        {
            // Destroys the provider, then writes only the Global entries of the user config to the
            // per-user file.
            if (m_oCommunicationProvider != null)
                m_oCommunicationProvider.Destroy();

            //save user config
            DataSerializer.Serialize(this.m_DtmGlobalConfigPath, m_DtmUserConfig.GetSerializableStorage(StorageType.Global));

            return true;
        }

        public override bool Callback_PrepareToDelete()
        {
            return true;
        }

        public override String Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            // Loads the identification XML from the assembly directory; XElement.Load throws if
            // the file is missing. The method returns an empty string either way.
            String _szFileName = Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\DTMDeviceTypeIdent.DCR80.xml");
            var _oIdent = XElement.Load(_szFileName);
            return String.Empty;
        }

        /// <summary>
        /// Parses the label XML, passes its text to the base, renames the log base to it and
        /// notifies the parent. An exception is logged and skips the later steps.
        /// </summary>
        public override void SetSystemGuiLabel(string oSystemGuiLabel)
        {
            Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT _oFDT = null;
            
            try
            {
                _oFDT = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);
                base.SetSystemGuiLabel(_oFDT.SystemGuiLabel.SystemGuiLabel1);

                ILogService _oLogService = GetLookup().LookFor<ILogService>();
                if (_oLogService != null)
                {
                    _oLogService.LoggerBaseName = _oFDT.SystemGuiLabel.SystemGuiLabel1;
                    Logger.DebugFormat("LoggerBaseName changed to '{0}'", _oLogService.LoggerBaseName);
                }

                //Notify Parent to re-render the GUI Labels 
                Parent_SignalParameterChanged();
            }
            catch (Exception e)
            {
                m_logger.Error("Exception in SetSystemGuiLabel", e);
            }
        }

        /// <summary>
        /// Asks the topology for this device manager's parents and tells the primary parent that a
        /// child parameter changed. Returns quietly when the container is not a topology or the
        /// primary parent has no tag.
        /// </summary>
        public void Parent_SignalParameterChanged()
        {
            IFdtTopology _iTop = null;
            Telnelin.FDT.Xml.DTMSystemTagList.FDT _tagList = null;
            IFdtEvents _iEvents = null;

            try
            {
                _iTop = GetIFdtContainer() as IFdtTopology;
                if (_iTop == null)
                    return;

                _tagList = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>(_iTop.GetParentNodes(GetSystemTag()));
                if ((_tagList != null) && (_tagList.DtmParentList != null) &&
                    (_tagList.DtmParentList.DtmPrimaryParentSystemTag != null))
                {
                    if (string.IsNullOrEmpty(_tagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
                        return;

                    _iEvents = _iTop.GetDtmForSystemTag(_tagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag) as IFdtEvents;
                    if (_iEvents != null)
                        _iEvents.OnChildParameterChanged(GetSystemTag());
                }
            }
            catch (Exception ex)
            {
                m_logger.Error("Exception in Parent_SignalParameterChanged", ex);
            }
            finally
            {
                // _iEvents can only be non-null after _tagList and its primary parent tag were
                // checked non-null above, so these dereferences hold.
                if (_iEvents != null)
                    _iTop.ReleaseDtmForSystemTag(_tagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            }
        }

        //-------------------------------------------------------------------------
        // Public Methods Interface for accessing the Data Model
        //-------------------------------------------------------------------------


        public object _GetItem(string itemName)
        {
            // Only SystemGuiLabel is served; any other name yields null.
            if (itemName.Equals("SystemGuiLabel"))
                return GetSystemGuiLabel();
            return null;
        }

        //Description: This is used to set attributes from the NetExplorer for DeviceType/Modules, since they are created pre-configured.
        // Only for filling, not for change via GUI!
        public  bool _SetItem(string itemName, object itemValue)
        {
            // Accepts any item and reports success without storing it.
            return true;
        }

        public void  _Save(System.Runtime.InteropServices.UCOMIStream stream, bool fClearDirty)
        {
            // Publishes only while nobody holds the data-set lock, for example not during a
            // download or upload, and then saves through the base.
            if (GetPersistenceManager().HasLock() == false) //CBN-764
                GetPersistenceManager().Publish(false, false);    //Too slow if the storage is full!
            
            base._Save(stream, fClearDirty);
        }

        //CBN-340: Updating the UI after EvaluateParameter - That there are no X instead of the manufacturer
        public override void OnAfterSave()
        {
            // Signals DATA_DOWNLOADED to the UI lookups after each save.
            m_uiLookupHandler.UpdateUI((int)UILookupHandler.SIGNAL.DATA_DOWNLOADED, null);
        }

        #region IdmCommunication Members

        //ELO-CBN-144
        public  bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            // Controls implementing IAssociatableLookup receive this lookup. Controls that provide
            // a lookup of their own are registered with the UI handler under the invoke id, which
            // _UnregisterActiveXControl later removes.
            bool _result = base._RegisterActiveXControl( progId, invokeId, activeXControl, LockDataSet );

            IAssociatableLookup _assocLookup = activeXControl as IAssociatableLookup;
            if (_assocLookup != null)
            {
                _assocLookup.AssociateLookup(GetLookup());
            }

            Lookup.IProvider _provider = activeXControl as Lookup.IProvider;
            if (_provider != null)
            {
                Lookup _lookup = _provider.GetLookup();
                if (_lookup != null)
                    this.m_uiLookupHandler.RegisterUILookup(progId, invokeId, _provider, _lookup);
            }

            return _result;
        }

        public  bool _UnregisterActiveXControl( string invokeId,bool unlockDataSet )
        {
            bool _result = base._UnregisterActiveXControl(invokeId,unlockDataSet);

            // Removes the control's UI lookup by the same invoke id used at registration.
            this.m_uiLookupHandler.UnregisterUILookup(invokeId);

            if (GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.StorageIsNotLocked)
			    LockPublishUnlockSequence();
            return _result;
        }
        #endregion

        #endregion

        #endregion

        #region ISerialTransactionService
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB)
        {
            // Each shorter overload fills in defaults and forwards: timeout 10, then request type
            // None, then no send callback. keepAlive is not passed on.
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10, true);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.None);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, requestType, null);
        }

        /// <summary>
        /// When not connected, shows an error and returns. Unsubscribe and Subscribe requests are
        /// handled at once and never queued. Any other request is first handed to the subscriber's
        /// send callback when one is set, then wrapped in a command with its timeout and queued.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, 
            TransactionCB onTransactionCB, uint timeout, eRequestType requestType, SendCallback onSendCB)
        {
            try
            {
                if (!Connected)
                {
                    ShowErrorMessage("MsgTransactionErrorCaption", "There is no connection to the device.");
                    //Nothing  more to do.
                    return;
                }

                // Unsubscribe Request
                if (requestType == eRequestType.Unsubscribe)
                {
                    UnsubscribeChannel();
                    return;
                }

                // Subscribe Request?
                if (requestType == eRequestType.Subscribe)
                {
                    SubscribeChannel(invokeId, sendData, cbLookup, onTransactionCB, onSendCB);
                    return;
                }

                // If Subscribed, sent the transmitted data to the CallBack to be pushed to subscriber
                if (subscribedSendCallback != null)
                    subscribedSendCallback(sendData);

                TransactionRequest _request = new TransactionRequest(sendData);
                _request.RequestType = requestType;

                TransactionCommand _command = new TransactionCommand(this, invokeId, _request, cbLookup, onTransactionCB);
                _command.Timeout = timeout;
                // A null m_workerQueue throws here, and the catch turns that into an error dialog.
                this.m_workerQueue.Add(_command);
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
            }
        }

        private void TerminateProcessDataThread()
        {
            // Asks the subscribe command to stop only when its thread is still running.
            if ((m_processDataThread != null) && m_processDataThread.IsAlive && (m_subscribeCommand != null))
                m_subscribeCommand.Terminate();
        }

        /// <summary>
        /// Both subscriber callbacks are cleared first, so pushing stops even if sending fails. The
        /// request then goes straight to the provider with an empty payload and a new GUID as
        /// invoke id. On failure ChannelIsSubscribed stays true and an error dialog is shown.
        /// </summary>
        public void UnsubscribeChannel()
        {
            try
            {
                if (!ChannelIsSubscribed)    // Not subscribed, return
                {
                    return;
                }
                subscribedSendCallback = null;
                subscribedTransactionCallback = null;

                // The communication reference obtained here is attached to the unsubscribe
                // request.
                string _claimAuthority = Command.CheckCommunicationState(CommunicationProvider, new CultureInfo("EN-us"));

                TransactionRequest request = new TransactionRequest(new byte[0]);
                request.RequestType = eRequestType.Unsubscribe;
                request.CommunicationReference = _claimAuthority;

                // Send Unsubscribe command directly to the device, without using the Command queue (as the queue may be occupied with the SubscribeCommand)
                CommunicationProvider.TransactionRequest(System.Guid.NewGuid().ToString("D"), request.Xml);
                ChannelIsSubscribed = false;
            }
            catch (Exception ex)
            {
                string msg = Alrotra.FDT.DCR80DTM.Properties.Resources.ResourceManager.GetString("MsgUnsubscribeError", new CultureInfo("EN-us"));
                ShowErrorMessage("MsgTransactionErrorCaption", msg, ex);
            }
        }

        /// <summary>
        /// Does nothing when no worker queue exists. Otherwise it unsubscribes, queues the
        /// disconnect behind pending commands and sets Closing; Disconnected is set later by
        /// TerminateCommunication, for example from OnDisconnectResponse.
        /// </summary>
        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            if (m_workerQueue != null)
            {
                if (ChannelIsSubscribed)
                {
                    UnsubscribeChannel();
                }

                // Disconnect the stream
                m_workerQueue.Add(new DisconnectCommand(this, onDisconnectCB));

                ConnectionState = eConnectionState.Closing;
            }
        }

        /// <summary>
        /// An exception on the command shows an error, but the response is still delivered: through
        /// the UI handler when a callback lookup is given, otherwise to the command's own callback
        /// if there is one.
        /// </summary>
        public void OnTransactionResponse(ITransactionCommand command)
        {
            if (command.Exception != null)
            {
                string _szError = Alrotra.FDT.DCR80DTM.Properties.Resources.ResourceManager.GetString("MsgTransactionError", new CultureInfo("EN-us"));
                _szError += Environment.NewLine + Environment.NewLine;
                _szError += Alrotra.FDT.DCR80DTM.Properties.Resources.ResourceManager.GetString("MsgVerifyConnection", new CultureInfo("EN-us"));
                ShowErrorMessage("MsgTransactionErrorCaption", _szError);
            }

            // Changed to cater for ILookup Reference for provider switching
            if (command.CBLookup != null)
                this.m_uiLookupHandler.UpdateUI(command.CBLookup, (int)UILookupHandler.SIGNAL.UIRESPONSE, command);
            else
            {
                if (command.OnTransactionCB != null)
                    command.OnTransactionCB(command);
            }
        }

        #endregion

        #region ITransactionService
        /// <summary>
        /// Connect replies need no handling here.
        /// </summary>
        public void OnConnectResponse(ConnectCommand command)
        {
        }

        /// <summary>
        /// Tears down communication and signals the container before any error is shown. The
        /// command is then passed to the caller's disconnect callback if one was given.
        /// </summary>
        public void OnDisconnectResponse(DisconnectCommand command)
        {
            // The Device will reset the channel after Disconnect command...
            TerminateCommunication(true); // disconnects the com-channel

            if (command.Exception != null)
            {
                ShowErrorMessage("MsgDisconnectErrorCaption", Alrotra.FDT.DCR80DTM.Properties.Resources.ResourceManager.GetString("MsgDisconnectError", new CultureInfo("EN-us")), command.Exception);
            }

            if (command.OnDisconnectCB != null)
                command.OnDisconnectCB(command);
        }
        #endregion
    }
}
