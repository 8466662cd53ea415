/*
 * Reads register values from the device in a single request, writes them into the parameter data
 * model, and reports the result in dialogs. InitializeUpload passes from Idle through Initializing
 * straight to InProcess and sends the "<" request. The reply goes to EvaluateResponse: on a 'd'
 * reply it splits the payload into space-separated tokens, hands each to the parameters of the
 * register at that position, and sets Finishing. An 'e' reply shows the error text and also ends
 * in Finishing. Finish shows the completion dialog unless an error was shown, and returns the
 * handler to Idle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;
using DCRUI = Alrotra.DCR80.Communication.UI;
using Alrotra.PT.Parameter;
using Alrotra.Serial.TransactionService;

namespace Alrotra.FDT.DCR80DTM
{
    /// <summary>
    /// Class for handling upload operations
    /// </summary>
    public class UploadHandler
    {
        /// <summary>
        /// With a null lookup, no service is resolved and both service references stay null.
        /// </summary>
        private Lookup lookup;
        private ISerialTransactionService transactionService;
        private ParameterDataService parameterService;
        /// <summary>
        /// Snapshot of the parameter service's temporary data, copied into a new array at
        /// construction and again at each InitializeUpload.
        /// </summary>
        private byte[] parameterData;

        private UploadState state;
        /// <summary>
        /// Set by ShowMessage on an error and cleared when a new upload starts; Finish checks it to
        /// skip the completion dialog.
        /// </summary>
        private bool failed;
        private TransactionCB responseHandler;
        private string invokeId;
        private CultureInfo culture;

        /// <summary>
        /// Constructor
        /// </summary>
        public UploadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
                parameterService = this.lookup.LookFor<ParameterDataService>();
                if (parameterService != null)
                    parameterData = parameterService.TempData.Data.ToArray();
            }
            responseHandler = transactionCallback;
            culture = new CultureInfo("EN-us");
            state = UploadState.Idle;
        }

        #region Public property interfaces

        /// <summary>
        /// Gets or sets current state of upload handler
        /// </summary>
        public UploadState State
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

        public void ProcessUpload()
        {
            // Only InProcess sends the request and only Finished is reset to Idle; Idle,
            // Initializing, Finishing and Error are left unchanged.
            switch (state)
            {
                case UploadState.InProcess:
                    RequestData();
                    break;
                case UploadState.Finished:
                    state = UploadState.Idle;
                    break;
            }
        }

        /// <summary>
        /// Ignored unless Idle, so a second call during a running upload does not send another
        /// request.
        /// </summary>
        public void InitializeUpload(string invokeId)
        {
            if (state != UploadState.Idle)
                return;
            state = UploadState.Initializing; // Indicate initializing of process
            InvokeId = invokeId;
            failed = false;
            if ((parameterService == null) && (lookup != null))
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }

            if (parameterService != null)
                parameterData = parameterService.TempData.Data.ToArray();


            // Initializing is left at once because the upload sends no opening request before the
            // data request.
            state = UploadState.InProcess;
            ProcessUpload();
        }
        public void RequestData()
        {
            // Nothing is sent outside InProcess, even when this public method is called directly.
            if (state != UploadState.InProcess)
                return;

            string transactionId = Guid.NewGuid().ToString("D");
            List<byte> teleData = new List<byte>();
            teleData.AddRange(Encoding.ASCII.GetBytes("<"));

            transactionService.TransactionRequest(transactionId, teleData.ToArray(), null, responseHandler);

        }

        /// <summary>
        /// Evaluates message received from DCR80
        /// </summary>
        public void EvaluateResponse(byte[] recvTele)
        {
            // Only 'd' and 'e' replies change the state; any other leading byte is ignored and the
            // state stays as it was.
            switch ((char)recvTele[0])
            {
                case 'd':
                    // For example, a reply "d0A 1F 3" gives the tokens "0A", "1F" and "3", which
                    // go to registers 0, 1 and 2 by position.
                    string receivedData = Encoding.Default.GetString(recvTele, 1, (recvTele.Length - 1));
                    string[] registerValues = receivedData.Split(' ');
                    uint  regIds = 0;
                    foreach (string value in registerValues)
                    {
                        SetRegisterValue(regIds, value);
                        regIds++;
                    }
                    // The state moves to Finishing whether or not each token matched a register.
                    state = UploadState.Finishing;
                    break;
                case 'e':
                    state = UploadState.Error;
                    string ewrMessage = Properties.Resources.ResourceManager.GetString("MsgParameterUploadError", culture);
                    // The text after the leading byte is appended on a new line to the localized
                    // upload error; a one-byte reply shows only the localized text.
                    string description = Encoding.ASCII.GetString(recvTele, 1, (recvTele.Length - 1));
                    if (description != string.Empty)
                    {
                        ewrMessage += Environment.NewLine;
                        ewrMessage += description;
                    }
                    ShowMessage(ewrMessage);
                    state = UploadState.Finishing;
                    break;
            }
        }


        #region User notification
        /// <summary>
        /// Display information
        /// </summary>
        public void ShowMessage(string message)
        {
            DCRUI.DialogBox.DialogType type = DCRUI.DialogBox.DialogType.OK;
            string title = Properties.Resources.ResourceManager.GetString("MsgDataUploadCaption", culture);
            string content = string.Empty;
            // Only Finished and Error show a dialog; the error dialog keeps the OK type and adds
            // the caller's text after a blank line.
            switch (state)
            {
                case UploadState.Finished:
                    content = Properties.Resources.ResourceManager.GetString("MsgUploadComplete", culture);
                    break;
                case UploadState.Error:
                    content = Properties.Resources.ResourceManager.GetString("MsgCanNotLoadParameter", culture);
                    content += Environment.NewLine + Environment.NewLine;
                    content += message;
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
        
        /// <summary>
        /// Ask for user confirmation for beginning on quest for data
        /// </summary>
        public DialogResult AskForUpload()
        {
            string title = Properties.Resources.ResourceManager.GetString("MsgDataUploadCaption", culture);
            string message = Properties.Resources.ResourceManager.GetString("MsgAskForDataUpload", culture);
            DCRUI.DialogBox msg = new DCRUI.DialogBox(DCRUI.DialogBox.DialogType.YesNo, title, message);
            return msg.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Finished is set only long enough for ShowMessage to select the completion text; the
        /// handler then returns to Idle.
        /// </summary>
        public void Finish()
        {
            state = UploadState.Finished;
            if (!failed)
                ShowMessage(string.Empty);
            state = UploadState.Idle;
        }

        private void SetRegisterValue(uint registerId, string valueString)
        {
            List<Alrotra.PT.Parameter.DataModel.BaseParameter> parameters = parameterService.GetParameterListByRegister(registerId);
            // A register with no parameter list is skipped and its token is dropped.
            if (parameters != null)
            {
                // The hexadecimal conversion throws for a token that is not hex, before any
                // parameter is updated; the parameters themselves receive the original text.
                int value = Convert.ToInt32(valueString, 16);
                foreach (Alrotra.PT.Parameter.DataModel.BaseParameter parameter in parameters)
                {
                    parameter.SetRegisterValue(valueString);
                }
            }
        }

        public enum UploadState
        {
            Idle, // Not running
            Initializing, // The upload process is initializing
            InProcess, // Upload in progress
            Finishing, // Terminate the upload process
            Finished, // Upload is complete
            Error // Error condition
        }

    }
}
