/*
 * Implements an FDT communication DTM that answers the container's callbacks for one device type
 * and one packet channel. The constructor builds the shared config storage and the service lookup,
 * then the UI lookup handler and the job handler. Startup messages are buffered until
 * Callback_Initialize writes them to the logger, registers the functions and creates the channel.
 * That method also hooks the job handler's connection list to UI updates and the scan progress
 * dialog. After a topology scan, Callback_SetChildrenAddresses writes each child's scanned address
 * into its parameter document. Release shuts connections down on a pool thread, unloads the
 * Bluetooth API and saves the config file.
 */
namespace Telnelin.FDT.StdCommDTM
{
    using dtmMANAGERWrapper;
    using Jigfdt.Fdt100;
    using Telnelin.BTInterface;
    using Telnelin.Common.Data;
    using Telnelin.CommunicationHandler;
    using Telnelin.DriverInterface;
    using Telnelin.FDT.CommunicationHandler;
    using Telnelin.FDT.DTMCommon;
    using Telnelin.FDT.DTMCommon.Data;
    using Telnelin.FDT.StdCommInterfaceBLUI;
    using Telnelin.FDT.Xml.DTMScanIdent;
    using Telnelin.Help;
    using Telnelin.I18N;
    using Telnelin.Services;
    using Telnelin.UIControlLibrary.Progress;
    using Alrotra.LANDiscovery;
    using Alrotra.StdProtocol;
    using Alrotra.StdProtocol.BusInformation;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// DTM core that the container drives through the Callback_ methods. It also acts as channel
    /// callback, state observer and lookup provider for the channel it creates. Most methods share
    /// m_DtmUserConfig, keyed by strings such as "Dtm.Dir", "Dtm.Help", "Dtm.Lang" and
    /// "BTApi.IsLoad".
    /// </summary>
    [ComVisible(false)]
    public class CdmDTMCoreImpl : CdmDTMBase, IdmChannelCallbackBase, IdmStateObserver, Lookup.IProvider
    {
        /// <summary>
        /// User-visible tag. It is seeded with the device type name in Callback_Initialize,
        /// registered there as a persistent item, and replaced by Callback_SetParameterDocument.
        /// </summary>
        private CdmStringObject m_oTag;
        /// <summary>
        /// Device type this DTM accepts; also used to pick the matching entry from the DTM
        /// information document.
        /// </summary>
        private const string DEVICETYPE_NAME = "LeCommInterface";
        /// <summary>
        /// Key under which the single packet channel is added in Callback_Initialize.
        /// </summary>
        public const string CHANNEL_ID = "LeStdProtocol";
        /// <summary>
        /// Name and UUID of the first bus category in the device type's supported protocols,
        /// offered to the channel as its supported protocol.
        /// </summary>
        private string m_supportedProtocolName;
        private string m_supportedProtcolUUID;
        private CJobHandler m_oJobHandler;
        /// <summary>
        /// Key/value config shared through the lookup; transient entries are rebuilt on each
        /// construction, persistent ones are loaded from GlobalConfigPath.
        /// </summary>
        private DtmDataStorage m_DtmUserConfig; 
        private Telnelin.FDT.Xml.FDTDataTypes.DtmDeviceType m_localDtmDeviceType;
        private LazyServiceLookup m_lookup;
        private UILookupHandler m_uiLookupHandler;
        private CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private IHelpSupport m_HelpSupport;
        /// <summary>
        /// Buffers constructor progress text, because the logger is only used once
        /// Callback_Initialize runs; it is emptied there after being logged.
        /// </summary>
        private List<string> m_CachedMessages;
        /// <summary>
        /// UI context captured in Callback_Initialize, so that transport events raised on other
        /// threads can show the progress dialog on that context.
        /// </summary>
        private SynchronizationContext m_MainSyncContext;
        /// <summary>
        /// Scan progress dialog; non-null from the first scan report until a report of any other
        /// kind closes it.
        /// </summary>
        private ProgressDlg m_discProgDlg;

        /// <summary>
        /// Resolves the logger lazily from the lookup's log service and caches it. The result is
        /// null while no log service is registered, and a null result is not cached, so later calls
        /// try again.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (m_logger != null)
                {
                    return m_logger;
                }
                var logService = GetLookup().LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
                return m_logger;
            }
        }

        /// <summary>
        /// Runs each setup step in its own try block so that one failure does not stop the rest,
        /// and records the outcome as text in m_CachedMessages. The order matters: the config must
        /// hold "Dtm.Dir" before the CJobHandler call triggers GetLookup, which reads that key to
        /// locate the log configuration.
        /// </summary>
        public CdmDTMCoreImpl()
        {
            m_oTag = new CdmStringObject();
            m_DtmUserConfig = new DtmDataStorage();
            m_CachedMessages = new List<string>();

            try
            {
                m_CachedMessages.Add(" Initializing Lookup...");
                Telnelin.Services.Lookup.InitializeDependencies();
                m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }
            try
            {
                m_CachedMessages.Add(" Initializing DTM config...");
                InitializeDtmConfig();
                m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }
            try
            {
                m_CachedMessages.Add(" Initializing UI lookup handler...");
                m_uiLookupHandler = new UILookupHandler();
                m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }
            try
            {
                m_CachedMessages.Add(" Initializing job handler...");
                m_oJobHandler = new CJobHandler(this, GetLookup());
                m_CachedMessages.Add(" Done!");
            }
            catch (Exception ex)
            {
                m_CachedMessages.Add(string.Format(" Failed: {0}", ex));
            }
        }

        /// <summary>
        /// Fills the transient defaults and then loads persisted settings from the user's
        /// application data folder. "BTApi.IsLoad" starts as false on each construction. The
        /// persisted file is the same one that Callback_PrepareToRelease writes, so settings
        /// survive between sessions.
        /// </summary>
        private void InitializeDtmConfig()
        {
            m_DtmUserConfig.Add("Dtm.Dir", StorageType.Transient, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            m_DtmUserConfig.Add("App.UserDir", StorageType.Transient, Application.UserAppDataPath);
            m_DtmUserConfig.GlobalConfigPath = Path.Combine(m_DtmUserConfig.Get<string>("App.UserDir"), "Telnelin.FDT.StdCommDTM.Config");
            m_DtmUserConfig.Add("Dtm.Help", StorageType.Transient, string.Empty);
            m_DtmUserConfig.Add("BTApi.IsLoad", StorageType.Transient, false);
            // With no saved file yet, only the transient defaults exist.
            if (File.Exists(m_DtmUserConfig.GlobalConfigPath))
            {
                var persistentConfig =
                    DataSerializer.Deserialize<SerializableStorage>(m_DtmUserConfig.GlobalConfigPath);
                m_DtmUserConfig.Add(persistentConfig, StorageType.Persistent);
            }
        }

        /// <summary>
        /// Builds the service lookup on first use and returns the same instance afterwards. The log
        /// service is added first, so the Logger call in the catch below can already find it. No
        /// recursion occurs there, because m_lookup is assigned before anything is added.
        /// </summary>
        public Lookup GetLookup()
        {
            if (m_lookup == null)
            {
                m_lookup = new LazyServiceLookup();
                m_lookup.Add(
                            new Telnelin.LogServiceImpl.LogService(
                            Path.Combine(m_DtmUserConfig.Get<string>("Dtm.Dir"), @"Xml\Log4NetConfig.xml"),
                            Telnelin.FDT.DTMCommon.DTMCommon.DtmLogFileName)
                            );

                m_lookup.Add(m_DtmUserConfig);
                m_lookup.Add(this);
                m_cultureSwitcher = new CultureSwitcher();
                m_lookup.Add(m_cultureSwitcher);
                this.m_HelpSupport = new HelpSupport();
                m_lookup.Add(this.m_HelpSupport);
                m_lookup.Add(new IpTable(m_lookup));
                // A failure here leaves the code service out of the lookup; it is logged as a
                // warning and the rest of the lookup is still built.
                try
                {
                    m_lookup.Add(Wrapper.CodeUtil2.CodeService.Instance);
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("CodeService failed to initialize: {0}", ex.Message);
                }
                m_lookup.Add(new ChildDtmHandler(m_lookup));
            }
            return m_lookup;
        }

        // Wir versuchen eine Hilfedatei der gegebenen Sprache zu bekommen. Falls
        // der Hersteller diese Sprache nicht explizit unterstu"tzt, nehmen wir das Englische
        // (falls vorhanden).
        private void SetHelpFile(Telnelin.FDT.Xml.FDTDataTypes.DtmDeviceType dtmDeviceType, CultureInfo language)
        {
            // Tries the requested culture first and falls back to "en-US". If neither document
            // exists, "Dtm.Help" keeps its previous value, which is the empty string set in
            // InitializeDtmConfig.
            var dtmDocument = dtmDeviceType.GetDocument(Telnelin.FDT.Xml.FDTDataTypes.EnumDocumentClassification.Help, language);
            if (dtmDocument == null)
            {
                dtmDocument = dtmDeviceType.GetDocument(Telnelin.FDT.Xml.FDTDataTypes.EnumDocumentClassification.Help, CultureInfo.GetCultureInfo("en-US"));
            }
            if (dtmDocument != null)
            {
                m_DtmUserConfig.Set("Dtm.Help", dtmDocument.DocumentFile.File);
            }
        }

        /// <summary>
        /// Routes the DTM manager's logging and the Bluetooth API's logger through the lookup's log
        /// service. Nothing is attached when no log service is registered.
        /// </summary>
        public override void Callback_InitializeLogging()
        {
            var logServiceImpl = GetLookup().LookFor<Telnelin.LogService.ILogService>();
            if (logServiceImpl != null)
            {
                dmLog4NetLogger.Instance.LogService = logServiceImpl;
                CdmGlobal.SetCustomLogger(dmLog4NetLogger.Instance);

                Logger.Debug("Logger attached to DtmManager.");
                Telnelin.BTInterface.BTApi.Logger = logServiceImpl.GetLogger(typeof(BTApi).Name);
                Logger.Debug("Logger attached to WclAPI.");
            }
        }

        /// <summary>
        /// Setzt das Language-Attribut (aufgrund einer Vorgabe des Containers)
        /// </summary>
        public override void Callback_SetLanguage(string oDecimalLanguageId)
        {
            // A persistent "Dtm.Lang" entry wins over the container's choice. For example, if the
            // container passes "1031" while a persistent 1033 is stored, the culture is built from
            // 1033. A transient entry is simply overwritten with the container's value.
            Logger.DebugFormat("Callback_SetLanguage: oDecimalLanguageId = '{0}'", oDecimalLanguageId);
            // Throws a FormatException for text that is not a decimal integer; the value is used
            // as a culture identifier below.
            int decValue = Convert.ToInt32(oDecimalLanguageId);
            if (m_DtmUserConfig.Contains("Dtm.Lang"))
            {
                if (m_DtmUserConfig.GetStorageType("Dtm.Lang") == StorageType.Persistent)
                {
                    decValue = m_DtmUserConfig.Get<int>("Dtm.Lang");
                }
                else
                {
                    m_DtmUserConfig.Set("Dtm.Lang", decValue);
                }
            }
            else
            {
                m_DtmUserConfig.Add("Dtm.Lang", StorageType.Transient, decValue);
            }

            m_cultureSwitcher.Language = new CultureInfo(decValue);
            // The device type is only known after Callback_Initialize, so an earlier language
            // change updates only the culture; Callback_Initialize sets the help file itself.
            if (m_localDtmDeviceType != null)
            {
                SetHelpFile(m_localDtmDeviceType, m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// Uebernimmt die SystemGuiLabel.
        /// </summary>
        public override void SetSystemGuiLabel(string oSystemGuiLabel)
        {
            // Any failure here, such as XML that does not parse, is swallowed, and the label and
            // logger name stay as they were.
            try
            {
                var fdt = Telnelin.Xml.XmlSerialization.DeserializeFromString<Telnelin.FDT.Xml.DTMSystemGuiLabel.FDT>(oSystemGuiLabel);

                base.SetSystemGuiLabel(fdt.SystemGuiLabel.SystemGuiLabel1);

                var logService = GetLookup().LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    // Renames the log base after the label, so log output can be told apart per
                    // DTM instance.
                    logService.LoggerBaseName = fdt.SystemGuiLabel.SystemGuiLabel1;

                    Logger.DebugFormat("LoggerBaseName changed to '{0}'.", logService.LoggerBaseName);
                }
            }
            catch (Exception)
            {
                //ignor, no valid systemGuiLabel defined.
            }
        }

        /// <summary>
        /// Liefert eine eindeutige ID, die die DTM-COM-Dll in der Registry dokumentiert.
        /// </summary>
        public override Guid Callback_GetClassId()
        {
            // Returns the GUID of the CdmDTMCore type, not of this implementation class.
            return typeof(CdmDTMCore).GUID;
        }

        /// <summary>
        /// Liefert die aktuelle Benutzer-Anzeige im DTM. Entweder diese, die per
        /// Callback_SetParameterDocument gesetzt wurde, ansonsten das SystemGuiLabel
        /// ohne Tags.
        /// </summary>
        public override string Callback_GetTag()
        {
            // Falls back to the system GUI label only when no tag is set. It reads the base label,
            // not the override below, which would fall back to the tag again.
            var tag = m_oTag.GetString();
            if (String.IsNullOrEmpty(tag))
            {
                var systemGuiLabel = base.GetSystemGuiLabel();
                if (!String.IsNullOrEmpty(systemGuiLabel))
                {
                    // The pattern is greedy: it removes everything from the first '<' to the last
                    // '>', plus one following whitespace. For example, "<A> Pump" becomes "Pump",
                    // and "<A> x <B> y" becomes "y".
                    var regEx = new Regex("<.*>\\s?");
                    tag = regEx.Replace(systemGuiLabel, string.Empty);
                }
            }
            return tag;
        }

        /// <summary>
        /// Wird fuer Fdt2.0-Container benoetigt
        /// </summary>
        public override string GetSystemGuiLabel()
        {
            // Mirrors Callback_GetTag in reverse: the base label is used when set, otherwise the
            // raw tag.
            var gui = base.GetSystemGuiLabel();
            if (string.IsNullOrEmpty(gui))
            {
                gui = m_oTag.GetString();
            }
            return gui;
        }

        public override void Callback_GetDTMInformation(CdmDTMInformationDocument oInformationDocument)
        {
            oInformationDocument.LoadTemplateFromString(GetDTMInfomation());
        }

        /// <summary>
        /// Expects the constructor to have created m_cultureSwitcher and m_oJobHandler. It
        /// registers seven functions, hides function 9 and makes function 6 the default. The
        /// channel setup is guarded, so a failure there is logged as fatal and skips the event
        /// subscriptions, which leaves the progress dialog and the UI updates from the connection
        /// list inactive.
        /// </summary>
        public override void Callback_Initialize(CdmDeviceType oDeviceType)
        {
            // Read default DTM config from the device type file.
            m_localDtmDeviceType = Telnelin.FDT.Xml.DTMInformation.FDT
                .DeserializeFromString(GetDTMInfomation())
                .DtmInfo.GetDeviceType(DEVICETYPE_NAME);

            m_oTag.SetString(oDeviceType.GetVerInfo_Name());

            // Captured here because this callback runs on the container's UI thread;
            // TransportReportsDetail compares against it.
            m_MainSyncContext = SynchronizationContext.Current;

            if (m_CachedMessages.Count > 0)
            {
                Logger.Info("Messages during startup:");
                foreach (var message in m_CachedMessages)
                {
                    Logger.Info(message);
                }
                m_CachedMessages.Clear();
            }

            SetHelpFile(m_localDtmDeviceType, m_cultureSwitcher.Language);
            // Registered after the tag is seeded, so the persistence manager stores whatever value
            // the tag holds when it saves.
            GetPersistenceManager().RegisterPersistentItem(m_oTag);

            // Our DTM can be openend in two views: DTMBaseView (the microcosm with functions like startup and go-online)
            // and DTMWizardView (which has the same functionality per se, but in a different (larger) layout.
            GetFunctionManager().CreateFunction(
                1, 
                dmLibConst.ApplicationId.APPLICATION_ID_FDT_CONFIGURE_DEV_PARAM_GRAPHICAL, 
                "Telnelin.FDT.StdCommUI.DTMBaseView", 
                IdmFunction.AcceptedState.ACCEPTED_IN_ONLINE_MODE, 
                false);

            GetFunctionManager().CreateFunction(
                2, 
                dmLibConst.ApplicationId.APPLICATION_ID_FDT_OPERATE_DEV_PARAM_GRAPHICAL, 
                "Telnelin.FDT.StdCommUI.DTMBaseView", 
                IdmFunction.AcceptedState.ACCEPTED_IN_ONLINE_MODE, 
                false);

            GetFunctionManager().CreateFunction(
                3, 
                dmLibConst.ApplicationId.APPLICATION_ID_FDT_ACTIVATE_REFERENCE_PARAM_GRAPHICAL, 
                "Telnelin.FDT.StdCommUI.DTMBaseView",
                IdmFunction.AcceptedState.ACCEPTED_IN_OFFLINE_MODE_ALSO,
                false);

            GetFunctionManager().CreateFunction(
                    4, 
                    dmLibConst.ApplicationId.APPLICATION_ID_FDT_IDENT_MANAGER_DEVICE, 
                    "Telnelin.FDT.StdCommUI.DTMBaseView",
                    0,
                    false);

            GetFunctionManager().CreateFunction(
                    5, 
                    dmLibConst.ApplicationId.APPLICATION_ID_FDT_LOCAL_ONLINE_HELP, 
                    "Telnelin.FDT.StdCommUI.DTMBaseView", 
                    IdmFunction.AcceptedState.ACCEPTED_IN_ONLINE_MODE,
                    false);

            GetFunctionManager().CreateFunction(
                    6, 
                    (dmLibConst.ApplicationId)15, 
                    "Telnelin.FDT.StdCommUI.DTMBaseView", 
                    IdmFunction.AcceptedState.ACCEPTED_IN_ONLINE_MODE,
                    false);

            // The wizard layout is registered like the other functions but hidden, so it does not
            // appear in the container's function list.
            GetFunctionManager().CreateFunction(
                    9, 
                    "Ixmerix.FDT.WizardView", 
                    "Telnelin.FDT.StdCommUI.DTMWizardView", 
                    IdmFunction.AcceptedState.ACCEPTED_IN_ONLINE_MODE, 
                    false);

            GetFunctionManager().SetFunctionHidden(9, true);
            GetFunctionManager().SetDefaultFunctionId(6);

            try
            {
                // The DTM itself is passed as callback and observer, and the job handler handles
                // the channel's communication work.
                var oChannel = CreateChannel(dmLibConst.ChannelMode.CM_PACKET_CHANNEL, this, m_oJobHandler, this, null);

                var channelConfiguration = (global::Interop.dtmMANAGERSatellite_01.IChannelConfiguration)oChannel;

                // fill dropdownbox in StdComInterface with supported (known) protocols.
                var stdProtocolsDevice = XmlEntitySerializer.DeserializeFromXml<Telnelin.FDT.Xml.DTMProtocols.FDT>(oDeviceType.ExtractSupportedProtocols());
                // Only the first bus category of the device type's supported protocols is offered
                // to the channel.
                var protocol = stdProtocolsDevice.BusCategories.BusCategory[0];

                if (protocol != null)
                {
                    m_supportedProtcolUUID = protocol.BusCategory1;
                    m_supportedProtocolName = protocol.BusCategoryName;
                    channelConfiguration.AddSupportedProtocol(m_supportedProtcolUUID, m_supportedProtocolName);
                }

                AddChannel(CHANNEL_ID, oChannel);

                // m_lookup is normally already set, because the constructor called GetLookup; the
                // connection list becomes a lookup service here so that other components can find
                // it.
                if (m_lookup != null)
                {
                    m_lookup.Add(m_oJobHandler.ConnList);
                }

                m_oJobHandler.ConnList.TransportReportsDetail += TransportReportsDetail;
                m_oJobHandler.ConnList.ConnectionStateChanged += ChildConnectionStateChanged;
                m_oJobHandler.ConnList.UpdateUIDeviceItem += UpdateUIDeviceItem;
            }
            catch (Exception ex)
            {
                Logger.Fatal("Exception in Callback_Initialize", ex);
            }
        }

        /// <summary>
        /// Forwards a child connection change to the registered UI lookups as update id 12,
        /// carrying the comm reference and the new state.
        /// </summary>
        private void ChildConnectionStateChanged(string commReference, bool connected)
        {
            m_uiLookupHandler.UpdateUI(12, new UpdateDetails<bool>(commReference, connected));
        }

        /// <summary>
        /// Forwards a device item refresh as update id 16. This goes through the UI lookup handler,
        /// whereas _OnChildParameterChanged sends the same id through the UI manager.
        /// </summary>
        private void UpdateUIDeviceItem(string commReference)
        {
            m_uiLookupHandler.UpdateUI(16, commReference);
        }

        /// <summary>
        /// A scan-step report opens the progress dialog, or updates it if already open, with the
        /// report's caption and message; null text becomes empty. Any other report, including one
        /// that is not a ReportDetailEventArgs, closes the dialog and clears the field.
        /// </summary>
        private void TransportReportsDetail(string commReference, EventArgs e)
        {
            var rdEventArgs = e as ReportDetailEventArgs;
            if ((rdEventArgs != null) && rdEventArgs.DiscoveryStep == eDiscoveryStep.Scan)
            {
                if (m_discProgDlg == null)
                {
                    m_discProgDlg = new ProgressDlg(m_cultureSwitcher);
                }
                m_discProgDlg.StartPosition = FormStartPosition.CenterParent;
                m_discProgDlg.Text = rdEventArgs != null && rdEventArgs.Caption != null ? rdEventArgs.Caption : string.Empty;
                m_discProgDlg.Hinweis.Text = rdEventArgs != null && rdEventArgs.Message != null ? rdEventArgs.Message : string.Empty;
                // Off the UI thread, the modal dialog is posted to the captured context. The
                // posted delegate checks that the field still holds the same dialog, so a close
                // that arrives before the post runs prevents a stale dialog from being shown. On
                // the UI thread itself, ShowDialog blocks this handler until the dialog closes.
                if ((m_MainSyncContext != null) &&
                    (m_MainSyncContext != SynchronizationContext.Current))
                {
                    var dlg = m_discProgDlg;
                    m_MainSyncContext.Post(delegate { if (m_discProgDlg == dlg) { dlg.ShowDialog(); } }, null);
                }
                else
                {
                    m_discProgDlg.ShowDialog();
                }
            }
            else
            {
                if (m_discProgDlg != null)
                {
                    m_discProgDlg.SynchronizedClose();
                    m_discProgDlg = null;
                }
            }
        }

        /// <summary>
        /// Function 1 switches the state machine to online without device communication; function 2
        /// requests version info. Every other id does nothing, and the call always reports success.
        /// </summary>
        public override bool Callback_InvokeFunction(int lFunctionId, string oInvokeId, string oParameters, ref bool bExecuteAsynchronous)
        {
            if (lFunctionId == 1)
            {
                GetState();

                SetState(CdmDTMStateMachine.DTMState.DTM_ONLINE_COMMEND_NO_DEVICE_COMM, true);

                GetState();

            }
            else if (lFunctionId == 2)
            {
                GetVersionInfo();
            }
            return true;
        }

        public override void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            oParameterDocument.SetTag(Callback_GetTag());
        }

        /// <summary>
        /// Takes over the tag from the container, then forces the persistence manager into
        /// transient mode. Always returns true.
        /// </summary>
        public override bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            m_oTag.SetString(oParameterDocument.GetTag());

            GetPersistenceManager().ForceTransient();

            return true;
        }


        public override string Callback_GetVersionInfo()
        {
            return "Mein Test-Text für GetVersionInfo()";
        }

        /// <summary>
        /// Verifies, wether the selected device type is supported by this DTM.
        /// </summary>
        public override bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType)
        {
            // Exact, case-sensitive comparison with the device type name.
            if (oSelectedDeviceType.GetVerInfo_Name() != DEVICETYPE_NAME)
            {
                return false;
            }
            return true;
        }

        public override bool Callback_PrepareCommunication()
        {        
            // Steps through the inactive state before entering the no-device-communication state,
            // in that order.
            SetState(CdmDTMStateMachine.DTMState.DTM_ONLINE_COMMEND_INACTIVE);
            SetState(CdmDTMStateMachine.DTMState.DTM_ONLINE_COMMEND_NO_DEVICE_COMM);
            return true;
        }

        /// <summary>
        /// Reports the release as asynchronous and returns at once. The container then waits for
        /// the SignalPreparedToReleaseCommunication call at the end of ShutdownCommunication.
        /// </summary>
        public override bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous)
        {
            bExecuteAsynchronous = true;
            ThreadPool.QueueUserWorkItem(ShutdownCommunication);
            return true;
        }

        /// <summary>
        /// Runs on a pool thread. It sets the running state, aborts all connections, unloads the
        /// Bluetooth API if this DTM loaded it, sets the terminated state and then signals the
        /// container. The flag is reset, so a later release does not unload again.
        /// </summary>
        private void ShutdownCommunication(object obj)
        {
            SetState(CdmDTMStateMachine.DTMState.PREPARE_TO_COMM_RELEASE_IS_RUNNING);
            
            m_oJobHandler.AbortAllConnections(false);

            if (m_DtmUserConfig.Get<bool>("BTApi.IsLoad"))
            {
                if (BTApi.Instance.Active)
                {
                    BTApi.Instance.Unload();
                }
                m_DtmUserConfig.Set("BTApi.IsLoad", false);
            }

            SetState(CdmDTMStateMachine.DTMState.DTM_RELEASE_COMM_TERMINATED);

            SignalPreparedToReleaseCommunication();
        }

        public override bool Callback_ReleaseCommunication()
        {
            return true;
        }

        public override bool Callback_PrepareToDelete()
        {
            return true;
        }

        /// <summary>
        /// Unloads the Bluetooth API if it is still loaded and active, then saves the config to the
        /// path InitializeDtmConfig reads at the next construction. The "BTApi.IsLoad" flag is not
        /// reset here.
        /// </summary>
        public override bool Callback_PrepareToRelease()
        {
            if (m_DtmUserConfig.Get<bool>("BTApi.IsLoad"))
            {
                if (BTApi.Instance.Active)
                {
                    BTApi.Instance.Unload();
                }
            }

            m_DtmUserConfig.Write2ConfigFile(m_DtmUserConfig.GlobalConfigPath);
            return true;
        }

        /// <summary>
        /// This callback provides device identification information from the host to the requested FDT DTM.
        /// Supposed to add identification information to the given documents.
        /// (from FDT V1.2 DTM_API)
        /// </summary>
        public override string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId)
        {
            // Ignores both arguments and returns the contents of a fixed XML file from the DTM's
            // own folder. XElement.Load throws if the file is missing.
            var dtmDirPath = m_DtmUserConfig.Get<string>("Dtm.Dir");
            return XElement.Load(string.Format(@"{0}\{1}", dtmDirPath, @"Xml\DTMDeviceTypeIdent_TelnelinStdComm.xml")).ToString();
        }

        #region FDT_System_Callbacks_not_implemented
        public void OnStateTransition(CdmDTMStateMachine.DTMState eFrom, CdmDTMStateMachine.DTMState eTo, string oCommunicationError)
        {
        }


        /// <summary>
        /// Passes the child's system tag to the UI as update id 16.
        /// </summary>
        public void _OnChildParameterChanged(string systemTag)
        {
            GetUIManager().UpdateUI(16, systemTag);
        }
      
        public string Callback_GetChannelParameters(string oChannelId, string oProtocolId)
        {
            return "";
        }

        public bool Callback_SetChannelParameters(string oChannelId, string oProtocolId, string oChannelParameters)
        {
            return true;
        }

        /// <summary>
        /// Tells the UI whether a child was added to or removed from the topology, identified by
        /// its system tag.
        /// </summary>
        public void Callback_TopologyChanged(string oChannelId, CdmDTMProxy oChildDTM, bool bAddOrRemove)
        {
            if (bAddOrRemove)
            {
                GetUIManager().UpdateUI((int)EnumUpdateUiId.AddedChildToTopList, oChildDTM.GetSystemTag());
            }
            else
            {
                GetUIManager().UpdateUI((int)EnumUpdateUiId.DeletedChildToTopList, oChildDTM.GetSystemTag());
            }
        }


        public bool Callback_ValidateChild(string oChannelId, CdmDTMProxy oChildDTM, bool bAddOrRemove)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Matches the container's child devices against the results of the last topology scan.
        /// Empty scan results return early without the "all sub devices loaded" update. Each child
        /// is handled by SetChildrenAddress, which catches its own errors, so one bad child does
        /// not stop the others.
        /// </summary>
        public void Callback_SetChildrenAddresses(string oChannelId, CdmDTMDeviceList oDtmDeviceList)
        {
            var scanIdentifications = m_oJobHandler.TopoloyScan.ScanResponse.ScanIdentifications.ScanIdentification;
                    
            try
            {
                if (scanIdentifications == null || scanIdentifications.Length == 0)
                {                    
                    return;
                }

                for (uint index = 0; index < oDtmDeviceList.GetCount(); index++)
                {
                    SetChildrenAddress(oDtmDeviceList.GetDtmDeviceByIndex(index), scanIdentifications, m_oJobHandler.TopoloyScan.SelInterface);   
                }
                GetUIManager().UpdateUI((int)EnumUpdateUiId.AllSubDevicesLoaded, null);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in Callback_SetChildrenAddresses", ex);
            }            
        }

        /// <summary>
        /// Looks up the scan entry for the child's first bus address, then rewrites the bus
        /// information in the child's parameter document. It reads the document with GetParameters,
        /// patches the first user-defined bus of the first bus information, serializes it and
        /// writes it back with SetParameters. Children without a bus address, without a matching
        /// scan entry, without a DTM or without a parameter interface are skipped.
        /// </summary>
        private void SetChildrenAddress(CdmDTMDevice dmDTMDevice, ScanIdentification[] scanIdentifications, Telnelin.DriverInterface.eInterfaceList selInterface)
        {
            IDtm childDtm = null;
            IDtmParameter childDtmPara = null;
            CdmBusAddressList busAdrList = null;
            ScanIdentification selectedScanIdent = null;
            LeStdBusInfoXml childLeStdBusInfo = null;
            Telnelin.FDT.Xml.DTMParameter.FDT childParameterDoc = null;

            try
            {
                if (dmDTMDevice == null)
                {
                    return;
                }

                busAdrList = dmDTMDevice.GetBusAddressList();

                if (busAdrList == null || busAdrList.GetCount() <= 0)
                {
                    return;
                }

                // Selected by CUDV .. 
                var selAddr = busAdrList.GetBusAddressByIndex(0);
                //get the scanIdentification, that maps the selected address
                selectedScanIdent = SearchScanIdent(selAddr, scanIdentifications);

                if (selectedScanIdent == null)
                {
                    return;
                }

                // The child DTM obtained here must be released; the finally block does so only
                // when one was obtained.
                childDtm = GetDTMForSystemTag(dmDTMDevice.GetSystemTag());
                if (childDtm == null)
                {
                    return;
                }

                //get childParameter
                childDtmPara = childDtm as IDtmParameter;
                if (childDtmPara != null)
                {
                    childParameterDoc = XmlEntitySerializer.DeserializeFromXml<Telnelin.FDT.Xml.DTMParameter.FDT>(childDtmPara.GetParameters(""));

                    //deserialize childBusinfo address etc and fill in with data from CommanderDtm
                    childLeStdBusInfo = XmlEntitySerializer.DeserializeFromXml<LeStdBusInfoXml>(childParameterDoc.DtmDevice.BusInformation[0].UserDefinedBus[0].XmlContent);

                    SetChildrenData(childLeStdBusInfo, selectedScanIdent, selInterface);
                    
                    //set BusInfo in code to ParameterDocument
                    childParameterDoc.DtmDevice.BusInformation[0].UserDefinedBus[0].XmlContent = XmlEntitySerializer.SerializeToXml(childLeStdBusInfo, LeStdBusInfoXml.nsDefault.Namespace, new XmlQualifiedName[] { LeStdBusInfoXml.nsDefault }, true);

                    //ready serializing the LeStdBusInformation parameter in the childDtms parameter file
                    XmlQualifiedName[] nameSpaces = new XmlQualifiedName[] { Telnelin.FDT.Xml.DTMParameter.FDT.nsDefault, Telnelin.FDT.Xml.DTMParameter.FDT.nsFdt};
                    var xmlDocNew = XmlEntitySerializer.SerializeToXml(childParameterDoc, Telnelin.FDT.Xml.DTMParameter.FDT.nsDefault.Namespace, nameSpaces, true);
                    childDtmPara.SetParameters("", xmlDocNew);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in SetChildrenAddress", ex);
            }
            finally
            {
                if (childDtm != null)
                {
                    ReleaseDTMForSystemTag(dmDTMDevice.GetSystemTag());
                }
            }

        }

        /// <summary>
        /// Returns the first entry whose address text equals the given address exactly, or null. A
        /// null or empty address, null entries and entries without an address never match. For
        /// example, "A1" against entries with addresses "A0" and "A1" returns the second.
        /// </summary>
        private ScanIdentification SearchScanIdent(string address, ScanIdentification[] scanIdentifications)
        {
            ScanIdentification scanIdent = null;
            if (address != null && address.Length > 0)
            {
                for (int index = 0; index < scanIdentifications.Length; index++)
                {
                    if (scanIdentifications[index] == null ||  scanIdentifications[index].IdAddress == null)
                    {
                        continue; 
                    }
                    if (address.Equals(scanIdentifications[index].IdAddress.Value))
                    {
                        scanIdent = scanIdentifications[index];
                        break;
                    }
                }
            }
            return scanIdent;
        }



        /// <summary>
        /// Copies scan data into the child's bus info. The interface enum is mapped between the two
        /// enum types by name, case-insensitively. Enum.Parse throws an ArgumentException when no
        /// member has that name, and the caller's catch logs it.
        /// </summary>
        private void SetChildrenData(LeStdBusInfoXml leStdBusInfo, ScanIdentification scanIdent, eInterfaceList selInterface)
        {
            if (leStdBusInfo == null || scanIdent == null)
            {
                return;
            }
            // Set the info from the CommanderDtm into the child dtm parameter               
            leStdBusInfo.ComConfig.SelectedInterface = (LeStdComConfig.eInterfaceList)Enum.Parse(typeof(LeStdComConfig.eInterfaceList), selInterface.ToString(), true);
            leStdBusInfo.ComConfig.DevName = scanIdent.IdDeviceTag.Value;
            if (scanIdent.IdValues != null && scanIdent.IdValues.IdValue != null)
            {
                // Only the names "OemId", "DevType" and "Description" are taken; if a name
                // repeats, the last value wins.
                foreach (IdValue idValue in scanIdent.IdValues.IdValue)
                {
                    switch (idValue.Name)
                    {
                        case "OemId":
                            leStdBusInfo.TypeIdentification.OemId = idValue.Value;
                            break;
                        case "DevType":
                            leStdBusInfo.TypeIdentification.DevType = idValue.Value;
                            break;
                        case "Description":
                            leStdBusInfo.ComConfig.DevDescription = idValue.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            // The scanned address goes into the LAN interface's IP address or the Bluetooth
            // interface's address. Other interfaces, or a missing interface object, get no
            // address.
            switch (selInterface)
            {
                case Telnelin.DriverInterface.eInterfaceList.LAN:
                    {
                        var lanInterface = leStdBusInfo.ComConfig.GetInterface<LANInterface>();
                        if (lanInterface != null)
                        {
                            lanInterface.IPAddress = scanIdent.IdAddress.Value;
                        }
                        break;
                    }
                case Telnelin.DriverInterface.eInterfaceList.BTM:
                    {
                        var btInterface = leStdBusInfo.ComConfig.GetInterface<BTInterface>();
                        if (btInterface != null)
                        {
                            btInterface.Address = scanIdent.IdAddress.Value;
                        }
                        break;
                    }
            }
            
        }

        /// <summary>
        /// Publishes the data set before saving when the persistence manager holds no lock, so the
        /// stream receives current data.
        /// </summary>
        public void _Save(UCOMIStream stream, bool fClearDirty)
        {
            if (!GetPersistenceManager().HasLock())
            {
                GetPersistenceManager().Publish(false, false);
            }
            base._Save(stream, fClearDirty);
        }

        public bool _SetItem(string itemName, object itemValue)
        {
            return true;
        }

        /// <summary>
        /// Achtung: Dies wird bei MANAGER_ASSEMBLY_FDT_TYPE_DEV20 aufgerufen, ansonsten
        /// bekommt man den OCX direkt vom DTMManager.
        /// </summary>
        public bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            var result = base._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);

            var associatableLookup = activeXControl as IAssociatableLookup;
            if (associatableLookup != null)
            {
                associatableLookup.AssociateLookup(GetLookup());
            }

            var lookupProvider = activeXControl as Lookup.IProvider;
            if (lookupProvider != null)
            {
                var uiLookup = lookupProvider.GetLookup();

                if (uiLookup != null)
                {
                    m_uiLookupHandler.RegisterUILookup(progId, invokeId, lookupProvider, uiLookup);
                }
            }

            return result;
        }

        public bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            var result = base._UnregisterActiveXControl(invokeId, unlockDataSet);

         
            m_uiLookupHandler.UnregisterUILookup(invokeId);

            // If the storage is still locked after the control is gone, a lock, publish and unlock
            // sequence runs so that the data set is released.
            if (GetPersistenceManager().GetStorageState()
                != dmLibConst.StorageState.STORAGE_UNLOCKED)
            {
                LockPublishUnlockSequence();
            }

            return result;
        }
    }
}
