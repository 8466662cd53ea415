using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Alrotra.CR50.Parameter;
using Alrotra.CR50TelegramService;
using Alrotra.StdProtocol;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.FDT.DTMCommon.Data;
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
using log4net;
using Jigfdt.Fdt100;
using Alrotra.FDT.CR50DTM.Properties;


namespace Alrotra.FDT.CR50DTM
{
   [System.Runtime.InteropServices.ComVisible(false)]
   public partial class CdmDTMCoreImpl : 
      dtmMANAGERWrapper.CdmDTMBase,
      dtmMANAGERWrapper.IdmStateObserver,
      ICommunicationEnvironment,
      ICR50TransactionService,
      ITransactionService,
      IConnectionState,
      Lookup.IProvider
   {
      #region Device Types

      /// <summary>
      /// The name of the device type.
      /// </summary>
      private const string DEVICETYPE_NAME = "CR50";

      /// <summary>
      /// The unique uuid of the prototcol.
      /// </summary>
      private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";

      #endregion

      #region Data Items to save and restore

      /// <summary>
      /// A core DTM user configuration.
      /// </summary>
      private DtmDataStorage m_DtmUserConfig =
         new DtmDataStorage();

      /// <summary>
      /// The device tag loaded by or deleted from persistence.
      /// </summary>
      private dtmMANAGERWrapper.CdmStringObject m_oTag =
         new dtmMANAGERWrapper.CdmStringObject();

      /// <summary>
      /// Path of the global DTM configuration file.
      /// </summary>
      private string m_DtmGlobalConfigPath;

      private dtmMANAGERWrapper.CdmStringObject m_PersistenceString =
         new dtmMANAGERWrapper.CdmStringObject();

      /// <summary>
      /// Messages collected during startup, logged once the logger is available.
      /// </summary>
      private List<string> m_CachedMessages = new List<string>();

      #endregion

      #region Services

      /// <summary>
      /// The service lookup container.
      /// </summary>
      private LazyServiceLookup m_lookup;

      /// <summary>
      /// Dispatches updates to the registered UI lookups.
      /// </summary>
      private UILookupHandler m_uiLookupHandler;

      private ParameterDataService m_parameterService;

      private SettingsRegisterService m_settingsService;

      private SynchronizationContext m_MainSyncContext = null;

      private ILog m_logger = null;

      private CultureSwitcher m_cultureSwitcher = null;

      private SimpleAuthenticationService<eUserLevel> m_authService = null;

      private CR50BusInfoService m_busInfoService;

      private TelegramService m_telegramService = null;

      private IHelpSupport m_HelpSupport = null;

      #endregion

      #region Fields not persistent

      /// <summary>
      /// Holds the communication provider.
      /// </summary>
      private dtmMANAGERWrapper.CdmCommunicationProvider m_oCommunicationProvider;

      /// <summary>
      /// The queue with the command handling
      /// </summary>
      private WorkQueue m_workerQueue;


      /// <summary>
      /// The subscribe command for the for receiving process data.
      /// </summary>
      private SubscribeCommand m_subscribeCommand;

      private Thread m_processDataThread;

      private DownloadState downloadState;

      enum DownloadState
      {
         Idle = 0,
         Init,
         Processing,
         Finishing,
         Complete,
         Error
      }

      private string downloadInvokeId;

      #endregion

      /// <summary>
      /// Constructs the core DTM implementation.
      /// </summary>
      public CdmDTMCoreImpl()
      {
         Lookup.InitializeDependencies();

         InitializeDtmConfig();

         m_oCommunicationProvider = new dtmMANAGERWrapper.CdmCommunicationProvider();
         m_oCommunicationProvider.SignalOnAbort += CommunicationProvider_SignalOnAbort;

         m_uiLookupHandler = new UILookupHandler();

         m_HelpSupport = new HelpSupport();

         downloadState = DownloadState.Idle;
      }

      public Lookup GetLookup()
      {
         // The lookup and its services are created only once, on first use. The constructor must
         // already have filled "Dtm.Dir", because the log configuration path is built from it.
         if (m_lookup == null)
         {
            string dtmDir = m_DtmUserConfig.Get<string>("Dtm.Dir");
            m_lookup = new LazyServiceLookup();

            m_lookup.Add(m_DtmUserConfig);
            m_lookup.Add(new LogService(Path.Combine(dtmDir, "Xml\\Log4NetConfig.xml"), DTMCommon.DtmLogFileName));
            m_lookup.Add(this);

            m_cultureSwitcher = new CultureSwitcher();
            m_lookup.Add(m_cultureSwitcher);

            m_lookup.Add(m_HelpSupport);

            m_telegramService = new TelegramService(m_lookup);
            m_lookup.Add(m_telegramService);

            m_settingsService = new SettingsRegisterService(m_lookup);
            m_lookup.Add(m_settingsService);

            m_parameterService = new ParameterDataService(m_lookup);
            m_lookup.Add(m_parameterService);

            m_busInfoService = new CR50BusInfoService(m_lookup);
            m_lookup.Add(m_busInfoService);
         }

         return m_lookup;
      }

      public override void _InitNew()
      {
         // The bus information template is loaded only for a new instance. This needs GetLookup to
         // have run first, because m_busInfoService is created there.
         m_busInfoService.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\ComConfig.CR50.Templ.xml"));
         base._InitNew();
      }

         /// <summary>
      /// Makes the default initialization for a new DTM Instance.
      /// Is called by the frame processor after _AddDTM() for a new DTM.
      /// </summary>
      /// <param name="deviceType">The xml string(CDI format) as a new class ID for a new DTM</param>
      /// <returns>true on success</returns>
      public bool _InitNew(string deviceType)
      {
         return base._InitNew(deviceType);
      }

      private void InitializeDtmConfig()
      {
         m_DtmUserConfig.Add("Dtm.Dir", StorageType.RunTime, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
         m_DtmUserConfig.Add("App.UserDir", StorageType.RunTime, Application.UserAppDataPath);
         m_DtmUserConfig.Add("IntroductionHtml", StorageType.RunTime, String.Empty);
         m_DtmUserConfig.Add("Dtm.Help", StorageType.RunTime, String.Empty);

         m_DtmGlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Le.FDT.CR50DTM.Config");

         if (File.Exists(m_DtmGlobalConfigPath))
         {
            try
            {
               SerializableStorage storage = Telnelin.Common.Data.DataSerializer.Deserialize<SerializableStorage>(m_DtmGlobalConfigPath);
               m_DtmUserConfig.Add(storage, StorageType.File);
            }
            catch (Exception ex)
            {
               // The logger cannot be created this early, so messages are held until
               // Callback_Initialize writes them out.
               m_CachedMessages.Add(
                  String.Format("Configuration file '{0}' failed to load due to:", m_DtmGlobalConfigPath));
               m_CachedMessages.Add(ex.Message);
            }
         }
      }

      /// <summary>
      /// Initializes the DTM.
      /// </summary>
      /// <param name="oDeviceType">Container for general device information</param>
      public override void Callback_Initialize(dtmMANAGERWrapper.CdmDeviceType oDeviceType)
      {
         // The context is captured here so that message boxes raised from worker threads can be
         // marshalled back to this thread.
         m_MainSyncContext = SynchronizationContext.Current;

         m_oTag.SetString(oDeviceType.GetVerInfo_Name());

         // Startup messages are written once and then cleared.
         if (m_CachedMessages.Count > 0)
         {
            Logger.Warn("Errors during startup:");
            foreach (string msg in m_CachedMessages)
            {
               Logger.Warn(msg);
            }
            m_CachedMessages.Clear();
         }

         SetIntroductionHtml(oDeviceType.GetXML());
         GetLookup();
         SetHelpFile(oDeviceType.GetXML(), m_cultureSwitcher.Language);

         dtmMANAGERWrapper.CdmPersistenceManager oPersistence = base.GetPersistenceManager();
         // GetLookup has been called above, so the persistence manager and the persistence
         // string are added to the existing lookup.
         if (m_lookup != null)
         {
            m_lookup.Add(oPersistence);
         }

         oPersistence.RegisterPersistentItem(m_oTag);

         // The user configuration is registered as LoadedAndChanged with no online parameter
         // effect.
         oPersistence.RegisterPersistentItem(m_DtmUserConfig, null,
            dtmMANAGERWrapper.CdmPersistenceItem.eImportState.LoadedAndChanged,
            dtmMANAGERWrapper.CdmPersistenceItem.eOnlineParameterState.NoChange);
         m_DtmUserConfig.PersistenceManager = oPersistence;

         if (m_lookup != null)
         {
            m_lookup.Add(m_PersistenceString);
         }
         oPersistence.RegisterPersistentItem(m_PersistenceString);
         oPersistence.RegisterPersistentItem(m_busInfoService);
         m_busInfoService.PersistenceManager = oPersistence;

         oPersistence.RegisterPersistentItem(m_parameterService);
         m_parameterService.PersistenceManager = oPersistence;

         dtmMANAGERWrapper.CdmFunctionManager oFunctionManager = base.GetFunctionManager();
         oFunctionManager.CreateFunction((int)FunctionID.Configuration,
            dtmMANAGERWrapper.dmLibConst.ApplicationId.fdtConfiguration,
            "Le.FDT.CR50UI.CR50View",
            dtmMANAGERWrapper.IdmFunction.AcceptedState.Always, false);
         oFunctionManager.CreateFunction((int)FunctionID.MainOperation,
            dtmMANAGERWrapper.dmLibConst.ApplicationId.fdtMainOperation,
            "Le.FDT.CR50UI.CR50View",
            dtmMANAGERWrapper.IdmFunction.AcceptedState.Always, false);
         // The default function is MainOperation (6). Both functions open the same view.
         oFunctionManager.SetDefaultFunctionId((int)FunctionID.MainOperation);
      }

      private enum FunctionID
      {
         Configuration = 1,
         MainOperation = 6
      }

      /// <summary>
      /// Stores the introduction document of the device type.
      /// </summary>
      /// <param name="deviceXml">The device type xml</param>
      private void SetIntroductionHtml(string deviceXml)
      {
         DtmDeviceType deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
         DtmDocument doc = deviceType.GetDocument(EnumDocumentClassification.DtmIntroduction, "IntroductionHtml", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
         if (doc != null)
         {
            m_DtmUserConfig.Set("IntroductionHtml", doc.DocumentFile.File);
         }
      }

      /// <summary>
      /// Stores the help document of the device type.
      /// </summary>
      /// <param name="deviceXml">The device type xml</param>
      private void SetHelpFile(string deviceXml, System.Globalization.CultureInfo language)
      {
         DtmDeviceType deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
         // If there is no help document for the current language, the en-US one is used. If
         // neither exists, "Dtm.Help" stays empty.
         DtmDocument doc = deviceType.GetDocument(EnumDocumentClassification.DtmHelp, language);
         if (doc == null)
         {
            doc = deviceType.GetDocument(EnumDocumentClassification.DtmHelp, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
         }
         if (doc != null)
         {
            m_DtmUserConfig.Set("Dtm.Help", doc.DocumentFile.File);
         }
      }

      #region CdmDTMBase implementation interface

      /// <summary>
      /// Gets the supported protocol UUID.
      /// </summary>
      public string SupportetProtocolUuid
      {
         get { return SUPPORTED_PROTOCOL_UUID; }
      }

      /// <summary>
      /// Gets the SystemTag assigned to this DTM.
      /// </summary>
      public string SystemTag
      {
         get { return GetSystemTag(); }
      }
      #endregion


      public ILog Logger
      {
         get
         {
            // The logger is cached only once the log service has been found. Until then this
            // property can return null.
            if (m_logger == null)
            {
               ILogService logService = GetLookup().LookFor<ILogService>();
               if (logService != null)
               {
                  m_logger = logService.GetLogger(this.GetType().Name);
               }
            }
            return m_logger;
         }
      }


      /// <summary>
      /// Gets communication provider object
      /// </summary>
      public dtmMANAGERWrapper.CdmCommunicationProvider CommunicationProvider
      {
         get { return m_oCommunicationProvider; }
      }

      /// <summary>
      /// Holds whether the channel is subscribed.
      /// </summary>
      private bool m_channelIsSubscribed = false;

      /// <summary>
      /// Gets or sets if the channel is subscribed.
      /// </summary>
      public bool ChannelIsSubscribed
      {
         get { return m_channelIsSubscribed; }

         private set
         {
            // UI listeners are notified only when the value actually changes.
            if (m_channelIsSubscribed != value)
            {
               m_uiLookupHandler.UpdateUI(
                  UILookupHandler.Cmd.ChannelIsSubscribedChanged,
                  value);
            }
            m_channelIsSubscribed = value;
         }
      }

      private eConnectionState m_connState = eConnectionState.DISCONNECTED;

      public event ConnectionStateChanged ConnectionStateChanged;

      public eConnectionState ConnectionState
      {
         get
         {
            return m_connState;
         }
         private set
         {
            // The state is changed first, then the UI lookups are notified, then event
            // subscribers. Nothing is raised when the value is the same.
            if (m_connState != value)
            {
               m_connState = value;

               ConnectionStateChangedEventArgs e = new ConnectionStateChangedEventArgs(m_connState);
               m_uiLookupHandler.UpdateUI(UILookupHandler.Cmd.ConnectionStateChangedEvent, e);

               if (ConnectionStateChanged != null)
               {
                  ConnectionStateChanged(e);
               }
            }
         }
      }

      public bool Connected
      {
         get
         {
            // This relies on the enum order: CONNECTED and every value above it count as
            // connected.
            if (ConnectionState < eConnectionState.CONNECTED)
            {
               return false;
            }
            return true;
         }
      }

      public CultureInfo Language
      {
         get
         {
            // Null until GetLookup has created the culture switcher.
            if (m_cultureSwitcher == null)
            {
               return null;
            }
            else
            {
               return m_cultureSwitcher.Language;
            }
         }
      }


      /// <summary>
      /// Performs the user configuration.
      /// </summary>
      /// <param name="userInfo">Formal container for user data</param>
      /// <returns>A value indicating wether user configuration was performed successfully</returns>
      public bool _Config(string userInfo)
      {
         bool ok = base._Config(userInfo);

         dtmMANAGERWrapper.CdmUserInfo oUserInfo = base.GetUserInfo();
         eUserLevel userLevel = UserLevelWrapper.Convert(oUserInfo.GetUserLevel(), oUserInfo.IsOEMService(), oUserInfo.IsAdministrator());
         if (m_lookup != null)
         {
            m_authService = new SimpleAuthenticationService<eUserLevel>(userLevel, m_cultureSwitcher.Language);
            m_lookup.Add(m_authService);
         }

         return ok;
      }

      /// <summary>
      /// Changes current language for the communication DTM.
      /// </summary>
      /// <param name="oDecimalLanguageId">The language id</param>
      public override void Callback_SetLanguage(string oDecimalLanguageId)
      {
         Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);

         // The id is a decimal Windows LCID. CultureInfo(int) throws for an unknown id.
         int decimalLangId = Convert.ToInt32(oDecimalLanguageId);

         if (m_DtmUserConfig.Contains("Dtm.Lang"))
         {
            // A language stored in the configuration file overrides the one sent by the frame.
            // Otherwise the frame's language is remembered for this run only.
            if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.File)
            {
               decimalLangId = m_DtmUserConfig.Get<int>("Dtm.Lang");
            }
            else
            {
               m_DtmUserConfig.Set("Dtm.Lang", decimalLangId);
            }
         }
         else
         {
            m_DtmUserConfig.Add("Dtm.Lang", StorageType.RunTime, decimalLangId);
         }

         m_cultureSwitcher.Language = new CultureInfo(decimalLangId);
      }

      /// <summary>
      /// Attaches the logger to the DtmManager.
      /// </summary>
      public override void Callback_InitializeLogging()
      {
         //this is the first moment we can have access to the LogService and its configuration
         ILogService logService = GetLookup().LookFor<ILogService>(); // ILogService -> we NEED the config file
         if (logService != null)
         {
            dmLog4NetLogger.Instance.LogService = logService;
            dtmMANAGERWrapper.CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);
            Logger.Debug("Logger attached to DtmManager.");
         }
      }

      /// <summary>
      /// Provides the GUID of the interface class.
      /// </summary>
      public override Guid Callback_GetClassId()
      {
         return typeof(CdmDTMCore).GUID;
      }

      /// <summary>
      /// Provides the device tag.
      /// A device in a project tree can be tagged.
      /// </summary>
      public override string Callback_GetTag()
      {
         string sGUIName = m_oTag.GetString();
         //The first time we won't have any loaded data, so we store the device name as tag
         if (string.IsNullOrEmpty(sGUIName))
         {
            String systemGuiLabel = base.GetSystemGuiLabel();
            if (!string.IsNullOrEmpty(systemGuiLabel))
            {
               Regex regex = new Regex("<.*>\\s?");
               sGUIName = regex.Replace(systemGuiLabel, String.Empty);
            }
         }
         return sGUIName;
      }

      public override string GetSystemGuiLabel()
      {
         string s = base.GetSystemGuiLabel();
         // Falls back to the stored tag when the frame has no label.
         if (string.IsNullOrEmpty(s))
            s = m_oTag.GetString();
         return s;
      }

      public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, string oParameters,
         ref bool bExecuteAsynchronous)
      {
         return true;
      }

      /// <summary>
      /// Gets parameters for the whole child.
      /// </summary>
      /// <param name="oParameterDocument">Formal container for child parameters</param>
      public override void Callback_GetParameterDocument(dtmMANAGERWrapper.CdmDTMParameterDocument oParameterDocument)
      {
         oParameterDocument.SetBusInformation(m_busInfoService);
         oParameterDocument.SetTag(Callback_GetTag());
      }

      /// <summary>
      /// Sets parameters for the whole child.
      /// </summary>
      /// <param name="oParameterDocument">Formal container for child parameters</param>
      /// <returns>A value indicating whether parameters have been changed.</returns>
      public override bool Callback_SetParameterDocument(
         dtmMANAGERWrapper.CdmDTMParameterDocument oParameterDocument)
      {
         oParameterDocument.GetBusInformation(m_busInfoService);
         bool changed = m_busInfoService.IsDirty;

         string sTag = oParameterDocument.GetTag();
         // The tag counts as a change only when it differs; a changed bus information makes
         // IsDirty true.
         if (!m_oTag.GetString().Equals(sTag))
         {
            changed = true;
            m_oTag.SetString(sTag);
         }

         return changed;
      }

      /// <summary>
      /// Cancel the process specified by the invokeId.
      /// </summary>
      /// <param name="invokeId"></param>
      /// <returns>Always false, cancelation is not supported</returns>
      public bool CancelAction(string invokeId)
      {
         return false;
      }

      #region Download
      /// <summary>
      /// Initiates the Donwload
      /// </summary>
      public bool DownloadRequest(string invokeId, string parameterPath)
      {
         bool downloadInitated = false;
         // The invoke id is stored here because FinishDownload signals with this stored id, not
         // with the id of the answering command.
         downloadInvokeId = invokeId;

         try
         {
            // The dataset lock is taken before the user is asked. If the user declines or an
            // exception is thrown, the finally block releases the lock and sets the status back to
            // Idle.
            if (GetPersistenceManager().LockDataSet())
            {
               SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Busy);
            }
            else
            {
               return false;
            }

            DialogResult result = DialogResult.No;
            // The message box is marshalled to the main context captured in Callback_Initialize
            // when this method runs on another thread.
            if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current))
            {
               m_MainSyncContext.Send((Object state) => { result = AskForDownload(); }, null);
            }
            else
            {
               result = AskForDownload();
            }

            if (result == DialogResult.Yes)
            {
               // Download state goes Init, then Processing once the version is known, then
               // Finishing, then Complete. OnTransactionResponse reads Complete to treat a later
               // error as a lost connection.
               downloadState = DownloadState.Init;

               GetVersionRequest();
               
               // Success only means the version request was queued. Completion is reported later
               // through FinishDownload.
               downloadInitated = true;
            }
         }
         catch (Exception e)
         {
            if (m_logger != null)
            {
               m_logger.Error("Error in DownloadRequest", e);
            }
         }
         finally
         {
            if (downloadInitated == false)
            {
               if (GetPersistenceManager().HasLock())
               {
                  GetPersistenceManager().UnlockDataSet();
               }
               SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Idle);
            }
         }
         return downloadInitated;
      }

      /// <summary>
      /// Initiates a Get Version request in order to have information about
      /// the converter software version
      /// </summary>
      void GetVersionRequest()
      {
         ASCIIEncoding encoding = new ASCIIEncoding();
         byte[] sendByte = encoding.GetBytes("%--%");

         // start the transaction
         m_telegramService.SetParameterRequest(
            sendByte,
            null,
            GetVersionResponse);
      }

      private void GetVersionResponse(ITransactionCommand command)
      {
         double version = EvaluateVersionResponse(command.RecvTele);

         // -1 means no usable version was found, so the download is finished as failed and nothing
         // is sent.
         if (version > -1)
         {
            ProcessDownload(command.InvokeId, version);
         }
         else
         {
            FinishDownload(command.InvokeId, false, command.Exception);
         }
      }

      private double EvaluateVersionResponse(byte[] recvTele)
      {
         double versionNumber = -1;

         ASCIIEncoding encoding = new ASCIIEncoding();
         string verMsg = encoding.GetString(recvTele);

         // Only replies that name CR50 or CR55 Series are accepted. Any other reply shows an error
         // and returns -1, which makes the caller fail the download.
         if (Regex.Match(verMsg, "CR5[0|5] Series").Success)
         {
            // The version is taken from a capital letter followed by whitespace and one or two
            // digits, any character, and one or two digits. For example "V 1.23" gives 1.23 after
            // rounding to two places. The match is parsed with the invariant culture so that a
            // decimal point works under any UI language.
            Match matchedMsg = Regex.Match(verMsg, "[A-Z]\\s+\\d{1,2}.\\d{1,2}");
            if (matchedMsg.Success)
            {
               matchedMsg = Regex.Match(matchedMsg.Value, "\\d{1,2}.\\d{1,2}");

               versionNumber = Math.Round(Double.Parse(matchedMsg.Value, CultureInfo.InvariantCulture), 2);
            }
         }
         else //device type not valid
         {
            MessageBox.Show(String.Format("Device type could not be evaluated or does not match to CR50/55 Series: {0}", verMsg), "Download", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
         }

         return versionNumber;
      }


      /// <summary>
      /// Start processing, i.e. extract the data to sent to the device
      /// </summary>
      /// <param name="invoke">The id of the invoked action</param>
      void ProcessDownload(string invoke, double versionNumber)
      {
         downloadState = DownloadState.Processing;

         byte[] sendParams;

         List<byte[]> parameterArrays = new List<byte[]>();

         // Each packet buffer starts at capacity 127 with length 0; the capacity, not the length,
         // limits how many serial commands go into one packet.
         MemoryStream ms = new MemoryStream(new byte[127]);
         ms.Seek(0, SeekOrigin.Begin);
         ms.SetLength(0);

         MemoryStream msSerial = new MemoryStream(new byte[127]);
         msSerial.Seek(0, SeekOrigin.Begin);
         msSerial.SetLength(0);

         int packetOverhead = 1;//overhead byte
         int headerLength = 1;//Package header
         int footerLength = 2;//Package checksum
         int trailerLength = 1;//EOT

         // Bytes kept free in each packet for framing: 1 overhead + 1 header + 2 checksum + 1 EOT
         // = 5, so the payload stays under 127 - 5 = 122 bytes.
         int headroomBytes = packetOverhead + headerLength + footerLength + trailerLength;
         foreach (Parameter param in m_parameterService.ParameterDictionary.Values)
         {
            sendParams = param.DataItem.serialCommand();

            // Parameters that produce no serial command add nothing to any packet.
            if ((sendParams == null) || (sendParams.Length == 0))
            {
               continue;
            }

            // Commands are skipped when the firmware version reported by the device lies outside
            // the parameter's MinVersion..MaxVersion range, with both bounds inclusive.
            if ((versionNumber < param.MinVersion) || (versionNumber > param.MaxVersion))
            {
               continue;
            }

            // Settings of the rs_232 group and code_id_enabled are collected in a separate buffer
            // and always sent as the very last packet, after all other settings.
            if (param.Owner.Name.Contains("rs_232") || param.Name.Contains("code_id_enabled"))
            {
               msSerial.Write(sendParams, 0, sendParams.Length);
            }
            else
            {
               // The check is strict: if position 100 plus a 22-byte command reaches 122, the
               // current packet is closed and the command opens a new one. A single command of 122
               // bytes or more is still written on its own into the new packet.
               if ((ms.Position + sendParams.Length) < (ms.Capacity - headroomBytes))
               {
                  ms.Write(sendParams, 0, sendParams.Length);
               }
               else
               {
                  parameterArrays.Add(ms.ToArray());
                  ms.Seek(0, SeekOrigin.Begin);
                  ms.SetLength(0);
                  ms.Write(sendParams, 0, sendParams.Length);
               }
            }
         }
         // The last general packet and the serial packet are always added, even when empty, so the
         // list holds at least two entries and the indexes Count - 1 and Count - 2 below always
         // exist.
         parameterArrays.Add(ms.ToArray());
         parameterArrays.Add(msSerial.ToArray());

         // The packets are queued in order. Only the second to last, which is the last general
         // packet, carries the callback that finishes the download. The serial packet is sent
         // after it without a callback.
         for (int i = 0; i < parameterArrays.Count; i++)
         {
            byte[] sendData = parameterArrays[i];
            if (i == parameterArrays.Count - 1)
            {
               m_telegramService.SetParameterRequest(
               invoke,
               sendData,
               null,
               null);
            }
            else if (i == parameterArrays.Count - 2)
            {
               // The state changes to Finishing while the packets are queued, before any of them
               // is answered.
               downloadState = DownloadState.Finishing;
               m_telegramService.SetParameterRequest(
               invoke,
               sendData,
               null,
               DownloadResponseLast);
            }
            else
            {
               m_telegramService.SetParameterRequest(
               sendData,
               null,
               (command) => this.DownloadResponse(command));
            }
         }
      }

      private void DownloadResponseLast(ITransactionCommand command)
      {
         if (evaluateResponse(command.RecvTele))
            FinishDownload(command.InvokeId, true, command.Exception);
      }

      private void DownloadResponse(ITransactionCommand command)
      {
         evaluateResponse(command.RecvTele);
      }

      private bool evaluateResponse(byte[] recvTele)
      {
         foreach (byte b in recvTele)
         {
            // A NAK byte in the reply shows the error and stops the download: the packets still
            // queued are dropped and the download is reported as failed.
            if (b == 0x15) // NAK
            {
               MessageBox.Show(Resources.ResourceManager.GetString("MsgParameterDownloadNotValid",
                                              new CultureInfo("EN-us")), "Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
               m_workerQueue.Clear();
               FinishDownload(downloadInvokeId, false, null);
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Finishes the Donwload
      /// </summary>
      public void FinishDownload(string invokeId, bool result, Exception responseEx)
      {
         try
         {
            // The frame is signalled with the id saved in DownloadRequest.
            SignalDownloadFinished(downloadInvokeId, result);

            //unlock and publish the DTM data set to make it available globally
            if (GetPersistenceManager().HasLock())
            {
               GetPersistenceManager().UnlockDataSet();
            }
            SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Idle);
            // Complete stays set until the next transaction response resets it to Idle. A serial
            // error in that window closes the communication, which is expected when new serial
            // settings take effect on the device.
            downloadState = DownloadState.Complete;
            if (result)
            {
               MessageBox.Show("Parameter Download Finished", "Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
               MessageBox.Show("Parameter Download Failed", "Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
         }
         catch (Exception e)
         {
            if (m_logger != null)
            {
               m_logger.Error("Error in FinishDownload", e);
            }
         }
      }

      private DialogResult AskForDownload()
      {
         string msg = Resources.ResourceManager.GetString("MsgAskForDataDownload",
                                              new CultureInfo("EN-us"));

         string caption = Resources.ResourceManager.GetString("MsgDataDownloadCaption",
                                              new CultureInfo("EN-us"));

         return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      }

      private DialogResult AskForUpload()
      {
         string msg = Resources.ResourceManager.GetString("MsgAskForDataUpload",
                                              new CultureInfo("EN-us"));

         string caption = Resources.ResourceManager.GetString("MsgDataUploadCaption",
                                              new CultureInfo("EN-us"));

         return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      }

      #endregion

      #region Upload
      /// <summary>
      /// Initiates the Upload
      /// </summary>
      public bool UploadRequest(string invokeId, string parameterPath)
      {
         bool uploadInitated = false;

         try
         {
            if (GetPersistenceManager().LockDataSet())
            {
                  SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Busy);

                  DialogResult result = DialogResult.No;
                  if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current))
                  {
                     m_MainSyncContext.Send((Object state) => { result = AskForUpload(); }, null);
                  }
                  else
                  {
                     result = AskForUpload();
                  }

               if (result == DialogResult.Yes)
               {
                  m_telegramService.GetStatusRequest(
                     invokeId,
                     new byte[] { 0xFF },
                     null,
                     UploadResponse);

                  // Set once the request is queued, as in DownloadRequest, so the finally block
                  // releases the lock if queuing throws and keeps it while the upload runs.
                  uploadInitated = true;
               }
            }
         }
         catch (Exception e)
         {
            if (m_logger != null)
            {
               m_logger.Error("Error in UploadRequest", e);
            }
         }
         finally
         {
            if (uploadInitated == false)
            {
               if (GetPersistenceManager().HasLock())
               {
                  GetPersistenceManager().UnlockDataSet();
               }
               SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Idle);
            }
         }
         return uploadInitated;
      }

      private void UploadResponse(ITransactionCommand command)
      {
         // The same reply from the device updates both the settings register and the parameter
         // data.
         if (command.Exception != null)
         {
            FinishUpload(command.InvokeId, false);
            return;
         }
         m_settingsService.UpdateSettings(command.RecvTele);
         m_parameterService.UpdateSettingsFromDevice(command.RecvTele);
         
         FinishUpload(command.InvokeId, true);
      }

      /// <summary>
      /// Finishes the Upload
      /// </summary>
      public void FinishUpload(string invokeId, bool result)
      {
         try
         {
            SignalUploadFinished(invokeId, result);
            if (result)
            {
               MessageBox.Show("Parameter Upload Finished", "Upload", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
               MessageBox.Show("Parameter Upload Failed", "Upload", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //unlock and publish the DTM data set to make it available globally
            if (GetPersistenceManager().HasLock())
            {
               GetPersistenceManager().UnlockDataSet();
            }
            m_uiLookupHandler.UpdateUI(UILookupHandler.Cmd.UploadFinished, null);

            SetIsCommunicating(dtmMANAGERWrapper.dmLibConst.CommunicatingStatus.Idle);
         }
         catch (Exception e)
         {
            if (m_logger != null)
            {
               m_logger.Error("Error in FinishUpload", e);
            }
         }
      }
      #endregion
      

      /// <summary>
      /// Invoked when a new device type is selected.
      /// Verifies the device type name and the supported bus protocol.
      /// </summary>
      /// <param name="oSelectedDeviceType"></param>
      /// <returns>true if the device type is supported</returns>
      public override bool Callback_VerifyDeviceType(dtmMANAGERWrapper.CdmDeviceType oSelectedDeviceType)
      {
         DtmDeviceType deviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());

         //verify the device type
         if (deviceType.DeviceTypeInformation != DEVICETYPE_NAME)
         {
            Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.", DEVICETYPE_NAME);
            return false;
         }
         // verify if bus protocol information is supported by this DTM
         if (deviceType.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
         {
            Logger.WarnFormat("Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.", SUPPORTED_PROTOCOL_UUID);
            return false;
         }

         return true;
      }

      private void ShowErrorMessage(string RICaption, string message, Exception ex)
      {
         if (ex != null && message != null)
         {
            message = message + Environment.NewLine + ex.Message;
         }
         ShowErrorMessage(RICaption, message);
      }

      private void ShowErrorMessage(string RICaption, string message)
      {
         string caption = Resources.ResourceManager.GetString(RICaption,
                                              new CultureInfo("EN-us"));

         if ((m_MainSyncContext != null) && (m_MainSyncContext != SynchronizationContext.Current))
         {
            m_MainSyncContext.Send(
               (Object state) => {                     
                     MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                  }, 
               null);
         }
         else
         {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); 
         }
      }


      void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
      {
         Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
      }

      public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
      {
         try
         {
            // With a worker queue the release finishes asynchronously: DisconnectRequest queues
            // the disconnect, and SignalPreparedToReleaseCommunication is sent later from
            // OnDisconnectResponse.
            bExecuteAsynchronous = m_workerQueue != null;
            DisconnectRequest(null);
            return true;
         }
         catch (Exception ex)
         {
            Logger.Fatal("Callback_PrepareToReleaseCommunication: Exception...", ex);
            return false;
         }
      }

      void CommunicationProvider_SignalOnAbort(object sender, dtmMANAGERWrapper.OnAbortEventArgs e)
      {
         TerminateCommunication(true);
      }

      /// <summary>
      /// Terminates the communication
      /// </summary>
      public void TerminateCommunication(bool signalContainer)
      {
         try
         {
            //Terminate process data thread
            TerminateProcessDataThread();

            if (m_workerQueue != null)
            {
               m_workerQueue.Clear();
            }

            // Abort is used only on a live connection, and Terminate only on an initialized
            // provider, so this runs correctly whatever state the provider is in.
            if (m_oCommunicationProvider.IsConnected())
            {
               DisconnectRequest dr = new DisconnectRequest();
               dr.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();

               m_oCommunicationProvider.Abort(dr.Xml);
            }

            if (m_oCommunicationProvider.Initialized())
            {
               m_oCommunicationProvider.Terminate();
            }
            // DISCONNECTED is set even when neither branch ran, so the UI and listeners always see
            // the final state.
            ConnectionState = eConnectionState.DISCONNECTED;
            if (signalContainer)
            {
               SignalPreparedToReleaseCommunication();
            }
         }
         catch (Exception ex)
         {
            Logger.Error("TerminateCommunication: Exception...", ex);
         }
      }

      public override bool Callback_ReleaseCommunication()
      {
         SignalFunctionChanged();

         return true;
      }

      public override bool Callback_PrepareToRelease()
      {
         // Free unmanaged resources, if the communication reference is available
         if (m_oCommunicationProvider != null)
         {
            m_oCommunicationProvider.Destroy();
         }

         // The file-scoped user settings are written to the global configuration file every time
         // the DTM is released, so changes such as a stored language survive the session.
         DataSerializer.Serialize(this.m_DtmGlobalConfigPath, m_DtmUserConfig.GetSerializableStorage(StorageType.File));

         return true;
      }

      /// <summary>
      /// Prepares whether the DTM has the permission to be deleted.
      /// </summary>
      /// <returns>Always true</returns>
      public override bool Callback_PrepareToDelete()
      {
         return true;
      }



      /// <summary>
      /// Called when FieldBus Configuration dialog is activated.
      /// Provides device information to determine to node address and/or 
      /// setup environment.
      /// </summary>
      /// <param name="oRequestDeviceType">Container for general device information</param>
      /// <param name="oProtocolId">The corresponding UUID</param>
      /// <returns>Serial interface ID to transport system specific information</returns>
      public override string Callback_GetDeviceIdentificationInformation(
         dtmMANAGERWrapper.CdmDeviceType oRequestDeviceType, string oProtocolId)
      {
         string pathIdent = Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), "Xml\\DTMDeviceTypeIdent.CR50.xml");

         XElement deviceIdent = XElement.Load(pathIdent);

         return string.Empty;
      }

      public override void SetSystemGuiLabel(string oSystemGuiLabel)
      {
         Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT fdt = null;
         try
         {
            fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);
            base.SetSystemGuiLabel(fdt.SystemGuiLabel.SystemGuiLabel1);

            ILogService logService = GetLookup().LookFor<ILogService>();
            if (logService != null)
            {
               logService.LoggerBaseName = fdt.SystemGuiLabel.SystemGuiLabel1;
               Logger.DebugFormat("LoggerBaseName changed to '{0}'", logService.LoggerBaseName);
            }

            Parent_SignalParameterChanged();
         }
         catch (Exception ex)
         {
            m_logger.Error("Exception in SetSystemGuiLabel", ex);
         }
      }

      public void Parent_SignalParameterChanged()
      {
         IFdtTopology fdtTopology = null;
         Telnelin.FDT.Xml.DTMSystemTagList.FDT fdt = null;
         IFdtEvents events = null;
         try
         {
            fdtTopology = GetIFdtContainer() as IFdtTopology;
            if (fdtTopology == null)
            {
               return;
            }

            string t = fdtTopology.GetParentNodes(GetSystemTag());
            fdt = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>(t);
            if (fdt == null || fdt.DtmParentList == null || fdt.DtmParentList.DtmPrimaryParentSystemTag == null || String.IsNullOrEmpty(fdt.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
            {
               return;
            }
            object dtmInstance = fdtTopology.GetDtmForSystemTag(fdt.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            events = dtmInstance as IFdtEvents;
            if (events == null)
            {
               return;
            }

            events.OnChildParameterChanged(GetSystemTag());
         }
         catch (Exception ex)
         {
            m_logger.Error("Exception in Parent_SignalParameterChanged", ex);
         }
         finally
         {
            // Release runs only when the parent DTM was obtained, which also means fdt was
            // non-null at that point.
            if (events != null)
            {
               fdtTopology.ReleaseDtmForSystemTag(fdt.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            }
         }
      }

      public object _GetItem(string itemName)
      {
         if (itemName.Equals("SystemGuiLabel"))
         {
            return GetSystemGuiLabel();
         }

         return null;
      }

      public bool _SetItem(string itemName, object itemValue)
      {

         return true;
      }


      /// <summary>
      /// Saves whole DTM.
      /// </summary>
      /// <param name="stream"></param>
      /// <param name="fClearDirty"></param>
      public void _Save(System.Runtime.InteropServices.UCOMIStream stream, bool fClearDirty)
      {
         // When no lock is held the current data is published before saving.
         if (!GetPersistenceManager().HasLock())
         {
            //publish our current data since the device is not online
            GetPersistenceManager().Publish(false, false);
         }
         base._Save(stream, fClearDirty);
      }

      public override void OnAfterSave()
      {
         m_uiLookupHandler.UpdateUI(UILookupHandler.Cmd.SaveFinished, null);
      }

      /// <summary>
      /// Registers the specified ActiveX control in the DTM.
      /// The control is activated if it receives the 'HasFocus' event.
      /// </summary>
      /// <remarks>
      /// Thread Affinity:
      /// At first 'Callback_RegisterActiveXControl' is executed in the Application Thread and
      /// then in the Worker Thread. (Current) 
      /// </remarks>
      /// <param name="progId">ControlId which must be connected with an invokeId</param>
      /// <param name="invokeId">The invokeId which is used for mutex lock and for _MessageBox</param>
      /// <param name="activeXControl">The ActiveX control itself</param>
      /// <param name="LockDataSet">A boolean which forces a lock of the DeviceDataSet for OFFLINE edit</param>
      /// <returns>Returns true if the lock has been successful</returns>
      public bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
      {
         bool success = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);

         //associate our Lookup with the GUI control, if it implements IAssociatableLookup
         IAssociatableLookup associate = (activeXControl as IAssociatableLookup);
         if (associate != null)
         {
            associate.AssociateLookup(GetLookup());
         }

         //register for our custom interface as well - this may overlap with the previous action with a different ServiceLookup!
         Lookup.IProvider lookupProvider = (activeXControl as Lookup.IProvider);
         if (lookupProvider != null)
         {
            Lookup uiLookup = lookupProvider.GetLookup();
            if (uiLookup != null)
            {
               m_uiLookupHandler.RegisterUILookup(progId, invokeId, lookupProvider, uiLookup);
            }
         }

         return success;
      }

      /// <summary>
      /// Unregisters the whole controls connected with an invokeId
      /// </summary>
      /// <remarks>
      /// Thread Affinity:
      /// Initiated in the Application Thread and performed in the Worker Thread (Current).
      /// </remarks>
      /// <param name="invokeId">The invokeId which should be unregistered</param>
      /// <param name="unlockDataSet">Flag for unlocking the DeviceDataSet.</param>
      /// <returns>Returns true if the successful</returns>		
      public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
      {
         bool success = base._UnregisterActiveXControl(invokeId, unlockDataSet);

         //unregister also from our custom UI lookup system
         m_uiLookupHandler.UnregisterUILookup(invokeId);

         // On unregister, the dataset is published again unless the storage state is KeinZustand.
         if (GetPersistenceManager().GetStorageState() !=
            dtmMANAGERWrapper.dmLibConst.StorageState.KeinZustand)
         {
            LockPublishUnlockSequence();
         }

         return success;
      }

      #region ICR50TransactionService Members

      public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB)
      {
         // The default timeout is 10. The keepAlive argument is not passed on by the next
         // overload.
         TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10, true);
      }

      public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
      {
         TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.ST_OpSend);
      }

      public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType)
      {
         try
         {
            // Every request type, including subscribe and de-subscribe, is rejected with a message
            // when the connection state is below CONNECTED.
            if (!Connected)
            {
               ShowErrorMessage("MsgTransactionErrorCaption", "Es besteht keine Verbindung zum Gerät");
               return;
            }

            if (requestType == eRequestType.ST_DeSubscribe)
            {
               UnsubscribeChannel();
               return;
            }
            else if (requestType == eRequestType.ST_Subscribe)
            {
               SubscribeChannel(invokeId, sendData, cbLookup, onTransactionCB);
            }
            else
            {
               TransactionRequest transactionRequest = new TransactionRequest(sendData);
               transactionRequest.RequestType = requestType;
               TransactionCommand command = new TransactionCommand(this, invokeId, transactionRequest, cbLookup, onTransactionCB);
               command.Timeout = timeout;
               m_workerQueue.Add(
                  command
               );
            }
         }
         catch (Exception ex)
         {
            ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
         }
      }

      private void TerminateProcessDataThread()
      {
         if (m_processDataThread != null && m_processDataThread.IsAlive)
         {
            if (m_subscribeCommand != null)
            {
               m_subscribeCommand.Terminate();
            }
         }
      }

      public void UnsubscribeChannel()
      {
         try
         {
            // Nothing is sent when no subscription is active, so calling this more than once is
            // harmless.
            if (ChannelIsSubscribed == false)
            {
               return;
            }

            string communincationReference = Command.CheckCommunicationState(this.CommunicationProvider, new CultureInfo("EN-us"));
            TransactionRequest transactionRequest = new TransactionRequest(new byte[0]);
            // A de-subscribe request carries no payload, only the current communication reference.
            transactionRequest.RequestType = eRequestType.ST_DeSubscribe; transactionRequest.CommunicationReference = communincationReference;
            this.CommunicationProvider.TransactionRequest(Guid.NewGuid().ToString("D"), transactionRequest.Xml);

            // The flag is cleared only after the request has been handed over. An exception leaves
            // it set and shows an error.
            ChannelIsSubscribed = false;
         }
         catch (Exception ex)
         {
            string msg = Properties.Resources.ResourceManager.GetString("MsgUnsubscribeError",
                                              new CultureInfo("EN-us"));

            ShowErrorMessage("MsgTransactionErrorCaption", msg, ex);
         }
      }


      public void DisconnectRequest(DisconnectCB onDisconnectCB)
      {
         // Without a worker queue there is nothing to disconnect, the state stays unchanged and
         // the callback is never called.
         if (m_workerQueue != null)
         {
            // An active subscription is ended before the disconnect command is queued behind
            // earlier commands.
            if (ChannelIsSubscribed == true)
            {
               this.UnsubscribeChannel();
            }


            DisconnectCommand disconnectCommand = new DisconnectCommand(this, onDisconnectCB);
            m_workerQueue.Add(
               disconnectCommand
            );

            // The state is set to pending at once. OnDisconnectResponse moves it to DISCONNECTED
            // through TerminateCommunication.
            ConnectionState = eConnectionState.DISCONNECT_PENDING;
         }
      }
      #endregion

      #region ICommunicationEnvironment Members



      public void OnTransactionResponse(ITransactionCommand command)
      {
         //signal transaction result
         if (command.Exception != null)
         {
            //if an error occures after a completed download, terminate the whole communication
            if (downloadState == DownloadState.Complete)
            {
               string msg = "The serial connection has been aborted - probably due to changed communication settings.\nPlease verify the communication parameters and reconnect.";
               MessageBox.Show(msg, "Communication Abort", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               this.SetBusy(false);
               _PrepareToReleaseCommunication();
               _ReleaseCommunication();
            }
            else
            {
               string msg = Resources.ResourceManager.GetString("MsgTransactionError",
                                              new CultureInfo("EN-us"));
               msg = msg + Environment.NewLine + Environment.NewLine;
               msg = msg + "Please verify the connection and the communication parameters.";
               ShowErrorMessage("MsgTransactionErrorCaption", msg);
            }
         }

         // Complete lasts for only one response. After that, errors are reported as normal
         // transaction errors again.
         if (downloadState == DownloadState.Complete)
         {
            downloadState = DownloadState.Idle;
         }

         //signal concrete response to the ui
         if (command.CBLookup != null)
         {
            //if there is a lookup registered with the command
            //ask our UILookupService for the correct UI callback interface
            //and call the callback if found
            m_uiLookupHandler.UpdateUI(command.CBLookup,
               UILookupHandler.Cmd.OnMessageCBEvent, command);
         }
         else if (command.OnTransactionCB != null)
         {
            //fallback to the legacy method
            command.OnTransactionCB(command);
         }
      }

      /// <summary>
      /// Event handler in case of successfull connect.
      /// </summary>
      /// <param name="command"></param>
      public void OnConnectResponse(ConnectCommand command)
      {
      }

      /// <summary>
      /// Event handler in case of successfull disconnect.
      /// </summary>
      /// <param name="command"></param>
      public void OnDisconnectResponse(DisconnectCommand command)
      {
         //set when the disconnect is done to DISCONNECTED
         TerminateCommunication(true);
         

         if (command.Exception != null)
         {
            ShowErrorMessage("MsgDisconnectErrorCaption",
               Resources.ResourceManager.GetString("MsgDisconnectError", new CultureInfo("EN-us")),
               command.Exception);
         }

         //signal all control on disconnect response
         if (command.OnDisconnectCB != null)
         {
            command.OnDisconnectCB(command);
         }
      }

      #endregion
   }
}
