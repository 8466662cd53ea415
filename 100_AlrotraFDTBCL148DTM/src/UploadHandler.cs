/*
 * Reads a parameter block back from a serial device in chunks and writes the received bytes into
 * the parameter service's temporary data. InitializeUpload takes the current data length as the
 * end address and sends the first read request. Each ProcessUpload call then sends the next
 * request through RequestData, asking for up to 96 bytes at a given address, and the last request
 * switches the state to Finishing. EvaluateResponse parses each "PT" reply into a start address
 * and hex data, stores it and marks the service dirty, or turns a "PS" code or malformed reply
 * into an error box. Finish resets the counters and reports success.
 */
using wf = System.Windows.Forms;

using Telnelin.Services;
using Alrotra.Serial.TransactionService;
using Telnelin.TransactionService;
using Alrotra.PT.Parameter;
using Alrotra.StdProtocol;

using Resources = Alrotra.FDT.BCL148DTM.Properties.Resources;

namespace Alrotra.FDT.BCL148DTM
{
    public class UploadHandler
    {
        private Lookup         lookup;

        private ISerialTransactionService transactionService;
        private ParameterDataService      parameterService;
        /// <summary>
        /// Used only for its length, which bounds both the requests and where replies may write.
        /// </summary>
        private byte[]                    parameterData;

        /// <summary>
        /// Request header: "PR", checksum mode "0" and parameter set type "0"; requests carry no
        /// checksum byte.
        /// </summary>
        private string cmdPrefix;
        private string bccType;
        private string parameterSetType;
        /// <summary>
        /// startAddress plus bytesProcessed is the address requested next; messageLength caps each
        /// request at 96 bytes.
        /// </summary>
        private int    startAddress;
        private int    endAddress;
        private int    messageLength;
        private int    bytesProcessed;

        private UploadState      state;
        private TransactionCB    responseHandler;
        private string           invokeId;
        /// <summary>
        /// 0 when the last reply was stored, a digit 1 to 9 from a "PSn" reply, or -1 for anything
        /// else; Finish shows the completion box only when it is 0.
        /// </summary>
        private int              lastResponseStatus;
        /// <summary>
        /// Indexed by the PS digit in GetStatusMessage.
        /// </summary>
        private string[]         statusMessages = { "PS0: ", 
                                                    "PS1: Invalid Parameter Command",
                                                    "PS2: Invalid Command Length",
                                                    "PS3: Invalid Checksum Type",
                                                    "PS4: Received Checksum is Incorrect",
                                                    "PS5: Invalid Number of Parameter Requested",
                                                    "PS6: Requested Data do not fit into Send Buffer",
                                                    "PS7: Invalid Address Value",
                                                    "PS8: Read Access out of Range",
                                                    "PS9: Invalid Parameter Set Type"};

        private System.Globalization.CultureInfo culture;

        public UploadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;

                transactionService    = this.lookup.LookFor<ISerialTransactionService>();
                // If the parameter service is missing here, InitializeUpload looks it up again.
                parameterService      = this.lookup.LookFor<ParameterDataService>();
                if (parameterService != null)
                {
                    parameterData = parameterService.TempData.Data.ToArray();
                }
            }

            responseHandler       = transactionCallback;

            cmdPrefix             = "PR";
            bccType               = "0";
            parameterSetType      = "0";
            startAddress          = 0;
            endAddress            = 0;
            messageLength         = 96;
            bytesProcessed        = 0;
            lastResponseStatus    = 0;
            culture               = new System.Globalization.CultureInfo("EN-us");
            state                 = UploadState.Idle;
        }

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

        public System.Globalization.CultureInfo Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public void ProcessUpload()
        {
            // Only InProcess sends a request; every other state, including Finishing while the
            // last reply is awaited, does nothing here.
            switch (state)
            {
                case UploadState.InProcess:
                    {
                        RequestData();
                    }
                    break;

                case UploadState.Finished:
                    {
                        state = UploadState.Idle;
                    }
                    break;

                default:
                    break;
            }
        }


        public void InitializeUpload(string invokeId)
        {
            // Ignored unless Idle, so a running upload is not restarted.
            if (state != UploadState.Idle)
            {
                return;
            }

            state = UploadState.Initializing;
            InvokeId = invokeId;

            if (parameterService == null && lookup != null)
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }

            if (parameterService != null)
            {
                // Refreshed on every start so the end address matches the current size of the
                // parameter data.
                parameterData = parameterService.TempData.Data.ToArray();
            }

            if (parameterData != null)
            {
                // If no data is available, endAddress keeps its previous value (0 after
                // construction), so RequestData asks for nothing.
                endAddress = parameterData.Length;
            }

            bytesProcessed     = 0;
            lastResponseStatus = 0;
            state              = UploadState.InProcess;

            ProcessUpload();
        }

        public void RequestData()
        {
            if (state != UploadState.InProcess)
            {
                return;
            }

           // Each request except the last gets a fresh GUID as its transaction id.
           int    next = startAddress + bytesProcessed;
           string tId  = System.Guid.NewGuid().ToString("D");

             if (endAddress > next)
            {
                int remaining = endAddress - next;
                int range     = System.Math.Min(remaining, messageLength);

                // Last request: the state becomes Finishing and the caller's invoke id is used as
                // the transaction id.
                if ((next + range) >= endAddress)
                {
                    state = UploadState.Finishing;
                    tId   = invokeId;
                }

                System.Collections.Generic.List<byte> request = new System.Collections.Generic.List<byte>();
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(cmdPrefix));
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(bccType));
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(parameterSetType));
                // Address and byte count are each decimal text padded to three digits. With 200
                // bytes the requests are "PR00000096", "PR00096096" and "PR00192008".
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}", next).PadLeft(3, '0')));
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}", range).PadLeft(3, '0')));

                transactionService.TransactionRequest(tId, request.ToArray(), null, responseHandler);
              
                // Counts requested bytes, not received ones, so the next call moves on even before
                // the reply arrives.
                bytesProcessed  += range;
            }
        }


        public void EvaluateResponse(byte[] recvTele)
        {
            // No reply: Error is set so ShowMessage shows the connection text in an error box,
            // then the upload stops in Finishing with status -1.
            if (recvTele == null)
            {
                state = UploadState.Error;
            
                ShowMessage(Resources.ResourceManager.GetString("MsgVerifyConnection",
                                                                culture));
                lastResponseStatus = -1;

                state = UploadState.Finishing;
                return;
            }

            string result = System.Text.Encoding.ASCII.GetString(recvTele);

            string cmdReturn = "PT";
            // Data replies start with "PT"; a reply that starts with "PT" but lacks the six digits
            // leaves pData null and counts as -1.
            if (System.Text.RegularExpressions.Regex.IsMatch(result, "^"+cmdReturn))
            {
                byte[] pData    = null;
                int    sAddress = 0;

                // The six digits are checksum mode, parameter set type, processing mode and a
                // three-digit start address, read in that order as offset moves forward.
                if (System.Text.RegularExpressions.Regex.IsMatch(result, "^" + cmdReturn + "[0-9]{6}"))
                {
                    int offset     = cmdReturn.Length;
                    int bccMode    = ParseBCCMode(recvTele, ref offset);
    
                    int psType     = ParsePSType(recvTele, ref offset);
                    int procMode   = ParseProcessingMode(recvTele, ref offset);
                    sAddress       = ParseStartAddress(recvTele, ref offset);

                    pData          = ParseParameterData(recvTele, ref offset, bccMode);
                }

                // The block is stored only if it parsed and lies inside the range fixed at start;
                // e.g. address 192 with 8 bytes fits 200, but 9 bytes does not.
                if (pData != null && sAddress >= 0 && sAddress + pData.Length <= endAddress)
                {
                    // Writes the received bytes into the temporary data at sAddress, and IsDirty
                    // then flags the data as changed.
                    parameterService.TempData.AssignData(pData, 0, sAddress);

                    parameterService.IsDirty = true;
                    lastResponseStatus = 0;
                }
                else
                {
                    lastResponseStatus = -1;
                }
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(result, "^PS[1-9]"))
            {
                // Only PS1 to PS9 match; a "PS0" reply falls to the last branch and counts as -1.
                // The third byte is the digit, so "PS7" gives 7.
                lastResponseStatus = recvTele[2] - (byte)'0';
            }
            else
            {
                lastResponseStatus = -1;
            }

            // A failure shows its box while the state is Error, then leaves Finishing so no
            // further requests are sent.
            if (lastResponseStatus != 0)
            {
                state = UploadState.Error;
                ShowMessage(GetStatusMessage());
                
                state = UploadState.Finishing;
            }
        }

        /// <summary>
        /// Asks the user to confirm the upload and returns Yes or No from the message box.
        /// </summary>
        public wf::DialogResult AskForUpload()
        {
            string caption = Resources.ResourceManager.GetString("MsgDataUploadCaption",
                                                                 culture);

            return wf::MessageBox.Show(Resources.ResourceManager.GetString("MsgAskForDataUpload",
                                                                           culture),
                                       caption,
                                       wf::MessageBoxButtons.YesNo,
                                       wf::MessageBoxIcon.Question);
        }

        public void ShowMessage(string message)
        {
            wf::MessageBoxIcon icon   = wf::MessageBoxIcon.Asterisk;
            string             caption = Resources.ResourceManager.GetString("MsgDataUploadCaption",
                                                                         culture);
            string             text = string.Empty;

            // The text depends on the state: Finished gives the completion text, Error gives the
            // failure text plus message, and other states show nothing.
            switch (state)
            {
                case UploadState.Finished:
                    {
                        text = Resources.ResourceManager.GetString("MsgUploadComplete",
                                                                    culture);
                    }
                    break;

                case UploadState.Error:
                    {
                        text  = Resources.ResourceManager.GetString("MsgCanNotLoadParameter",
                                                                    culture);
                        text += System.Environment.NewLine + System.Environment.NewLine;
                        text += message;

                        icon  = wf::MessageBoxIcon.Error;
                    }
                    break;

                default:
                    break;
            }
            if (text != string.Empty)
            {
                wf::MessageBox.Show(text,
                            caption,
                            wf::MessageBoxButtons.OK,
                            icon);
            }
        }

        public string GetStatusMessage()
        {
            // -1 gets a fixed text; other values index the table by PS digit.
            if (lastResponseStatus == -1)
            {
                return "Upload Failed due to an unexpected error";
            }

            return statusMessages[lastResponseStatus];
        }

        public void Finish()
        {
            invokeId           = string.Empty;
            startAddress       = 0;
            bytesProcessed     = 0;
            // Finished is set only so ShowMessage picks the completion text; the handler then
            // returns to Idle.
            state              = UploadState.Finished;

            if (lastResponseStatus == 0)
            {
                ShowMessage(string.Empty);
            }

            state              = UploadState.Idle;
        }


        /// <summary>
        /// The four field parsers each read fixed-width decimal text at offset and advance it past
        /// the field; EvaluateResponse has already checked that these positions hold digits.
        /// </summary>
        private int ParseBCCMode(byte[] recvTele, ref int offset)
        {
            int    length     = 1;
            string modeString = System.Text.Encoding.ASCII.GetString(recvTele, offset, length);

            offset           += length;
            return System.Convert.ToInt32(modeString, 10);
        }

        private int ParsePSType(byte[] recvTele, ref int offset)
        {
            int    length     = 1;
            string typeStr    = System.Text.Encoding.ASCII.GetString(recvTele, offset, length);

            offset           += length;
            return System.Convert.ToInt32(typeStr, 10);
        }

        private int ParseProcessingMode(byte[] recvTele, ref int offset)
        {
            int    length     = 1;
            string procString = System.Text.Encoding.ASCII.GetString(recvTele, offset, length);

            offset           += length;
            return System.Convert.ToInt32(procString, 10);
        }

        /// <summary>
        /// Three decimal digits, so addresses from 0 to 999.
        /// </summary>
        private int ParseStartAddress(byte[] recvTele, ref int offset)
        {
            int    length     = 3;
            string saString   = System.Text.Encoding.ASCII.GetString(recvTele, offset, length);

            offset           += length;
            return System.Convert.ToInt32(saString, 10);
        }

        /// <summary>
        /// Decodes the rest of the reply as hex pairs, skipping a trailing checksum byte when
        /// bccMode is not 0. Example: "PT3000960a1f" plus one checksum byte is 13 bytes; offset is
        /// 8, and the length is 13 - 8 - 1 = 4, which gives bytes 0x0A and 0x1F.
        /// </summary>
        private byte[] ParseParameterData(byte[] recvTele, ref int offset, int bccMode)
        {
            int    length            = recvTele.Length - offset;
            if (bccMode != 0)
            {
                length -= 1;
            }
            // A negative or odd length cannot be whole hex pairs, so the reply is rejected with
            // null.
            if (length < 0 || (length % 2) != 0)
            {
                return null;
            }
            string paramString       = System.Text.Encoding.ASCII.GetString(recvTele, offset, length);
            int    paramStringLength = paramString.Length;
            byte[] data              = new byte[paramStringLength/2];

            for (int i = 0; i + 1 < paramStringLength; i += 2)
            {
                byte value;
                // A pair that is not valid hex also rejects the whole reply.
                if (!byte.TryParse(paramString.Substring(i, 2),
                                   System.Globalization.NumberStyles.AllowHexSpecifier,
                                   System.Globalization.CultureInfo.InvariantCulture,
                                   out value))
                {
                    return null;
                }
                data[i / 2] = value;
            }

            return data;
        }


        /// <summary>
        /// Idle, Initializing and InProcess, then Finishing once the last request is sent or after
        /// a failure, and Finished briefly inside Finish; Error is held only while a failure box is
        /// shown.
        /// </summary>
        public enum UploadState
        {
            Idle          = 0,
            Initializing,
            InProcess,
            Finishing,
            Finished,
            Error
        }
    }
}
