/*
 * Sends a parameter block to a serial device in hex-encoded chunks and tracks the exchange as a
 * small state machine. InitializeDownload takes the byte array from the parameter service, sets
 * the end address to its length and starts the first chunk. Each further ProcessDownload call
 * sends the next chunk through TransferData. Once the final chunk is queued the state moves to
 * Resetting, so the next call sends the single-byte 'H' request through ResetDevice. Replies are
 * handed to EvaluateResponse, which turns "PS" codes into a status and reports failures in a
 * message box, and Finish clears the counters and reports success.
 */
using os = System.IO.Ports;
using wf = System.Windows.Forms;

using Telnelin.Services;
using Alrotra.Serial.TransactionService;
using Telnelin.TransactionService;
using Alrotra.PT.Parameter;
using Alrotra.StdProtocol;

using Properties = Alrotra.FDT.BCL148DTM.Properties;

namespace Alrotra.FDT.BCL148DTM
{
    public class DownloadHandler
    {
        private Lookup         lookup;

        private ISerialTransactionService transactionService;
        private ParameterDataService      parameterService;
        /// <summary>
        /// Snapshot of the parameter bytes being sent; its length becomes endAddress and
        /// TransferData indexes it directly.
        /// </summary>
        private byte[]                    parameterData;

        /// <summary>
        /// These three strings start every data request ("PT", checksum mode "3", parameter set
        /// type "0"); bccType also selects the branch taken in CalculateBCC.
        /// </summary>
        private string cmdPrefix;
        private string bccType;
        private string parameterSetType;
        /// <summary>
        /// startAddress plus bytesProcessed gives the next address to send; messageLength caps each
        /// chunk at 96 bytes, which become 192 hex characters in the request.
        /// </summary>
        private int    startAddress;
        private int    endAddress;
        private int    messageLength;
        private int    bytesProcessed;

        private DownloadState    state;
        private TransactionCB    responseHandler;
        private string           invokeId;
        /// <summary>
        /// 0 for success, a digit 0 to 9 taken from a "PSn" reply, or -1 for a missing or
        /// unrecognized reply; Finish shows the completion box only when it is 0.
        /// </summary>
        private int              lastResponseStatus;
        /// <summary>
        /// Indexed by that digit in GetStatusMessage, so the order must match the codes PS0 to PS9.
        /// </summary>
        private string[]         statusMessages = { "PS0: Valid Parameter Transmission", 
                                                    "PS1: Invalid Parameter Command",
                                                    "PS2: Invalid Command Length",
                                                    "PS3: Invalid Checksum Type",
                                                    "PS4: Received Checksum is Incorrect",
                                                    "PS5: Invalid Data Length",
                                                    "PS6: Invalid Data",
                                                    "PS7: Invalid Start Address",
                                                    "PS8: Invalid Parameter Set",
                                                    "PS9: Invalid Parameter Set Type"};

        private System.Globalization.CultureInfo culture;

        public DownloadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;

                // Both lookups may find nothing here; if the parameter service is missing,
                // InitializeDownload asks the lookup again.
                transactionService    = this.lookup.LookFor<ISerialTransactionService>();
                parameterService      = this.lookup.LookFor<ParameterDataService>();
                if (parameterService != null)
                {
                    parameterData = parameterService.TempData.Data.ToArray();
                }
            }
            
            responseHandler       = transactionCallback;

            cmdPrefix             = "PT";
            bccType               = "3";
            parameterSetType      = "0";
            startAddress          = 0;
            endAddress            = 0;
            messageLength         = 96;
            bytesProcessed        = 0;
            lastResponseStatus    = 0;
            // Culture for every resource string lookup below; callers can change it through the
            // Culture property.
            culture               = new System.Globalization.CultureInfo("EN-us");
            state                 = DownloadState.Idle;
        }


        public DownloadState State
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
            get { return culture;  }
            set { culture  = value; }
        }


        public void ProcessDownload()
        {

            // Advances the exchange by one step per call; Idle, Initializing, Finishing and Error
            // do nothing here.
            switch (state)
            {
                case DownloadState.InProcess:
                    {
                        TransferData();
                    }
                    break;
                    
                case DownloadState.Resetting:
                    {
                        ResetDevice();
                    }
                    break;

                case DownloadState.Finished:
                    {
                        state = DownloadState.Idle;
                    }
                    break;

                default:
                    break;
            }
        }


        public void InitializeDownload(string invokeId)
        {
            // Ignored unless Idle, so a second start while a download runs does not reset the
            // counters.
            if (state != DownloadState.Idle)
            {
                return;
            }

            state      = DownloadState.Initializing;
            InvokeId   = invokeId;

            if (parameterService == null && lookup != null)
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }

            if (parameterService != null)
            {
                // Data is fetched again on every start so that the current temporary parameter
                // values are sent, not those seen by the constructor.
                parameterData = parameterService.TempData.Data.ToArray();
            }

            if (parameterData != null)
            {
                // If no data is available, endAddress keeps its previous value (0 after
                // construction), and TransferData then sends nothing.
                endAddress = parameterData.Length;
            }

            bytesProcessed     = 0;
            lastResponseStatus = 0;
            state              = DownloadState.InProcess;

            ProcessDownload();
        }

        public void TransferData()
        {
            if (state != DownloadState.InProcess)
            {
                return;
            }

            // Example with 200 bytes: successive calls use next 0, 96 and 192 with ranges 96, 96
            // and 8.
            int    next      = startAddress + bytesProcessed;      
            // Flag byte in the request: '1' while more chunks follow, '0' on the final chunk.
            byte   pType     = (byte)'1';

            eRequestType retourFlag = eRequestType.MSG_RETURN_VOID;
            TransactionCB             receiveCB = responseHandler;
            string                    tId = System.Guid.NewGuid().ToString("D");

            if (endAddress > next)
            {
                int remaining = endAddress - next;
                int range     = System.Math.Min(remaining, messageLength);

                // Final chunk: switch to Resetting before sending so the following ProcessDownload
                // call goes to ResetDevice.
                if ((next + range) >= endAddress)
                {
                    state  = DownloadState.Resetting;
                    pType  = (byte)'0';
                }

                System.Collections.Generic.List<byte> request = new System.Collections.Generic.List<byte>();
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(cmdPrefix));
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(bccType));
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(parameterSetType));
                request.Add(pType);
                // Start address as decimal text padded to three digits, e.g. 96 becomes "096".
                request.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}", next).PadLeft(3, '0')));

                // Add the parameters
                for (int i = next; i < next + range; i++)
                {
                    // Each byte becomes two lowercase hex characters, e.g. 10 becomes "0a".
                    string s = string.Format("{0:x}", parameterData[i]).PadLeft(2, '0');
                    request.AddRange(System.Text.Encoding.ASCII.GetBytes(s));
                }

                // The checksum covers every byte added so far, from the prefix through the data,
                // and is appended as one byte.
                request.Add(CalculateBCC(request.ToArray()));

                transactionService.TransactionRequest(tId, request.ToArray(), null, receiveCB, 10, retourFlag);

                // Advanced only after the request is queued, so the next call starts where this
                // chunk ended.
                bytesProcessed += range;
            }

        }

        public void ResetDevice()
        {
            if (state != DownloadState.Resetting)
            {
                return;
            }

            // The reset request uses the invoke id given to InitializeDownload as its transaction
            // id, unlike the per-chunk GUIDs.
            string invokeId = this.invokeId;
            eRequestType retourFlag = eRequestType.MSG_RETURN_VOID;

            transactionService.TransactionRequest(invokeId, new byte[] { (byte)'H' }, null, responseHandler, 10, retourFlag);
            // Finishing makes EvaluateResponse look for an "S" in the next reply instead of a PS
            // code.
            state = DownloadState.Finishing;
        }


        public void EvaluateResponse(byte[] recvTele)
        {
            // No reply: Error is set briefly only so ShowMessage picks the error box, then the
            // download ends in Finishing with status -1.
            if (recvTele == null)
            {
                state = DownloadState.Error;
            
                ShowMessage(Properties.Resources.ResourceManager.GetString("MsgVerifyConnection",
                                                                           culture));

                state = DownloadState.Finishing;
                lastResponseStatus = -1;
                return;
            }

            string result = System.Text.Encoding.ASCII.GetString(recvTele);

            if (state == DownloadState.Finishing)
            {
                // In Finishing an "S" anywhere in the reply counts as success; any other reply
                // leaves the status unchanged.
                if (System.Text.RegularExpressions.Regex.IsMatch(result, "S"))
                {
                    lastResponseStatus = 0;
                }
            }
            else
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(result, "^PS[0-9]"))
                {
                    // The third byte is the ASCII digit after "PS", so "PS4" gives status 4.
                    lastResponseStatus = recvTele[2] - (byte)'0';
                }
                else if (result != string.Empty)
                {
                    // Any other non-empty reply is a failure; an empty reply keeps the previous
                    // status.
                    lastResponseStatus = -1;
                }
            }

            // A failure sets Error only while ShowMessage runs, then leaves the state at Finishing
            // so ProcessDownload sends no more chunks.
            if (lastResponseStatus != 0)
            {
                state = DownloadState.Error;
                ShowMessage(GetStatusMessage());

                state = DownloadState.Finishing;
            }
        }

        /// <summary>
        /// Asks the user to confirm a download and returns Yes or No from the message box.
        /// </summary>
        public wf::DialogResult AskForDownload()
        {
            string caption = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption",
                                                                            culture);

            return wf::MessageBox.Show(Properties.Resources.ResourceManager.GetString("MsgAskForDataDownload",
                                                                                      culture),
                                       caption,
                                       wf::MessageBoxButtons.YesNo,
                                       wf::MessageBoxIcon.Question);

        }

        public void ShowMessage(string message)
        {
            wf::MessageBoxIcon icon   = wf::MessageBoxIcon.Asterisk;
            string             caption = Properties.Resources.ResourceManager.GetString("MsgDataDownloadCaption",
                                                                                       culture);
            string             text   = string.Empty;

            // The box text depends on the state, not the argument: Finished shows the completion
            // text, Error shows the failure text followed by message, and any other state shows
            // nothing.
            switch (state)
            {
                case DownloadState.Finished:
                    {
                        text = Properties.Resources.ResourceManager.GetString("MsgDownloadComplete",
                                                                              culture);
                    }
                    break;

                case DownloadState.Error:
                    {
                        text  = Properties.Resources.ResourceManager.GetString("MsgCanNotSendParameter",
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
            // -1 has no table entry, so it gets a fixed text; other values are 0 to 9 from a PS
            // reply.
            if (lastResponseStatus == -1)
            {
                return "Download Failed due to an unexpected error";
            }

            return statusMessages[lastResponseStatus];
        }

        public void Finish()
        {
            invokeId           = string.Empty;
            startAddress       = 0;
            bytesProcessed     = 0;
            // Finished is set only so ShowMessage shows the completion box, then the handler
            // returns to Idle, ready for a new InitializeDownload.
            state              = DownloadState.Finished;

            if (lastResponseStatus == 0)
            {
                ShowMessage(string.Empty);
            }

            state              = DownloadState.Idle;
        }

        /// <summary>
        /// XOR of all bytes, kept to 7 bits, then moved into a printable range chosen by bccType.
        /// Example: 'P' (0x50) and 'T' (0x54) XOR to 0x04, which is below ' ' and so becomes 0x24
        /// in modes 2 and 3.
        /// </summary>
        private byte CalculateBCC(byte[] message)
        {
            byte sum = 0;

            foreach (byte e in message)
            {
                sum ^= e;
            }

            sum &= 0x7F;

            switch (System.Convert.ToInt32(bccType))
            {
                case 1:
                    {
                        // Mode 1 keeps the result between '0' and 'o': values below 0x30 get 0x30
                        // added, and values above 0x6F lose 0x10.
                        if (sum < '0')
                        {
                            sum += (byte)'0';
                        }
                        else if (sum > 'o')
                        {
                            sum -= 0x10;
                        }
                    }
                    break;

                case 2:
                    {
                        if (sum < ' ')
                        {
                            sum += (byte)' ';
                        }
                    }
                    break;

                case 3:
                    {
                        if (sum < ' ')
                        {
                            sum += (byte)' ';
                        }
                        else if (sum == 0x7F)
                        {
                            // Mode 3 also maps 0x7F, which is not printable, to a space.
                            sum = (byte)' ';
                        }
                    }
                    break;

                default:
                    break;
            }

            return sum;
        }

        /// <summary>
        /// Idle, Initializing and InProcess, then Resetting after the last chunk, Finishing after
        /// the reset request, and Finished briefly inside Finish before returning to Idle; Error is
        /// held only while a failure box is shown.
        /// </summary>
        public enum DownloadState
        {
            Idle          = 0,
            Initializing,
            InProcess,
            Resetting,
            Finishing,
            Finished,
            Error
        }
    }
}
