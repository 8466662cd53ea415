/*
 * Adapts a BCL148 device type manager to an FDT frame by serving its services through one lazily
 * built lookup and driving serial communication through a worker queue. The constructor fills the
 * configuration storage, and Callback_Initialize builds the lookup, registers persistent items and
 * creates the two UI functions; _InitNew depends on the bus-info and framing services that
 * GetLookup creates. Download and upload requests lock the persistence data set, ask the user on
 * the captured main synchronization context, and hand off to handler state machines. Their
 * responses loop back through DownloadResponse/UploadResponse until FinishDownload/FinishUpload
 * unlock the data set. Transactions, subscriptions and disconnects share m_workerQueue, the
 * communication provider and ConnectionState, whose changes are pushed to registered UI lookups
 * and event subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using Jigfdt.Fdt100;
using dtmMANAGERWrapper;
using log4net;
using Telnelin.Services;
using Alrotra.Serial.TransactionService;
using Telnelin.TransactionService;
using Telnelin.I18N;
using Telnelin.Threading;
using Telnelin.AuthenticationService;
using Telnelin.Help;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.Xml;
using Telnelin.Common.Data;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;
using Alrotra.FDT.BCL148DTM.Properties;
using Alrotra.StdProtocol;
using Alrotra.FramingSettings;
using Alrotra.PT.Parameter;

namespace Alrotra.FDT.BCL148DTM
{
	/// <summary>
	/// Class for wrapping a FDT 2.0 dtm (Device Type Manager)
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class CdmDTMCoreImpl : CdmDTMBase,
					  IdmStateObserver,
					  ICommunicationEnvironment,
					  ISerialTransactionService,
					  ITransactionService,
					  IConnectionState,
					  Lookup.IProvider
	{
        /// <summary>
        /// Compared with the device type's DeviceTypeInformation in Callback_VerifyDeviceType; any
        /// other value rejects the device type.
        /// </summary>
        private const string DEVICETYPE_NAME = "BCL148";
        /// <summary>
        /// Reported through SupportetProtocolUuid, and must exist as a bus category of the selected
        /// device type for Callback_VerifyDeviceType to accept it.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";
		/// <summary>
		/// Holds Global defaults set in InitializeDtmConfig plus Persistent entries read from, and
		/// written back to, m_DtmGlobalConfigPath.
		/// </summary>
		private DtmDataStorage m_DtmUserConfig = new DtmDataStorage();
		private string m_DtmGlobalConfigPath;
		/// <summary>
		/// Set from the device type name in Callback_Initialize, replaced by
		/// Callback_SetParameterDocument, and returned first by Callback_GetTag.
		/// </summary>
		private CdmStringObject m_oTag = new CdmStringObject();
		private CdmStringObject m_PersistenceString = new CdmStringObject();
		private LazyServiceLookup m_lookup;
		private UILookupHandler m_uiLookupHandler;
		/// <summary>
		/// Collects startup errors from the constructor, when no logger exists yet;
		/// Callback_Initialize logs them as warnings and clears the list.
		/// </summary>
		private List<string> m_CachedMessages = new List<string>();
		/// <summary>
		/// Captured in Callback_Initialize; while it is null, dialogs and handler responses run on
		/// the calling thread instead of being sent to it.
		/// </summary>
		private SynchronizationContext m_MainSyncContext;

		/// <summary>
		/// Ids passed to CreateFunction; MainOperation also becomes the default function.
		/// </summary>
		private enum FunctionID
		{
			Configuration = 1,
			MainOperation = 6
		}

		/// <summary>
		/// Stays null when constructing ParameterDataService in GetLookup throws, so
		/// Callback_Initialize registers it only when it was created.
		/// </summary>
		private ParameterDataService parameterService = null;

		#region Constructors
		public CdmDTMCoreImpl()
		{
			// The configuration must be filled here, before any GetLookup call, because GetLookup
			// reads "Dtm.Dir" from it.
			Lookup.InitializeDependencies();
			InitializeDtmConfig();
			// Read by GetLookup when it constructs ParameterDataService, so it has to be set
			// before the lookup is first built.
			parameterBaseSize = 1;
			m_oCommunicationProvider = new CdmCommunicationProvider();
			// An abort reported by the provider tears down communication and signals the container
			// through TerminateCommunication(true).
			m_oCommunicationProvider.SignalOnAbort += CommunicationProvider_SignalOnAbort;
			m_uiLookupHandler = new UILookupHandler();
			m_HelpSupport = new HelpSupport();
		}
		#endregion

		/// <summary>
		/// Builds the lookup on the first call only; later calls return the same instance. If the
		/// parameter block throws, a message box is shown, and the parameter service and both
		/// handlers stay null, but the framing and bus-info services are still created.
		/// </summary>
		public Lookup GetLookup()
		{
			if (m_lookup == null)
			{
				string dtmDirectroy = m_DtmUserConfig.Get<string>("Dtm.Dir");

				m_lookup = new LazyServiceLookup();
				m_lookup.Add(m_DtmUserConfig);
				// The log4net configuration is read from Xml\Log4NetConfig.xml below the DTM
				// assembly directory stored as "Dtm.Dir".
				m_lookup.Add(new LogService(Path.Combine(dtmDirectroy, @"Xml\Log4NetConfig.xml"), DTMCommon.DtmLogFileName));
				m_lookup.Add(this);
				m_cultureSwitcher = new CultureSwitcher();
				m_lookup.Add(m_cultureSwitcher);
				m_lookup.Add(m_HelpSupport);

                try
                {
                    string deviceCfgFile = "BCL148V6100.cfg";
                    string deviceCfgStdFile = "BCL148V6100.std";

                    // Parameters come from the two device files named above, with texts from the
                    // BCL148 resource manager; the numeric arguments are passed as they stand.
                    parameterService = new ParameterDataService(m_lookup, deviceCfgFile, deviceCfgStdFile, BCL148ParameterResources.ResourceManager, parameterBaseSize, 512, false);
                    m_lookup.Add(parameterService);
                    // Each handler gets a response method of this class as its callback, so every
                    // device reply returns to DownloadResponse or UploadResponse.
                    downloadHandler = new DownloadHandler(m_lookup, DownloadResponse);
                    uploadHandler = new UploadHandler(m_lookup, UploadResponse);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Initializing DTM Data model failed:" + Environment.NewLine + Environment.NewLine + ex.GetType().ToString() + Environment.NewLine + Environment.NewLine + ex.Message, "DTM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				// These services are created outside the try block, so they exist even when the
				// parameter model failed to load.
				m_framingSettingsService = new LeFramingSettingsService(m_lookup);
				m_lookup.Add(m_framingSettingsService);
				m_busInfoService = new BCL148BusInfoService(m_lookup);
				m_lookup.Add(m_busInfoService);
			}
			return m_lookup;
		}

		/// <summary>
		/// Loads the bus-info and framing templates from the Xml folder; m_busInfoService and
		/// m_framingSettingsService exist only after GetLookup has run.
		/// </summary>
		public override void _InitNew()
		{
			string exePath = m_DtmUserConfig.Get<string>("Dtm.Dir");
			m_busInfoService.Load(Path.Combine(exePath, @"Xml\ComConfig.BCL148.Templ.xml"));
			m_framingSettingsService.Load(Path.Combine(exePath, @"Xml\FramingProtocol.BCL148.Templ.xml"));
			base._InitNew();
		}

		public bool _InitNew(string deviceType)
		{
			return base._InitNew(deviceType);
		}

		/// <summary>
		/// Sets the Global defaults and then adds any entries saved by Callback_PrepareToRelease as
		/// Persistent entries.
		/// </summary>
		private void InitializeDtmConfig()
		{
			//set default directory to Dtm exe
			m_DtmUserConfig.Add("Dtm.Dir", StorageType.Global, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			//set default directory to local user appdata dir
			m_DtmUserConfig.Add("App.UserDir", StorageType.Global, Application.UserAppDataPath);
			// Both start empty and are filled by SetIntroductionHtml and SetHelpFile only when the
			// device XML names a matching document.
			m_DtmUserConfig.Add("IntroductionHtml", StorageType.Global, string.Empty);
			m_DtmUserConfig.Add("Dtm.Help", StorageType.Global, string.Empty);

			//If there's a saved database, initialize from it
			m_DtmGlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), @"Alrotra.FDT.BCL148DTM.Config");
			// The file sits in the user's application data folder; a missing file simply leaves
			// the defaults in place.
			if (File.Exists(m_DtmGlobalConfigPath) == true)
			{
				try
				{
					var storage =
						DataSerializer.Deserialize<SerializableStorage>(m_DtmGlobalConfigPath);
					m_DtmUserConfig.Add(storage, StorageType.Persistent);
				}
				catch (Exception ex)
				{
					// No logger exists yet, because the lookup with the log service is not built,
					// so the error is kept for Callback_Initialize.
					m_CachedMessages.Add(string.Format("Configuration file '{0}' failed to load due to:", m_DtmGlobalConfigPath));
					m_CachedMessages.Add(ex.Message);
				}
			}
		}


		public override void Callback_Initialize(CdmDeviceType oDeviceType)
		{
			// Captured from the thread that calls Callback_Initialize; other threads marshal
			// dialogs and handler responses onto it later.
			m_MainSyncContext = SynchronizationContext.Current;
			m_oTag.SetString(oDeviceType.GetVerInfo_Name());
            if (m_CachedMessages.Count > 0)
            {
                Logger.Warn("Errors during startup:");
                foreach(var message in m_CachedMessages)
                {
                    Logger.Warn(message);
                }
                m_CachedMessages.Clear();
            }

			// The introduction is set before the lookup exists; SetHelpFile must follow GetLookup
			// because it reads m_cultureSwitcher, which GetLookup creates.
			SetIntroductionHtml(oDeviceType.GetXML());
			GetLookup();
			SetHelpFile(oDeviceType.GetXML(),m_cultureSwitcher.Language);

			// Each persistent item is registered with the persistence manager and then given it,
			// so later changes can be published; parameterService is registered only if GetLookup
			// created it.
			CdmPersistenceManager pm = GetPersistenceManager();
			if (m_lookup != null)
			{
				m_lookup.Add(pm);
			}
			pm.RegisterPersistentItem(m_oTag);
			pm.RegisterPersistentItem(m_DtmUserConfig, null, CdmPersistenceItem.eImportState.eImportState_Save_Restore,
							  CdmPersistenceItem.eOnlineParameterState.eOnlineParameterState_None);
			m_DtmUserConfig.PersistenceManager = pm;
			if (m_lookup != null)
			{
				m_lookup.Add(m_PersistenceString);
			}
			pm.RegisterPersistentItem(m_PersistenceString);
			pm.RegisterPersistentItem(m_busInfoService);
			m_busInfoService.PersistenceManager = pm;
			pm.RegisterPersistentItem(m_framingSettingsService);
			m_framingSettingsService.PersistenceManager = pm;
			if (parameterService != null)
			{
				pm.RegisterPersistentItem(parameterService);
				parameterService.PersistenceManager = pm;
			}
			CdmFunctionManager oFctMgr = GetFunctionManager();
			// Both functions open the same view class; Configuration is offered under the OEM
			// software application id, MainOperation under the service id.
			oFctMgr.CreateFunction((int)FunctionID.Configuration,
					   dmLibConst.ApplicationId.OEMSoftware,
					   "Alrotra.FDT.BCL148UI.BCL148View",
					   IdmFunction.AcceptedState.eAccepted,
					   false);
			oFctMgr.CreateFunction((int)FunctionID.MainOperation,
					   dmLibConst.ApplicationId.Service,
					   "Alrotra.FDT.BCL148UI.BCL148View",
					   IdmFunction.AcceptedState.eAccepted,
					   false);

			oFctMgr.SetDefaultFunctionId((int)FunctionID.MainOperation);
		}

		/// <summary>
		/// Looks only for the en-US introduction document with the id "IntroductionHtml"; without
		/// one, the empty default stays.
		/// </summary>
		private void SetIntroductionHtml(string deviceXml)
		{
			DtmDeviceType selectedDeviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
			DtmDocument doc = selectedDeviceType.GetDocument(EnumDocumentClassification.INTRODUCTION, "IntroductionHtml", CultureInfo.GetCultureInfo("en-US"));
			if (doc != null)
			{
				m_DtmUserConfig.Set("IntroductionHtml", doc.DocumentFile.File);
			}
		}

		/// <summary>
		/// Picks the help document for the given culture, for example de-DE; if none exists, the
		/// en-US one is used, and if that is missing too, "Dtm.Help" keeps its empty default.
		/// </summary>
		private void SetHelpFile(string deviceXml, CultureInfo language)
		{
			DtmDeviceType selectedDeviceType = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
			DtmDocument doc = selectedDeviceType.GetDocument(EnumDocumentClassification.HELP, language);
			if (doc == null)
			{
                //The standard use case is tu fallback to english
				doc = selectedDeviceType.GetDocument(EnumDocumentClassification.HELP, CultureInfo.GetCultureInfo("en-US"));
			}

			if (doc != null)
			{
				m_DtmUserConfig.Set("Dtm.Help", doc.DocumentFile.File);
			}
		}

		#region ICommunicationEnvironment Member
		public string SupportetProtocolUuid
		{
			get { return SUPPORTED_PROTOCOL_UUID; }
		}

		public string SystemTag
		{
			get
			{
				return GetSystemTag();
			}
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Created on first use of Logger; stays null when no log service is found, which is why
		/// several catch blocks check m_logger before using it.
		/// </summary>
		private ILog m_logger = null;
		/// <summary>
		/// Reading this property builds the lookup if needed, so it can be used from any callback.
		/// </summary>
		public ILog Logger
		{
			get
			{
				if (m_logger == null)
				{
					var lookup = GetLookup();
					var logService = lookup.LookFor<ILogService>();
					if(logService != null)
					{
						m_logger = logService.GetLogger(this.GetType().Name);
					}
				}
				return m_logger;
			}
		}
		private CultureSwitcher m_cultureSwitcher = null;
		/// <summary>
		/// Only read by TerminateProcessDataThread, which stops the subscription through
		/// m_subscribeCommand while this thread is alive.
		/// </summary>
		private Thread m_processDataThread = null;

		private SimpleAuthenticationService<eUserLevel> m_authService = null;

		private BCL148BusInfoService m_busInfoService = null;

		private LeFramingSettingsService m_framingSettingsService = null;
		private IHelpSupport m_HelpSupport = null;
		private DownloadHandler downloadHandler = null;
		private UploadHandler uploadHandler = null;
		private CdmCommunicationProvider m_oCommunicationProvider;
		public CdmCommunicationProvider CommunicationProvider
		{
			get { return m_oCommunicationProvider; }
		}
		/// <summary>
		/// Queue for transaction and disconnect commands; when it is null, DisconnectRequest does
		/// nothing and the release is reported as synchronous.
		/// </summary>
		private WorkQueue m_workerQueue = null;
		private SubscribeCommand m_subscribeCommand = null;
		private TransactionCB subscribedTransactionCallback = null;
		private SendCallback subscribedSendCallback = null;
		private int parameterBaseSize = 1;
		private bool m_channelIsSubscribed = false;
		public bool ChannelIsSubscribed
		{
			get { return m_channelIsSubscribed; }
			private set
			{
				m_channelIsSubscribed = value;
			}
		}

		eConnectionState m_connState = eConnectionState.Idle;
		public event ConnectionStateChanged ConnectionStateChanged;
		/// <summary>
		/// The setter acts only on a real change: UI lookups are updated first, then
		/// ConnectionStateChanged subscribers; assigning the current value notifies no one.
		/// </summary>
		public eConnectionState ConnectionState
		{
			get
			{
				return m_connState;
			}
			private set
			{
				if (m_connState != value)
				{
					m_connState = value;
					ConnectionStateChangedEventArgs args = new ConnectionStateChangedEventArgs(m_connState);
					m_uiLookupHandler.UpdateUI((int)eCommand.ConnectionStateChanged, args);
					if (ConnectionStateChanged != null)
					{
						ConnectionStateChanged(args);
					}
				}
			}
		}

		/// <summary>
		/// Relies on the enum order: any state whose value is at or above Online counts as
		/// connected.
		/// </summary>
		public bool Connected
		{
			get
			{
				if (ConnectionState < eConnectionState.Online)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Null until GetLookup has created the culture switcher.
		/// </summary>
		public CultureInfo Language
		{
			get
			{
				if (m_cultureSwitcher == null)
				{
					return null;
				}
				return m_cultureSwitcher.Language;
			}
		}
		#endregion

		#region DialtM specific methods
		/// <summary>
		/// Creates the authentication service from the frame's user level, OEM service and
		/// administrator flags; without a lookup, no service is created.
		/// </summary>
		public bool _Config(string userInfo)
		{
			bool baseReturn = base._Config(userInfo);
			CdmUserInfo info = GetUserInfo();
			eUserLevel level = UserLevelWrapper.Convert(info.GetUserLevel(), info.IsOEMService(), info.IsAdministrator());
			if (m_lookup != null)
			{
				m_authService = new SimpleAuthenticationService<eUserLevel>(level, m_cultureSwitcher.Language);
				m_lookup.Add(m_authService);
			}
			return baseReturn;
		}

		/// <summary>
		/// A Persistent "Dtm.Lang" overrides the frame's language: if the frame passes "1031" while
		/// 1033 is stored persistently, the culture becomes 1033. Otherwise the frame's id is
		/// stored. The Logger call on the first line builds the lookup, which creates
		/// m_cultureSwitcher before it is used.
		/// </summary>
		public override void Callback_SetLanguage(string oDecimalLanguageId)
		{
			Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);
			int languageId = Convert.ToInt32(oDecimalLanguageId);
			if (m_DtmUserConfig.Contains("Dtm.Lang"))
			{
				if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Persistent)
				{
					languageId = m_DtmUserConfig.Get<int>("Dtm.Lang");
				}
				else
				{
					m_DtmUserConfig.Set("Dtm.Lang", languageId);
				}
			}
			else
			{
				m_DtmUserConfig.Add("Dtm.Lang", StorageType.Global, languageId);
			}
			m_cultureSwitcher.Language = new CultureInfo(languageId);
		}

		/// <summary>
		/// Routes the DTM manager's own logging into the lookup's log service; without a log
		/// service, nothing is attached.
		/// </summary>
		public override void Callback_InitializeLogging()
		{
			var lookup = GetLookup();
			var logService = lookup.LookFor<ILogService>();
			if (logService != null)
			{
				dmLog4NetLogger.Instance.LogService = logService;
				CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);
                Logger.Debug("Logger attached to DtmManager.");
			}
		}


		public override Guid Callback_GetClassId()
		{
			return typeof(CdmDTMCore).GUID;
		}

		/// <summary>
		/// Falls back to the GUI label with everything from the first '&lt;' to the last '&gt;' and
		/// one following whitespace removed, so "&lt;1&gt; Sensor" becomes "Sensor". It calls
		/// base.GetSystemGuiLabel so it does not loop back through this class's override.
		/// </summary>
		public override string Callback_GetTag()
		{
			string strReturnValue = m_oTag.GetString();
			if(string.IsNullOrEmpty(strReturnValue))
			{
			    string sysGuiLabel = base.GetSystemGuiLabel();
			    if (!string.IsNullOrEmpty(sysGuiLabel))
			    {
			        Regex regex = new Regex("<.*>\\s?");
			        strReturnValue = regex.Replace(sysGuiLabel, string.Empty);
			    }
			}
		    return strReturnValue;
		}

        /// <summary>
        /// Returns the GUI-Label of the device which is visualised in the tree
        /// </summary>
        /// <returns></returns>
        public override string GetSystemGuiLabel()
        {
            // Falls back to the tag when the frame has no GUI label; together with
            // Callback_GetTag, each name serves as the other's fallback.
            string value = base.GetSystemGuiLabel();
            if (string.IsNullOrEmpty(value))
            {
                value = m_oTag.GetString();
            }

            return value;
        }

		/// <summary>
		/// Accepts every function invocation without further action here.
		/// </summary>
		public override bool Callback_InvokeFunction(int lFunctionId,
								 string oInvokeId,
								 string oParameters,
								 ref bool bExecuteAsynchronous)
		{
			return true;
		}

		public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
		{
			oParameterDocument.SetBusInformation(m_busInfoService);
			oParameterDocument.SetTag(Callback_GetTag());
		}

		/// <summary>
		/// Imports bus information and the tag; returns true when the bus-info service reports
		/// itself dirty after the import or the tag differs from the stored one.
		/// </summary>
		public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
		{
			bool setParamDocResult = false;
			oParameterDocument.GetBusInformation(m_busInfoService);
			setParamDocResult = m_busInfoService.IsDirty;
			string tag = oParameterDocument.GetTag();
			if (!m_oTag.GetString().Equals(tag))
			{
				setParamDocResult = true;
				m_oTag.SetString(tag);
			}
			return setParamDocResult;
		}

		public bool CancelAction(string invokeId)
		{
			return false;
		}

		/// <summary>
		/// Returns true only when the data set was locked, the user confirmed and the download was
		/// started; the lock then stays held until FinishDownload.
		/// </summary>
		public bool DownloadRequest(string invokeId, string parameterPath)
		{
			bool success = false;
			try
			{
				// The communicating state is set only when the lock was obtained; without the lock
				// the method returns false with no prompt and the finally block resets the state.
				if (GetPersistenceManager().LockDataSet())
				{
					SetIsCommunicating(dmLibConst.CommunicatingStatus.eDevice);
				}
				else
				{
					return false;
				}

				// Starts as No, so an exception thrown by the dialog leaves no download started.
				var result = DialogResult.No;
				if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
				{
					// Send blocks until the dialog has been answered on the main context, so
					// result is set before the check below.
					m_MainSyncContext.Send(e => 
						{
							result = downloadHandler.AskForDownload();
						}, null);
				}
				else
				{
					result = downloadHandler.AskForDownload();
				}

				if (result == DialogResult.Yes)
				{
					downloadHandler.InitializeDownload(invokeId);
					success = true;
				}
			}
			catch (Exception ex)
			{
			    if (m_logger != null)
			    {
			        m_logger.Error("Error in DownloadRequest", ex);
			    }
			}
			finally
			{
				// Covers every failure path (no lock, declined dialog or exception): the lock is
				// released only if held, and the communicating state is reset.
				if (success == false)
				{
					if (GetPersistenceManager().HasLock())
					{
						GetPersistenceManager().UnlockDataSet();
					}
					SetIsCommunicating(dmLibConst.CommunicatingStatus.eNotCommunicating);
				}
			}
			return success;
		}

		/// <summary>
		/// Re-enters itself on the main context, then feeds the reply to the handler. Resetting and
		/// InProcess both send the next step, Finishing reports success and unlocks, and any other
		/// state waits.
		/// </summary>
		private void DownloadResponse(ITransactionCommand command)
		{
			if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
			{
				m_MainSyncContext.Send(e => DownloadResponse(command), null);
				return;
			}
			downloadHandler.EvaluateResponse(command.RecvTele);
			switch (downloadHandler.State)
			{
				case DownloadHandler.DownloadState.Resetting:
					downloadHandler.ProcessDownload();
					break;
				case DownloadHandler.DownloadState.Finishing:
					FinishDownload(downloadHandler.InvokeId, true);
					downloadHandler.Finish();
					break;
				case DownloadHandler.DownloadState.InProcess:
					downloadHandler.ProcessDownload();
					break;
			}
		}

		/// <summary>
		/// Signals the result to the frame, then releases the lock and the communicating state
		/// taken in DownloadRequest; errors are only logged.
		/// </summary>
		public void FinishDownload(string invokeId, bool result)
		{
			try
			{
				SignalDownloadFinished(invokeId, result);
				if (GetPersistenceManager().HasLock())
				{
					GetPersistenceManager().UnlockDataSet();
				}
				SetIsCommunicating(dmLibConst.CommunicatingStatus.eNotCommunicating);
			}
			catch (Exception ex)
			{
			    if (m_logger != null)
			    {
			        m_logger.Error("Error in FinishDownload", ex);
			    }
			}
		}

		/// <summary>
		/// Same flow as DownloadRequest, except that a failed lock simply falls through to the
		/// finally block with success still false.
		/// </summary>
		public bool UploadRequest(string invokeId, string parameterPath)
		{
			bool success = false;
			try
			{
				if (GetPersistenceManager().LockDataSet())
				{
					SetIsCommunicating(dmLibConst.CommunicatingStatus.eDevice);
					var result = DialogResult.No;
					if(m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
					{
						m_MainSyncContext.Send(e => 
							{
								result = uploadHandler.AskForUpload();
							}, null);
					}
					else
					{
						result = uploadHandler.AskForUpload();
					}

					if (result == DialogResult.Yes)
					{
						uploadHandler.InitializeUpload(invokeId);
						success = true;
					}
				}
			}
			catch (Exception ex)
			{
			    if (m_logger != null)
			    {
			        m_logger.Error("Error in UploadRequest", ex);
			    }
			}
			finally
			{
				if (success == false)
				{
					if (GetPersistenceManager().HasLock())
					{
						GetPersistenceManager().UnlockDataSet();
					}
					SetIsCommunicating(dmLibConst.CommunicatingStatus.eNotCommunicating);
				}
			}
			return success;
		}

		/// <summary>
		/// Re-enters itself on the main context; InProcess sends the next upload step and Finishing
		/// completes it, while other states wait for further replies.
		/// </summary>
		private void UploadResponse(ITransactionCommand command)
		{
			if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
			{
				m_MainSyncContext.Send(e => UploadResponse(command), null);
				return;
			}
			uploadHandler.EvaluateResponse(command.RecvTele);
			switch (uploadHandler.State)
			{
				case UploadHandler.UploadState.InProcess:
					uploadHandler.ProcessUpload();
					break;
				case UploadHandler.UploadState.Finishing:
					FinishUpload(uploadHandler.InvokeId, true);
					uploadHandler.Finish();
					break;
			}
		}
		/// <summary>
		/// The parameter service reports clean while the upload is signalled and the lock is
		/// released, and is marked dirty again afterwards; then the UI is told the upload finished.
		/// </summary>
		public void FinishUpload(string invokeId, bool result)
		{
			try
			{
				parameterService.IsDirty = false;
				SignalUploadFinished(invokeId, result);
				if (GetPersistenceManager().HasLock())
				{
					GetPersistenceManager().UnlockDataSet();
				}
				parameterService.IsDirty = true;
				m_uiLookupHandler.UpdateUI((int)eCommand.OnUploadFinished, null);
				SetIsCommunicating(dmLibConst.CommunicatingStatus.eNotCommunicating);
			}
			catch (Exception ex)
			{
			    if (m_logger != null)
			    {
			        m_logger.Error("Error in FinishUpload", ex);
			    }
			}
		}

        /// <summary>
        /// Accepts a device type only if both its type name and the supported protocol UUID match;
        /// each rejection is logged.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            var deviceType = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.FDTDataTypes.DtmDeviceType>(oSelectedDeviceType.GetXML());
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
		/// The exception text is appended on a new line only when both the exception and the
		/// message exist.
		/// </summary>
		private void ShowErrorMessage(string RICaption, string message, Exception ex)
		{
			if (ex != null && message != null)
			{
				message += Environment.NewLine + ex.Message;
			}
			ShowErrorMessage(RICaption, message);
		}

		private void ShowErrorMessage(string RICaption, string message)
		{
			// The caption is looked up by resource key in en-US regardless of the current
			// language; the box is shown on the main context when called from another thread.
			string caption = Resources.ResourceManager.GetString(RICaption, new CultureInfo("EN-us"));
			if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
			{
				m_MainSyncContext.Send(e => 
				    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error), null);
			}
			else
			{
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
		{
            Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
		}

        /// <summary>
        /// Reports asynchronous completion only when a worker queue exists, because the queued
        /// DisconnectCommand later ends in TerminateCommunication(true), which signals the
        /// container.
        /// </summary>
        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
		{
            try
            {
                bExecuteAsynchronous = m_workerQueue != null;
                this.DisconnectRequest(null);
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
		/// Order: stop the subscription, drop queued commands, abort an open connection, terminate
		/// the provider, set Idle and optionally signal the container. An exception skips the
		/// remaining steps and is only logged.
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
		            Alrotra.StdProtocol.DisconnectRequest request = new Alrotra.StdProtocol.DisconnectRequest();
		            request.CommunicationReference = m_oCommunicationProvider.GetCommunicationReference();
		            m_oCommunicationProvider.Abort(request.Xml);
		        }
		        if (m_oCommunicationProvider.Initialized())
		        {
		            m_oCommunicationProvider.Terminate();
		        }
		        this.ConnectionState = eConnectionState.Idle;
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

		/// <summary>
		/// Only tells the frame that the available functions changed.
		/// </summary>
		public override bool Callback_ReleaseCommunication()
		{
			SignalFunctionChanged();
			return true;
		}

		/// <summary>
		/// Destroys the provider and writes the Persistent configuration entries to the file that
		/// InitializeDtmConfig reads on the next start.
		/// </summary>
		public override bool Callback_PrepareToRelease()
		{
			if (m_oCommunicationProvider != null)
			{
				m_oCommunicationProvider.Destroy();
			}
			DataSerializer.Serialize(m_DtmGlobalConfigPath, m_DtmUserConfig.GetSerializableStorage(StorageType.Persistent));
			return true;
		}

		public override bool Callback_PrepareToDelete()
		{
			return true;
		}

		public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType,
							   string oProtocolId)
		{
			XElement.Load(Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\DTMDeviceTypeIdent.BCL148.xml"));
			return string.Empty;
		}
		#endregion

		/// <summary>
		/// Parses the GUI-label XML, stores the label, renames the logger base to it, and tells the
		/// parent DTM that a child parameter changed.
		/// </summary>
		public override void SetSystemGuiLabel(string oSystemGuiLabel)
		{
			Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT systemGuiLabel = null;
			try
			{
				systemGuiLabel = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);
				base.SetSystemGuiLabel(systemGuiLabel.SystemGuiLabel.SystemGuiLabel1);
				var lookup = GetLookup();
				var logService = lookup.LookFor<ILogService>();
				if (logService != null)
				{
					logService.LoggerBaseName =systemGuiLabel.SystemGuiLabel.SystemGuiLabel1;
					Logger.DebugFormat("LoggerBaseName changed to '{0}'", logService.LoggerBaseName);
				}
				Parent_SignalParameterChanged();
			}
			catch (Exception ex)
			{
				m_logger.Error("Exception in SetSystemGuiLabel", ex);
			}
		}

		/// <summary>
		/// Finds this DTM's primary parent through the container's topology and calls its
		/// OnChildParameterChanged; it returns quietly at any missing link. The parent is released
		/// in finally only after it was obtained.
		/// </summary>
		public void Parent_SignalParameterChanged()
		{
			IFdtTopology topology = null;
			Telnelin.FDT.Xml.DTMSystemTagList.FDT ownSystemTag = null;
			IFdtEvents parentEvent = null;
			try
			{
				topology = GetIFdtContainer() as IFdtTopology;
				if (topology == null)
				{
					return;
				}
				ownSystemTag = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>(topology.GetParentNodes(GetSystemTag()));
				if (ownSystemTag == null ||
					ownSystemTag.DtmParentList == null ||
					ownSystemTag.DtmParentList.DtmPrimaryParentSystemTag == null ||
					string.IsNullOrEmpty(ownSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
				{
					return;
				}

				parentEvent = topology.GetDtmForSystemTag(ownSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag) as IFdtEvents;
				if (parentEvent == null)
				{
					return;
				}
				parentEvent.OnChildParameterChanged(GetSystemTag());
			}
			catch (Exception exc)
			{
				m_logger.Error("Exception in Parent_SignalParameterChanged", exc);
			}
			finally
			{
				if (parentEvent != null)
				{
					topology.ReleaseDtmForSystemTag(ownSystemTag.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
				}
			}
		}

        /// <summary>
        /// Only "SystemGuiLabel" is answered; any other name returns null.
        /// </summary>
        public Object _GetItem(string itemName)
        {
            if (itemName.Equals("SystemGuiLabel"))
            {
                return this.GetSystemGuiLabel();
            }
            return null;
        }

        public bool _SetItem(string itemName, object itemValue)
        {
            return true;
        }
        /// <summary>
        /// Pending changes are published before saving, but only when no data-set lock is held, for
        /// example by a running download or upload.
        /// </summary>
        public void _Save(UCOMIStream stream, bool fClearDirty)
        {
            if (!GetPersistenceManager().HasLock())
            {
                GetPersistenceManager().Publish(false, false);
            }
            base._Save(stream, fClearDirty);
        }

        public override void OnAfterSave()
        {
            m_uiLookupHandler.UpdateUI((int)eCommand.OnAfterSave, null);
        }

        /// <summary>
        /// A control may receive this DTM's lookup, and may also register its own lookup so that
        /// UpdateUI calls reach it under its invoke id.
        /// </summary>
        public bool _RegisterActiveXControl(string progId, string invokeId,
                IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            bool returnValue = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);
            IAssociatableLookup associatableLookup = activeXControl as IAssociatableLookup;
            if (associatableLookup != null)
            {
                associatableLookup.AssociateLookup(GetLookup());
            }
            Lookup.IProvider provider = activeXControl as Lookup.IProvider;
            if (provider != null)
            {
                var lookupControl = provider.GetLookup();
                if (lookupControl != null)
                {
                    m_uiLookupHandler.RegisterUILookup(progId, invokeId, provider, lookupControl);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// After the control's lookup is removed, a storage state other than eNone triggers a
        /// lock-publish-unlock sequence.
        /// </summary>
        public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            bool returnValue = base._UnregisterActiveXControl(invokeId, unlockDataSet);
            m_uiLookupHandler.UnregisterUILookup(invokeId);
            if (GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.eNone)
            {
                LockPublishUnlockSequence();
            }

            return returnValue;
        }

        #region ISerialTransactionService Members

        /// <summary>
        /// Each overload fills one default and forwards: timeout 10, then InstantResponse, then no
        /// send callback.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData,
                                       Lookup cbLookup,
                                       TransactionCB onTransactionCB)
        {
            this.TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10, true);
        }

        public void TransactionRequest(string invokeId, byte[] sendData,
                                      Lookup cbLookup,
                                      TransactionCB onTransactionCB,
                                      uint timeout,
                                      bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.InstantResponse);
        }

        public void TransactionRequest(string invokeId, byte[] sendData,
                                     Lookup cbLookup,
                                     TransactionCB onTransactionCB,
                                     uint timeout,
                                     eRequestType requestType)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, requestType, null);
        }

        /// <summary>
        /// Needs an online connection; Unsubscribe and Subscribe requests switch the channel, and
        /// all other types are queued as TransactionCommand with the given timeout. Failures appear
        /// as an error dialog.
        /// </summary>
        public void TransactionRequest(string invokeId,
                                     byte[] sendData,
                                     Lookup cbLookup,
                                     TransactionCB onTransactionCB,
                                     uint timeout,
                                     eRequestType requestType,
                                     SendCallback onSendCB)
        {
            try
            {
                //Check connection first
                if (!this.Connected)
                {
                    ShowErrorMessage("MsgTransactionErrorCaption", "Es besteht keine Verbindung zum Gerät");
                    return;
                }
                
                if (requestType == eRequestType.Unsubscribe)
                {
                    this.UnsubscribeChannel();
                }
                else if (requestType == eRequestType.Subscribe)
                {
                    this.SubscribeChannel(invokeId, sendData, cbLookup, onTransactionCB, onSendCB);
                }
                else
                {
                    // While a channel is subscribed, its send callback sees the data of every
                    // outgoing queued request.
                    if (subscribedSendCallback != null)
                    {
                        subscribedSendCallback(sendData);
                    }

                    Alrotra.StdProtocol.TransactionRequest request = new Alrotra.StdProtocol.TransactionRequest(sendData);
                    request.RequestType = requestType;
                    TransactionCommand command = new TransactionCommand(this, invokeId, request, cbLookup, onTransactionCB);
                    command.Timeout = timeout;
                    m_workerQueue.Add(command);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
            }
        }
        #endregion
        #region IChannelService Members

        /// <summary>
        /// Only acts when the data thread is alive and a subscribe command exists; otherwise
        /// nothing is stopped.
        /// </summary>
        private void TerminateProcessDataThread()
        {
            if (this.m_processDataThread != null &&
                this.m_processDataThread.IsAlive &&
                this.m_subscribeCommand != null)
            {
                this.m_subscribeCommand.Terminate();
            }
        }

        /// <summary>
        /// Does nothing unless subscribed. It clears both subscription callbacks, sends an empty
        /// Unsubscribe request straight to the provider under a fresh invoke id, and clears the
        /// flag only after that send succeeded.
        /// </summary>
        public void UnsubscribeChannel()
        {
            try
            {
                if (this.ChannelIsSubscribed == false)
                {
                    return;
                }
                this.subscribedSendCallback = null;
                this.subscribedTransactionCallback = null;

                string comRef = Telnelin.FDT.DTMCommon.Commands.Command.CheckCommunicationState(this.CommunicationProvider, new CultureInfo("EN-us"));
                Alrotra.StdProtocol.TransactionRequest request = new Alrotra.StdProtocol.TransactionRequest(new byte[0]);
                request.RequestType = eRequestType.Unsubscribe;
                request.CommunicationReference = comRef;
                this.CommunicationProvider.TransactionRequest(Guid.NewGuid().ToString("D"), request.Xml);
                this.ChannelIsSubscribed = false;
            }
            catch (Exception ex)
            {
                string errMessage = Resources.ResourceManager.GetString("MsgUnsubscribeError", new CultureInfo("EN-us"));
                ShowErrorMessage("MsgTransactionErrorCaption", errMessage, ex);
            }
        }
        #endregion

        #region IConnectionService Members

        /// <summary>
        /// Without a worker queue the request is ignored; otherwise any subscription is ended
        /// first, the disconnect is queued behind earlier commands, and the state becomes
        /// Disconnecting.
        /// </summary>
        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            if (m_workerQueue != null)
            {
                //Stop communication if it is subscribed
                if (this.ChannelIsSubscribed)
                {
                    this.UnsubscribeChannel();
                }
                m_workerQueue.Add(new DisconnectCommand(this, onDisconnectCB));
                this.ConnectionState = eConnectionState.Disconnecting;
            }
        }

        #endregion
        #region ITransactionCommandResponse Members

        /// <summary>
        /// An error dialog is shown but the command is still delivered: a callback lookup takes
        /// precedence, and OnTransactionCB runs only when there is no lookup.
        /// </summary>
        public void OnTransactionResponse(ITransactionCommand command)
        {
            if (command.Exception != null)
            {
                string message = Resources.ResourceManager.GetString("MsgTransactionError", new CultureInfo("EN-us"));
                message += Environment.NewLine + Environment.NewLine;
                message += Resources.ResourceManager.GetString("MsgVerifyConnection", new CultureInfo("EN-us"));
                ShowErrorMessage("MsgTransactionErrorCaption", message);
            }
            //Check to the owner
            if (command.CBLookup != null)
            {
                m_uiLookupHandler.UpdateUI(command.CBLookup, (int)eCommand.OnTransactionResponse, command);
            }
            //Check for the callback
            else if (command.OnTransactionCB != null)
            {
                command.OnTransactionCB(command);
            }
        }

        public void OnConnectResponse(ConnectCommand command)
        {
             
        }

        /// <summary>
        /// Communication is torn down and the container signalled before any error is shown or the
        /// caller's callback runs.
        /// </summary>
        public void OnDisconnectResponse(DisconnectCommand command)
        {
            this.TerminateCommunication(true);

            if (command.Exception != null)
            {
                ShowErrorMessage("MsgDisconnectErrorCaption", Resources.ResourceManager.GetString("MsgDisconnectError", new CultureInfo("EN-us")), command.Exception);
            }
            //Check for the callback
            if (command.OnDisconnectCB != null)
            {
                command.OnDisconnectCB(command);
            }

        }
        #endregion

    }
}
