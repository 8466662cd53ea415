using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Timers;

namespace Alrotra.CR50.FirmwareReload
{
    /// <summary>
    /// The reload service provide methods to reload firmware to the device
    /// </summary>
    public class ReloadService : IReloadService
    {
        #region Public Methods
        /// <summary>
        /// Constructor of ReloadService
        /// </summary>
        public ReloadService()
        {
            this.portName = "COM1";
            this.baudRateListIndex = 0;
            // The connect loop walks this list in order, returning to 115200 between entries, so
            // the order sets the detection sequence.
            this.baudRateList = new int[] { 9600, 19200, 38400, 57600, 115200 };
            this.baudRate = this.baudRateList[this.baudRateListIndex];

            this.portNameList = new List<string>();

            this.fileInfo = new FileInfo();

            this.actTimeout = new System.Timers.Timer(1000);
            // Each tick counts one missed ACK; the handler runs on a thread-pool thread, not the
            // update thread.
            this.actTimeout.Elapsed += this.OnActTimeoutTimedEvent;
        }        

        /// <summary>
        /// Port Name
        /// </summary>
        public string PortName
        {
            get
            {
                return this.portName;
            }
            set
            {
                this.portName = value;
            }
        }

        /// <summary>
        /// BaudRate
        /// </summary>
        public int BaudRate
        {
            get
            {
                return this.baudRate;
            }
            set
            {
                this.baudRate = value;
            }
        }

        /// <summary>
        /// Reload File Name
        /// </summary>
        public string ReloadFile
        {
            get
            {
                return this.reloadFileName;
            }
            set
            {
                this.reloadFileName = value;
            }
        }

        /// <summary>
        /// Set the callback to initialize the progress bar
        /// </summary>
        public void SetInitProgressCallback(InitProgressCallback initProgressCB)
        {
            this.initProgressCallback = initProgressCB;
        }

        /// <summary>
        /// Set the callback to update the progress bar
        /// </summary>
        public void SetUpdateProgressCallback(UpdateProgressCallback updateProgressCB)
        {
            this.updateProgressCallback = updateProgressCB;
        }

        /// <summary>
        /// SetStatusMessageCallback
        /// </summary>
        public void SetStatusMessageCallback(StatusMessageCallback statusMessageCB)
        {
            this.statuMessageCallback = statusMessageCB;
        }

        /// <summary>
        /// SetFinishedCallback
        /// </summary>
        public void SetFinishedCallback(ReloadFinishedCallback reloadFinishedCB)
        {
            this.reloadFinishedCallback = reloadFinishedCB;
        }

        /// <summary>
        /// SetFileInfoCallback
        /// </summary>
        public void SetFileInfoCallback(FileInfoCallback fileInfoCB)
        {
            this.fileInfoCallback = fileInfoCB;
        }

        /// <summary>
        /// Initialize the reload setting and check the reload file
        /// </summary>
        /// <returns>Returns if the reload setting and file is ok</returns>
        public bool InitializeReload(string reloadFile, string comPortName)
        {
            bool result = false;
            this.portName = comPortName;

            this.portNameList.Clear();
            // Ports present now are remembered so that a port appearing later can be picked when
            // the port is opened.
            this.portNameList.AddRange(SerialPort.GetPortNames());

            // Check firmware file
            if (!File.Exists(reloadFile))
            {
                // A missing file throws here rather than returning false.
                throw new FileNotFoundException("The specified file could not be found", reloadFile);
            }
            
            this.fileBuffer = null;
            this.reloadFileName = reloadFile;

            if (this.CheckReloadFile())
            {
                // Read firmware file without parsing
                result = this.ReadFirmwareFile(this.reloadFileName);
            }

            // Leaves no port open after initialising, whatever the result.
            this.CloseComPort();
            return result;
        }

        /// <summary>
        /// Start a thread to connect and update the device
        /// </summary>
        /// <returns>Returns the retrun value of Update method</returns>
        public bool StartReloadProcess()
        {
            // Make sure to close the port first    
            this.CloseComPort();

            // Start process
            this.baudRateListIndex = 0;
            this.baudRate = this.baudRateList[this.baudRateListIndex];
            this.runConnectThread = true;
            this.connectProcessThread = new Thread(this.ConnectProcess);
            this.connectProcessThread.Start();
            // Always true here, since the flag was just set; connect failures are reported through
            // the finished callback.
            return this.runConnectThread;
        }

        /// <summary>
        /// Terminate update process of the device
        /// </summary>
        public void TerminateReloadProcess()
        {
            // Rerminate process           
            this.runConnectThread = false;
            this.continueUpdateThread = false;
            this.actTimeout.Stop();
            if (this.connectProcessThread != null)
            {
                // Stop upload process
                var ms = 1000;
                // The connect thread gets one second to notice the cleared flag before it is
                // aborted.
                if (!this.connectProcessThread.Join(ms))
                {
                    this.connectProcessThread.Abort();
                }
            }
            if (this.processUpdateThread != null)
            {
                this.processUpdateThread.Join(1000);
            }
            this.CloseComPort();
            this.isCMDReceived = false;
            this.failtime = 0;
            this.numOfBlocksending = 0;
            this.transferType = TransferMode.Request_Connect;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The timed event for ack response
        /// </summary>
        void OnActTimeoutTimedEvent(object source, ElapsedEventArgs e)
        {
            // After five missed ACKs the update thread sees the fail state and ends the reload
            // with status -1.
            if (this.ackFailtime >= 5)
            {
                this.transferType = TransferMode.Request_fail;
                this.actTimeout.Stop();
                this.ackFailtime = 0;
                SetStatusMessage("ACK Timeout: NO ACK resonse 5 times");
                return;
            }
            this.ackFailtime++;
            // Setting isCMDReceived makes the update thread resend the request for the current
            // step.
            switch (this.transferType)
            {
                case TransferMode.Request_BootStatus:
                    // Retry to send BootStatus
                    this.transferType = TransferMode.Request_BootStatus;
                    this.isCMDReceived = true;
                    break;
                case TransferMode.Request_SendFWCmd:
                case TransferMode.Request_SendFW:
                    // Retry to send packet
                    this.transferType = TransferMode.Request_SendFWCmd;
                    this.isCMDReceived = true;
                    break;
                default:
                    break;
            };
        }

        /// <summary>
        /// Check the existing of the reload file.
        /// </summary>
        /// <returns>Returns true means the reload file exist, false means the reload file is not existed or not specified.</returns>
        private bool CheckReloadFile()
        {
            return (this.reloadFileName != string.Empty) && File.Exists(this.reloadFileName);
        }
        
        /// <summary>
        /// Read reload file
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <returns>if reading file successfully return ture, else return false</returns>
        private bool ReadFirmwareFile(string fileName)
        {
            bool retValue = false;

            if (!this.CheckReloadFile())
            {
                SetStatusMessage(string.Format("Firmware File {0} not found", fileName));
                return retValue;
            }

            using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                // Reading file
                SetStatusMessage(string.Format("Reading Firmware File {0}", fileName));
                try
                {
                    // Get file length
                    this.fileLength = (int)fs.Length;
                    this.fileBuffer = new byte[this.fileLength];

                    // Only read the buffer until the file is all read            
                    int Bytes = 0, Down = 0;
                    // Read may return fewer bytes than asked, so it loops until the whole file is
                    // in the buffer or a read returns zero.
                    while ((Bytes = fs.Read(this.fileBuffer, Down, this.fileLength - Down)) > 0)
                    {
                        Down = Down + Bytes;
                    }
                    retValue = true;
                }
                finally
                {
                    fs.Close();
                }
            }

            // Get the file information
            if (this.fileBuffer != null)
            {
                if (this.fileBuffer.Length > 0)
                {
                    if (this.fileInfo.SearchInBuffer(this.fileBuffer))
                    {
                        // File info is reported only when the series marker was found; the file is
                        // accepted either way.
                        SetFileInfo(this.fileInfo.Series, this.fileInfo.Version, this.fileInfo.Date);    
                    }
                }
            }
            
            if (retValue)
            {
                // Reading file successfully
                SetStatusMessage(string.Format("Ready for Firmare Reload", string.Empty));
            }
            else
            {
                // Reading file failedly
                SetStatusMessage(string.Format("Reading Firmare Reload Failed", string.Empty));
            }
            return retValue;           
        }

        /// <summary>
        /// Close com port if com port is opended
        /// </summary>
        private void CloseComPort()
        {
            if (this.comPortOpened)
            {
                this.serialPort.Close();
                this.serialPort.Dispose();
                this.comPortOpened = false;
            }
        }

        /// <summary>
        /// Open serial port with the given data received handler
        /// </summary>
        private void InitAndOpenComPort(SerialDataReceivedEventHandler eventHandler)
        {
            // Open com port      
            try
            {
                
                // A port that was not in the list taken at initialisation overrides the chosen
                // port name, and the first such port wins.
                foreach (var pn in SerialPort.GetPortNames())
                {
                    if (!portNameList.Contains(pn))
                    {
                        PortName = pn;
                        break;
                    }
                }

                this.serialPort = new SerialPort();
                this.serialPort.DataReceived += new SerialDataReceivedEventHandler(eventHandler);
                this.serialPort.PortName = this.portName;
                this.serialPort.BaudRate = this.baudRate;
                this.serialPort.Parity = Parity.None;
                this.serialPort.DataBits = 8;
                this.serialPort.StopBits = StopBits.One;
                this.serialPort.ReadTimeout = 1000;
                // The write timeout shrinks as the baud index rises, e.g. 2500 ms at index 0 and
                // 500 ms at index 4.
                this.serialPort.WriteTimeout = 500 * (this.baudRateList.Length - this.baudRateListIndex);
                this.serialPort.Open();
                this.comPortOpened = true;
            }
            catch (Exception)
            {
                this.comPortOpened = false;
                this.serialPort.Dispose();
                SetStatusMessage(string.Format("Open Com Port {0} failed", this.portName));
                // A failed open reports -1 here; the connect loop then stops because the port is
                // not open.
                SetReloadFinished(-1);
            }
        }

        /// <summary>
        /// Open serial interface.
        /// </summary>
        private void StartOpenComInterface()
        {
            this.InitAndOpenComPort(this.SerialPort_DataReceived);
        }

        /// <summary>
        /// Connect on the port setting
        /// </summary>
        private void ConnectProcess()
        {
            var shownStr = string.Format("Connecting on {0}", this.portName);
            SetStatusMessage(shownStr);

            // Waits a second before the first attempt.
            System.Threading.Thread.Sleep(1000);
            while (this.runConnectThread)
            {
                // Open serial port and establish connecting      
                shownStr += " .";
                SetStatusMessage(shownStr);

                this.StartOpenComInterface();
                if (this.serialPort == null || !this.serialPort.IsOpen)
                {                    
                    break;
                }
                this.FlushRX();
                try
                {
                    // The device answers "ACK" on the data-received handler, which sets
                    // isConnectACK and starts the update thread.
                    this.serialPort.Write("MXN");
                }
                catch (Exception)
                {
                    SetStatusMessage(string.Format("Connection failed on {0}", this.portName));
                    SetReloadFinished(-1);
                    this.runConnectThread = false;
                    break;
                }

                // Allows 150 ms for the connect ACK to arrive before this attempt is judged a
                // failure.
                Thread.Sleep(150);

                if (this.isConnectACK)
                {
                    this.isConnectACK = false;
                    this.count115200 = 0;                    
                    // The connect thread ends here; the update thread started by the handler
                    // carries on the transfer.
                    return;
                }
                else
                {
                    // ReConnecting COM Port and change baudrate to auto detect firmware
                    this.serialPort.Close();
                    this.serialPort.Dispose();
                    do { } while (this.serialPort != null && this.serialPort.IsOpen);
                }

                // Attempts alternate with 115200: any other rate is followed by 115200, and after
                // the second 115200 try in a row the next rate in the list is used.
                if (this.baudRate != 115200)
                {
                    this.count115200 = 0;
                    this.baudRate = 115200;
                }
                else
                {
                    this.count115200++;
                    // Example: the sequence runs 9600, 115200, 115200, 19200, 115200, 38400 and so
                    // on until the list runs out.
                    if (this.count115200 > 1)
                    {
                            this.baudRateListIndex++;
                            if (this.baudRateListIndex >= this.baudRateList.Length)
                            {
                                SetStatusMessage(string.Format("Connection failed on {0}", this.portName));
                                SetReloadFinished(-1);
                                this.runConnectThread = false;
                                break;
                            }
                            this.baudRate = this.baudRateList[this.baudRateListIndex];                    
                    }
                }
            }
        }        
        
        /// <summary>
        /// Check the Event thread and start handle the event if the device is in programming mode
        /// </summary>
        private void UpdateProcess()
        {
            while (this.continueUpdateThread)
            {
                // The fail state is set by the ACK timer; it closes the port and reports -1.
                if (this.transferType == TransferMode.Request_fail)
                {
                    this.continueUpdateThread = false;
                    this.failtime = 0;
                    this.numOfBlocksending = 0;
                    this.transferType = TransferMode.Request_Connect;
                    this.serialPort.Close();
                    SetReloadFinished(-1);
                    continue;
                }

                // isCMDReceived is a one-shot flag: each case clears it so a request is written
                // only once until a reply or timeout sets it again.
                if (this.isCMDReceived)
                {
                    switch (this.transferType)
                    {
                        case TransferMode.Request_BootStatus:
                            this.isCMDReceived = false;
                            this.actTimeout.Start();
                            this.FlushRX();
                            // Each request flushes pending input first, so a stale reply cannot be
                            // read as the answer.
                            this.serialPort.Write("CTR");
                            break;
                        case TransferMode.Request_BlockSize:
                            this.isCMDReceived = false;
                            this.actTimeout.Start();
                            this.FlushRX();
                            this.serialPort.Write("BLK");
                            break;
                        case TransferMode.Request_SendFWCmd:
                            // Send SFD command
                            this.actTimeout.Start();
                            this.isCMDReceived = false;
                            this.FlushRX();
                            this.serialPort.Write("SFD");
                            break;
                        case TransferMode.Request_SendFW:
                            // Send firmware block
                            this.actTimeout.Start();
                            this.isCMDReceived = false;
                            this.FlushRX();
                            SendingFW();
                            break;
                        // "FUC" is sent without starting the ACK timer; any reply ends the reload
                        // as finished.
                        case TransferMode.Request_finished:
                            this.isCMDReceived = false;
                            this.FlushRX();
                            this.serialPort.Write("FUC");
                            break;                        
                    }
                }
                Thread.Sleep(10);
            }
        }      

        /// <summary>
        /// Handle SFD received command from device and sending firmware to device
        /// </summary>
        private void SendingFW()
        {
            ushort checkSum = 0;
            int actualLength = 0;
            // Every packet is blockSize + 6 bytes: a 2-byte block number, a 2-byte length, the
            // data and a 2-byte checksum.
            int packetLength = this.blockSize + 6;
            if (this.numOfBlocksending < this.totalBlock - 1)
            {
                actualLength = this.blockSize + 4;
            }
            else if (this.numOfBlocksending == this.totalBlock - 1)
            {
                // The last block carries only the remainder, e.g. a 5000-byte file with 2048-byte
                // blocks sends 904 bytes in block 2.
                actualLength = (this.fileOffset > 0 ? this.fileOffset : this.blockSize) + 4;
            }
            
            byte[] prepareData = new byte[packetLength];
            byte[] numberBytes = BitConverter.GetBytes(this.numOfBlocksending);
            // The length field is the packet size minus the checksum, stored high byte first like
            // the block number.
            byte[] lenBytes = BitConverter.GetBytes(packetLength - 2);
            prepareData[0] = numberBytes[1];
            prepareData[1] = numberBytes[0];
            prepareData[2] = lenBytes[1];
            prepareData[3] = lenBytes[0];
            for (int i = 0; i < actualLength - 4; i++)
            {
                prepareData[4 + i] = this.fileBuffer[i + this.numOfBlocksending * this.blockSize];
            }
            if (this.numOfBlocksending == this.totalBlock - 1)
            {
                // Fill the rest of the last packet
                for (int i = actualLength; i < this.blockSize - 2; i++)
                {
                    prepareData[i] = 0xff;
                }
            }
            // The checksum is a 16-bit sum of every byte before it, wrapping on overflow, sent
            // high byte first.
            for (int i = 0; i < packetLength - 2; i++)
            {
                checkSum += prepareData[i];
            }
            byte[] checkSumBytes = BitConverter.GetBytes(checkSum);
            prepareData[packetLength - 2] = checkSumBytes[1];
            prepareData[packetLength - 1] = checkSumBytes[0];
            this.serialPort.Write(prepareData, 0, (packetLength));
        }
        
        /// <summary>
        /// Handle SerialPort.DataReceived event, this action will start before ConectProcess.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var ret = false;
            var indicate = new byte[10];
            var length = this.serialPort.BytesToRead;

            // Only a reply of exactly three waiting bytes is read; any other count leaves indicate
            // all zeros, which is neither ACK nor a boot status.
            if (length == 3)
            {
                for (int i = 0; i < length; i++)
                {
                    indicate[i] = (byte)this.serialPort.ReadByte();
                }

                ret = this.IsACK(indicate);
            }

            switch (this.transferType)
            {
                case TransferMode.Request_Connect:
                    if (ret)
                    {
                        SetStatusMessage(string.Format("Connection Initialized", string.Empty));
                        this.failtime = 0;
                        this.ackFailtime = 0;
                        this.isConnectACK = true;
                        this.transferType = TransferMode.Request_BootStatus;
                        this.continueUpdateThread = true;
                        this.bootype = BootType.None;
                        // If somehow we won't receive the event from device
                        // We send BootStatus request command after connect
                        this.isCMDReceived = true;
                        this.FlushRX();
                        this.processUpdateThread = new Thread(this.UpdateProcess);
                        this.processUpdateThread.Start();
                    }
                    break;
                case TransferMode.Request_BootStatus:
                    // A connect ACK resets failtime to 0, so this limit is reached only if the
                    // counter was left high.
                    if (this.failtime > 1000)
                    {
                        this.continueUpdateThread = false;
                        this.isCMDReceived = false;
                        this.serialPort.Close();
                        SetReloadFinished(-1);

                        this.failtime = 0;
                        this.numOfBlocksending = 0;
                        this.transferType = TransferMode.Request_Connect;                            
                        break;
                    }

                    this.bootype = this.BootStatus(indicate);
                    // The ACK timer is stopped only for a recognised BLR or APP reply, but block
                    // size is requested next in every case.
                    if (this.bootype != BootType.None)
                    {
                        this.actTimeout.Stop();
                    }
                    this.failtime = 0;                    
                    this.transferType = TransferMode.Request_BlockSize;
                    this.isCMDReceived = true;
                    break;
                case TransferMode.Request_BlockSize:                    
                    // The block-size reply is valid when the first two bytes sum to the third; the
                    // size is the second byte times 256.
                    if ((indicate[0] + indicate[1]) == indicate[2])
                    {
                        // Got Block Size
                        this.blockSize = indicate[1] * 256;
                        // Find out total block
                        if (this.blockSize != 0)
                        {
                            // Example: 5000 bytes with 2048-byte blocks gives 3 blocks, the last
                            // holding 904 bytes.
                            if (this.fileLength % this.blockSize != 0)
                            {
                                this.totalBlock = this.fileLength / this.blockSize + 1;
                                this.fileOffset = this.fileLength % this.blockSize;
                            }
                            else
                            {
                                this.totalBlock = this.fileLength / this.blockSize;
                                this.fileOffset = 0;
                            }

                            // The progress range runs from 0 to the index of the last block.
                            this.InitProgressIndicator(0, this.totalBlock - 1);
                            this.transferType = TransferMode.Request_SendFWCmd;
                            this.isCMDReceived = true;
                        }
                    }
                    else
                    {
                        // Resend request blocksize
                        this.transferType = TransferMode.Request_BlockSize;
                        this.isCMDReceived = true;
                    }
                    break;
                case TransferMode.Request_SendFWCmd:
                    if (this.failtime > 10)
                    {
                        this.continueUpdateThread = false;
                        this.isCMDReceived = false;
                        this.serialPort.Close();
                        SetReloadFinished(-1);
                        
                        this.failtime = 0;
                        this.numOfBlocksending = 0;
                        this.transferType = TransferMode.Request_Connect;
                        break;
                    }

                    if (ret)
                    {                        
                        this.failtime = 0;
                        this.actTimeout.Stop();
                        // A device already in the application ends the reload here and returns to
                        // the connect state.
                        if (this.bootype == BootType.Application)
                        {
                            // If we are already on Application, just finished reloading process.
                            this.continueUpdateThread = false;
                            this.isCMDReceived = false;
                            this.serialPort.Close();
                            this.numOfBlocksending = 0;
                            this.transferType = TransferMode.Request_Connect;
                            SetReloadFinished(0);
                            break;
                        }
                        else
                        {
                            this.transferType = TransferMode.Request_SendFW;
                        }

                        // Send flag to send SFD
                        this.isCMDReceived = true;
                        SetStatusMessage(string.Format("Processing Reload: Block {0}/{1}", (this.numOfBlocksending + 1).ToString(), this.totalBlock.ToString()));
                    }
                    else
                    {
                        this.failtime += 1;
                    }

                    break;
                case TransferMode.Request_SendFW:
                    if (this.failtime > 10)
                    {
                        this.continueUpdateThread = false;
                        this.isCMDReceived = false;
                        this.serialPort.Close();
                        SetReloadFinished(-1);
                        
                        this.failtime = 0;
                        this.numOfBlocksending = 0;
                        this.transferType = TransferMode.Request_Connect;
                        break;
                    }

                    if (ret)
                    {                        
                        this.failtime = 0;
                        this.actTimeout.Stop(); 
                        this.ackFailtime = 0;
                        // Check if the file sending is finished
                        this.numOfBlocksending++;
                        // After the last block is acknowledged the finish command is sent instead
                        // of another SFD.
                        if (this.numOfBlocksending == this.totalBlock)
                        {
                            this.transferType = TransferMode.Request_finished;
                        }
                        else
                        {
                            this.transferType = TransferMode.Request_SendFWCmd;
                            SetUpdateProgress(this.numOfBlocksending);
                        }

                        // Send flag to send SFD or just finish
                        this.isCMDReceived = true;
                    }
                    else
                    {
                        this.failtime += 1;
                    }

                    break;
                case TransferMode.Request_finished:                        
                    // Any reply to the finish command ends the reload with status 0.
                    this.continueUpdateThread = false;
                    this.isCMDReceived = false;
                    this.serialPort.Close();
                    this.failtime = 0;
                    this.numOfBlocksending = 0;
                    SetStatusMessage(string.Format("Reload finished", string.Empty));
                    SetReloadFinished(0);
                    this.transferType = TransferMode.Request_Connect;
                    break;
            }
        }

        /// <summary>
        /// Check if the device return ACK
        /// </summary>
        private bool IsACK(byte[] dataBuffer)
        {
            if ((dataBuffer[0] == 'A') && (dataBuffer[1] == 'C') && (dataBuffer[2] == 'K'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the device is BootLoader or Application.
        /// </summary>
        private BootType BootStatus(byte[] dataBuffer)
        {
            if (dataBuffer[0] == 'B' && dataBuffer[1] == 'L' && dataBuffer[2] == 'R')
            {                    
                return BootType.BootLoader;
            }
            else if (dataBuffer[0] == 'A' && dataBuffer[1] == 'P' && dataBuffer[2] == 'P')
            {
                return BootType.Application;
            }
            else
            {
                return BootType.None;
            }            
        }

        /// <summary>
        /// Flush RX
        /// </summary>
        private void FlushRX()
        {
            // Discards all bytes already received; does nothing once the port is closed.
            while (this.serialPort.IsOpen && (this.serialPort.BytesToRead > 0))
            {
                this.serialPort.ReadByte();
            }
        }

        /// <summary>
        /// Init progress bar
        /// </summary>
        /// <param name="startValue">start value</param>
        /// <param name="endValue">end value</param>
        private void InitProgressIndicator(int startValue, int endValue)
        {
            if (this.initProgressCallback != null)
            {
                this.initProgressCallback(startValue, endValue);
            }
        }

        /// <summary>
        /// Update progress
        /// </summary>
        /// <param name="currentValue">current value</param>
        private void SetUpdateProgress(int currentValue)
        {
            if (this.updateProgressCallback != null)
            {
                this.updateProgressCallback(currentValue);
            }
        }

        /// <summary>
        /// Set status message
        /// </summary>
        /// <param name="statusMessage">message</param>
        private void SetStatusMessage(string statusMessage)
        {
            if (this.statuMessageCallback != null)
            {
                this.statuMessageCallback(statusMessage);
            }
        }

        /// <summary>
        /// Set finish flag
        /// </summary>
        /// <param name="status">status</param>
        private void SetReloadFinished(int status)
        {
            if (this.reloadFinishedCallback != null)
            {
                this.reloadFinishedCallback(status);
            }
        }

        /// <summary>
        /// Set info flag
        /// </summary>
        /// <param name="series">series</param>
        /// <param name="version">version</param>
        /// <param name="date">date</param>
        private void SetFileInfo(string series, string version, string date)
        {
            if (this.fileInfoCallback != null)
            {
                this.fileInfoCallback(series, version, date);
            }
        }
        #endregion

        #region Private Attributes
        /// <summary>
        /// Container for port name
        /// </summary>
        private string portName;

        /// <summary>
        /// Container for port name list
        /// </summary>
        private List<string> portNameList;

        /// <summary>
        /// Container for serial port
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// Container for baud rate
        /// </summary>
        private int baudRate;

        /// <summary>
        /// Container for baudrate index
        /// </summary>
        private int baudRateListIndex;

        /// <summary>
        /// Container for baud rate list
        /// </summary>
        private int[] baudRateList;

        /// <summary>
        /// Container for reload file name
        /// </summary>
        private string reloadFileName;

        /// <summary>
        /// The number of block reloading
        /// </summary>
        private ushort numOfBlocksending;

        /// <summary>
        /// Container for file buffer
        /// </summary>
        private byte[] fileBuffer;

        /// <summary>
        /// Container for file offset
        /// </summary>
        private int fileOffset;

        /// <summary>
        /// Container for file length
        /// </summary>
        private int fileLength;

        /// <summary>
        /// Total block indicator
        /// </summary>
        private int totalBlock;

        /// <summary>
        /// Container for flag of com port is opened
        /// </summary>
        private bool comPortOpened;
        
        /// <summary>
        /// Container for flag of connect thread is running
        /// </summary>
        private bool runConnectThread;

        /// <summary>
        /// Container for flag of update thread is running
        /// </summary>
        private bool continueUpdateThread;

        /// <summary>
        /// Container for connect thread
        /// </summary>
        private Thread connectProcessThread;

        /// <summary>
        /// Container for update thread
        /// </summary>
        private Thread processUpdateThread;

        /// <summary>
        /// Container for 115200 baud retry count
        /// </summary>
        private int count115200;

        /// <summary>
        /// Container for send request count
        /// </summary>
        private int failtime;

        /// <summary>
        /// Container for ack request count
        /// </summary>
        private int ackFailtime;

        /// <summary>
        /// Container for flag whether connect ack command is received or not
        /// </summary>
        private bool isConnectACK;

        /// <summary>
        /// Container for flag whether reload process event is received or not
        /// </summary>
        private bool isCMDReceived;

        /// <summary>
        /// Container for transmission type
        /// </summary>
        private TransferMode transferType;

        /// <summary>
        /// Container for Bootype
        /// </summary>
        private BootType bootype;

        /// <summary>
        /// Container for FileInfo
        /// </summary>
        private FileInfo fileInfo;

        /// <summary>
        /// Container for act timer
        /// </summary>
        private System.Timers.Timer actTimeout;

        /// <summary>
        /// Container for blocksize
        /// </summary>
        private int blockSize = 2048;

        /// <summary>
        /// Container for init progress bar callback
        /// </summary>
        private InitProgressCallback initProgressCallback;

        /// <summary>
        /// Container for update progress bar callback
        /// </summary>
        private UpdateProgressCallback updateProgressCallback;

        /// <summary>
        /// Container for status message callback
        /// </summary>
        private StatusMessageCallback statuMessageCallback;

        /// <summary>
        /// Container for reload finished callback
        /// </summary>
        private ReloadFinishedCallback reloadFinishedCallback;

        /// <summary>
        /// Container for file info callback
        /// </summary>
        private FileInfoCallback fileInfoCallback;

        /// <summary>
        /// Transfer state enum
        /// </summary>
        private enum TransferMode
        {
            /// <summary>
            /// The update thread and the data handler both step through these states in this order;
            /// fail is set only by the ACK timer.
            /// </summary>
            Request_Connect = 0x00,
            Request_BootStatus = 0x01,
            Request_BlockSize = 0x02,
            Request_SendFWCmd = 0x03,
            Request_SendFW = 0x04,
            Request_finished = 0x05,
            Request_fail = 0x06,
        };

        /// <summary>
        /// BootStatus enum
        /// </summary>
        private enum BootType
        {
            None = 0x00,
            BootLoader = 0x01,
            Application = 0x02,
        };
        #endregion
    }
}
