/*
 * A toolbar button that saves a device service file. On click it asks for a .sev path, creates the
 * file empty, and starts an XML document under a "Service" root holding general information and,
 * when available, type identification. RequestData then sends a fixed batch of telegram requests
 * without waiting on any of them and shows a modal progress dialog. Each callback parses its
 * response and appends an element to the shared document, or logs the failure into a Messages
 * list. The measurement callback is sent last and finishes the run: it compresses the document,
 * writes the file, clears the run state and closes the dialog, so it relies on that response
 * arriving last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.TransactionService;
using log4net;
using Alrotra.RS.Common;
using Telnelin.LogService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.I18N;
using Telnelin.TransactionService;
using System.IO;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Pluto;
using System.Xml.Linq;
using Alrotra.Telegrams.RS.Base;
using System.Linq;
using Telnelin.Compress;
using TeleEventLogReq = Telnelin.RS6045.Telegrams.TeleEventLogReq;

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Holds the state of one save run in m_xDoc, m_xMessages, m_serviceFileName and the diagnostic
    /// wait queue. All of it is shared by the callbacks and reset only when the file is written.
    /// </summary>
    public class DeviceServiceFileItem : LeToolStripButton
    {
        /// <summary>
        /// Location of the lookup container
        /// </summary>
        private Lookup                  m_lookup;

        /// <summary>
        /// Transaction service
        /// </summary>
        private IRS6045TransactionService m_transService = null;

        /// <summary>
        /// Event client for all RS devices
        /// </summary>
        private EventClient             m_eventClient = null;

        /// <summary>
        /// Logging
        /// </summary>
        private ILog                    m_logger = null;

        /// <summary>
        /// When this service is missing, the type identification section is left out of the file
        /// and no error is recorded.
        /// </summary>
        private ITypeIdentService m_typeIdentService = null;

        /// <summary>
        /// Supplies the Language used for every resource string lookup in this class, including the
        /// dialog filter and the progress hint.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Created lazily on first use and then reused for every later run, so its text, marquee
        /// style and cancel handler are set only once.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                // Building the dialog only once keeps BtnCancel_Click from being attached more
                // than one time.
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = this.Text;
                    m_progressDlg.Hinweis.Text = PlutoUI.Properties.Resources.ResourceManager.GetString("ServiceFileTransferData", m_cultureSwitcher.Language);
                    // Marquee style is used because the number of responses received is never
                    // counted, so there is no real progress to show.
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Click += new EventHandler(BtnCancel_Click);
                }
                return m_progressDlg;
            }
        }
        private ProgressDlg m_progressDlg = null;

        /// <summary>
        /// Pass this control as a parent when simulating a context menu
        /// </summary>
        public IWin32Window StandaloneParentControl
        {
            get { return m_standaloneParent; }
            set { m_standaloneParent = value; }
        }
        private IWin32Window m_standaloneParent = null;

        /// <summary>
        /// As context menu parent use a file manager
        /// surrogat or regular control
        /// </summary>
        private IWin32Window ParentControl
        {
            get
            {
                // When the button is not hosted on a tool strip, message boxes and the progress
                // dialog use the standalone parent instead, which may be null.
                if(Parent == null)
                    return StandaloneParentControl;
                return Parent;
            }
        }

        /// <summary>
        /// Path picked in StartAction. finalizeDeviceServiceFile writes the compressed document to
        /// it and then sets it back to null.
        /// </summary>
        private string m_serviceFileName = null;

        /// <summary>
        /// Fixed set of eight diagnostic request and response pairs, built once in the constructor
        /// and sent in this order on every run.
        /// </summary>
        private List<DiagDataBlock> m_diagDataList = new List<DiagDataBlock>();
		/// <summary>
		/// Pairs still waiting for their answer, in send order. Each diagnostic callback takes its
		/// response object from the front and then removes that entry.
		/// </summary>
		private List<DiagDataBlock> m_diagDataWaitOnResponseList = new List<DiagDataBlock>();

        /// <summary>
        /// Non-null only while a run is active. The measurement callback compares its captured copy
        /// with this field to decide whether its run is still the current one.
        /// </summary>
        private XDocument m_xDoc = null;
        /// <summary>
        /// Collects error texts during a run. It is added to the root only at the end, so the
        /// messages come after all data sections.
        /// </summary>
        private XElement m_xMessages = null;

        private const string MESSAGES = "Messages";
        private const string MESSAGE = "Message";

        /// <summary>
        /// Resolves all services from the lookup. With a null lookup every service stays null, and
        /// RequestData then sends nothing and shows no dialog.
        /// </summary>
        public DeviceServiceFileItem(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_typeIdentService = m_lookup.LookFor<ITypeIdentService>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            Click += new EventHandler(DeviceServiceFileItem_Click);
            if (m_eventClient != null)
            {
                // Connection changes switch Enabled on or off through OnConnectionStateChanged,
                // but only while the button is hosted.
                m_eventClient.ConnectionStateChanged += new Action<ConnectionStateChangedEventArgs>(OnConnectionStateChanged);
            }
			// The response objects made here are reused on every run, because
			// OnDiagDataTransactionCB deserializes straight into them.
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(600), new TeleDiagDataRes(601)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(602), new TeleDiagDataRes(603)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(616), new TeleDiagDataRes(617)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(628), new TeleDiagDataRes(629)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(680), new TeleDiagDataRes(681)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(682), new TeleDiagDataRes(683)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(620), new TeleDiagDataRes(621)));
			m_diagDataList.Add(new DiagDataBlock(new TeleDiagDataReq(678), new TeleDiagDataRes(679)));
        }

        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // A detached button ignores the change. OnParentChanged re-reads the state when the
            // button is added to a strip again.
            if (Parent != null)
            {
                SetConnectionStateDependencies();
            }
        }

        /// <summary>
        /// Mirrors the service's Connected flag into Enabled. With no transaction service, Enabled
        /// is left as it is.
        /// </summary>
        private void SetConnectionStateDependencies()
        {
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
        /// Refreshes Enabled on attach, since the connection may have changed while the button had
        /// no parent.
        /// </summary>
        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            if (newParent != null)
            {
                SetConnectionStateDependencies();
            }
            base.OnParentChanged(oldParent, newParent);
        }

        void DeviceServiceFileItem_Click(object sender, EventArgs e)
        {
            StartAction();
        }

        /// <summary>
        /// Public so the same save flow can be started without a click, for example from a
        /// simulated context menu.
        /// </summary>
        public void StartAction()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Text;
                saveFileDialog.Filter = PlutoUI.Properties.Resources.ResourceManager.GetString("ServiceFile", m_cultureSwitcher.Language) + " (*.sev)|*.sev";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A confirmed dialog with an empty name falls through and does nothing.
                    if (saveFileDialog.FileName.Length > 0)
                    {
                        m_serviceFileName = saveFileDialog.FileName;
                        // FileMode.Create creates or truncates the file now, so a bad path fails
                        // here, before any request is sent. The stream is closed at once, and the
                        // content is written later with File.WriteAllBytes.
                        FileStream fs = new FileStream(m_serviceFileName, FileMode.Create);
                        if (fs != null)
                            fs.Close();

                        XElement rootElement = new XElement("Service");
                        // A fresh document replaces any previous one. This is what makes a pending
                        // measurement callback from an older run stop acting.
                        m_xDoc = new XDocument(new []{rootElement});

                        // Created detached. LogEx can append to it during the run, and
                        // finalizeDeviceServiceFile attaches it last.
                        m_xMessages = new XElement(MESSAGES);

                        {
                            // The general information block is serialized to an XML string and
                            // parsed back, so it can be added as an element.
                            TextReader tr = new StringReader(new GeneralInformation(1).SerializeXmlString());
                            XElement element = XElement.Load(tr);
                            m_xDoc.Root.Add(element);
                        }

                        if (m_typeIdentService != null)
                        {
                            TextReader tr = new StringReader(this.m_typeIdentService.TypeIdentificationXml);
                            XElement element = XElement.Load(tr);
                            m_xDoc.Root.Add(element);
                        }

                        // RequestData returns only after the modal progress dialog has closed, or
                        // right away if the device is not connected.
                        RequestData();

                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception here is logged, recorded in m_xMessages if one exists, and shown to
                // the user. No requests have been sent at that point.
                LogEx("DeviceServiceFileItem_Click", ex);
                MessageBox.Show(ParentControl, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Issues every request at once, each with its own callback, and then blocks in the modal
        /// dialog. If the service is missing or not connected, nothing is sent, the dialog is not
        /// shown, and the file created in StartAction stays empty.
        /// </summary>
        private void RequestData()
        {
            if (m_transService != null && m_transService.Connected)
            {
                /// requests
                {
                    var teleRequest = new TeleHourCounterReq();
                    // Each transaction gets a new GUID in "D" format (32 hex digits with hyphens)
                    // as its identifier.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        teleRequest.Serialize(), m_lookup, new TransactionCB(OnHourCounterTransactionCB),
                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }

                {
                    var teleRequest = new TeleIdentParameterReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        teleRequest.Serialize(), m_lookup, new TransactionCB(OnIdentParameterTransactionCB),
                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }

                {
                    var teleRequest = new TeleOperatingParameterReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        teleRequest.Serialize(), m_lookup, new TransactionCB(OnOperatingParameterTransactionCB),
                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }
               
                {
                    var teleRequest = new TeleGetSafetyConfigReq();
                    // Serial connections pass 60 as the last argument to the safety configuration
                    // request, and other interfaces pass 400.
                    if (m_transService.ConnectedInterface == eConnectedInterface.serial)
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                             teleRequest.Serialize(), m_lookup, new TransactionCB(OnGetSafetyConfigTransactionCB),
                             teleRequest.Header2Type, teleRequest.Header2Dest, 60);
                    }
                    else
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnGetSafetyConfigTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest, 400);
                    }
                }

                {
                    var teleRequest = new TeleGetMiscConfigReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        teleRequest.Serialize(), m_lookup, new TransactionCB(OnGetMiscConfigTransactionCB),
                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }

                {
                    var teleRequest = new TeleGetComConfigReq();
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        teleRequest.Serialize(), m_lookup, new TransactionCB(OnGetCommConfigTransactionCB),
                        teleRequest.Header2Type, teleRequest.Header2Dest);
                }
                
				// Filled again from the full list before the diagnostic requests go out, in the
				// same order they are sent. This lets answers be matched by position.
				m_diagDataWaitOnResponseList.Clear();
				m_diagDataWaitOnResponseList.AddRange(m_diagDataList.GetRange(0, m_diagDataList.Count));

                // The eight diagnostic requests share one callback. Only their position in the
                // wait queue tells their responses apart.
                foreach (var item in m_diagDataList)
                {
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                        item.Request.Serialize(), m_lookup, new TransactionCB(OnDiagDataTransactionCB),
                        item.Request.Header2Type, item.Request.Header2Dest);
                }
                
                {
                    var teleRequest = new TeleErrorLogReq();
                    // For the log requests, serial connections use the overload without the last
                    // argument, and other interfaces pass 40, 40 and 60.
                    if (m_transService.ConnectedInterface == eConnectedInterface.serial)
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnErrorLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest);
                    }
                    else
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnErrorLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest, 40);
                    }
                }
                {
                    var teleRequest = new TeleAccessLogReq();
                    if (m_transService.ConnectedInterface == eConnectedInterface.serial)
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnAccessLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest);
                    }
                    else
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnAccessLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest, 40);
                    }
                }

                {
                    var teleRequest = new TeleEventLogReq();
                    if (m_transService.ConnectedInterface == eConnectedInterface.serial)
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnEventLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest);
                    }
                    else
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, new TransactionCB(OnEventLogTransactionCB),
                            teleRequest.Header2Type, teleRequest.Header2Dest, 60);
                    }
                }
                {
                    // Sent last of all, because its callback is the one that writes the file and
                    // closes the dialog.
                    var teleRequest = new TeleMeaStd1Req(0, 1399, 1);
                    // The callback acts only while the document of this run is still the current one.
                    XDocument runDoc = m_xDoc;
                    // The lambda captures runDoc. If StartAction has started a new document in the
                    // meantime, this callback neither appends anything nor finalizes.
                    TransactionCB onMeaStd = cmd => { if (ReferenceEquals(runDoc, m_xDoc)) OnMeaStdTransactionCB(cmd); };
                    if (m_transService.ConnectedInterface == eConnectedInterface.serial)
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, onMeaStd,
                            teleRequest.Header2Type, teleRequest.Header2Dest);
                    }
                    else
                    {
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                            teleRequest.Serialize(), m_lookup, onMeaStd,
                            teleRequest.Header2Type, teleRequest.Header2Dest, 60);
                    }
                }
                // Blocks the UI until finalizeDeviceServiceFile calls SynchronizedClose or the
                // user cancels.
                ProgressDlg.ShowDialog(ParentControl);
            }
        }

        /// <summary>
        /// Every callback rethrows the transport exception so that its single catch block logs it
        /// and records it in m_xMessages. One failed request therefore never stops the others.
        /// </summary>
        void OnHourCounterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                TeleResponse result = new TeleHourCounterRes();
                TextReader tr = new StringReader(result.GetXmlDataContentString(command.RecvData));
                XElement element = XElement.Load(tr);
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnHourCounterTransactionCB", ex);
            }
        }

        void OnIdentParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                // Unlike the hour counter and operating parameters, this response is read as
                // compressed data before being turned into XML.
                TeleResponse result = new TeleIdentParameterRes<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>();
                TextReader tr = new StringReader(result.GetXmlDataContentStringFromCompressedData(command.RecvData));
                XElement element = XElement.Load(tr);
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnIdentParameterTransactionCB", ex);
            }
        }

        void OnOperatingParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                TeleResponse result = new TeleOperatingParameterRes();
                TextReader tr = new StringReader(result.GetXmlDataContentString(command.RecvData));
                XElement element = XElement.Load(tr);
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnOperatingParameterTransactionCB", ex);
            }
        }

        void OnGetSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                // The three configuration responses carry XML text, which is parsed and wrapped in
                // Config, Misc or Comm elements so they can be told apart in the file.
                TeleGetSafetyConfigRes result = new TeleGetSafetyConfigRes();
                result.Deserialize(command.RecvData);
                TextReader tr = new StringReader(result.Content.XmlConfigData);
                XElement element = XElement.Load(tr);
                XElement configElement = new XElement("Config");
                configElement.Add(element);
                m_xDoc.Root.Add(configElement);
            }
            catch (System.Exception ex)
            {
                LogEx("OnGetSafetyConfigTransactionCB", ex);
            }
        }

        void OnGetMiscConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                TeleGetMiscConfigRes result = new TeleGetMiscConfigRes();
                result.Deserialize(command.RecvData);
                TextReader tr = new StringReader(result.Content.XmlConfigData);
                XElement element = XElement.Load(tr);
                XElement miscElement = new XElement("Misc");
                miscElement.Add(element);
                m_xDoc.Root.Add(miscElement);
            }
            catch (System.Exception ex)
            {
                LogEx("OnGetMiscConfigTransactionCB", ex);
            }
        }
        void OnGetCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                TeleGetComConfigRes result = new TeleGetComConfigRes();
                result.Deserialize(command.RecvData);
                TextReader tr = new StringReader(result.Content.XmlConfigData);
                XElement element = XElement.Load(tr);
                XElement commElement = new XElement("Comm");
                commElement.Add(element);
                m_xDoc.Root.Add(commElement);
            }
            catch (System.Exception ex)
            {
                LogEx("OnGetCommConfigTransactionCB", ex);
            }
        }
        void OnDiagDataTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
				 // Relies on diagnostic answers arriving in send order. The front pair's response
				 // object decodes whatever answer has just come in.
				 if (m_diagDataWaitOnResponseList.Count > 0)
				 {
					 TeleDiagDataRes responseTele = m_diagDataWaitOnResponseList[0].Response;
					 responseTele.Deserialize(command.RecvData);
					 TextReader tr = new StringReader(responseTele.Content.XmlDiagData);
					 XElement element = XElement.Load(tr);
					 m_xDoc.Root.Add(element);
				 }
				 else
				 {
					 // An answer arriving with an empty queue is only noted in the messages list.
					 m_xMessages.Add(new XElement(MESSAGE, "OnDiagDataTransactionCB received without waiting for"));
				 }
            }
            catch (System.Exception ex)
            {
	            // The command type is read inside its own try, because the queue may be empty and
	            // indexing it would throw.
	            string type = string.Empty;
	            try
	            {
		            // Tags the log entry with the expected command of the front pair.
		            type = " (" + m_diagDataWaitOnResponseList[0].Response.CmdExpected.ToString() + ") ";
	            }
	            catch (Exception)
	            {
		            // ignored
	            }
	            LogEx("OnDiagDataTransactionCB" + type, ex);
            }
			finally
            {
				 // The front entry is removed even when parsing failed, so later answers stay
				 // aligned. With eight entries and a failing third answer, the third is still
				 // removed and the fourth answer is decoded with the fourth pair.
				 if (m_diagDataWaitOnResponseList.Count > 0)
				 {
					 /// first requested will be answered first (FIFO)
					 m_diagDataWaitOnResponseList.RemoveAt(0);
				 }
             }
        }

        /// <summary>
        /// The three log responses are not decoded. Their raw bytes are stored as Base64 text,
        /// since binary data cannot be placed directly in XML content.
        /// </summary>
        void OnErrorLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                string result = Convert.ToBase64String(command.RecvData);
                XElement element = new XElement("TeleErrorLog", result);
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnErrorLogTransactionCB", ex);
            }
        }

        void OnAccessLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                string result = Convert.ToBase64String(command.RecvData);
                XElement element = new XElement("TeleAccessLog", result);
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnAccessLogTransactionCB", ex);
            }
        }

        void OnEventLogTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.Exception != null)
                    throw command.Exception;
                string result = Convert.ToBase64String(command.RecvData);
                XElement element = new XElement("TeleEventLog", result); 
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnEventLogTransactionCB", ex);
            }
        }

        /// <summary>
        /// Pairs the local time at which this answer arrives with the device's scan number. On a
        /// transport exception, scanNo stays null and is still stored through the same Base64
        /// helper.
        /// </summary>
        void OnMeaStdTransactionCB(ITransactionCommand command)
        {
            try
            {
                DateTime referenceDateTime = DateTime.Now;
                ReferenceDateTimeScanNo scanNo = null;
                if (command.Exception == null)
                {
                    var meaStdRes = new TeleMeaStd1Res();
                    meaStdRes.Deserialize(command.RecvData);
                    scanNo = new ReferenceDateTimeScanNo(referenceDateTime, meaStdRes.Content.StateImage.ScanNo);
                }
                XElement element = new XElement("TeleEventLogReferenceDateTimeScanNo", ExportImportEventLogFile.ReferenceDateTimeScanNoToBase64(scanNo)); 
                m_xDoc.Root.Add(element);
            }
            catch (System.Exception ex)
            {
                LogEx("OnMeaStdTransactionCB", ex);
            }
            finally
            {
                // The file is written from the finally block, so even a failed or unreadable
                // measurement response still produces the file and closes the dialog.
                finalizeDeviceServiceFile();
            }
        }

        /// <summary>
        /// Completes a run: attaches the messages, compresses and writes the document, then clears
        /// the run state.
        /// </summary>
        private void finalizeDeviceServiceFile()
        {
            try
            {
                try
                {
                    // A failure to attach the messages is ignored so that the data already
                    // gathered is still written.
                    m_xDoc.Root.Add(m_xMessages);
                }
                catch (System.Exception)
                {
                }

                {
                    // The whole document is serialized to a string and compressed with the two
                    // name arguments, and the resulting bytes overwrite the file created in
                    // StartAction.
                    byte[] compressedData = SharpZip.CompressData(m_xDoc.ToString(), "Service", "SerForDev");
                    File.WriteAllBytes(m_serviceFileName, compressedData);

                    // Clearing the state marks the run as finished. Callbacks of this run that
                    // arrive later find no document, and their exception is only logged.
                    m_xDoc = null;
                    m_xMessages = null;
                    m_serviceFileName = null;
                }
            }
            catch (System.Exception ex)
            {
                // Errors here are shown and logged directly instead of through LogEx, because the
                // messages list can no longer reach the file.
                MessageBox.Show(ParentControl, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("finalizeDeviceServiceFile:" + ex.Message, ex);
                }
            }
            finally
            {
                // Always closes the dialog, which lets the modal ShowDialog in RequestData return.
                ProgressDlg.SynchronizedClose();
            }
        }

        /// <summary>
        /// Records an error in the logger and in the current run's message list. Either target may
        /// be missing, and each is skipped when null.
        /// </summary>
        private void LogEx(string context, System.Exception ex)
        {
            if (m_logger != null)
            {
                m_logger.Error((context + ":" + ex.Message), ex);
            }
            if (m_xMessages != null)
            {
                // The exception text is filtered first, because stack traces or messages may
                // contain control characters that XML does not allow in text.
                m_xMessages.Add(new XElement(MESSAGE, context + ":" + GetValidXmlValueString(ex.ToString())));
            }
        }

        public static string GetValidXmlValueString(string inString)
        {
            if (inString == null) return null;
            var sb = new StringBuilder();
            foreach (char currentChar in inString)
            {
                if ((currentChar >= 0x20 && currentChar <= 0xD7FF) || 
                    (currentChar >= 0xE000 && currentChar <= 0xFFFD) || 
                    currentChar == 0x9 || currentChar == 0xA || currentChar == 0xD)
                {
                    sb.Append(currentChar);
                }
            }
            return sb.ToString();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling only closes the dialog. Requests already sent still complete, and the
            // last one still writes the file, unless a new run has started by then.
            ProgressDlg.Close();
        }

        /// <summary>
        /// Formats bytes as two-digit uppercase hex, each followed by a space. For example {0x0A,
        /// 0xFF} gives "0A FF ", and an empty array gives an empty string.
        /// </summary>
        private string FormatRawTeleData(byte[] data)
        {
            string result = string.Empty;
            for (int i = 0; i < data.Length; ++i)
            {
                result += data[i].ToString("X2") + " ";
            }
            return result;
        }
    }

	/// <summary>
	/// Pairs a diagnostic request with the response object that decodes its answer. The same
	/// instances are reused on every run.
	/// </summary>
	public class DiagDataBlock
	{
		private TeleDiagDataReq m_req = null;
		private TeleDiagDataRes m_res = null;
		public TeleDiagDataReq Request
		{
			get { return m_req; }
		}
		public TeleDiagDataRes Response
		{
			get { return m_res; }
		}

		public DiagDataBlock(TeleDiagDataReq request, TeleDiagDataRes response)
		{
			m_req = request;
			m_res = response;
		}
	}
}
