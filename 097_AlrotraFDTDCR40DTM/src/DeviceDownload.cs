/*
 * Sends the parameter registers held by ParameterDataService to the device, one synchronous
 * command at a time, on a BackgroundWorker while a modal progress dialog shows the percentage and
 * offers a cancel button. InitializeDownload starts the worker. worker_DoWork walks RegisterMap
 * and moves State from InProcess to Finished, Canceled or Error. worker_ProgressChanged drives the
 * dialog on the thread that started the worker. worker_RunWorkerCompleted closes the dialog,
 * invokes the finish callback and clears _worker so that a new run can start. ShowMessage turns
 * the final State into a message for the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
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
    public class DeviceDownload
    {
        private readonly Lookup _lookup;
        private ILog _logger;

        /// <summary>
        /// Resolved lazily on first read and cached; when the lookup has no ILogService this
        /// returns null and the lookup is tried again on the next read.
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

        /// <summary>
        /// Invoked once per finished run with this instance as the argument, so the receiver can
        /// read State and InvokeId; may be null.
        /// </summary>
        private readonly Action<object> _callbackFinished;
        private CultureInfo _culture;
        private readonly ProgressDlg _progressDlg;
        private readonly CultureSwitcher _cultureSwitcher;
        /// <summary>
        /// Non-null only while a run is active; InitializeDownload and Reset use it as their guard,
        /// and worker_DoWork reaches it through the handler argument.
        /// </summary>
        private BackgroundWorker _worker;

        public DeviceDownload(Lookup lookup, Action<object> callbackFinished)
        {

            // Only lookup is checked; callbackFinished may be null, and the services resolved
            // below are used as they are found.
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
            // The dialog texts are read once here with the default en-US culture, so setting
            // Culture later changes only the texts used by AskForDownload and ShowMessage.
            _progressDlg.Text = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption", _culture);
            _progressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("MsgDataDownloadInProgress", _culture);
            _progressDlg.StartPosition = FormStartPosition.CenterScreen;
            _progressDlg.ProgressBar.Style = ProgressBarStyle.Continuous;
            // Cancel only requests cancellation; worker_DoWork notices it after the command in
            // flight has completed.
            _progressDlg.BtnCancel.Click += BtnCancel_Click;
            _progressDlg.TopMost = true;

            State = TransferPorcessState.Idle;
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
        /// Returns false and does nothing while a previous run is still active. Reset runs first so
        /// State is Idle before the new id is stored, and the instance itself is passed as the
        /// worker argument so the static worker_DoWork can reach its fields.
        /// </summary>
        public bool InitializeDownload(string invokeId)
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
        /// Reached after every run, because worker_DoWork turns exceptions and cancellation into
        /// State values instead of throwing. _worker is cleared last, so InitializeDownload and
        /// Reset stay blocked while the callback runs.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _progressDlg.SynchronizedClose();
            _callbackFinished?.Invoke(this);
            _worker = null;
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ShowDialog is modal and its message loop keeps dispatching later progress and
            // completion events; this call returns only when the dialog is closed.
            if (!_progressDlg.Visible)
            {
                _progressDlg.ShowDialog();
            }
            // 0 is reported once at the start of a run and resets the bar to a 0..100 range.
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
        /// Runs on the worker thread. The outcome is reported only through handler.State; e.Cancel
        /// and e.Result are never set.
        /// </summary>
        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var handler = e.Argument as DeviceDownload;
            if (handler != null)
            {
                handler.State = TransferPorcessState.InProcess;
                handler._worker.ReportProgress(0);

                try
                {
                    int currentCount = 0;
                    // download data
                    foreach (KeyValuePair<uint, List<BaseParameter>> parameter in handler._parameterService.RegisterMap)
                    {
                        // Only the first parameter of each register entry builds a command, and
                        // entries with an empty list are skipped without a progress step.
                        if (parameter.Value.Count > 0)
                        {
                            string registerValue = string.Empty;
                            string idString = string.Empty;
                            BaseParameter p = parameter.Value[0];
                            p.GetRegisterValue(ref registerValue);
                            p.GetIdString(ref idString, "S");
                            int regAddress;
                            // The register value is hex text, e.g. "1A" parses to 26 and the
                            // command becomes the "S" id string followed by "26". Values that do
                            // not parse are skipped silently.
                            if (int.TryParse(registerValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out regAddress))
                            {
                                string commandString = idString + regAddress.ToString();
                                ResponseData response = handler._transactionService.SyncCommand(commandString, null);
                                // A null response ends the run with Error; any commands still left
                                // are not sent.
                                if (response == null)
                                {
                                    handler.State = TransferPorcessState.Error;
                                    break;
                                }
                                ResponseHelper.GetResult(response.Data);

                                // The divisor counts every RegisterMap entry, including skipped
                                // ones, and the division is an integer one: with 4 entries the bar
                                // goes 25, 50, 75, 100, but if one entry is skipped it stops at
                                // 75.
                                var percentage = 100 * ++currentCount / handler._parameterService.RegisterMap.Count;
                                Thread.Sleep(50);
                                handler._worker.ReportProgress(percentage);
                                // Cancellation is checked only between commands, after the current
                                // one has been answered.
                                if (handler._worker.CancellationPending)
                                    handler.State = TransferPorcessState.Canceled;
                                if (handler.State != TransferPorcessState.InProcess)
                                    break;
                            }
                        }

                    }
                    // Finished is set only when the loop ends without an error or a cancel, which
                    // includes a RegisterMap with no entries.
                    if (handler.State == TransferPorcessState.InProcess)
                        handler.State = TransferPorcessState.Finished;
                }
                catch (Exception)
                {
                    handler.State = TransferPorcessState.Error;
                }
            }
        }


        /// <summary>
        /// Does nothing while a run is active, so the State and InvokeId of a running transfer are
        /// never cleared.
        /// </summary>
        public void Reset()
        {
            if (_worker == null)
            {
                State = TransferPorcessState.Idle;
                InvokeId = null;
            }
        }

        /// <summary>
        /// Only asks the question and returns the answer; it starts no transfer.
        /// </summary>
        public DialogResult AskForDownload()
        {
            var caption = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption", _culture);
            var message = Properties.Resources.ResourceManager.GetString("MsgAskForDataDownload", _culture);
            var messageBox = new DialogBox(DialogBox.DialogType.Question, caption, message);
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Canceled and Error append message after a blank line, Finished ignores message, and Idle
        /// or InProcess return without showing anything.
        /// </summary>
        public void ShowMessage(string message)
        {
            DialogBox.DialogType dialogType = DialogBox.DialogType.Information;
            var caption = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption", _culture);
            string content;
            switch (State)
            {
                case TransferPorcessState.Canceled:
                    content = Properties.Resources.ResourceManager.GetString("MsgTransferCanceled", _culture);
                    content += Environment.NewLine+Environment.NewLine;
                    content += message;
                    dialogType = DialogBox.DialogType.Warning;
                    break;
                case TransferPorcessState.Error:
                    content = Properties.Resources.ResourceManager.GetString("MsgCanNotSendParameter", _culture);
                    content += Environment.NewLine + Environment.NewLine;
                    content += message;
                    dialogType = DialogBox.DialogType.Error;
                    break;
                case TransferPorcessState.Finished:
                    content = Properties.Resources.ResourceManager.GetString("MsgDownloadComplete", _culture);
                    break;
                default:
                    return;
            }
            // An empty resource text suppresses the dialog.
            if (content != string.Empty)
            {
                var messageBox = new DialogBox(dialogType, caption, content);
                messageBox.ShowDialog();
            }
        }
        #endregion
    }
}
