/*
 * Sends a device's register values over a serial transaction service, one telegram per call, and
 * reports the result in dialogs. InitializeDownload collects each register's text from the
 * parameter service into registerValueMap and sends an opening "J" request. Each reply goes to
 * EvaluateResponse, which moves Initializing to InProcess on a 'd' reply, and moves to Error and
 * then Finishing on any other reply. Each further ProcessDownload call sends the next register,
 * and once the enumerator is exhausted it sends "Z1" and switches to Finishing. Finish clears the
 * map and shows the completion dialog unless an error dialog was already shown, leaving the
 * handler Idle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;
using Alrotra.Serial.TransactionService;
using DCRUI = Alrotra.DCR80.Communication.UI;
using Alrotra.PT.Parameter;


namespace Alrotra.FDT.DCR80DTM
{
    /// <summary>
    /// Class for handling parameter download procedure
    /// </summary>
    public class DownloadHandler
    {
        /// <summary>
        /// Kept so InitializeDownload can resolve the parameter service on a later run; with a null
        /// lookup, neither service is ever resolved.
        /// </summary>
        private Lookup lookup;
        private ISerialTransactionService transactionService;
        private ParameterDataService parameterService;

        /// <summary>
        /// Passed unchanged with every transaction request, so all replies of a download arrive at
        /// the same callback.
        /// </summary>
        private TransactionCB responseHandler;
        private DownloadState state;
        /// <summary>
        /// Set by ShowMessage when an error dialog is shown and cleared at each InitializeDownload;
        /// Finish reads it to suppress the completion dialog after a failure.
        /// </summary>
        private bool failed;
        private string invokeId;
        private CultureInfo culture;
        /// <summary>
        /// Maps register number to text; filled by GetRegisterValues and sent in the dictionary's
        /// enumeration order.
        /// </summary>
        private Dictionary<int, string> registerValueMap;
        /// <summary>
        /// A struct enumerator held in a mutable field, so each MoveNext in TransferData advances
        /// the stored position between calls. It is recreated after the map is filled because
        /// adding to the dictionary invalidates an enumerator taken earlier.
        /// </summary>
        private Dictionary<int, string>.Enumerator registerEnumerator;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookup">Look up</param>
        /// <param name="transactionCallback">Event from the transaction call</param>
        public DownloadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
            }
            registerValueMap = new Dictionary<int,string>();
            // Gives the field a value before the first download; InitializeDownload replaces it
            // before it is used.
            registerEnumerator = registerValueMap.GetEnumerator();
            responseHandler = transactionCallback;
            // Culture used for the dialogs' resource strings until the Culture property is set.
            culture = new CultureInfo("EN-us");
        }

        #region Public property interfaces

        /// <summary>
        /// Gets or sets current state of download handler
        /// </summary>
        public DownloadState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Gets or sets invoke id
        /// </summary>
        public string InvokeId
        {
            get { return invokeId; }
            set { invokeId = value; }
        }

        /// <summary>
        /// Gets or sets culture for localization
        /// </summary>
        public CultureInfo Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        #endregion

        #region Data transmission
        /// <summary>
        /// Transfer data over serial
        /// </summary>
        public void TransferData()
        {
            // Only the two sending states produce a telegram; in Idle, Finishing, Finished or
            // Error a call does nothing.
            if ((state != DownloadState.InProcess) && (state != DownloadState.Initializing))
                return;

            TransactionCB localResponseHandler = responseHandler;
            eRequestType reqType = eRequestType.NG;
            string transactionId = Guid.NewGuid().ToString("D");
            List<byte> teleData = new List<byte>();

            switch (state)
            {
                // The opening request carries no register data.
                case DownloadState.Initializing:
                    teleData.AddRange(Encoding.ASCII.GetBytes("J"));
                    break;
                case DownloadState.InProcess:
                    // Each InProcess call sends exactly one register; for example, key 26 with
                    // text "ABC" is formatted with a lowercase hex key as "=(1a)ABC".
                    if (registerEnumerator.MoveNext())
                    {
                        if (teleData.Count > 0)
                        {
                            teleData.AddRange(Encoding.ASCII.GetBytes(","));
                        }

                        KeyValuePair<int, string> kvp = registerEnumerator.Current;
                        teleData.AddRange(Encoding.ASCII.GetBytes(string.Format("=({0:x}){1}", kvp.Key, kvp.Value))); 
                    }
                    else
                    {
                        // After the last register, the state becomes Finishing before the closing
                        // "Z1" request goes out, so a later ProcessDownload sends nothing more.
                        state = DownloadState.Finishing;
                        teleData.AddRange(Encoding.ASCII.GetBytes("Z1"));
                    }
                    break;
            }

            // Each request gets a fresh GUID string as its transaction id, so no two telegrams of
            // a run share an id.
            transactionService.TransactionRequest(transactionId, teleData.ToArray(), null, localResponseHandler, 10, reqType);
        }
        #endregion

        #region User notification
        /// <summary>
        /// Ask for user confirmation for beginning on quest for data
        /// </summary>
        public DialogResult AskForDownload()
        {
            string title = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption", culture);
            string message = Properties.Resources.ResourceManager.GetString("MsgAskForDataDownload", culture);
            DCRUI.DialogBox msg = new DCRUI.DialogBox(DCRUI.DialogBox.DialogType.YesNo, title, message);
            return msg.ShowDialog();
        }
        /// <summary>
        /// Display information
        /// </summary>
        public void ShowMessage(string message)
        {
            DCRUI.DialogBox.DialogType type = DCRUI.DialogBox.DialogType.OK;
            string title = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption", culture);
            string content = string.Empty;
            // Only Finished and Error produce a dialog; any other state returns without showing
            // anything, which is why callers set the state before calling.
            switch (state)
            {
                case DownloadState.Finished:
                    content = Properties.Resources.ResourceManager.GetString("MsgDownloadComplete", culture);
                    break;
                // The caller's text follows the localized failure text after a blank line, and
                // failed is set so that Finish will not show the completion dialog afterward.
                case DownloadState.Error:
                    content = Properties.Resources.ResourceManager.GetString("MsgCanNotSendParameter", culture);
                    content += Environment.NewLine + Environment.NewLine;
                    content += message;
                    type = DCRUI.DialogBox.DialogType.Info;
                    failed = true;
                    break;
                default:
                    return;
            }

            if (content != string.Empty)
            {
                DCRUI.DialogBox msg = new DCRUI.DialogBox(type, title, content);
                msg.ShowDialog();
            }
        }
        #endregion

        #region Data transmission
        /// <summary>
        /// Start parameter data download procedure
        /// </summary>
        internal void InitializeDownload(string invokeId)
        {
            // A download already running is not restarted; the call is ignored unless the handler
            // is Idle.
            if (state != DownloadState.Idle)
                return;
            state = DownloadState.Initializing; // Indicate initializing of process
            InvokeId = invokeId;
            failed = false;
            if ((parameterService == null) && (lookup != null))
            {
               parameterService = lookup.LookFor<ParameterDataService>();
            }

            // GetRegisterValues clears and refills the map, and this must happen before the
            // enumerator is taken on the next line.
            GetRegisterValues();

            registerEnumerator = registerValueMap.GetEnumerator();
            ProcessDownload();

        }

        /// <summary>
        /// Processes the download of parameters
        /// </summary>
        internal void ProcessDownload()
        {
            // Initializing and InProcess send a telegram and Finished is reset to Idle; Finishing
            // and Error leave the state unchanged and send nothing.
            switch (state)
            {
                case DownloadState.Initializing:
                case DownloadState.InProcess:
                    TransferData();
                    break;
                case DownloadState.Finished:
                    state = DownloadState.Idle;
                    break;
            }
        }
        
        /// <summary>
        /// Evaluates the response from the sensor
        /// </summary>
        internal void EvaluateResponse(byte[] recvTele)
        {
            // A missing reply counts as a failure: the state is set to Error only so ShowMessage
            // shows the error dialog, then it is moved to Finishing.
            if (recvTele == null)
            {
                state = DownloadState.Error;
                ShowMessage(Properties.Resources.ResourceManager.GetString("MsgVerifyConnection", culture));
                state = DownloadState.Finishing;
                return;
            }

            switch ((char)recvTele[0])
            {
                // An acknowledgement advances Initializing to InProcess; in InProcess it leaves
                // the state as is, so the next ProcessDownload sends the next register.
                case 'd':
                    if (state == DownloadState.Initializing)
                        state = DownloadState.InProcess;
                    break;
                case 'e':
                    state = DownloadState.Error;
                    string ewrMessage = Properties.Resources.ResourceManager.GetString("MsgVerifyConnection", culture);
                    // Everything after the leading type byte is the device's error text; a
                    // one-byte reply gives an empty string, and only the localized message is
                    // shown.
                    string description = Encoding.ASCII.GetString(recvTele, 1, (recvTele.Length - 1));
                    if (description != string.Empty)
                    {
                        ewrMessage += Environment.NewLine;
                        ewrMessage += description;
                    }
                    ShowMessage(ewrMessage);

                    state = DownloadState.Finishing;
                    break;
                // Any other leading byte is treated as an error, and the whole reply is shown as
                // ASCII text.
                default:
                    state = DownloadState.Error;
                    string msg = "Unexpected messae received:";
                    string teleMsg = Encoding.ASCII.GetString(recvTele);
                    if (teleMsg != string.Empty)
                    {
                        msg += Environment.NewLine;
                        msg += teleMsg;
                    }
                    ShowMessage(msg);
                    state = DownloadState.Finishing;
                    return;
            }
        }

        /// <summary>
        /// Ends a run: the map is emptied and Finished is set briefly so ShowMessage picks the
        /// completion text. The handler then returns to Idle, ready for InitializeDownload.
        /// </summary>
        internal void Finish()
        {
            ResetRegisterValueMap();
            state = DownloadState.Finished;
            if (!failed)
                ShowMessage(string.Empty);
            state = DownloadState.Idle;
        }

        /// <summary>
        /// Disposes the current enumerator before clearing, since clearing the dictionary leaves
        /// that enumerator unusable.
        /// </summary>
        private void ResetRegisterValueMap()
        {
            registerEnumerator.Dispose();
            registerValueMap.Clear();
        }

        /// <summary>
        /// Get register values from sensor
        /// </summary>
        private void GetRegisterValues()
        {
            ResetRegisterValueMap();
            // Each register's text is built by passing one string, starting empty, through all of
            // its parameters in turn; each parameter receives whatever the previous one left in
            // it.
            foreach (KeyValuePair<uint, List<Alrotra.PT.Parameter.DataModel.BaseParameter>> kpv in parameterService.RegisterMap)
            {
                int key = (int)kpv.Key;
                string value = string.Empty;
                foreach (Alrotra.PT.Parameter.DataModel.BaseParameter parameter in kpv.Value)
                {
                    parameter.GetRegisterValue(ref value);
                }
                registerValueMap.Add(key, value);
            }
        }


        #endregion
        /// <summary>
        /// Enumeration for the state of download handler
        /// </summary>
        public enum DownloadState
        {
            Idle, // Not running
            Initializing, // The download process is initializing
            InProcess, // Download in progress
            Finishing, // Terminate the download process
            Finished, // Download is complete
            Error // Error condition
        }

    }
}
