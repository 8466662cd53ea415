/*
 * Builds a compressed device service file. Once the user picks a .sev path, the code starts an XML
 * document holding general and type-identification data. It then queues a batch of transactions to
 * the connected device and shows a modal marquee progress dialog while they run. Each transaction
 * callback turns its response into an XML element under the shared root; a failure is logged and,
 * while a run is active, recorded as a Message element instead of ending the run. The event log
 * request is queued last, and its callback compresses the document into the chosen file, clears
 * the per-run fields and closes the dialog. Diagnosis responses are paired with their blocks by
 * arrival order through a waiting list refilled for each run, and the button is enabled only while
 * the transaction service reports a connection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.Telegrams;
using Telnelin.Services;
using Alrotra.RS.Common;
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Progress;
using System.Text;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using System.Collections.Generic;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.TransactionService;
using System.Xml.Linq;
using Telnelin.ModelDataService;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams.Internal.Commands;
using Telnelin.LogService;
using log4net;
using Telnelin.Common.Data;
using TeleDiagDataReq = Alrotra.Telegrams.RS.Common.TeleDiagDataReq;
using TeleDiagDataRes = Alrotra.Telegrams.RS.Common.TeleDiagDataRes;
using TeleAccessLogReq = Telnelin.RS6045.Telegrams.TeleAccessLogReq;
using TeleErrorLogReq = Telnelin.RS6045.Telegrams.TeleErrorLogReq;
using TeleGetComConfigReq = Telnelin.RS6045.Telegrams.TeleGetComConfigReq;
using TeleGetComConfigRes = Telnelin.RS6045.Telegrams.TeleGetComConfigRes;
using TeleGetMiscConfigReq = Telnelin.RS6045.Telegrams.TeleGetMiscConfigReq;
using TeleGetMiscConfigRes = Telnelin.RS6045.Telegrams.TeleGetMiscConfigRes;
using TeleGetSafetyConfigReq = Telnelin.RS6045.Telegrams.TeleGetSafetyConfigReq;
using TeleGetSafetyConfigRes = Telnelin.RS6045.Telegrams.TeleGetSafetyConfigRes;
using TeleIdentParameterReq = Telnelin.RS6045.Telegrams.TeleIdentParameterReq;
using GeneralInformation = Alrotra.PlutoUI.Diagnosis.GeneralInformation;
using DiagDataBlock = Alrotra.PlutoUI.Diagnosis.DiagDataBlock;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Tool button to create the device service file
    /// </summary>
    public class DeviceServiceFileItem : LeToolStripButton
    {
        /// <summary>
        /// Source of every service looked up in the constructor; it is also passed along with each
        /// transaction request.
        /// </summary>
        private Lookup m_lookup;
        private LeToolStrip m_toolStripService = null;
        /// <summary>
        /// Carries every request of a run; when it is null the button's Enabled state is never
        /// changed and RequestData sends nothing.
        /// </summary>
        private IRS6045TransactionService m_transService = null;
        /// <summary>
        /// Its connection-state event re-evaluates Enabled; the handler is subscribed once in the
        /// constructor.
        /// </summary>
        private EventClient m_eventClient;
        /// <summary>
        /// May stay null when no log service is found, so every use checks it first.
        /// </summary>
        private ILog m_logger;
        /// <summary>
        /// Optional; when present, its type identification XML is added to the document at the
        /// start of each run, right after the general information.
        /// </summary>
        private ITypeIdentService m_typeIdentService;
        private IDeviceIdentityService<IdentParamsRsl400> m_identityService;
        /// <summary>
        /// Supplies the language for the resource strings used in the save dialog filter and the
        /// progress dialog hint.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Backing field for the lazily created ProgressDlg; one dialog is created and reused for
        /// every run.
        /// </summary>
        private ProgressDlg m_progressDlg = null;
        /// <summary>
        /// Owner for dialogs and message boxes while the button is not placed on a tool strip.
        /// </summary>
        private IWin32Window m_standaloneParent = null;
        /// <summary>
        /// Path chosen in StartAction; finalizeDeviceServiceFile writes to it and resets it to null
        /// after a successful write.
        /// </summary>
        private string m_serviceFileName;
        /// <summary>
        /// Document of the current run; each StartAction replaces it and a successful write sets it
        /// to null, and its identity is what the event log callback compares against.
        /// </summary>
        private XDocument m_xDoc;
        /// <summary>
        /// Collects Message elements for failures during a run; it is kept apart from the root and
        /// attached only in finalizeDeviceServiceFile, so the messages end up as the last child.
        /// </summary>
        private XElement m_xMessages;
        /// <summary>
        /// User configuration that supplies the configuration and logging timeouts and the
        /// slow-connection factor read in RequestData.
        /// </summary>
        private DataStorage _dtmUserConfig;

        // XML constants
        const string MESSAGES = "Messages";
        /// <summary>
        /// Element name for each entry inside the Messages element, used by LogEx and for a
        /// diagnosis callback that finds nothing waiting.
        /// </summary>
        const string MESSAGE = "Message";

        /// <summary>
        /// Fixed set of 13 diagnosis request/response pairs built in the constructor; the same
        /// response objects are reused and overwritten in every run.
        /// </summary>
        private List<DiagDataBlock> m_diagDataList = new List<DiagDataBlock>();
        /// <summary>
        /// Blocks still awaiting a diagnosis response in the current run, in request order;
        /// OnDiagDataTransactionCB always reads and removes the first entry.
        /// </summary>
        private List<DiagDataBlock> m_diagDataWaitOnResponseList = new List<DiagDataBlock>();

        /// <summary>
        /// Progress dialog
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get 
            {
                // Created on first access only, so the Cancel handler is attached exactly once;
                // the marquee style shows activity without a percentage, and the title copies the
                // button text.
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = Text;
                    m_progressDlg.Hinweis.Text = RS6045UI.Properties.Resources.ResourceManager.GetString("ServiceFileTransferData", m_cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Click += new EventHandler(BtnCancel_Click);
                }

                return m_progressDlg;
            }
        }

        /// <summary>
        /// Gets or sets a standlone parent control.
        /// </summary>
        public IWin32Window StandaloneParentControl
        {
            get { return m_standaloneParent; }
            set { m_standaloneParent = value; }
        }

        /// <summary>
        /// Gets the parent control
        /// </summary>
        private IWin32Window ParentControl
        {
            get
            {
                // Uses the tool strip the button sits on; when detached it falls back to
                // StandaloneParentControl, which may itself be null.
                if (Parent == null)
                    return StandaloneParentControl;
                else
                    return Parent;
            }
        }

        /// <summary>
        /// Creates the tool button and looks up the required services
        /// </summary>
        /// <param name="lookup"></param>
        public DeviceServiceFileItem(Lookup lookup)
        {
            // All services are optional: with a null lookup every service field stays null, yet
            // the Click handler is still attached and the diagnosis list is still built.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                _dtmUserConfig = m_lookup.LookFor<DataStorage>();
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_typeIdentService = m_lookup.LookFor<ITypeIdentService>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // The logger is named after the full name of the runtime type.
                    m_logger = logService.GetLogger(GetType().ToString());        
                }
            }

            // A click and a call to the public StartAction lead to the same flow.
            Click += new EventHandler(DeviceServiceFileItem_Click);
            if (m_eventClient != null)
            {
                // Subscribed for the life of the object; the handler acts only once the button has
                // a parent.
                m_eventClient.ConnectionStateChanged += new Action<Telnelin.TransactionService.ConnectionStateChangedEventArgs>(OnConnectionStateChanged);
            }

            // Each block pairs a request for one diagnosis data name with a response that expects
            // that code plus one; for example, a request code of 40 expects response code 41. The
            // order of these lines is the order the requests are sent and the order the responses
            // are matched in OnDiagDataTransactionCB.
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.StatusDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.StatusDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.MifareKeyDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.MifareKeyDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.MifareDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.MifareDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.LocalizationDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.LocalizationDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.LoadDataDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.LoadDataDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.InterComDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.InterComDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.InternalDataDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.InternalDataDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.SafetyDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.SafetyDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.NavAltDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.NavAltDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.SefAltDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.SefAltDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.CodeContourDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.CodeContourDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.SefDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.SefDiagnosis) + 1)));
            m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(((ushort)TelegramDataName.SopasDiagnosis)), new TeleDiagDataRes(((ushort)TelegramDataName.SopasDiagnosis) + 1)));
        }

        /// <summary>
        /// Listen to changes in communication connection state
        /// </summary>
        /// <param name="e"></param>
        private void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            // Before the button is placed on a tool strip the event is ignored; OnParentChanged
            // applies the current state once a parent is set.
            if (Parent != null)
                SetConnectionStateDependencies();
        }

        /// <summary>
        /// Update communication interface dependent states
        /// </summary>
        private void SetConnectionStateDependencies()
        {
            // Enabled mirrors Connected; without a transaction service it keeps whatever value it
            // had.
            if (m_transService != null)
            {
                if (m_transService.Connected)
                {
                    Enabled = true;
                }
                else
                {
                    Enabled = false;
                }
            }
        }

        /// <summary>
        /// When the parent is set, we can then setup our state dependencies
        /// </summary>
        /// <param name="oldParent"></param>
        /// <param name="newParent"></param>
        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            // Only attaching to a tool strip re-evaluates the state; on removal it is left as is,
            // and the base call then runs the normal parent handling.
            if (newParent != null)
                SetConnectionStateDependencies();
            base.OnParentChanged(oldParent, newParent);
        }


        /// <summary>
        /// on device service file button click .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceServiceFileItem_Click(object sender, EventArgs e)
        {
            StartAction();
        }

        /// <summary>
        /// public way to start the create device service file
        /// </summary>
        public void StartAction()
        {
            // Any exception from the dialog, the file creation or the XML loading is caught below,
            // logged and shown in a message box; nothing is rethrown to the caller.
            try
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Title = Text;
                // The filter shows the localized label and limits the dialog to the .sev
                // extension, the only filter entry, hence FilterIndex 1.
                saveFileDlg.Filter = RS6045UI.Properties.Resources.ResourceManager.GetString("ServiceFile", m_cultureSwitcher.Language) + " (*.sev)|*.sev";
                saveFileDlg.FilterIndex = 1;
                saveFileDlg.RestoreDirectory = true;
                // Cancelling the dialog or an empty name ends the action without touching any
                // file.
                if (saveFileDlg.ShowDialog() == DialogResult.OK && saveFileDlg.FileName.Length > 0)
                {
                    //Get specified path an name
                    m_serviceFileName = saveFileDlg.FileName;
                    //if file not exist create it
                    FileStream fs = new FileStream(m_serviceFileName, FileMode.Create);
                    // The FileStream above creates the file, or truncates an existing one to zero
                    // length, so an unwritable path fails before any request is sent; the empty
                    // file stays until finalizeDeviceServiceFile overwrites it.
                    if (fs != null)
                    {
                        fs.Close();
                    }

                    // A fresh document for each run; replacing m_xDoc is what makes a late event
                    // log callback of an earlier run skip its work. The Messages element is
                    // created now so LogEx can record failures from the start, but it joins the
                    // root only at the end.
                    XElement xRootSrv = new XElement("Service");
                    m_xDoc = new XDocument(xRootSrv);
                    m_xMessages = new XElement(MESSAGES);

                    // General information is the root's first child, followed by the type
                    // identification when that service exists; responses are appended after both
                    // in the order they arrive.
                    using (TextReader xReader = new StringReader(new GeneralInformation(1).SerializeXmlString()))
                    {
                        XElement xRoot = XElement.Load(xReader);
                        m_xDoc.Root.Add(xRoot);
                    }

                    // ITypeIdentService
                    if (m_typeIdentService != null)
                    {
                        using (TextReader xReader = new StringReader(m_typeIdentService.TypeIdentificationXml))
                        {
                            XElement xRoot = XElement.Load(xReader);
                            m_xDoc.Root.Add(xRoot);
                        }
                    }

                    // If the device is not connected, RequestData sends nothing and shows no
                    // dialog, so the file created above remains empty.
                    RequestData();
                }
            }
            catch (Exception ex)
            {
                // LogEx also records the failure in m_xMessages, which at this point may already
                // belong to the new run.
                LogEx("DeviceServiceFileItem_Click", ex);
                MessageBox.Show(ParentControl,
                    ex.Message,
                    null,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requests all service data from the device and shows the progress dialog
        /// </summary>
        private void RequestData()
        {
            // Every request is queued without waiting for its answer; the modal progress dialog at
            // the end blocks this method until finalizeDeviceServiceFile or Cancel closes it.
            if ((m_transService != null) && m_transService.Connected)
            {
                TeleHourCounterReq teleHourCounterReq = new TeleHourCounterReq();
                // Each transaction gets a new GUID in hyphenated "D" format as its identifier; the
                // callback passed with it receives the command holding either the received bytes
                // or an exception.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleHourCounterReq.Serialize(), m_lookup, new TransactionCB(OnHourCounterTransactionCB), teleHourCounterReq.Header2Type, teleHourCounterReq.Header2Dest);

                TeleIdentParameterReq teleIdentParameterReq = new TeleIdentParameterReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleIdentParameterReq.Serialize(), m_lookup, new TransactionCB(OnIdentParameterTransactionCB), teleIdentParameterReq.Header2Type, teleIdentParameterReq.Header2Dest);

                TeleOperatingParameterReq teleOperatingParameterReq = new TeleOperatingParameterReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleOperatingParameterReq.Serialize(), m_lookup, new TransactionCB(OnOperatingParameterTransactionCB), teleOperatingParameterReq.Header2Type, teleOperatingParameterReq.Header2Dest);

                TeleGetSafetyConfigReq teleGetSafetyConfigReq = new TeleGetSafetyConfigReq();
                // The safety configuration gets its own timeout: the configured value, multiplied
                // by the slow-connection factor on any interface other than USB. For example, 2000
                // with a factor of 4 becomes 8000; a product above uint.MaxValue wraps around in
                // the default unchecked context.
                uint tvalue = _dtmUserConfig.Get<uint>("Comm.Timeout.Config");
                if (m_transService.ConnectedInterface != eConnectedInterface.USB)
                    tvalue *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                // This overload takes the extra timeout argument; requests sent without it leave
                // the timeout to the transaction service.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleGetSafetyConfigReq.Serialize(), m_lookup, new TransactionCB(OnGetSafetyConfigTransactionCB), teleGetSafetyConfigReq.Header2Type, teleGetSafetyConfigReq.Header2Dest, tvalue);

                TeleGetMiscConfigReq teleGetMiscConfigReq = new TeleGetMiscConfigReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleGetMiscConfigReq.Serialize(), m_lookup, new TransactionCB(OnGetMiscConfigTransactionCB), teleGetMiscConfigReq.Header2Type, teleGetMiscConfigReq.Header2Dest);

                TeleGetComConfigReq teleGetComConfigReq = new TeleGetComConfigReq();
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleGetComConfigReq.Serialize(), m_lookup, new TransactionCB(OnGetCommConfigTransactionCB), teleGetComConfigReq.Header2Type, teleGetComConfigReq.Header2Dest);

                // PROFINET
                IModelDataService modelDataService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
                if (modelDataService != null && modelDataService.ParamContainer.HasModel())
                {
                    RS6045.Telegrams.TeleGetPnComConfigReq teleGetPnComConfigReq = new RS6045.Telegrams.TeleGetPnComConfigReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleGetPnComConfigReq.Serialize(), m_lookup, new TransactionCB(OnGetPnComConfigTransactionCB), teleGetPnComConfigReq.Header2Type, teleGetPnComConfigReq.Header2Dest);

                    RS6045.Telegrams.TeleFbIpParamReq teleFbIpParamReq = new RS6045.Telegrams.TeleFbIpParamReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleFbIpParamReq.Serialize(), m_lookup, new TransactionCB(OnFbIpParamTransactionCB), teleFbIpParamReq.Header2Type, teleFbIpParamReq.Header2Dest);

                    RS6045.Telegrams.TelePnOperatingParameterReq telePnOperatingParameterReq = new RS6045.Telegrams.TelePnOperatingParameterReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telePnOperatingParameterReq.Serialize(), m_lookup, new TransactionCB(OnPnOperatingParameterTransactionCB), telePnOperatingParameterReq.Header2Type, telePnOperatingParameterReq.Header2Dest);
                }

                // PN-Imager
                IModelDataService modelDataServicePnIm = ModelServiceSelector.LookFor(m_lookup, "PnIm");
                // The two PN-Imager requests follow the same rule with the "PnIm" model service.
                if (modelDataServicePnIm != null && modelDataServicePnIm.ParamContainer.HasModel())
                {
                    RS6045.Telegrams.TeleGetPnImConfigReq teleGetPnImConfigReq = new RS6045.Telegrams.TeleGetPnImConfigReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleGetPnImConfigReq.Serialize(), m_lookup, new TransactionCB(OnGetPnImConfigTransactionCB), teleGetPnImConfigReq.Header2Type, teleGetPnImConfigReq.Header2Dest);

                    RS6045.Telegrams.TelePnImConstParamReq telePnImConstParamReq = new RS6045.Telegrams.TelePnImConstParamReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telePnImConstParamReq.Serialize(), m_lookup, new TransactionCB(OnPnImConstParamTransactionCB), telePnImConstParamReq.Header2Type, telePnImConstParamReq.Header2Dest);
                }

                // Cleared first so blocks left over from an earlier run cannot shift the pairing;
                // the copy holds all 13 blocks in list order, and the loop sends the requests in
                // that same order, which OnDiagDataTransactionCB relies on when it takes the first
                // waiting block for each response.
                m_diagDataWaitOnResponseList.Clear(); ;
                m_diagDataWaitOnResponseList.AddRange(m_diagDataList.GetRange(0, m_diagDataList.Count));
                foreach (DiagDataBlock diagDataItem in m_diagDataList)
                {
                    // Each diagnosis request uses its block's own request telegram, and all of
                    // them share one callback.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), diagDataItem.Request.Serialize(), m_lookup, new TransactionCB(OnDiagDataTransactionCB), diagDataItem.Request.Header2Type, diagDataItem.Request.Header2Dest);
                }


                // Assembly-Nr.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetAssemblyNoReq()).Serialize(), m_lookup, new TransactionCB(OnAssemblyNoTransactionCB));

                // These command requests go through CommandRequestHandler and use the overload
                // without header type and destination; the five measurement controller structures
                // are requested by index 1 to 5, each with its own callback.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetDiagMeasControllerReq(1)).Serialize(), m_lookup, new TransactionCB(OnDiagMeasControllerStruct1TransactionCB));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetDiagMeasControllerReq(2)).Serialize(), m_lookup, new TransactionCB(OnDiagMeasControllerStruct2TransactionCB));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetDiagMeasControllerReq(3)).Serialize(), m_lookup, new TransactionCB(OnDiagMeasControllerStruct3TransactionCB));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetDiagMeasControllerReq(4)).Serialize(), m_lookup, new TransactionCB(OnDiagMeasControllerStruct4TransactionCB));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetDiagMeasControllerReq(5)).Serialize(), m_lookup, new TransactionCB(OnDiagMeasControllerStruct5TransactionCB));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), new CommandRequestHandler(new GetFactoryDataReq()).Serialize(), m_lookup, new TransactionCB(OnFactoryDataTransactionCB));

                TeleErrorLogReq teleErrorLogReq = new TeleErrorLogReq();
                // The error, access and event log requests each read the logging timeout and scale
                // it for non-USB interfaces the same way as the safety configuration timeout.
                uint tvalueLogging = _dtmUserConfig.Get<uint>("Comm.Timeout.Logging");
                if (m_transService.ConnectedInterface != eConnectedInterface.USB)
                    tvalueLogging *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleErrorLogReq.Serialize(), m_lookup, new TransactionCB(OnErrorLogTransactionCB), teleErrorLogReq.Header2Type, teleErrorLogReq.Header2Dest, tvalueLogging);

                TeleAccessLogReq teleAccessLogReq = new TeleAccessLogReq();
                uint tvalueLogging1 = _dtmUserConfig.Get<uint>("Comm.Timeout.Logging");
                if (m_transService.ConnectedInterface != eConnectedInterface.USB)
                    tvalueLogging1 *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleAccessLogReq.Serialize(), m_lookup, new TransactionCB(OnAccessLogTransactionCB), teleAccessLogReq.Header2Type, teleAccessLogReq.Header2Dest, tvalueLogging1);

                // Queued last; its callback is the only one that writes the file, so the file
                // holds the sections added before that callback runs.
                RS6045.Telegrams.TeleEventLogReq teleEventLogReq = new RS6045.Telegrams.TeleEventLogReq();
                uint tvalueLogging2 = _dtmUserConfig.Get<uint>("Comm.Timeout.Logging");
                if (m_transService.ConnectedInterface != eConnectedInterface.USB)
                    tvalueLogging2 *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                // The callback acts only while the document of this run is still the current one.
                XDocument runDoc = m_xDoc;
                // After a successful write m_xDoc is null, so a repeated callback for an already
                // written run also fails the identity check and does nothing.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleEventLogReq.Serialize(), m_lookup, new TransactionCB(cmd => { if (ReferenceEquals(runDoc, m_xDoc)) OnEventLogTransactionCB(cmd); }), teleEventLogReq.Header2Type, teleEventLogReq.Header2Dest, tvalueLogging2);

                // Blocks until closed; the first run creates the dialog through the ProgressDlg
                // getter, and ParentControl is its owner.
                ProgressDlg.ShowDialog(ParentControl);
            }
        }

        /// <summary>
        /// OnHourCounterTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnHourCounterTransactionCB(ITransactionCommand command)
        {
            try
            {
                // Each callback follows the same pattern: an exception stored in the command is
                // rethrown so the catch below logs it under this method's name and adds a Message
                // entry, and a successful response is turned into XML and appended to the shared
                // root.
                if (command.Exception != null)
                    throw command.Exception;

                // The response object turns the received bytes into an XML string, which is loaded
                // and appended as is, so its own root element names the section.
                TeleHourCounterRes teleHourCounterRes = new TeleHourCounterRes();
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(teleHourCounterRes.GetXmlDataContentString(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            // catch hand over exception in command
            catch (Exception ex)
            {
                LogEx("OnHourCounterTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnIdentParameterTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnIdentParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Unlike the other sections, the ident parameter XML is read from compressed
                // content through the response type specialized on IdentParamsRsl400.
                TeleIdentParameterRes<IdentParamsRsl400> teleIdentParameterRes = new TeleIdentParameterRes<IdentParamsRsl400>();
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(teleIdentParameterRes.GetXmlDataContentStringFromCompressedData(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnIdentParameterTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnOperatingParameterTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnOperatingParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Parsed and appended the same way as the hour counter response.
                TeleOperatingParameterRes teleOperatingParameterRes = new TeleOperatingParameterRes();
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(teleOperatingParameterRes.GetXmlDataContentString(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnOperatingParameterTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnGetSafetyConfigTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnGetSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // The response carries configuration XML as text; it is wrapped in a "Config"
                // element, while the misc, comm and PROFINET configurations get their own wrapper
                // names, so each block is identifiable in the file.
                TeleGetSafetyConfigRes teleRes = new TeleGetSafetyConfigRes();
                teleRes.Deserialize(command.RecvData);
                using (TextReader xReader = new StringReader(teleRes.Content.XmlConfigData))
                {
                    XElement xRoot = XElement.Load(xReader);
                    XElement xRootTele = new XElement("Config");
                    xRootTele.Add(xRoot);
                    m_xDoc.Root.Add(xRootTele);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnGetSafetyConfigTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnGetMiscConfigTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnGetMiscConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Handled like the safety configuration, with the wrapper element "Misc".
                TeleGetMiscConfigRes teleRes = new TeleGetMiscConfigRes();
                teleRes.Deserialize(command.RecvData);
                using (TextReader xReader = new StringReader(teleRes.Content.XmlConfigData))
                {
                    XElement xRoot = XElement.Load(xReader);
                    XElement xRootTele = new XElement("Misc");
                    xRootTele.Add(xRoot);
                    m_xDoc.Root.Add(xRootTele);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnGetMiscConfigTransactionCB", ex);
            }
        }


        /// <summary>
        /// OnGetCommConfigTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnGetCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Handled like the safety configuration, with the wrapper element "Comm".
                TeleGetComConfigRes teleRes = new TeleGetComConfigRes();
                teleRes.Deserialize(command.RecvData);
                using (TextReader xReader = new StringReader(teleRes.Content.XmlConfigData))
                {
                    XElement xRoot = XElement.Load(xReader);
                    XElement xRootTele = new XElement("Comm");
                    xRootTele.Add(xRoot);
                    m_xDoc.Root.Add(xRootTele);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnGetCommConfigTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnGetPnComConfigTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnGetPnComConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Wrapped in "PnComm", the same name as the model service that gated this request.
                RS6045.Telegrams.TeleGetPnComConfigRes teleRes = new RS6045.Telegrams.TeleGetPnComConfigRes();
                teleRes.Deserialize(command.RecvData);
                using (TextReader xReader = new StringReader(teleRes.Content.XmlConfigData))
                {
                    XElement xRoot = XElement.Load(xReader);
                    XElement xRootTele = new XElement("PnComm");
                    xRootTele.Add(xRoot);
                    m_xDoc.Root.Add(xRootTele);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnGetPnComConfigTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnFbIpParamTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnFbIpParamTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                RS6045.Telegrams.TeleFbIpParamRes teleFbIpParamRes = new RS6045.Telegrams.TeleFbIpParamRes();
                // The telegram is deserialized first, then its XML content string is taken from
                // the same received bytes and appended unwrapped.
                teleFbIpParamRes.Deserialize(command.RecvData);
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(teleFbIpParamRes.GetXmlDataContentString(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnFbIpParamTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnPnOperatingParameterTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnPnOperatingParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                RS6045.Telegrams.TelePnOperatingParameterRes telePnOperatingParameterRes = new RS6045.Telegrams.TelePnOperatingParameterRes();
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(telePnOperatingParameterRes.GetXmlDataContentString(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnPnOperatingParameterTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnGetPnImConfigTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnGetPnImConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Handled like the other configurations, with the wrapper element "PnIm".
                RS6045.Telegrams.TeleGetPnImConfigRes teleRes = new RS6045.Telegrams.TeleGetPnImConfigRes();
                teleRes.Deserialize(command.RecvData);
                using (TextReader xReader = new StringReader(teleRes.Content.XmlConfigData))
                {
                    XElement xRoot = XElement.Load(xReader);
                    XElement xRootTele = new XElement("PnIm");
                    xRootTele.Add(xRoot);
                    m_xDoc.Root.Add(xRootTele);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnGetPnImConfigTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnPnImConstParamTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnPnImConstParamTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                RS6045.Telegrams.TelePnImConstParamRes telePnImConstParamRes = new RS6045.Telegrams.TelePnImConstParamRes();
                // Deserialized first, then its XML content is taken from the same bytes and
                // appended unwrapped, as for the fieldbus IP parameters.
                telePnImConstParamRes.Deserialize(command.RecvData);
                // get the xml content of telegram-data
                using (TextReader xReader = new StringReader(telePnImConstParamRes.GetXmlDataContentString(command.RecvData)))
                {
                    XElement xRoot = XElement.Load(xReader);
                    m_xDoc.Root.Add(xRoot);
                }
            }
            catch (Exception ex)
            {
                LogEx("OnPnImConstParamTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagDataTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagDataTransactionCB(ITransactionCommand command)
        {
            // The command carries no link back to its diagnosis block here; the first waiting
            // block is taken as the one answered, so the callbacks must arrive in the order the
            // requests were sent.
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                if (m_diagDataWaitOnResponseList.Count > 0)
                {
                    // The block's shared response object is deserialized in place, overwriting
                    // values from any earlier run, and its diagnosis XML is appended to the root.
                    TeleDiagDataRes teleDiagDataRes = m_diagDataWaitOnResponseList[0].Response;
                    teleDiagDataRes.Deserialize(command.RecvData);
                    // get the xml content of telegram-data
                    using (TextReader xReader = new StringReader(teleDiagDataRes.Content.XmlDiagData))
                    {
                        XElement xRoot = XElement.Load(xReader);
                        m_xDoc.Root.Add(xRoot);
                    }
                }
                else
                {
                    // A callback with nothing waiting is noted in the messages instead of being
                    // parsed.
                    m_xMessages.Add(new XElement(MESSAGE, "OnDiagDataTransactionCB received without waiting for"));
                }
            }
            // catch passed on exception in command
            catch (Exception ex)
            {
                // When a block is waiting, its expected response code is added to the log context;
                // the inner try keeps an empty list from raising a second exception inside this
                // catch.
                string diagName = string.Empty;
                try
                {
                    diagName = " (" + m_diagDataWaitOnResponseList[0].Response.CmdExpected.ToString() + ") ";
                }
                catch (Exception)
                {
                }
                LogEx("OnDiagDataTransactionCB" + diagName, ex);

            }
            finally
            {
                // Runs on success, failure and the unexpected case alike, so each callback
                // consumes at most one block: if the third of 13 responses fails, it is logged and
                // removed, and the fourth callback pairs with the fourth block.
                if (m_diagDataWaitOnResponseList.Count > 0)
                    m_diagDataWaitOnResponseList.RemoveAt(0);
            }
        }

        /// <summary>
        /// OnAssemblyNoTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnAssemblyNoTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // The raw telegram is always stored as hex, even when Data is null after
                // deserializing; the assembly number passes through GetValidXmlValueString so only
                // characters allowed in XML text are stored.
                GetAssemblyNoRes teleRes = new GetAssemblyNoRes();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetAssemblyNo");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("AssemblyNo", GetValidXmlValueString(teleRes.Data.AssemblyNo)));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnAssemblyNoTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnCpuAssemblyNoTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnCpuAssemblyNoTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Builds the same shape of element as the assembly number callback, for the CPU
                // assembly number.
                GetCpuAssemblyNoRes teleRes = new GetCpuAssemblyNoRes();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetCpuAssemblyNo");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("CpuAssemblyNo", GetValidXmlValueString(teleRes.Data.CpuAssemblyNo)));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnCpuAssemblyNoTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagMeasControllerStruct1TransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagMeasControllerStruct1TransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Each measurement controller element holds the raw hex and, when Data was parsed,
                // one child per field, written with the standard XElement value conversion.
                GetDiagMeasControllerStruct1Res teleRes = new GetDiagMeasControllerStruct1Res();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetDiagMeasControllerStruct1");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("ReceiverTemperature", teleRes.Data.ReceiverTemperature));
                    xRoot.Add(new XElement("SystemTemperature", teleRes.Data.SystemTemperature));
                    xRoot.Add(new XElement("WindowTemperature", teleRes.Data.WindowTemperature));
                    xRoot.Add(new XElement("SetApdVoltage", teleRes.Data.SetApdVoltage));
                    xRoot.Add(new XElement("SetSenderVoltage", teleRes.Data.SetSenderVoltage));
                    xRoot.Add(new XElement("SetTriggerThreshold", teleRes.Data.SetTriggerThreshold));
                    xRoot.Add(new XElement("ActualApdVoltage", teleRes.Data.ActualApdVoltage));
                    xRoot.Add(new XElement("ActualSenderVoltage", teleRes.Data.ActualSenderVoltage));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnDiagMeasControllerStruct1TransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagMeasControllerStruct2TransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagMeasControllerStruct2TransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Same layout as structure 1, with the eight fields of structure 2.
                GetDiagMeasControllerStruct2Res teleRes = new GetDiagMeasControllerStruct2Res();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetDiagMeasControllerStruct2");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("ActualTriggerThreshold", teleRes.Data.ActualTriggerThreshold));
                    xRoot.Add(new XElement("ActualVoltageVddc", teleRes.Data.ActualVoltageVddc));
                    xRoot.Add(new XElement("ActualVoltageVddo", teleRes.Data.ActualVoltageVddo));
                    xRoot.Add(new XElement("ActualVoltageVddcHo", teleRes.Data.ActualVoltageVddcHo));
                    xRoot.Add(new XElement("TdcResolution", teleRes.Data.TdcResolution));
                    xRoot.Add(new XElement("RefBlindingResult", teleRes.Data.RefBlindingResult));
                    xRoot.Add(new XElement("RefDarkBlindingResult", teleRes.Data.RefDarkBlindingResult));
                    xRoot.Add(new XElement("RefFilterState", teleRes.Data.RefFilterState));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnDiagMeasControllerStruct2TransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagMeasControllerStruct3TransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagMeasControllerStruct3TransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Same layout as structure 1, with the eight fields of structure 3.
                GetDiagMeasControllerStruct3Res teleRes = new GetDiagMeasControllerStruct3Res();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetDiagMeasControllerStruct3");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("RefIsReady", teleRes.Data.RefIsReady));
                    xRoot.Add(new XElement("RefDarkAmplitude", teleRes.Data.RefDarkAmplitude));
                    xRoot.Add(new XElement("RefDarkOffset", teleRes.Data.RefDarkOffset));
                    xRoot.Add(new XElement("RefDarkBrightRefDiffDistance", teleRes.Data.RefDarkBrightRefDiffDistance));
                    xRoot.Add(new XElement("RefDarkPulseWidth", teleRes.Data.RefDarkPulseWidth));
                    xRoot.Add(new XElement("RefBrightPulseWidth", teleRes.Data.RefBrightPulseWidth));
                    xRoot.Add(new XElement("RefDriftOffset", teleRes.Data.RefDriftOffset));
                    xRoot.Add(new XElement("RefDarkPeakMean", teleRes.Data.RefDarkPeakMean));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnDiagMeasControllerStruct3TransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagMeasControllerStruct4TransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagMeasControllerStruct4TransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Same layout as structure 1, with the eight fields of structure 4.
                GetDiagMeasControllerStruct4Res teleRes = new GetDiagMeasControllerStruct4Res();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetDiagMeasControllerStruct4");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("RefDarkPeakRaw", teleRes.Data.RefDarkPeakRaw));
                    xRoot.Add(new XElement("ApdIsReady", teleRes.Data.ApdIsReady));
                    xRoot.Add(new XElement("BiasState", teleRes.Data.BiasState));
                    xRoot.Add(new XElement("CalculatedVoltage", teleRes.Data.CalculatedVoltage));
                    xRoot.Add(new XElement("UbrIsReady", teleRes.Data.UbrIsReady));
                    xRoot.Add(new XElement("DoUbrResult", teleRes.Data.DoUbrResult));
                    xRoot.Add(new XElement("CalcUbrResult", teleRes.Data.CalcUbrResult));
                    xRoot.Add(new XElement("UbrVoltage", teleRes.Data.UbrVoltage));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnDiagMeasControllerStruct4TransactionCB", ex);
            }
        }

        /// <summary>
        /// OnDiagMeasControllerStruct5TransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnDiagMeasControllerStruct5TransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Same layout as structure 1, with the eight fields of structure 5.
                GetDiagMeasControllerStruct5Res teleRes = new GetDiagMeasControllerStruct5Res();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetDiagMeasControllerStruct5");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("NomVoltage", teleRes.Data.NomVoltage));
                    xRoot.Add(new XElement("DistanceSigma", teleRes.Data.DistanceSigma));
                    xRoot.Add(new XElement("SigmaLimit", teleRes.Data.SigmaLimit));
                    xRoot.Add(new XElement("BaseVoltage", teleRes.Data.BaseVoltage));
                    xRoot.Add(new XElement("RaisedVoltage", teleRes.Data.RaisedVoltage));
                    xRoot.Add(new XElement("ActualRaisedVoltage", teleRes.Data.ActualRaisedVoltage));
                    xRoot.Add(new XElement("Dummy1", teleRes.Data.Dummy1));
                    xRoot.Add(new XElement("Dummy2", teleRes.Data.Dummy2));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnDiagMeasControllerStruct5TransactionCB", ex);
            }
        }

        /// <summary>
        /// OnFactoryDataTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnFactoryDataTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Same layout as the measurement controller structures, with the nineteen factory
                // data fields.
                GetFactoryDataRes teleRes = new GetFactoryDataRes();
                teleRes.Deserialize(command.RecvData);

                XElement xRoot = new XElement("GetFactoryData");
                xRoot.Add(new XElement("RawTele", FormatRawTeleData(command.RecvData)));
                if (teleRes.Data != null)
                {
                    xRoot.Add(new XElement("Version", teleRes.Data.Version));
                    xRoot.Add(new XElement("ApdNomVoltage", teleRes.Data.ApdNomVoltage));
                    xRoot.Add(new XElement("ApdGradient", teleRes.Data.ApdGradient));
                    xRoot.Add(new XElement("ApdBreakVoltage", teleRes.Data.ApdBreakVoltage));
                    xRoot.Add(new XElement("ApdBreakVoltageDetected", teleRes.Data.ApdBreakVoltageDetected));
                    xRoot.Add(new XElement("TransmVoltage", teleRes.Data.TransmVoltage));
                    xRoot.Add(new XElement("TdcResolution", teleRes.Data.TdcResolution));
                    xRoot.Add(new XElement("TdcStop2Correction", teleRes.Data.TdcStop2Correction));
                    xRoot.Add(new XElement("TdcStop3Correction", teleRes.Data.TdcStop3Correction));
                    xRoot.Add(new XElement("MeasStartOffset", teleRes.Data.MeasStartOffset));
                    xRoot.Add(new XElement("ZeroImpulseDelay", teleRes.Data.ZeroImpulseDelay));
                    xRoot.Add(new XElement("Range", teleRes.Data.Range));
                    xRoot.Add(new XElement("Tpd1Max", teleRes.Data.Tpd1Max));
                    xRoot.Add(new XElement("Tpd1Min", teleRes.Data.Tpd1Min));
                    xRoot.Add(new XElement("Tpd1Mean", teleRes.Data.Tpd1Mean));
                    xRoot.Add(new XElement("Tpd2Max", teleRes.Data.Tpd2Max));
                    xRoot.Add(new XElement("Tpd2Min", teleRes.Data.Tpd2Min));
                    xRoot.Add(new XElement("Tpd2Mean", teleRes.Data.Tpd2Mean));
                    xRoot.Add(new XElement("RefMeasCorrection", teleRes.Data.RefMeasCorrection));
                }
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnFactoryDataTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnErrorLogTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnErrorLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // The log is not parsed; the received bytes are stored as Base64 text of the
                // element, so bytes 01 02 03 become "AQID".
                XElement xRoot = new XElement("TeleErrorLog", Convert.ToBase64String(command.RecvData));
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnErrorLogTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnAccessLogTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnAccessLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Stored the same way as the error log, under "TeleAccessLog".
                XElement xRoot = new XElement("TeleAccessLog", Convert.ToBase64String(command.RecvData));
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnAccessLogTransactionCB", ex);
            }
        }

        /// <summary>
        /// OnEventLogTransactionCB
        /// </summary>
        /// <param name="command"></param>
        private void OnEventLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;

                // Stored the same way as the error log, under "TeleEventLog".
                XElement xRoot = new XElement("TeleEventLog", Convert.ToBase64String(command.RecvData));
                m_xDoc.Root.Add(xRoot);
            }
            catch (Exception ex)
            {
                LogEx("OnEventLogTransactionCB", ex);
            }
            finally
            {
                // Whether the event log arrived or failed, the file is written and the dialog
                // closed here.
                finalizeDeviceServiceFile();
            }
        }

        /// <summary>
        /// write xml file (device service) to disk
        /// </summary>
        private void finalizeDeviceServiceFile()
        {
            // On success or failure, the finally below closes the progress dialog, which releases
            // ShowDialog in RequestData.
            try
            {
                try
                {
                    // The messages are attached last; the inner try ignores a failure to attach
                    // them so the write is still attempted.
                    m_xDoc.Root.Add(m_xMessages);
                }
                catch (Exception)
                {
                }

                //write file to disk
                byte[] content = Compress.SharpZip.CompressData(m_xDoc.ToString(), "Service", "SerForDev");
                // The compressed bytes replace the empty file created in StartAction; the whole
                // XML text is compressed, with the two name strings passed as given.
                File.WriteAllBytes(m_serviceFileName, content);

                // Clearing the per-run fields makes a later event log callback fail its identity
                // check and stops LogEx from recording; on a failed write they stay set.
                m_xDoc = null;
                m_xMessages = null;
                m_serviceFileName = null;
            }
            catch (Exception ex)
            {
                // A failure is shown with ParentControl as owner and logged; the file then keeps
                // what it held before, which after StartAction is nothing.
                MessageBox.Show(ParentControl,
                    ex.Message,
                    null,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                if (m_logger != null)
                    m_logger.Error("finalizeDeviceServiceFile:" + ex.Message, ex);
            }
            finally
            {
                //close progress dlg                
                ProgressDlg.SynchronizedClose();
            }
        }

        /// <summary>
        /// Convert exception in xml exception message
        /// </summary>
        /// <param name="context"></param>
        /// <param name="ex"></param>
        private void LogEx(string context, Exception ex)
        {
            // Writes to the log only when a logger exists.
            if (m_logger != null)
                m_logger.Error(context + ":" + ex.Message, ex);

            // While a run is active, the full exception text including the stack trace is added as
            // a Message, filtered to valid XML characters; before the first run and after a
            // successful write m_xMessages is null and only the log gets the entry.
            if (m_xMessages != null)
                m_xMessages.Add(new XElement(MESSAGE, context + ":" + GetValidXmlValueString(ex.ToString())));
        }

        /// <summary>
        /// Remove all invalid characters for a xml value text
        /// </summary>
        /// <param name="inString"></param>
        /// <returns></returns>
        public static String GetValidXmlValueString(String inString)
        {
            // Null in gives null out; an empty string gives an empty string.
            if (inString == null) return null;

            StringBuilder validString = new StringBuilder();
            char c;

            for (int i = 0; i < inString.Length; i++)
            {
                c = inString[i];
                if ((c == '\r') ||
                        (c == '\n') ||
                        (c == '\t') ||
                    ((0x20 <= c) && (c <= 0xD7FF)) ||
                    ((0xE000 <= c) && (c <= 0xFFFD)))
                {
                    validString.Append(c);
                }
            }

            return validString.ToString();
        }

        /// <summary>
        /// BtnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing the dialog only ends the wait in RequestData. The queued requests go on, and
            // the event log callback still writes the file when it arrives, unless a new run has
            // started by then.
            ProgressDlg.Close();
        }

        private string FormatRawTeleData(byte[] data)
        {
            // Each byte becomes two upper-case hex digits followed by a space, so { 0x0A, 0xFF }
            // gives "0A FF " with a trailing space, and an empty array gives an empty string.
            string retVal = string.Empty;

            for (int i = 0; i < data.Length; i++)
            {
                retVal += data[i].ToString("X2") + " ";
            }

            return retVal;
        }
    }
}
