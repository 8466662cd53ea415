/*
 * Sends the parameter bytes held by ParameterDataService to the device as a series of ASCII "PT"
 * telegrams. Each telegram covers a run of whole parameters spanning at most 96 bytes.
 * InitializeDownload takes the current data, works out where it ends and sends the first telegram.
 * Each later telegram is sent only when ProcessDownload is called again while the state is still
 * InProcess, and EvaluateResponse reads each reply and switches to Finishing on failure. The last
 * telegram carries the caller's invoke id and also switches to Finishing; Finish then resets the
 * handler to Idle and shows a completion message if no error was recorded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Services;
using Telnelin.Threading;
using BelmeVio.Parameter;
using Alrotra.FDT.CR1xxDTM.Properties;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using TransactionCB = Telnelin.TransactionService.TransactionCB;

namespace Alrotra.FDT.CR1xxDTM
{
    public class DownloadHandler
    {
        #region variables

        /// <summary>
        /// Normal path is Idle, Initializing, InProcess, Finishing. Finished and Error are set only
        /// briefly, around a ShowMessage call, to choose which dialog appears.
        /// </summary>
        public enum DownloadState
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
        /// Fixed header fields of every telegram: command "PT", checksum type "3" (also selects the
        /// CalculateBCC branch) and parameter set type "0".
        /// </summary>
        private readonly string cmdPrefix;
        private readonly string bccType;
        private readonly string parameterSetType;

        private int startAddressBytes;
        /// <summary>
        /// One past the last byte of the last parameter; a package reaching this address is the
        /// last one.
        /// </summary>
        private int endAddressBytes;

        /// <summary>
        /// Largest span of parameter bytes per telegram; each byte goes out as two hex characters,
        /// so up to 192 data characters.
        /// </summary>
        private readonly int messageLength;

        /// <summary>
        /// Index into ParametersInformation of the first parameter of the next package; it moves
        /// only when a package is cut short.
        /// </summary>
        private int parameterIndexToProcess;
        private DownloadState state;

        private readonly TransactionCB responseHandler;

        /// <summary>
        /// Indexed by the digit after "PS" in a device reply, so codes 0 to 9 map onto these ten
        /// entries.
        /// </summary>
        private readonly string[] statusMessages = {"PS0: Valid Parameter Transmission",
            "PS1: Invalid Parameter Command",
            "PS2: Invalid Command Length",
            "PS3: Invalid Checksum Type",
            "PS4: Received Checksum is Incorrect",
            "PS5: Invalid Data Length",
            "PS6: Invalid Data",
            "PS7: Invalid Start Address",
            "PS8: Invalid Parameter Set",
            "PS9: Invalid Parameter Set Type"};

        /// <summary>
        /// Id of the whole download; used only for the last telegram, while earlier telegrams get
        /// fresh GUIDs.
        /// </summary>
        private string invokeId;

        /// <summary>
        /// 0 means success, 1 to 9 a PS code from the device, and -1 no reply, too many retries or
        /// another unexpected reply.
        /// </summary>
        private int lastResponseStatus;

        private CultureInfo culture;
        #endregion

        #region ctor

        public DownloadHandler(Lookup lookup, TransactionCB transactionCallback)
        {
            if (lookup != null)
            {
                this.lookup = lookup;
                transactionService = this.lookup.LookFor<ISerialTransactionService>();
                parameterService = this.lookup.LookFor<ParameterDataService>();

                if (parameterService != null)
                {
                    // Taken again in InitializeDownload, so each download sends the bytes as they
                    // are when it starts.
                    parameterData = parameterService.TempData.Data.ToArray();
                }
            }

            responseHandler = transactionCallback;
            cmdPrefix = "PT";
            bccType = "3";
            parameterSetType = "0";
            startAddressBytes = 0;
            endAddressBytes = 0;
            messageLength = 96;
            parameterIndexToProcess = 0;
            lastResponseStatus = 0;
            // Used for every resource string lookup; callers can replace it through Culture.
            culture = new CultureInfo("EN-us");
            state = DownloadState.Idle;
        }

        #endregion

        #region props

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

        public CultureInfo Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        #endregion

        #region methods

        /// <summary>
        /// Drives one step: sends the next package while InProcess. Finishing and Error send
        /// nothing, so a finished or failed run sends no more telegrams.
        /// </summary>
        public void ProcessDownload()
        {
            switch (state)
            {
                case DownloadState.InProcess:
                    TransferData();
                    break;
                case DownloadState.Finishing:
                case DownloadState.Error:
                    break;
                case DownloadState.Finished:
                    state = DownloadState.Idle;
                    break;
            }
        }

        /// <summary>
        /// Ignored unless Idle, so a second call during a running download does not restart it.
        /// </summary>
        public void InitializeDownload(string invokeId)
        {
            if (state != DownloadState.Idle)
            {
                return;
            }

            state = DownloadState.Initializing;
            InvokeId = invokeId;

            // Retries the lookup in case the service was not registered when the handler was
            // built.
            if (parameterService == null && lookup != null)
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }

            if (parameterService != null)
            {
                parameterData = parameterService.TempData.Data.ToArray();

                if (parameterData != null)
                {
                    // End address comes from the last parameter entry, e.g. address 80 and length
                    // 30 give 110.
                    endAddressBytes = parameterService.ParametersInformation.Last().Address + parameterService.ParametersInformation.Last().Length;
                }
            }

            parameterIndexToProcess = 0;
            lastResponseStatus = 0;

            state = DownloadState.InProcess;
            ProcessDownload();
        }

        /// <summary>
        /// Gathers parameters from parameterIndexToProcess until their span would exceed
        /// messageLength. Example with parameters at 0/40, 40/40, 80/30 (address/length): the first
        /// call sends bytes 0..79 and stops at index 2 (span 110 &gt; 96); the next call sends
        /// 80..109 and, since 80 + 30 reaches 110, marks it as the last.
        /// </summary>
        public void TransferData()
        {
            if (state != DownloadState.InProcess)
            {
                return;
            }
                
            int startAddress = 0;

            // '1' in the header means more telegrams follow; '2' marks the last one.
            byte headerParameterId = Convert.ToByte('1');  //Meaning: this is not the last TransactionRequest
            eRequestType requestType = eRequestType.Queued;
            var transactionCB = responseHandler;
            uint transactionTO = 10; //10s timeout
            string localInvokeId = Guid.NewGuid().ToString("D");
            List<ParameterInfo> infos = parameterService.ParametersInformation;

            int dataLength = 0;

            for (int i = parameterIndexToProcess; i < infos.Count; i++)
            {
                if (i == parameterIndexToProcess)
                { //begin of package mus be first address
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

            // A package reaching endAddressBytes is the last, so the state moves to Finishing and
            // the next ProcessDownload sends nothing.
            if (startAddress + dataLength >= endAddressBytes)
            {
                state = DownloadState.Finishing;
                headerParameterId = Convert.ToByte('2'); //Meaning: this is the last TransactionRequest
                localInvokeId = invokeId;
                transactionTO = 60; //Larger timeout for last command
            }
                
            var dataEntry = new List<Byte>();
            dataEntry.AddRange(Encoding.ASCII.GetBytes(cmdPrefix));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(bccType));
            dataEntry.AddRange(Encoding.ASCII.GetBytes(parameterSetType));
            dataEntry.Add(headerParameterId);
            // Start address is written in decimal, padded to three digits ("080"); PadLeft never
            // shortens, so addresses above 999 take more digits.
            dataEntry.AddRange(Encoding.ASCII.GetBytes(string.Format("{0}", startAddress).PadLeft(3, '0')));

            for (int i = startAddress; i < startAddress + dataLength; i++)
            {
                // Each byte becomes two lowercase hex characters, e.g. 10 gives "0a".
                string dataByteHex = string.Format("{0:x}", parameterData[i]).PadLeft(2, '0');
                  
               dataEntry.AddRange(Encoding.ASCII.GetBytes(dataByteHex));
            }
               
            // Checksum covers the whole telegram built so far, header included, and is appended as
            // the final byte.
            dataEntry.Add(CalculateBCC(dataEntry.ToArray()));

            transactionService.TransactionRequest(localInvokeId, dataEntry.ToArray(), null, transactionCB, transactionTO, requestType);
        }

        /// <summary>
        /// Records the outcome of one telegram. A reply starting "PS" plus a digit sets
        /// lastResponseStatus to that digit (PS0 counts as success). Any other non-empty reply
        /// re-performs the command up to its retry limit before giving up with -1; an empty reply
        /// changes nothing.
        /// </summary>
        public void EvaluateResponse(Telnelin.TransactionService.ITransactionCommand command)
        {
            byte[] receivedTelegram = command.RecvTele;

            if (receivedTelegram == null)
            {
                state = DownloadState.Error; //No response
                ShowMessage(Resources.ResourceManager.GetString("MsgVerifyConnection", culture));
                // Error is set only so ShowMessage shows the error dialog; Finishing then stops
                // further telegrams and keeps the check below from showing a second message.
                state = DownloadState.Finishing;
                lastResponseStatus = -1;
            }
            else
            {
                string message = Encoding.ASCII.GetString(receivedTelegram);
                if (Regex.IsMatch(message, "^PS[0-9]"))  //format for error response
                {
                    lastResponseStatus = receivedTelegram[2] - '0';
                }
                else if (message != String.Empty)
                {
                    // Re-sends the same command while PerformCount is 3 or less; past that the
                    // download fails with -1.
                    var transactionCommand = command as TransactionCommand;
                    //perform again
                    if (transactionCommand.PerformCount <= 3)
                    {
                        transactionCommand.Perform();//Perform the command again if the limit is not reach.
                    }
                    else
                    {
                        lastResponseStatus = -1; //Simulated custom error
                    }
                }
            }

            // Reports failures only while InProcess; a failed last telegram leaves the state at
            // Finishing, and Finish then skips the completion message because the status is not 0.
            if (lastResponseStatus != 0 && state == DownloadState.InProcess)
            {
                state = DownloadState.Error;
                ShowMessage(GetStatusMessage());
                state = DownloadState.Finishing;
            }
        }


        public DialogResult AskForDownload()
        {
            string caption = Resources.ResourceManager.GetString("MsgDataDownloadCaption", culture);

            DialogResult res = MessageBox.Show(
                Resources.ResourceManager.GetString("MsgAskForDataDownload", culture),
                caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            return res;
        }

        /// <summary>
        /// Shows a dialog only when the state is Error or Finished; in any other state it returns
        /// without showing anything, which is why callers set the state first. In Error the message
        /// is appended below a fixed heading.
        /// </summary>
        public void ShowMessage(string message)
        {
            MessageBoxIcon mboxIcon = MessageBoxIcon.Asterisk;
            string caption = Resources.ResourceManager.GetString("MsgDataDownloadCaption", culture);
            string text = string.Empty;

            switch (state)
            {
                case DownloadState.Error:
                    {
                        text = Resources.ResourceManager.GetString("MsgCanNotSendParameter", culture);
                        text += Environment.NewLine + Environment.NewLine;
                        text += message;

                        mboxIcon = MessageBoxIcon.Hand;
                        break;
                    }
                case DownloadState.Finished:
                    {
                        text = Resources.ResourceManager.GetString("MsgDownloadComplete", culture);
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
        /// Precondition: lastResponseStatus is -1 or 0 to 9, the range of statusMessages.
        /// </summary>
        public string GetStatusMessage()
        {
            if (lastResponseStatus == -1)
            {
                return "Download Failed due to an unexpected error";
            }

            return statusMessages[lastResponseStatus];
        }

        /// <summary>
        /// Finished is set only for the success dialog, and the handler ends Idle so
        /// InitializeDownload can start again.
        /// </summary>
        public void Finish()
        {
            invokeId = string.Empty;
            startAddressBytes = 0;
            parameterIndexToProcess = 0;
            state = DownloadState.Finished;
            if (lastResponseStatus == 0)
            {
                ShowMessage(string.Empty);
            }
            state = DownloadState.Idle;
        }


        /// <summary>
        /// XORs every byte, keeps the low 7 bits, then shifts the value by checksum type into a
        /// readable range. With type 3: 0x05 becomes 0x25, 0x7F becomes 0x20 and 0x41 stays as is.
        /// Other type values leave the masked XOR unchanged.
        /// </summary>
        private byte CalculateBCC(byte[] message)
        {
            // This function calculates the BCC of the transfer telegram.
            byte bcc = 0;

            foreach (byte b in message)
            {
                bcc ^= b;
            }

            bcc &= 0x7F;

            switch (Convert.ToInt32(bccType))
            {
                case 1:  // Only readable Chars allowed
                    if (bcc < 0x30)
                    {
                        bcc = (byte)(bcc + 0x30);
                    }
                    else if (bcc > 0x6F)
                    {
                        bcc = (byte)(bcc - 0x10);
                    }
                    break;
                case 2:
                    if (bcc < 0x20) 
                    {
                        bcc = (byte) (bcc + 0x20);
                    }
                    break;
                case 3:
                    if (bcc < 0x20)
                    {
                        bcc = (byte)(bcc + 0x20);
                    }

                    else if (bcc == 0x7F)
                    {
                        bcc = 0x20;
                    }
                    break;
            }
             
            return bcc;
        }

        #endregion
    }
}
