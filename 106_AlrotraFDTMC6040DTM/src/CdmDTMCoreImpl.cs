/*
 * Acts as the core of an FDT device type manager: the frame calls the Callback_ and underscore
 * methods, and the class answers with device checks, tags, persistence, language and function
 * setup. The constructor prepares services step by step and keeps any failures in
 * m_CachedMessages; Callback_Initialize later logs them, builds the service lookup and registers
 * the persistent data. Serial requests from the UI enter TransactionRequest: normal ones are
 * queued as commands on the worker queue, and their results return through OnTransactionResponse
 * to a UI lookup or a callback. Changes of the connection state drive subscribing of the serial
 * channel, and OnSerialReadCB parses each subscribed telegram and applies it to the data adapter
 * when its device ID matches. Teardown runs through Callback_PrepareToReleaseCommunication,
 * OnDisconnectResponse or a provider abort into TerminateCommunication, and
 * Callback_PrepareToRelease saves the permanent settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using dtmMANAGERWrapper;
using Jigfdt.Fdt100;
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon.Data;
using Telnelin.FDT.ModelDataService;
using Telnelin.FDT.Xml.DTMSystemGuiLabel;
using Telnelin.FDT.Xml.DTMSystemTagList;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.Help;
using Telnelin.Interop;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;
using Telnelin.Xml;
using Alrotra.TelnelinStdCom;
using Alrotra.MC6040;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Alrotra.FDT.MC6040DTM.Properties;

namespace Alrotra.FDT.MC6040DTM
{
    /// <summary>
    /// Implements the actual core of the Driver Type Manager (DTM).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class CdmDTMCoreImpl : CdmDTMBase, IdmStateObserver, Telnelin.FDT.DTMCommon.Commands.ICommunicationEnvironment, ISerialTransactionService, ITransactionService, IConnectionState, Telnelin.Services.Lookup.IProvider
    {
        #region Constants, Fields and Properties...
        /// <summary>
        /// Compared with the device type information of the device XML in
        /// Callback_VerifyDeviceType; a device type with any other value is refused.
        /// </summary>
        private const string DEVICETYPE_NAME = "MSIMDFB";
        /// <summary>
        /// Returned by SupportetProtocolUuid and required as a bus category of the device type in
        /// Callback_VerifyDeviceType.
        /// </summary>
        private const string SUPPORTED_PROTOCOL_UUID = "B2AB08D9-54E9-4c38-960B-3B446DCBAA5C";
        /// <summary>
        /// Collects constructor progress and failures while no logger is reachable yet;
        /// Callback_Initialize writes them as warnings once and then clears the list.
        /// </summary>
        List<string> m_CachedMessages = new List<string>();
        /// <summary>
        /// Key-value settings store: temporary entries hold run-time paths and document names,
        /// while permanent entries hold timeouts and a fixed language and are loaded from and saved
        /// to m_DtmGlobalConfigPath.
        /// </summary>
        DtmDataStorage m_DtmUserConfig = new DtmDataStorage();
        string m_DtmGlobalConfigPath;
        Telnelin.Help.IHelpSupport m_HelpSupport;
        /// <summary>
        /// Captured in Callback_Initialize so that ShowErrorMessage can move message boxes from
        /// other threads onto the thread that initialized the DTM.
        /// </summary>
        SynchronizationContext m_MainSyncContext;
        SimpleAuthenticationService<eUserLevel> m_authService;
        MC6040BusInfoService m_busInfoService;
        Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
        log4net.ILog m_logger;
        LazyServiceLookup m_lookup;
        Telnelin.FDT.DTMCommon.UILookupHandler m_uiLookupHandler;
        Telnelin.DevicePool.DeviceManager m_DeviceManager;
        CdmStringObject m_PersistenceString = new CdmStringObject();
        /// <summary>
        /// Persisted tag text; Callback_SetParameterDocument overwrites it and Callback_GetTag
        /// prefers it over the GUI label.
        /// </summary>
        CdmStringObject m_oTag = new CdmStringObject();
        /// <summary>
        /// Cleared by UnsubscribeChannel only after the unsubscribe request has been handed to the
        /// provider; Subscribe and DisconnectRequest read it so they act only on a real change.
        /// </summary>
        bool m_channelIsSubscribed = false;
        eConnectionState m_connState;
        DtmModelDataService m_diagnosisService;
        private CdmCommunicationProvider m_oCommunicationProvider;
        Thread m_processDataThread = null;
        Telnelin.FDT.DTMCommon.Commands.SubscribeCommand m_subscribeCommand;
        Telnelin.Threading.WorkQueue m_workerQueue;
        int parameterBaseSize;
        public event ConnectionStateChanged ConnectionStateChanged;
        /// <summary>
        /// Callbacks of the current subscription; the send callback receives the payload of every
        /// normal request, and UnsubscribeChannel drops both.
        /// </summary>
        SendCallback subscribedSendCallback;
        TransactionCB subscribedTransactionCallback;

        public bool ChannelIsSubscribed
        {
            get { return m_channelIsSubscribed; }
            private set { m_channelIsSubscribed = value; }
        }

        public eConnectionState ConnectionState
        {
            get
            {
                return this.m_connState;
            }
            // Does nothing when the value is unchanged; otherwise the UI lookups hear of the new
            // state before the event subscribers, one of which is OnConnectionStateChanged, which
            // subscribes or unsubscribes the channel.
            private set
            {
                if (this.m_connState != value)
                {
                    this.m_connState = value;
                    var args = new ConnectionStateChangedEventArgs(this.m_connState);
                    this.m_uiLookupHandler.UpdateUI(Telnelin.FDT.DTMCommon.UILookupHandler.InvokeId.ConnectionStateChanged, args);
                    if (this.ConnectionStateChanged != null)
                        this.ConnectionStateChanged(args);
                }
            }
        }

        public bool Connected
        {
            // Relies on the declaration order of eConnectionState: Idle and every state declared
            // after it count as connected, and earlier states do not.
            get
            {
                if (this.ConnectionState < eConnectionState.Idle)
                    return false;
                return true;
            }
        }
        #endregion

        #region Construction...

        /// <summary>
        /// Each step runs in its own try block, so one failure does not stop the later steps;
        /// failure text is kept in m_CachedMessages rather than logged, because the logger is
        /// reached through the lookup that GetLookup builds later.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            try
            {
                this.m_CachedMessages.Add(" Initializing Lookup...");
                Telnelin.Services.Lookup.InitializeDependencies();
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            try
            {
                this.m_CachedMessages.Add(" Initializing DTM config...");
                this.InitializeDtmConfig();
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            try
            {
                this.m_CachedMessages.Add(" Initializing communication provider...");
                // ...communication provider...
                this.m_oCommunicationProvider = new CdmCommunicationProvider();
                this.m_oCommunicationProvider.SignalOnAbort += CommunicationProvider_SignalOnAbort;
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            try
            {
                this.m_CachedMessages.Add(" Initializing UI lookup handler...");
                // ...UI lookup handler...
                this.m_uiLookupHandler = new Telnelin.FDT.DTMCommon.UILookupHandler();
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            try
            {
                this.m_CachedMessages.Add(" Initializing help support...");
                // ...Help support...
                this.m_HelpSupport = new HelpSupport();
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            // Reads the directory stored by InitializeDtmConfig, so this line must run after that
            // step; device definitions come from its Devices subfolder.
            var deviceConfigDir = Path.Combine(this.m_DtmUserConfig.Get<string>("Dtm.Dir"), "Devices");
            try
            {
                this.m_CachedMessages.Add(" Initializing device manager...");
                // ...device manager...
                this.m_DeviceManager = new Telnelin.DevicePool.DeviceManager();
                this.m_DeviceManager.Initialize(deviceConfigDir);
                this.m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                this.m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }

            // Wires connection state changes to channel subscription through
            // OnConnectionStateChanged.
            this.ConnectionStateChanged += OnConnectionStateChanged;
        }
        #endregion

        #region System intern...

        /// <summary>
        /// Null until GetLookup has created the culture switcher.
        /// </summary>
        public CultureInfo Language
        {
            get
            {
                if (this.m_cultureSwitcher == null)
                    return null;
                return this.m_cultureSwitcher.Language;
            }
        }

        /// <summary>
        /// Shows any transaction error first and still delivers the command afterwards: to the UI
        /// lookup named by the command when it has one, otherwise to its direct callback, never to
        /// both.
        /// </summary>
        public void OnTransactionResponse(ITransactionCommand command)
        {
            if (command.Exception != null)
                this.ShowErrorMessage("MsgTransactionErrorCaption", Resources.ResourceManager.GetString("MsgTransactionError", this.m_cultureSwitcher.Language), command.Exception);

            if (command.CBLookup != null)
            {
                this.m_uiLookupHandler.UpdateUI(command.CBLookup, Telnelin.FDT.DTMCommon.UILookupHandler.InvokeId.TransactionComplete, command);
            }
            else if (command.OnTransactionCB != null)
            {
                command.OnTransactionCB.Invoke(command);
            }
        }

        /// <summary>
        /// Subscribes the channel when the new state counts as connected and unsubscribes it
        /// otherwise; Subscribe ignores a request that matches the current subscription.
        /// </summary>
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            this.Subscribe(e.Connected);
        }

        public void OnConnectResponse(Telnelin.FDT.DTMCommon.Commands.ConnectCommand command)
        {
        }

        /// <summary>
        /// Tears communication down and signals the container before any error is reported, so the
        /// release completes even when the disconnect failed; the caller's callback runs last.
        /// </summary>
        public void OnDisconnectResponse(Telnelin.FDT.DTMCommon.Commands.DisconnectCommand command)
        {
            TerminateCommunication(true);

            if (command.Exception != null)
                this.ShowErrorMessage("MsgDisconnectErrorCaption", Resources.ResourceManager.GetString("MsgDisconnectError", this.m_cultureSwitcher.Language), command.Exception);

            if (command.OnDisconnectCB != null)
                command.OnDisconnectCB.Invoke(command);
        }

        /// <summary>
        /// Builds the service lookup on first use and returns the same instance afterwards; the
        /// culture switcher and the diagnosis service are created here, so anything that reads
        /// their language needs this call first.
        /// </summary>
        public Telnelin.Services.Lookup GetLookup()
        {
            if (this.m_lookup == null)
            {
                var dtmDir = this.m_DtmUserConfig.Get<string>("Dtm.Dir");
                this.m_lookup = new LazyServiceLookup();
                this.m_lookup.Add(this.m_DtmUserConfig);
                this.m_lookup.Add(new LogService(Path.Combine(dtmDir, @"Xml\Log4NetConfig.xml"), Telnelin.FDT.DTMCommon.DTMCommon.DtmLogFileName));
                this.m_lookup.Add(this);
                this.m_cultureSwitcher = new Telnelin.I18N.CultureSwitcher();
                this.m_lookup.Add(this.m_cultureSwitcher);
                this.m_lookup.Add(this.m_HelpSupport);

                this.m_diagnosisService = new DtmModelDataService("Diagnosis", this.m_uiLookupHandler, this.m_lookup);
                this.m_lookup.Add(this.m_diagnosisService);

                // The nested GetLookup call returns the partly filled m_lookup, because it is
                // already assigned above, so the diagnosis service added just before is found and
                // its parameter container feeds the data adapter.
                this.m_Mc6040Adapter = new MC6040DataAdapter(ModelServiceSelector.LookFor(this.GetLookup(), "Diagnosis").ParamContainer);
                this.m_lookup.Add(this.m_Mc6040Adapter);

                this.m_lookup.Add(this.m_DeviceManager);
                this.m_busInfoService = new MC6040BusInfoService(this.m_lookup);
                this.m_lookup.Add(this.m_busInfoService);
            }
            return this.m_lookup;
        }

        #region ISerialTransactionService

        /// <summary>
        /// Shorter overload: uses a timeout of 10 and a normal request type.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10u, true);
        }

        /// <summary>
        /// Passes eRequestType.Normal on to the next overload.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.Normal);
        }

        /// <summary>
        /// Adds no send callback.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, requestType, null);
        }

        /// <summary>
        /// Main entry for serial transactions. Without a connection the request is refused with a
        /// message box; subscribe and unsubscribe requests are handled at once, and every other
        /// request is queued as a command.
        /// </summary>
        public void TransactionRequest(string invokeId, byte[] sendData, Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType, SendCallback onSendCB)
        {
            try
            {
                if (!Connected)
                {
                    ShowErrorMessage("MsgTransactionErrorCaption", "There is no connection to the device.");
                    return;
                }

                if (requestType == eRequestType.Unsubscribe)
                {
                    UnsubscribeChannel();
                    return;
                }
                else if (requestType == eRequestType.Subscribe)
                {
                    // Resetting the counter lets OnSerialReadCB parse telegrams again after a
                    // foreign device ID or repeated failures stopped it.
                    m_LogicConnCounter = 0;
                    SubscribeChannel(invokeId, sendData, cbLookup, onTransactionCB, onSendCB);
                    return;
                }

                // ...execute send callback due to normal transaction request...
                if (subscribedSendCallback != null)
                    subscribedSendCallback(sendData);

                TransactionRequest tr = new TransactionRequest(sendData);
                tr.RequestType = requestType;
                // The command gets this instance as its communication environment, together with
                // the invoke id, the lookup and the callback used to route the response.
                var command = new Telnelin.FDT.DTMCommon.Commands.TransactionCommand(this, invokeId, tr, cbLookup, onTransactionCB);
                command.Timeout = timeout;
                this.m_workerQueue.Add(command);
            }
            catch (Exception ex)
            {
                // Exceptions raised while queuing are shown to the user and are not rethrown to
                // the caller.
                ShowErrorMessage("MsgTransactionErrorCaption", ex.Message);
            }
        }

        /// <summary>
        /// Does nothing unless a subscription is recorded.
        /// </summary>
        public void UnsubscribeChannel()
        {
            try
            {
                if (!this.ChannelIsSubscribed)
                    return;

                // The callbacks are dropped first, so normal requests stop being forwarded to the
                // subscription even if the unsubscribe request below fails.
                this.subscribedSendCallback = null;
                this.subscribedTransactionCallback = null;

                // Gets the communication reference from the provider, using the current language;
                // the unsubscribe request carries it with an empty payload and a new invoke id.
                var commRef = Telnelin.FDT.DTMCommon.Commands.Command.CheckCommunicationState(this.CommunicationProvider, this.m_cultureSwitcher.Language);
                var tr = new TransactionRequest(new byte[0] { });
                tr.RequestType = eRequestType.Unsubscribe;
                tr.CommunicationReference = commRef;
                this.CommunicationProvider.TransactionRequest(Guid.NewGuid().ToString("D"), tr.Xml);
                // Cleared only after the provider accepted the request; on an exception the flag
                // stays set and an error box is shown.
                this.ChannelIsSubscribed = false;
            }
            catch (Exception ex)
            {
                string message = Resources.ResourceManager.GetString("MsgUnsubscribeError", this.m_cultureSwitcher.Language);
                this.ShowErrorMessage("MsgTransactionErrorCaption", message, ex);
            }
        }

        /// <summary>
        /// Does nothing while there is no worker queue. Otherwise it unsubscribes first, queues the
        /// disconnect command and sets the state to Ready at once; OnDisconnectResponse finishes
        /// the teardown when the command completes.
        /// </summary>
        public void DisconnectRequest(DisconnectCB onDisconnectCB)
        {
            if (this.m_workerQueue != null)
            {
                if (this.ChannelIsSubscribed)
                    this.UnsubscribeChannel();

                this.m_workerQueue.Add(new Telnelin.FDT.DTMCommon.Commands.DisconnectCommand(this, onDisconnectCB));
                this.ConnectionState = eConnectionState.Ready;
            }
        }
        #endregion

		/// <summary>
		/// Loads the bus information template from the DTM's Xml folder before the base class
		/// creates the new data set.
		/// </summary>
		public override void _InitNew()
		{
            this.m_busInfoService.Load(Path.Combine(this.m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\ComConfig.MC6040.Templ.xml"));
			base._InitNew();
		}

		public bool _InitNew(string deviceType)
		{
			return base._InitNew(deviceType);
		}

        /// <summary>
        /// Temporary entries describe the current run only. The permanent entries are defaults that
        /// the global configuration file overrides when it exists, and Callback_PrepareToRelease
        /// writes them back to that file. A file that fails to load leaves the defaults in place
        /// and is reported through m_CachedMessages.
        /// </summary>
        private void InitializeDtmConfig()
        {
            // The DTM directory is the folder of the running assembly; the Xml and Devices paths
            // are built from it.
            this.m_DtmUserConfig.Add("Dtm.Dir", StorageType.TemporaryDataObject, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            this.m_DtmUserConfig.Add("App.UserDir", StorageType.TemporaryDataObject, System.Windows.Forms.Application.UserAppDataPath);
            this.m_DtmUserConfig.Add("IntroductionHtml", StorageType.TemporaryDataObject, string.Empty);
            this.m_DtmUserConfig.Add("Dtm.Help", StorageType.TemporaryDataObject, string.Empty);
            this.m_DtmGlobalConfigPath = Path.Combine(this.m_DtmUserConfig.Get<string>("App.UserDir"), "Alrotra.FDT.MC6040DTM.Config");

            // The default communication timeout equals the 10 that the shorter TransactionRequest
            // overloads pass.
            this.m_DtmUserConfig.Add("Comm.Timeout.Default", StorageType.PermanentDataObject, 10u);
            this.m_DtmUserConfig.Add("Comm.Timeout.Firmware", StorageType.PermanentDataObject, 60u);
            this.m_DtmUserConfig.Add("Comm.Timeout.Config", StorageType.PermanentDataObject, 60u);
            this.m_DtmUserConfig.Add("Comm.Timeout.Logging", StorageType.PermanentDataObject, 12u);
            this.m_DtmUserConfig.Add("Comm.Timeout.FactorSlowConn", StorageType.PermanentDataObject, 5u);
            if (File.Exists(this.m_DtmGlobalConfigPath))
            {
                try
                {
                    this.m_DtmUserConfig.Add(DataSerializer.Deserialize<SerializableStorage>(this.m_DtmGlobalConfigPath), StorageType.PermanentDataObject);
                }
                catch (Exception ex)
                {
                    this.m_CachedMessages.Add(string.Format("Configuration file '{0}' failed to load due to:", this.m_DtmGlobalConfigPath));
                    this.m_CachedMessages.Add(ex.Message);
                }
            }
        }

        /// <summary>
        /// Completes start-up once the frame hands over the device type: it stores the tag, flushes
        /// cached messages, registers persistent items, initializes the diagnosis model and creates
        /// the functions.
        /// </summary>
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            this.m_oTag.SetString(oDeviceType.GetVerInfo_Name());
            // Read on the frame's calling thread; ShowErrorMessage later compares the current
            // context with this one.
            this.m_MainSyncContext = SynchronizationContext.Current;

            // Reading Logger here already builds the lookup through GetLookup.
            if (this.m_CachedMessages.Count > 0)
            {
                this.Logger.Warn("Errors during startup:");
                foreach (var message in this.m_CachedMessages)
                {
                    this.Logger.Warn(message);
                }
                this.m_CachedMessages.Clear();
            }

            this.SetIntroductionHtml(oDeviceType.GetXML());

            // Builds the lookup if flushing the messages above has not done so, because
            // SetHelpFile below reads the language from m_cultureSwitcher.
            this.GetLookup();
            this.SetHelpFile(oDeviceType.GetXML(), this.m_cultureSwitcher.Language);

            // ...persistence manager...
            var persistenceMgr = this.GetPersistenceManager();
            if (this.m_lookup != null)
            {
                this.m_lookup.Add(persistenceMgr);
            }
            persistenceMgr.RegisterPersistentItem(this.m_oTag);
            // The user configuration is registered as required on import and not available online,
            // and it keeps a reference to the manager.
            persistenceMgr.RegisterPersistentItem(this.m_DtmUserConfig, null, CdmPersistenceItem.eImportState.Required, CdmPersistenceItem.eOnlineParameterState.NotAvailableOnline);
            this.m_DtmUserConfig.PersistenceManager = persistenceMgr;
            if (this.m_lookup != null)
            {
                this.m_lookup.Add(this.m_PersistenceString);
            }
            persistenceMgr.RegisterPersistentItem(this.m_PersistenceString);
            persistenceMgr.RegisterPersistentItem(this.m_busInfoService);
            this.m_busInfoService.PersistenceManager = persistenceMgr;

            // ...initialize model to latest firmware version instead of just the first firmware version available.
            this.m_diagnosisService.InitializeModel(this.m_DeviceManager.GetLatestDevice("LE", "MC6040", "MSI-MD-FB"), true);
            // Applies the current language to the parameter container; Callback_SetLanguage
            // repeats this whenever the language changes.
            this.m_diagnosisService.ParamContainer.Language = this.m_cultureSwitcher.Language;

            // ...create functions...
            var funcMgr = this.GetFunctionManager();
            // Ids 1 and 6 match FunctionID; both open the same view, and each may be open several
            // times.
            funcMgr.CreateFunction(1, dmLibConst.ApplicationId.Configuration, "Le.FDT.MC6040UI.MC6040View", IdmFunction.AcceptedState.Multiple, false);
            funcMgr.CreateFunction(6, dmLibConst.ApplicationId.MainOperation, "Le.FDT.MC6040UI.MC6040View", IdmFunction.AcceptedState.Multiple, false);
            // Function 6, main operation, opens by default.
            funcMgr.SetDefaultFunctionId((int)FunctionID.MainOperation);
        }

        /// <summary>
        /// Looks only for an en-US document of class Other named IntroductionHtml; without one, the
        /// entry keeps its empty default.
        /// </summary>
        private void SetIntroductionHtml(string deviceXml)
        {
            DtmDeviceType dtmDevice = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            var dtmDocumentType = dtmDevice.GetDocument(EnumDocumentClassification.Other, "IntroductionHtml", CultureInfo.GetCultureInfo("en-US"));
            if (dtmDocumentType != null)
            {
                this.m_DtmUserConfig.Set("IntroductionHtml", dtmDocumentType.DocumentFile.File);
            }
        }

        /// <summary>
        /// Looks for a help file in the given language, falls back to en-US, and leaves Dtm.Help
        /// unchanged when neither is found.
        /// </summary>
        private void SetHelpFile(string deviceXml, CultureInfo language)
        {
            DtmDeviceType dtmDevice = XmlSerialization.DeserializeFromString<DtmDeviceType>(deviceXml);
            var dtmDocumentType = dtmDevice.GetDocument(EnumDocumentClassification.HelpFile, language);
            if (dtmDocumentType == null)
                dtmDocumentType = dtmDevice.GetDocument(EnumDocumentClassification.HelpFile, CultureInfo.GetCultureInfo("en-US"));
            if (dtmDocumentType != null)
            {
                this.m_DtmUserConfig.Set("Dtm.Help", dtmDocumentType.DocumentFile.File);
            }
        }

        /// <summary>
        /// Publishes pending data before the base class writes the stream, but only when no lock is
        /// held; under a lock the publish is skipped.
        /// </summary>
        public void _Save(UCOMIStream stream, bool fClearDirty)
        {
            if (!this.GetPersistenceManager().HasLock())
            {
                this.GetPersistenceManager().Publish(false, false);
            }

            base._Save(stream, fClearDirty);
        }

        /// <summary>
        /// Notifies the UI lookup handler with the Saved id and no argument.
        /// </summary>
        public override void OnAfterSave()
        {
            this.m_uiLookupHandler.UpdateUI(Telnelin.FDT.DTMCommon.UILookupHandler.InvokeId.Saved, null);
        }

        /// <summary>
        /// Gives the control the DTM lookup when it can take one, and registers the control's own
        /// lookup under its invoke id so that UpdateUI calls can reach it; the base result is
        /// returned unchanged.
        /// </summary>
        public bool _RegisterActiveXControl(string progId, string invokeId, Jigfdt.Fdt100.IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            var retval = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);
            var associatableLookup = activeXControl as IAssociatableLookup;
            if (associatableLookup != null)
            {
                associatableLookup.AssociateLookup(this.GetLookup());
            }

            var lookupProvider = activeXControl as Telnelin.Services.Lookup.IProvider;
            if (lookupProvider != null)
            {
                var uiLookup = lookupProvider.GetLookup();
                if (uiLookup != null)
                {
                    this.m_uiLookupHandler.RegisterUILookup(progId, invokeId, lookupProvider, uiLookup);
                }
            }
            return retval;
        }

        /// <summary>
        /// Removes the control's UI lookup and, unless the persistence manager reports no data,
        /// runs the lock, publish and unlock sequence.
        /// </summary>
        public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            var retval = base._UnregisterActiveXControl(invokeId, unlockDataSet);
            this.m_uiLookupHandler.UnregisterUILookup(invokeId);
            if (this.GetPersistenceManager().GetStorageState() != dmLibConst.StorageState.NoData)
                this.LockPublishUnlockSequence();
            return retval;
        }

        /// <summary>
        /// Asks the subscribe command to stop, but only while the process data thread is alive.
        /// </summary>
        private void TerminateProcessDataThread()
        {
            if ((this.m_processDataThread != null) && this.m_processDataThread.IsAlive && (this.m_subscribeCommand != null))
            {
                this.m_subscribeCommand.Terminate();
            }
        }

        public string SupportetProtocolUuid
        {
            get { return SUPPORTED_PROTOCOL_UUID; }
        }

        public string SystemTag
        {
            get { return this.GetSystemTag(); }
        }

        /// <summary>
        /// Created on first use through the lookup; while no log service is found it stays null,
        /// and the next read tries again.
        /// </summary>
        public log4net.ILog Logger
        {
            get
            {
                if (this.m_logger == null)
                {
                    var logService = this.GetLookup().LookFor<ILogService>();
                    if (logService != null)
                    {
                        this.m_logger = logService.GetLogger(this.GetType().Name);
                    }
                }
                return this.m_logger;
            }
        }

        public CdmCommunicationProvider CommunicationProvider
        {
            get { return this.m_oCommunicationProvider; }
        }

        /// <summary>
        /// Converts the container's user level and its OEM service and administrator flags into
        /// eUserLevel and adds an authentication service for that level; with no lookup yet, no
        /// service is added.
        /// </summary>
        public bool _Config(string userInfo)
        {
            var retval = base._Config(userInfo);
            var dtmUserInfo = this.GetUserInfo();
            eUserLevel userLevel = UserLevelWrapper.Convert(dtmUserInfo.GetUserLevel(), dtmUserInfo.IsOEMService(), dtmUserInfo.IsAdministrator());
            if (this.m_lookup != null)
            {
                this.m_authService = new SimpleAuthenticationService<eUserLevel>(userLevel, this.m_cultureSwitcher.Language);
                this.m_lookup.Add(this.m_authService);
            }
            return retval;
        }

        /// <summary>
        /// A permanent Dtm.Lang setting wins over the container's language, while a temporary one
        /// is overwritten. Example: the container sends '1031' while a permanent Dtm.Lang holds
        /// 1033, so the culture becomes 1033; with a temporary 1033 the stored value becomes 1031
        /// and is used.
        /// </summary>
        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            this.Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);
            // Convert.ToInt32 throws on text that is not a decimal number.
            int lid = Convert.ToInt32(oDecimalLanguageId);
            if (this.m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                if (this.m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.PermanentDataObject)
                    lid = this.m_DtmUserConfig.Get<int>("Dtm.Lang");
                else
                    this.m_DtmUserConfig.Set("Dtm.Lang", lid);

            }
            else
            {
                this.m_DtmUserConfig.Add("Dtm.Lang", StorageType.TemporaryDataObject, lid);
            }

            this.m_cultureSwitcher.Language = new CultureInfo(lid);

            // Picks the help file again for the new language whenever the device XML is available.
            var xmlHelpFile = this.GetDeviceType().GetXML();
            if (!string.IsNullOrEmpty(xmlHelpFile))
                this.SetHelpFile(xmlHelpFile, this.m_cultureSwitcher.Language);
            this.m_diagnosisService.ParamContainer.Language = this.m_cultureSwitcher.Language;
        }

        /// <summary>
        /// Routes the DTM manager's own logging into the lookup's log service; without a log
        /// service nothing is attached.
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            var logService = this.GetLookup().LookFor<ILogService>();
            if (logService != null)
            {
                Telnelin.FDT.DTMCommon.dmLog4NetLogger.Instance.LogService = logService;
                CdmGlobal.SetCustomLogger(Telnelin.FDT.DTMCommon.dmLog4NetLogger.Instance);
                Logger.Debug("Logger attached to DtmManager.");
            }
        }

        /// <summary>
        /// Reports the GUID of CdmDTMCore, not that of this class.
        /// </summary>
        public override Guid Callback_GetClassId()
        {
            return typeof(CdmDTMCore).GUID;
        }

        /// <summary>
        /// Prefers the stored tag. Otherwise it takes the base GUI label and removes everything
        /// from the first '&lt;' to the last '&gt;' plus one following whitespace; for example
        /// '&lt;A&gt; pump &lt;B&gt; 1' becomes '1'.
        /// </summary>
        public override string Callback_GetTag()
        {
            string label = this.m_oTag.GetString();
            if (string.IsNullOrEmpty(label))
            {
                // Calls the base version because the override below would fall back to the same
                // empty tag.
                var guiLabel = base.GetSystemGuiLabel();
                if (!string.IsNullOrEmpty(guiLabel))
                {
                    var regex = new Regex(@"<.*>\s?");
                    label = regex.Replace(guiLabel, string.Empty);
                }
            }
            return label;
        }

        /// <summary>
        /// Falls back to the stored tag when the base label is empty.
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            string label = base.GetSystemGuiLabel();
            if (string.IsNullOrEmpty(label))
            {
                label = this.m_oTag.GetString();
            }
            return label;
        }

        /// <summary>
        /// Reports success for every function id without doing anything.
        /// </summary>
        public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, string oParameters, ref bool bExecuteAsynchronous)
        {
            return true;
        }

        /// <summary>
        /// Accepts a device type only if its type information equals DEVICETYPE_NAME and it lists a
        /// bus category for SUPPORTED_PROTOCOL_UUID; each refusal is logged as a warning.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            DtmDeviceType dtmDevice = XmlSerialization.DeserializeFromString<DtmDeviceType>(oSelectedDeviceType.GetXML());
            if (dtmDevice.DeviceTypeInformation != DEVICETYPE_NAME)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Device Type '{0}' not found.", DEVICETYPE_NAME);
                return false;
            }
            if (dtmDevice.GetBusCategory(SUPPORTED_PROTOCOL_UUID) == null)
            {
                Logger.WarnFormat("Callback_VerifyDeviceType: Supported Portotcol UUID '{0}' not found.", SUPPORTED_PROTOCOL_UUID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows an message box with the given caption and message.<br/>
        /// If the caller thread is not the main thread, the message box will be send to the main thread by the main <see cref="SynchronizationContext"/> instance.
        /// </summary>
        /// <param name="resourceId">Message box caption from resource file.</param>
        /// <param name="message">Message directly.</param>
        private void ShowErrorMessage(string resourceId, string message, Exception ex)
        {
            // The exception text goes on a new line after the message; when the message is null,
            // the exception text is not added.
            if (ex != null && message != null)
            {
                message += Environment.NewLine + ex.Message;
            }
            ShowErrorMessage(resourceId, message);
        }

        /// <summary>
        /// The caption is looked up by resource id in the current language, while the message is
        /// shown exactly as given.
        /// </summary>
        private void ShowErrorMessage(string resourceId, string message)
        {
            string caption = Resources.ResourceManager.GetString(resourceId, this.m_cultureSwitcher.Language);
            // Send blocks the calling thread until the box is closed on the captured thread.
            // Before Callback_Initialize has captured a context, the box is shown on whichever
            // thread calls.
            if ((this.m_MainSyncContext != null) && (this.m_MainSyncContext != SynchronizationContext.Current))
            {
                this.m_MainSyncContext.Send((state) =>
                {
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }, null);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void m_workerQueue_WorkerException(object sender, ResourceExceptionEventArgs e)
        {
            this.Logger.Fatal("WorkerQueue_WorkerException: Exception...", e.Exception);
        }

        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            try
            {
                // This reports asynchronous completion when the disconnect is queued. The container
                // is signalled later from TerminateCommunication(true), which OnDisconnectResponse
                // and an abort both call.
                bExecuteAsynchronous = this.m_workerQueue != null;
                this.DisconnectRequest(null);
                return true;
            }
            catch (Exception ex)
            {
                this.Logger.Fatal("Callback_PrepareToReleaseCommunication: Exception...", ex);
                return false;
            }
        }

        /// <summary>
        /// A provider abort runs the same teardown as a completed disconnect, including the
        /// container signal.
        /// </summary>
        private void CommunicationProvider_SignalOnAbort(object sender, OnAbortEventArgs e)
        {
            TerminateCommunication(true);
        }

        /// <summary>
        /// Tears down in a fixed order: stop the process data thread, drop queued commands, abort a
        /// live connection with a disconnect request that carries its reference, terminate the
        /// provider, go Offline and finally signal the container when asked. An exception is logged
        /// and skips the remaining steps, the signal included.
        /// </summary>
        public void TerminateCommunication(bool signalContainer)
        {
            try
            {
                TerminateProcessDataThread();

                if (this.m_workerQueue != null)
                    this.m_workerQueue.Clear();

                if (this.m_oCommunicationProvider.IsConnected())
                {
                    DisconnectRequest dcrq = new DisconnectRequest();
                    dcrq.CommunicationReference = this.m_oCommunicationProvider.GetCommunicationReference();
                    this.m_oCommunicationProvider.Abort(dcrq.Xml);
                }
                if (this.m_oCommunicationProvider.Initialized())
                {
                    this.m_oCommunicationProvider.Terminate();
                }
                // Going Offline raises ConnectionStateChanged, which runs OnConnectionStateChanged
                // with the new state.
                this.ConnectionState = eConnectionState.Offline;
                if (signalContainer)
                    SignalPreparedToReleaseCommunication();
            }
            catch (Exception ex)
            {
                Logger.Error("TerminateCommunication: Exception...", ex);
            }
        }

        /// <summary>
        /// Tells the frame that the functions changed and reports success.
        /// </summary>
        public override bool Callback_ReleaseCommunication()
        {
            SignalFunctionChanged();
            return true;
        }

        /// <summary>
        /// Destroys the provider, then writes the permanent settings to the file under the
        /// application user data path that InitializeDtmConfig reads.
        /// </summary>
        public override bool Callback_PrepareToRelease()
        {
            if (this.m_oCommunicationProvider != null)
            {
                this.m_oCommunicationProvider.Destroy();
            }
            DataSerializer.Serialize(this.m_DtmGlobalConfigPath, this.m_DtmUserConfig.GetSerializableStorage(StorageType.PermanentDataObject));
            return true;
        }

        public override bool Callback_PrepareToDelete()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string once the identification file has loaded; XElement.Load throws
        /// when the file is missing or is not valid XML.
        /// </summary>
        public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            var configPath = Path.Combine(this.m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\DTMDeviceTypeIdent.MC6040.xml");
            var xmlDeviceIdent = System.Xml.Linq.XElement.Load(configPath);
            return string.Empty;
        }

        /// <summary>
        /// Expects the label wrapped in FDT system GUI label XML. The inner label becomes the base
        /// label and the log service's logger base name, and the parent DTM is told of the change.
        /// Exceptions are logged, not rethrown.
        /// </summary>
        public override void SetSystemGuiLabel(string oSystemGuiLabel)
        {
            Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT sgl = null;

            try
            {
                sgl = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);

                base.SetSystemGuiLabel(sgl.SystemGuiLabel.SystemGuiLabel1);

                ILogService logService = this.GetLookup().LookFor<ILogService>();
                if (logService != null)
                {
                    logService.LoggerBaseName = sgl.SystemGuiLabel.SystemGuiLabel1;
                    Logger.DebugFormat("LoggerBaseName changed to '{0}'", logService.LoggerBaseName);
                }

                Parent_SignalParameterChanged();
            }
            catch (Exception ex)
            {
                this.m_logger.Error("Exception in SetSystemGuiLabel", ex);
            }
        }

        /// <summary>
        /// Finds the primary parent through the container's topology interface and calls its
        /// OnChildParameterChanged with this DTM's system tag. It returns quietly when the
        /// container has no topology, no primary parent is listed or the parent offers no events
        /// interface.
        /// </summary>
        public void Parent_SignalParameterChanged()
        {
            IFdtTopology topoDTM = null;
            Telnelin.FDT.Xml.DTMSystemTagList.FDT systemTagList = null;
            IFdtEvents parentDTM = null;

            try
            {
                topoDTM = this.GetIFdtContainer() as IFdtTopology;
                if (topoDTM == null) return;

                var parentNodes = topoDTM.GetParentNodes(this.GetSystemTag());
                systemTagList = XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemTagList.FDT>(parentNodes);

                if (systemTagList == null || systemTagList.DtmParentList == null ||
                    systemTagList.DtmParentList.DtmPrimaryParentSystemTag == null ||
                    string.IsNullOrEmpty(systemTagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag))
                    return;

                parentDTM = topoDTM.GetDtmForSystemTag(systemTagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag) as IFdtEvents;
                if (parentDTM == null) return;

                parentDTM.OnChildParameterChanged(this.GetSystemTag());
            }
            catch (Exception ex)
            {
                m_logger.Error("Exception in Parent_SignalParameterChanged", ex);
            }
            finally
            {
                // The parent is released only if it was obtained, so each GetDtmForSystemTag is
                // paired with a ReleaseDtmForSystemTag.
                if (parentDTM != null)
                    topoDTM.ReleaseDtmForSystemTag(systemTagList.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            }
        }

        /// <summary>
        /// This method returns requested property from DTM.
        /// </summary>
        /// <param name="itemName">The property item name to be returned.</param>
        /// <returns>An object containing the property value.</returns>
        public object _GetItem(string itemName)
        {
            // Answers only SystemGuiLabel, matched case-sensitively; any other name yields null.
            if (itemName.Equals("SystemGuiLabel"))
            {
                return GetSystemGuiLabel();
            }
            return null;
        }

        /// <summary>
        /// Reports success for every item without storing anything.
        /// </summary>
        public bool _SetItem(string itemName, object itemValue)
        {
            return true;
        }

        /// <summary>
        /// Exports the bus information and the tag, as resolved by Callback_GetTag, into the
        /// parameter document.
        /// </summary>
        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            oParameterDocument.SetBusInformation(this.m_busInfoService);
            oParameterDocument.SetTag(this.Callback_GetTag());
        }

        /// <summary>
        /// Returns whether the import changed anything: the bus information's dirty flag read
        /// before the import, or a tag that differs from the stored one, which is then stored.
        /// </summary>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            bool isDirty = this.m_busInfoService.IsDirty;
            oParameterDocument.GetBusInformation(this.m_busInfoService);

            string sTag = oParameterDocument.GetTag();
            if (this.m_oTag.GetString().Equals(sTag) == false)
            {
                isDirty = true;
                this.m_oTag.SetString(sTag);
            }
            return isDirty;
        }

        /// <summary>
        /// Acts only on a change: it unsubscribes an active subscription when asked to stop, and
        /// subscribes with an empty payload, a timeout of 10 and the serial callbacks when asked to
        /// start while unsubscribed; other combinations do nothing.
        /// </summary>
        private void Subscribe(bool subscribe)
        {
            if (ChannelIsSubscribed && subscribe == false)
            {
                UnsubscribeChannel();
            }
            else if ((ChannelIsSubscribed == false) && subscribe)
            {
                this.TransactionRequest(Guid.NewGuid().ToString("D"), new byte[0] { }, null, new TransactionCB(this.OnSerialReadCB), 10U, eRequestType.Subscribe, new SendCallback(this.OnSerialSendCB));
            }
        }

        /// <summary>
        /// Outgoing data handed to this callback is not processed.
        /// </summary>
        private void OnSerialSendCB(byte[] data)
        {
        }
        /// <summary>
        /// Writes parsed telegram values into the diagnosis service's parameter container; created
        /// in GetLookup.
        /// </summary>
        MC6040DataAdapter m_Mc6040Adapter;
        /// <summary>
        /// Counts consecutive telegrams that failed to parse; once it is above
        /// ConnCounterFailTreshold, parsing stops until a subscribe resets it to zero.
        /// </summary>
        int m_LogicConnCounter;
        private const int ConnCounterFailTreshold = 3;
        /// <summary>
        /// The safe device ID that a telegram header must carry for its values to be applied.
        /// </summary>
        private const int MC6040_DEVICE_ID = 4;

        /// <summary>
        /// Handles each telegram of the subscription; empty telegrams are ignored, and nothing is
        /// parsed once the counter has passed the threshold.
        /// </summary>
        private void OnSerialReadCB(ITransactionCommand transactioncommand)
        {
            if (transactioncommand.RecvTele.Length != 0 && m_LogicConnCounter <= ConnCounterFailTreshold)
            {
                TelegramParser telegramParser = new TelegramParser(169);
                try
                {
                    telegramParser.UpdateData(transactioncommand.RecvTele);
                    // A matching device ID clears the failure count and applies the telegram's
                    // values through the adapter.
                    if (telegramParser.Header.SafeDeviceID == MC6040_DEVICE_ID)
                    {
                        m_LogicConnCounter = 0; // ZERO
                        m_Mc6040Adapter.UpdateParameter(telegramParser);
                    }
                    else
                    {
                        // Threshold + 1 (4) puts the counter past the guard above. A foreign
                        // device ID is therefore reported once, and no later telegram is parsed
                        // until the channel is subscribed again.
                        m_LogicConnCounter = (ConnCounterFailTreshold + 1);
                        string deviceIdMessage = String.Format(Alrotra.FDT.MC6040DTM.Properties.Resources.MsgWrongDeviceId, telegramParser.Header.SafeDeviceID, MC6040_DEVICE_ID);
                        ShowErrorMessage("MsgLogicConnectionCaption", deviceIdMessage);
                        this.m_logger.Error(deviceIdMessage);
                    }
                }
                catch (Exception ex)
                {
                    // Only consecutive failures count, because a telegram with the matching device
                    // ID resets the counter to zero. Example with threshold 3: failures 1 and 2
                    // are silent, failures 3 and 4 each show and log the message, and after the
                    // fourth (counter 4) no telegram is parsed until the next subscribe.
                    m_LogicConnCounter++;
                    if (m_LogicConnCounter >= ConnCounterFailTreshold)
                    {
                        ShowErrorMessage("MsgLogicConnectionCaption", Alrotra.FDT.MC6040DTM.Properties.Resources.MsgUnknownDevice);
                        this.m_logger.Error(Alrotra.FDT.MC6040DTM.Properties.Resources.MsgUnknownDevice, ex);
                    }
                }
            }
        }
        #endregion

        #region implement ICommunication
        /// <summary>
        /// The ICommunication actions below are not supported: each one returns false or does
        /// nothing.
        /// </summary>
        public bool CancelAction(string invokeId)
        {
            return false;
        }

        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            return false;
        }

        public void FinishDownload(string invokeId, bool result)
        {
        }

        public bool UploadRequest(string invokeId, string parameterPath)
        {
            return false;
        }

        public void FinishUpload(string invokeId, bool result)
        {
        }
        #endregion

        /// <summary>
        /// The values match the ids passed to CreateFunction in Callback_Initialize.
        /// </summary>
        private enum FunctionID
        {
            Configuration = 1,
            MainOperation = 6
        }
    }

}
