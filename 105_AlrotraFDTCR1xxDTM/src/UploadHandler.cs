/*
 * Reads the device's parameter bytes into ParameterDataService through a series of ASCII "PR"
 * request telegrams, each asking for a run of whole parameters spanning at most 96 bytes.
 * InitializeUpload takes the current data, works out where it ends and sends the first request.
 * Each later request is sent only when ProcessUpload is called again while the state is InProcess.
 * EvaluateResponse decodes each "PT" data reply and writes its bytes at the reported address, or
 * records a PS error code. The last request carries the caller's invoke id and switches to
 * Finishing, and Finish resets the handler to Idle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.Services;
using BelmeVio.Parameter;
using Alrotra.FDT.CR1xxDTM.Properties;
using Alrotra.Serial.TransactionService;
using TransactionCB = Telnelin.TransactionService.TransactionCB;

namespace Alrotra.FDT.CR1xxDTM
{
    public class UploadHandler
    {
        #region variables

        /// <summary>
        /// Normal path is Idle, Initializing, InProcess, Finishing. Finished and Error are set only
        /// briefly, around ShowMessage, to choose the dialog.
        /// </summary>
        public enum UploadState
        {
            Idle,
            Initializing,
            InProcess,
            Finishing,
            Finished,
            Error
        }

        private readonly Lookup lookup;
        private readonly ISerialTransactionService transactionService;
        private ParameterDataService parameterService;

        private byte[] parameterData;

        /// <summary>
        /// Request header fields: command "PR", checksum type "0" and parameter set type "3".
        /// Requests carry no checksum byte.
        /// </summary>
        private readonly string cmdPrefix;
        private readonly string bccType;
        private readonly string parameterSetType;

        private int startAddressBytes;
        /// <summary>
        /// One past the last byte of the last parameter; a request reaching it is the last.
        /// </summary>
        private int endAddressBytes;

        /// <summary>
        /// Largest span of parameter bytes asked for in one request.
        /// </summary>
        private readonly int messageLength;

        /// <summary>
        /// Index of the first parameter of the next request; it moves only when a request is cut
        /// short.
        /// </summary>
        private int parameterIndexToProcess;
        private UploadState state;

        private readonly TransactionCB responseHandler;

        /// <summary>
        /// Indexed by the digit after "PS"; only 1 to 9 can be reached, since a PS0 reply is not
        /// treated as a PS code.
        /// </summary>
        private readonly string[] statusMessages = {
            "PS0: ",
            "PS1: Invalid Parameter Command",
            "PS2: Invalid Command Length",
            "PS3: Invalid Checksum Type",
            "PS4: Received Checksum is Incorrect",
            "PS5: Invalid Number of Parameter Requested",
            "PS6: Requested Data do not fit into Send Buffer",
            "PS7: Invalid Address Value",
            "PS8: Read Access out of Range",
            "PS9: Invalid Parameter Set Type" };

        private string invokeId;

        /// <summary>
        /// 0 success, 1 to 9 a PS code, -1 no reply, a malformed or out-of-range data reply, or an
        /// unknown reply.
        /// </summary>
        private int lastResponseStatus;

        private CultureInfo culture;
        #endregion

        #region ctor

        public UploadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
                parameterService = this.lookup.LookFor<ParameterDataService>();

                if (parameterService != null)
                {
                    // Kept only for the bounds check in EvaluateResponse; received bytes are
                    // written through TempData.AssignData, not into this array.
                    parameterData = parameterService.TempData.Data.ToArray();
                }
            }

            responseHandler = transactionCallback;
            cmdPrefix = "PR";
            bccType = "0";
            parameterSetType = "3";
            startAddressBytes = 0;
            endAddressBytes = 0;
            messageLength = 96;
            parameterIndexToProcess = 0;
            lastResponseStatus = 0;
            culture = new CultureInfo("EN-us");
            state = UploadState.Idle;
        }

        #endregion

        #region props

        public UploadState State
        {
            get { return state; }
            
            set { state = value; }
        }

        public string InvokeId
        {
            get { return invokeId; }
            
            set { invokeId = value; }
        }

        public CultureInfo Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Sends the next request while InProcess; Error and Finishing send nothing more.
        /// </summary>
        public void ProcessUpload()
        {
            switch (state)
            {
                case UploadState.InProcess:
                    {
                        RequestData();
                        break;
                    }
                case UploadState.Error:
                case UploadState.Finishing:
                    {
                        break;
                    }
                case UploadState.Finished:
                    {
                        state = UploadState.Idle;
                        break;
                    }
            }
        }

        /// <summary>
        /// Ignored unless Idle, so a running upload cannot be restarted midway.
        /// </summary>
        public void InitializeUpload(string invokeId)
        {
            if (state != UploadState.Idle)
            {
                return;
            }
            
            state = UploadState.Initializing;
            InvokeId = invokeId;

            // Retries the lookup in case the service was missing when the handler was built.
            if (parameterService == null && lookup != null)
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }

            if (parameterService != null)
            {
                parameterData = parameterService.TempData.Data.ToArray();

                if (parameterData != null)
                {
                    // End address is the last entry's address plus its length, e.g. 80 and 30 give
                    // 110.
                    endAddressBytes = parameterService.ParametersInformation.Last().Address + parameterService.ParametersInformation.Last().Length;
                }
            }

            parameterIndexToProcess = 0;
            lastResponseStatus = 0;
            state = UploadState.InProcess;
            ProcessUpload();
        }

        /// <summary>
        /// Groups parameters exactly as the download does: from parameterIndexToProcess until the
        /// span would exceed messageLength. Example: start 80 and 30 bytes give the request
        /// "PR03080030" (prefix, "0", "3", start "080", length "030").
        /// </summary>
        public void RequestData()
        {
            if (state != UploadState.InProcess)
            {
                return;
            }
                
            string localInvokeId = Guid.NewGuid().ToString("D");
                              
            int startAddress = 0;

            List<ParameterInfo> infos = parameterService.ParametersInformation;

            int dataLength = 0;

            for (int i = parameterIndexToProcess; i < infos.Count; i++)
            {
                if (i == parameterIndexToProcess)
                { //begin of package must be first address
                    startAddress = infos[i].Address;
                }

                var packageSize = infos[i].Address + infos[i].Length - startAddress;

                if (packageSize > messageLength)
                {
                    parameterIndexToProcess = i;
                    break;
                }

                dataLength = packageSize;
            }

            // The request that reaches endAddressBytes is the last; Finishing stops ProcessUpload
            // from sending more.
            if (startAddress + dataLength >= endAddressBytes)
            {
                state = UploadState.Finishing;
                // The final request uses the caller's id so its reply can be matched to the whole
                // upload; earlier ones get fresh GUIDs.
                localInvokeId = invokeId;
            }

            var dataEntry = new List<Byte>();
            dataEntry.AddRange(Encoding.ASCII.GetBytes(cmdPrefix));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(bccType));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(parameterSetType));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(String.Format("{0}", startAddress).PadLeft(3, '0')));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(String.Format("{0}", dataLength).PadLeft(3, '0')));
            // Uses the overload without timeout or request type, unlike the download telegrams.
            transactionService.TransactionRequest(localInvokeId, dataEntry.ToArray(), null, responseHandler);
        }

        /// <summary>
        /// Decodes one reply. A data reply is "PT" followed by six digits (checksum mode, parameter
        /// set type, processing mode, three-digit start address) and then hex data. Example:
        /// "PT030120" plus "0a0b" writes bytes 0x0A and 0x0B at address 120. Any failure shows an
        /// error and moves to Finishing, whatever the current state.
        /// </summary>
        public void EvaluateResponse(byte[] recvTele)
        {
            if (recvTele == null)
            {
                state = UploadState.Error; //No response
                ShowMessage(Resources.ResourceManager.GetString("MsgVerifyConnection", culture));
                state = UploadState.Finishing;
                lastResponseStatus = -1;
            }
            else
            {
                string message = Encoding.ASCII.GetString(recvTele);

                string tempStartSendTelegram = "PT";

                // The regex guarantees digits at offsets 2 to 7, so the parse helpers below cannot
                // fail on those fields.
                if (Regex.IsMatch(message, "^" + tempStartSendTelegram + "[0-9]{6}"))  //format for response telegram with data
                {
                    int bccOffset = tempStartSendTelegram.Length;
                    int bccMode  = ParseBCCMode(recvTele, ref bccOffset);

                    // These two fields are read only to move the offset on to the start address.
                    ParsePSType(recvTele, ref bccOffset);

                    ParseProcessingMode(recvTele, ref bccOffset);

                    int startAddress = ParseStartAddress(recvTele, ref bccOffset);

                    byte[] data = ParseParameterData(recvTele, ref bccOffset, bccMode);

                    // Rejects undecodable data and replies that would run past the end of the
                    // parameter image, so only in-range bytes reach TempData.
                    if (data != null && parameterData != null && startAddress + data.Length <= parameterData.Length)
                    {
                        parameterService.TempData.AssignData(data, 0, startAddress);

                        // Marks the parameter data as changed so later code can see that the
                        // device values were loaded.
                        parameterService.IsDirty = true;

                        lastResponseStatus = 0;
                    }
                    else
                    {
                        lastResponseStatus = -1; //Simulated custom error
                    }
                }
                else if (Regex.IsMatch(message, "^PS[1-9]"))  //format for error response
                {
                    lastResponseStatus = recvTele[2] - '0';
                }
                else
                {
                    lastResponseStatus = -1; //Simulated custom error
                    //unknown send parameter response
                }

                // Unlike the download handler, errors are reported in any state, so a failure on
                // the last request is shown too.
                if (lastResponseStatus != 0)
                {
                    state = UploadState.Error;
                    ShowMessage(GetStatusMessage());
                    state = UploadState.Finishing;
                }
            }
        }

        public DialogResult AskForUpload()
        {
            string caption = Resources.ResourceManager.GetString("MsgDataUploadCaption", culture);

            DialogResult res = MessageBox.Show(
                Resources.ResourceManager.GetString("MsgAskForDataUpload", culture),
                caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            return res;
        }

        /// <summary>
        /// Shows a dialog only in the Error or Finished state and does nothing otherwise, so
        /// callers set the state first. In Error the given message follows a fixed heading.
        /// </summary>
        public void ShowMessage(string message)
        {
            MessageBoxIcon mboxIcon = MessageBoxIcon.Asterisk;
            string caption = Resources.ResourceManager.GetString("MsgDataUploadCaption", culture);
            string text = string.Empty;

            switch (state)
            {
                case UploadState.Error:
                    {
                        text = Resources.ResourceManager.GetString("MsgCanNotLoadParameter", culture);
                        text += Environment.NewLine + Environment.NewLine;
                        text += message;

                        mboxIcon = MessageBoxIcon.Hand;
                        break;
                    }
                case UploadState.Finished:
                    {
                        text = Resources.ResourceManager.GetString("MsgUploadComplete", culture);
                        break;
                    }
                default:
                    return;
            }
            
            if (text != string.Empty)
            {
                MessageBox.Show(text, caption, MessageBoxButtons.OK, mboxIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }  
        }

        /// <summary>
        /// lastResponseStatus must be -1 or a valid index into statusMessages.
        /// </summary>
        public string GetStatusMessage()
        {
            if (lastResponseStatus == -1)
            {
                return "Upload Failed due to an unexpected error";
            }

            return statusMessages[lastResponseStatus];
        }

        /// <summary>
        /// Finished is set only to select the success dialog, shown when the last status is 0; the
        /// handler ends Idle, ready for another upload.
        /// </summary>
        public void Finish()
        {
            invokeId = string.Empty; 
            startAddressBytes = 0;
            parameterIndexToProcess = 0;
            state = UploadState.Finished;
            if (lastResponseStatus == 0)
            {
                ShowMessage(string.Empty);
            }
            state = UploadState.Idle;
        }

        /// <summary>
        /// Each one-character field is read as a decimal digit at the offset, and the offset moves
        /// past it so the next parser continues from there.
        /// </summary>
        private int ParseBCCMode(byte[] recvTele, ref int offset)
        {
            int size = 1;
            string strValue = Encoding.ASCII.GetString(recvTele, offset, size);
            offset += size;

            return Convert.ToInt32(strValue, 10);
        }

        private int ParsePSType(byte[] recvTele, ref int offset)
        {
            int size = 1;
            string strValue = Encoding.ASCII.GetString(recvTele, offset, size);
            offset += size;

            return Convert.ToInt32(strValue, 10);
        }

        private int ParseProcessingMode(byte[] recvTele, ref int offset)
        {
            int size = 1;
            string strValue = Encoding.ASCII.GetString(recvTele, offset, size);
            offset += size;

            return Convert.ToInt32(strValue, 10);
        }

        /// <summary>
        /// Three decimal digits, e.g. "120" gives 120.
        /// </summary>
        private int ParseStartAddress(byte[] recvTele, ref int offset)
        {
            int size = 3;
            string strValue = Encoding.ASCII.GetString(recvTele, offset, size);
            offset += size;

            return Convert.ToInt32(strValue, 10);
        }

        /// <summary>
        /// Data runs from the offset to the end of the telegram, minus a trailing checksum byte
        /// when the checksum mode is not 0. An odd count, a negative count (checksum mode set but
        /// nothing left) or any non-hex pair gives null. Example: "0aff" gives {0x0A, 0xFF}.
        /// </summary>
        private byte[] ParseParameterData(byte[] recvTele, ref int offset, int bccMode)
        {
            int size = recvTele.Length - offset;

            if (bccMode != 0)
            {
                size = size - 1;
            }

            if (size < 0 || size % 2 != 0)
            {
                return null;
            }

            string strValue = Encoding.ASCII.GetString(recvTele, offset, size);

            int strValueSize = strValue.Length;

            byte[] values = new byte[strValueSize / 2];

            for (int index = 0; index < strValueSize; index += 2)
            {
                byte value;
                if (!byte.TryParse(strValue.Substring(index, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }

                values[index / 2] = value;
            }

            return values;
        }
        #endregion

    }
}
