/*
 * Reads parameter values from the device into the in-memory parameters of ParameterDataService on
 * a BackgroundWorker, with the same progress dialog, cancel button, State values and completion
 * callback as the download. On the first run after construction or Reset, InitParameterMappings
 * builds two tables from RegisterMap: a map from each parameter's plain id string to the
 * parameter, and a list of distinct "G" command strings. Each command is sent synchronously.
 * ParseResponseXml flattens the XML reply into key/value pairs, and EvaluateResponse writes each
 * value into the parameter whose id equals the key. An error or a cancel ends the loop early, and
 * ShowMessage reports the final State.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Alrotra.Com.DCR40;
using Alrotra.DCR40.Communication.UI;
using Alrotra.DCR40.TransactionService;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;
using log4net;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;

namespace Alrotra.FDT.DCR40DTM
{
    public class DeviceUpload
    {
        private readonly Lookup _lookup;
        private ILog _logger;
        /// <summary>
        /// Resolved lazily and cached; returns null when the lookup has no ILogService, and
        /// ParseResponseXml logs through it.
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    var logService = _lookup.LookFor<ILogService>();
                    if (logService != null)
                        _logger = logService.GetLogger(GetType().Name);
                }
                return _logger;
            }
        }

        private readonly IDCR40TransactionService _transactionService;
        private ParameterDataService _parameterService;
       
        private readonly Action<object> _callbackFinished;
        private CultureInfo _culture;
        /// <summary>
        /// Maps a plain id string to a parameter; the first parameter with a given id wins. It is
        /// filled on the worker thread and emptied by Reset.
        /// </summary>
        private readonly Dictionary<string, BaseParameter> _parameterDictionary;
        /// <summary>
        /// Distinct "G" commands, kept in the order in which they were first met while walking
        /// RegisterMap.
        /// </summary>
        private readonly List<string> _uploadCommandStrings;
        private ProgressDlg _progressDlg;
        private readonly CultureSwitcher _cultureSwitcher;
        private BackgroundWorker _worker;
       
        public DeviceUpload(Lookup lookup, Action<object> callbackFinished)
        {
            if (lookup == null)
                throw new ArgumentNullException("lookup", "Parameter lookup must not be null");

            _lookup = lookup;
            _transactionService = _lookup.LookFor<IDCR40TransactionService>();
            _parameterService = _lookup.LookFor<ParameterDataService>();
            _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();

            if (_parameterService != null)
                ParameterData = _parameterService.TempData.Data.ToArray();
            _callbackFinished = callbackFinished;
            _culture = new CultureInfo("EN-us");
            _progressDlg = new ProgressDlg(_cultureSwitcher);
            _progressDlg.Text = Properties.Resources.ResourceManager.GetString("MsgDataUploadCaption",_culture);
            _progressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("MsgDataUploadInProgress",_culture);
            _progressDlg.StartPosition = FormStartPosition.CenterScreen;
            _progressDlg.ProgressBar.Style = ProgressBarStyle.Continuous;
            _progressDlg.BtnCancel.Click += BtnCancel_Click;
            _progressDlg.TopMost = true;

            State = TransferPorcessState.Idle;
            _parameterDictionary = new Dictionary<string, BaseParameter>();
            _uploadCommandStrings = new List<string>();           
        }
     
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (_worker != null)
                _worker.CancelAsync();
        }

        #region Public properties
        public TransferPorcessState State { get; set; }
        public string InvokeId { get; set; }
        public CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public byte[] ParameterData { get; private set; }
        #endregion

        #region Public methods
       /// <summary>
       /// Returns false while a previous run is still active. Otherwise it resets the state and
       /// tables, stores the id and starts the worker with this instance as its argument.
       /// </summary>
       public bool InitializeUpload(string invokeId)
        {
          
            if (_worker != null)
                return false;
            Reset();
            InvokeId = invokeId;
            _worker = new BackgroundWorker();
            _worker.DoWork += worker_DoWork;
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += worker_ProgressChanged;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            _worker.WorkerSupportsCancellation = true;
            _worker.RunWorkerAsync(this);
            return true;
        }

        /// <summary>
        /// Reached after every run, since worker_DoWork reports failures through State. _worker is
        /// cleared last, so a new upload and Reset stay blocked while the callback runs.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _progressDlg.SynchronizedClose();
            _callbackFinished?.Invoke(this);
            _worker = null;
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The modal loop of ShowDialog keeps dispatching later progress and completion events
            // until the dialog is closed.
            if (!_progressDlg.Visible)
            {
                _progressDlg.ShowDialog();
            }
            if (e.ProgressPercentage == 0)
            {
                _progressDlg.ProgressBar.Minimum = 0;
                _progressDlg.ProgressBar.Maximum = 100;
                _progressDlg.ProgressBar.Value = 0;
                _progressDlg.ProgressBar.Style = ProgressBarStyle.Continuous;
            }
            else if (e.ProgressPercentage > 0)
            {
                _progressDlg.ProgressBar.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// handler is this same instance, passed through RunWorkerAsync, so
        /// handler._uploadCommandStrings and _uploadCommandStrings refer to one list.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var handler = e.Argument as DeviceUpload;
            handler.State = TransferPorcessState.InProcess;
            // Builds the tables only while the dictionary is empty, so a second run without Reset
            // reuses the tables from the first.
            handler.InitParameterMappings();
            handler._worker.ReportProgress(0);
            
            try
            {
                int currentCount = 0;
          
                // upload data
                foreach (var commandString in handler._uploadCommandStrings)
                {
                    ResponseData response = _transactionService.SyncCommand(commandString, null);
                    if (response != null)
                    {
                        // Values are applied as each reply arrives, so a canceled or failed run
                        // leaves the parameters read so far already updated.
                        EvaluateResponse(response.Data);
                    }
                    else
                    {
                        handler.State = TransferPorcessState.Error;
                        break;
                    }
                    // Integer percentage of distinct commands sent, e.g. with 3 commands the bar
                    // goes 33, 66, 100. An empty list skips the loop, so no division happens and
                    // State becomes Finished.
                    var percentage = 100 * ++currentCount / _uploadCommandStrings.Count;
                    Thread.Sleep(50);
                    handler._worker.ReportProgress(percentage);
                    // Cancellation is checked only after the current command's reply has been
                    // applied.
                    if (handler._worker.CancellationPending)
                        handler.State = TransferPorcessState.Canceled;
                    if (handler.State != TransferPorcessState.InProcess)
                        break;
                }
                if (handler.State == TransferPorcessState.InProcess)
                    handler.State = TransferPorcessState.Finished;
            }
            catch (Exception)
            {
                handler.State = TransferPorcessState.Error;
            }
        }

        /// <summary>
        /// Acts only when no run is active. Clearing both tables makes the next run rebuild them
        /// from the current RegisterMap.
        /// </summary>
        public void Reset()
        {
            if (_worker == null)
            {
                State = TransferPorcessState.Idle;
                InvokeId = null;
                _parameterDictionary.Clear();
                _uploadCommandStrings.Clear();
            }
        }

        /// <summary>
        /// Keys with no matching parameter are ignored. If a key occurs twice, both values are
        /// applied in document order, so the last one remains. The value passed on is either hex
        /// text or the raw attribute text.
        /// </summary>
        public void EvaluateResponse(string xml)
        {
            var parameterRegisters = ParseResponseXml(xml);

            foreach (var registerItem in parameterRegisters)
            {
                BaseParameter parameter = null;
                if (_parameterDictionary.TryGetValue(registerItem.Key, out parameter))
                {
                    parameter.SetRegisterValue(registerItem.Value);
                    
                }
            }
        }
        public DialogResult AskForUpload()
        {
            var caption = Properties.Resources.ResourceManager.GetString("MsgDataUploadCaption", _culture);
            var message = Properties.Resources.ResourceManager.GetString("MsgAskForDataUpload", _culture);
            var messageBox = new DialogBox(DialogBox.DialogType.Question, caption, message);
            return messageBox.ShowDialog();
        }

        public void ShowMessage(string message)
        {
            DialogBox.DialogType dialogType = DialogBox.DialogType.Information;
            var caption = Properties.Resources.ResourceManager.GetString("MsgDataUploadCaption", _culture);
            string content;
            switch (State)
            {
                case TransferPorcessState.Canceled:
                    content = Properties.Resources.ResourceManager.GetString("MsgTransferCanceled", _culture);
                    content += Environment.NewLine + Environment.NewLine;
                    content += message;
                    dialogType = DialogBox.DialogType.Warning;
                    break;
                case TransferPorcessState.Error:
                    content = Properties.Resources.ResourceManager.GetString("MsgCanNotLoadParameter", _culture);
                    content += Environment.NewLine + Environment.NewLine;
                    content += message;
                    dialogType = DialogBox.DialogType.Error;
                    break;
                case TransferPorcessState.Finished:
                    content = Properties.Resources.ResourceManager.GetString("MsgUploadComplete", _culture);
                    break;
                default:
                    return;
            }
            if (content != string.Empty)
            {
                var messageBox = new DialogBox(dialogType, caption, content);
                messageBox.ShowDialog();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Does nothing without a parameter service. Every parameter of every register entry goes
        /// into both tables, unlike the download, which uses only the first parameter of each
        /// entry.
        /// </summary>
        private void InitParameterMappings()
        {
            if (_parameterService != null && _parameterDictionary.Count == 0)
            {
                foreach (List<BaseParameter> parameterList in _parameterService.RegisterMap.Values)
                {
                    foreach (var parameter in parameterList)
                    {
                        InsertParameterDictItem(parameter);
                        InsertUploadCommand(parameter);
                    }
                }
            }
        }

        private  void InsertParameterDictItem(BaseParameter parameter)
        {
            string idString = string.Empty;
            // The id built with an empty format is the key that must equal the concatenated
            // element and attribute names produced by ParseResponseXml for a reply value to reach
            // this parameter.
            parameter.GetIdString(ref idString,string.Empty);
          
            if (!_parameterDictionary.ContainsKey(idString))
            {
                _parameterDictionary.Add(idString, parameter);
               
            }
        }

        private void InsertUploadCommand(BaseParameter parameter)
        {
            string uploadCommand = string.Empty;
            // Parameters whose "G" ids are equal produce one command, so each distinct command is
            // sent only once.
            parameter.GetIdString(ref uploadCommand,"G");
            if (_uploadCommandStrings.Contains(uploadCommand) == false)
            {
                _uploadCommandStrings.Add(uploadCommand);
            }
        }
       
        /// <summary>
        /// Only attributes of direct children of the root element become pairs; text content and
        /// deeper elements are ignored. For example, &lt;A&gt;&lt;B c="255"/&gt;&lt;/A&gt; yields
        /// the key "ABc" with the value "FF".
        /// </summary>
        private List<KeyValuePair<string, string>> ParseResponseXml(string xmlString)
        {
            var commandList = new List<KeyValuePair<string, string>>();
            try
            {
                XmlDocument doc = new XmlDataDocument();
                // No external resources are resolved while the document loads.
                doc.XmlResolver = null;
                doc.LoadXml(xmlString);
                if (doc.DocumentElement != null)
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        if (node.Attributes != null)
                            foreach (XmlAttribute attribute in node.Attributes)
                            {
                                var key = doc.DocumentElement.Name + node.Name + attribute.Name;
                                var value = attribute.InnerText;
                                // Values containing NOTSUPP are dropped, so their parameters keep
                                // their current values.
                                if (!value.Contains("NOTSUPP"))
                                {
                                    int intValue;
                                    // Decimal integers are rewritten as uppercase hex without
                                    // leading zeros, e.g. "255" becomes "FF" and "-1" becomes
                                    // "FFFFFFFF". Text that is not an integer, such as "1.5", is
                                    // passed on unchanged.
                                    if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                                    {
                                        value = String.Format("{0:X}", intValue);
                                    }

                                    commandList.Add(new KeyValuePair<string, string>(key, value));
                                }
                            }
                    }
            }
            catch (XmlException xmle)
            {
                // Malformed XML fails inside LoadXml before any pair has been added, so the error
                // is logged and an empty list is returned. Exceptions of other types reach the
                // caller.
                Logger.Error(xmle.Message);
            }
            return commandList;
        }
        #endregion
    }
}
