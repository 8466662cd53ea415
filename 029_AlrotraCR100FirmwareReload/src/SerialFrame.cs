using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>	Serial frame. </summary>
    public class SerialFrame
    {
        /// <summary>	Gets or sets the prefix 1. </summary>
        /// <value> The prefix 1. </value>
        public byte Prefix1
        {
            get { return serialConfig.Prefix1; }
            set { serialConfig.Prefix1 = value; }
        }

        /// <summary>	Gets or sets the prefix 2. </summary>
        /// <value> The prefix 2. </value>
        public byte Prefix2
        {
            get { return serialConfig.Prefix2; }
            set { serialConfig.Prefix2 = value; }
        }

        /// <summary>	Gets or sets the prefix 3. </summary>
        /// <value> The prefix 3. </value>
        public byte Prefix3
        {
            get { return serialConfig.Prefix3; }
            set { serialConfig.Prefix3 = value; }
        }

        /// <summary>	Gets the prefix buffer. </summary>
        /// <value> The prefix buffer. </value>
        public byte[] Prefix
        {
            // Built fresh on each read from the non-zero prefix bytes in order, so defaults give
            // the single byte 2.
            get
            {
                List<byte> prefix = new List<byte>();

                if (Prefix1 != 0)
                {
                    prefix.Add(Prefix1);
                }
                if (Prefix2 != 0)
                {
                    prefix.Add(Prefix2);
                }
                if (Prefix3 != 0)
                {
                    prefix.Add(Prefix3);
                }
                return prefix.ToArray();
            }
        }

        /// <summary>	Gets or sets the postfix 1. </summary>
        /// <value> The postfix 1. </value>
        public byte Postfix1
        {
            get { return serialConfig.Postfix1; }
            set { serialConfig.Postfix1 = value; }
        }

        /// <summary>	Gets or sets the postfix 2. </summary>
        /// <value> The postfix 2. </value>
        public byte Postfix2
        {
            get { return serialConfig.Postfix2; }
            set { serialConfig.Postfix2 = value; }
        }

        /// <summary>	Gets or sets the postfix 3. </summary>
        /// <value> The postfix 3. </value>
        public byte Postfix3
        {
            get { return serialConfig.Postfix3; }
            set { serialConfig.Postfix3 = value; }
        }

        /// <summary>	Gets the postfix buffer. </summary>
        /// <value> The postfix buffer. </value>
        public byte[] Postfix
        {
            // Same rule as Prefix: defaults give 0x0D 0x0A.
            get
            {
                List<byte> postfix = new List<byte>();

                if (Postfix1 != 0)
                {
                    postfix.Add(Postfix1);
                }
                if (Postfix2 != 0)
                {
                    postfix.Add(Postfix2);
                }
                if (Postfix3 != 0)
                {
                    postfix.Add(Postfix3);
                }
                return postfix.ToArray();
            }
        }

        /// <summary>	Gets or sets the device address. </summary>
        /// <value> The device address. </value>
        public byte DeviceAddress
        {
            get { return serialConfig.DeviceAddress; }
            set { serialConfig.DeviceAddress = value; }
        }

        /// <summary> Gets or sets the protocol identifier. </summary>
        /// <value> The protocol identifier. </value>
        public ESerialProtocol ProtocolID
        {
            get { return serialConfig.ProtocolID; }
            set { serialConfig.ProtocolID = value; }
        }

        /// <summary> Gets or sets the BCC mode. </summary>
        /// <value> The BCC mode. </value>
        public EBccMode BccMode
        {
            get { return serialConfig.BccMode; }
            set { serialConfig.BccMode = value; }
        }

        /// <summary>	Gets or sets the data bits. </summary>
        /// <value> The data bits. </value>
        public byte DataBits
        {
            get { return serialConfig.DataBits; }
            set { serialConfig.DataBits = value; }
        }

        /// <summary>	Gets or sets the parity. </summary>
        /// <value> The parity. </value>
        public Parity Parity
        {
            get { return serialConfig.Parity; }
            set { serialConfig.Parity = value; }
        }

        /// <summary>	Gets or sets the start stop. </summary>
        /// <value> The start stop. </value>
        public StopBits StartStop
        {
            get { return serialConfig.StartStop; }
            set { serialConfig.StartStop = value; }
        }

        /// <summary>	Gets or sets the timeout. </summary>
        /// <value> The timeout. </value>
        public Int16 Timeout
        {
            get { return serialConfig.Timeout; }
            set { serialConfig.Timeout = value; }
        }

        /// <summary>	Gets or sets the size of the input buffer. </summary>
        /// <value> The size of the input buffer. </value>
        public Int16 InputBufferSize
        {
            get { return serialConfig.InputBufferSize; }
            set { serialConfig.InputBufferSize = value; }
        }

        /// <summary>	Gets or sets the size of the output buffer. </summary>
        /// <value> The size of the output buffer. </value>
        public Int16 OutputBufferSize
        {
            get { return serialConfig.OutputBufferSize; }
            set { serialConfig.OutputBufferSize = value; }
        }

        /// <summary>	Gets or sets the baud rate. </summary>
        /// <value> The baud rate. </value>
        public Int32 BaudRate
        {
            get { return serialConfig.BaudRate; }
            set { serialConfig.BaudRate = value; }
        }

        /// <summary>	Gets or sets the name of the com. </summary>
        /// <value> The name of the com. </value>
        public String ComName
        {
            get { return serialConfig.ComName; }
            set { serialConfig.ComName = value; }
        }

        /// <summary>
        /// Leaves serialConfig null, so every settings property and OpenAndConfigComm throw until a
        /// configuration exists.
        /// </summary>
        public SerialFrame()
        {
            serialPort = new SerialPort();
        }

        public SerialFrame(EBccMode bcc)
        {
            serialPort = new SerialPort();
            serialConfig = new SerialConfig();
            BccMode = bcc;
        }

        public SerialFrame(SerialConfig tmpSerial)
        {
            serialPort = new SerialPort();
            serialConfig = new SerialConfig(tmpSerial);
        }

        public SerialFrame(
            byte dataBits,
            Parity parity,
            StopBits startStopBits,
            Int32 baudrate,
            Int16 inputBufferSize,
            Int16 outputBufferSize,
            Int16 timeout,
            String comName,
            byte prefix1,
            byte prefix2,
            byte prefix3,
            byte postfix1,
            byte postfix2,
            byte postfix3,
            byte deviceAddress,
            ESerialProtocol protocol,
            EBccMode bccMode)
        {
            serialPort = new SerialPort();
            serialConfig = new SerialConfig();
            this.DataBits = dataBits;
            this.Parity = parity;
            this.StartStop = startStopBits;
            this.BaudRate = baudrate;
            this.InputBufferSize = inputBufferSize;
            this.OutputBufferSize = outputBufferSize;
            this.Timeout = timeout;
            this.ComName = comName;
            this.Prefix1 = prefix1;
            this.Prefix2 = prefix2;
            this.Prefix3 = prefix3;
            this.Postfix1 = postfix1;
            this.Postfix2 = postfix2;
            this.Postfix3 = postfix3;
            this.DeviceAddress = deviceAddress;
            this.ProtocolID = protocol;
            this.BccMode = bccMode;
        }

        /// <summary>
        /// Settings must all be applied before Open. The Int16 timeout becomes milliseconds for
        /// both reads and writes.
        /// </summary>
        public void OpenAndConfigComm()
        {
            serialPort.PortName = serialConfig.ComName;
            serialPort.BaudRate = serialConfig.BaudRate;
            serialPort.DataBits = serialConfig.DataBits;
            serialPort.StopBits = serialConfig.StartStop;
            serialPort.Parity = serialConfig.Parity;
            serialPort.WriteTimeout = serialConfig.Timeout;
            serialPort.ReadTimeout = serialConfig.Timeout;
            serialPort.ReadBufferSize = serialConfig.InputBufferSize;
            serialPort.WriteBufferSize = serialConfig.OutputBufferSize;
            serialPort.Open();
        }

        /// <summary>
        /// Checksum used by all three BCC modes: XOR of all bytes, kept to 7 bits and pushed into
        /// the printable range 0x20 to 0x7E. For example, an XOR of 0x85 gives 0x05 and then 0x25;
        /// 0xFF gives 0x7F and then 0x20. NO_BCC returns 0.
        /// </summary>
        public Byte GenerateCheckSum(byte[] buffer)
        {
            Byte checkSum = 0;

            switch (BccMode)
            {
                case EBccMode.BCC_MODE_1:
                case EBccMode.BCC_MODE_2:
                case EBccMode.BCC_MODE_3:
                    {
                        foreach (Byte tmpByte in buffer)
                        {
                            checkSum ^= tmpByte;
                        }
                        checkSum &= 0x7F;
                        if (checkSum < 0x20)
                        {
                            checkSum += 0x20;
                        }
                        else if (checkSum == 0x7F)
                        {
                            checkSum = 0x20;
                        }
                    } break;
            }

            return checkSum;
        }

        /// <summary>	Send a command serial. </summary>
        /// <param name="sendString">   The send string. </param>
        public void SendCommBuffer(byte[] sendString)
        {
            List<byte> sendBytes = new List<byte>();
            sendBytes.AddRange(this.Prefix);

            sendBytes.AddRange(sendString);

            if (BccMode != EBccMode.NO_BCC)
                sendBytes.Add(GenerateCheckSum(sendString));

            sendBytes.AddRange(this.Postfix);

            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Write(sendBytes.ToArray(), 0, sendBytes.Count);
            }
        }

        public void CloseComm()
        {
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /// <summary>	Receive comm buffer. </summary>
        /// <param name="buffer">       [in,out] The buffer. </param>
        /// <param name="bufferSize">   Size of the buffer. </param>
        /// <returns> An Int32. </returns>
        public Int32 ReceiveCommBuffer(ref byte[] buffer, Int32 bufferSize)
        {
            // bufferSize must not exceed buffer.Length, or Clear and Read throw.
            Array.Clear(buffer, 0, bufferSize);

            byte[] tmpReceivBuffer = new byte[buffer.Length];
            Int32 receiveLength = 0;
            Int32 messageStart = -1;
            Int32 messageEnd = -1;
            Int32 numReceiveTrys = 0;
            Int32 lengthResult = 0;
            if (serialPort != null && serialPort.IsOpen)
            {
                while ((messageEnd == -1) && (numReceiveTrys < 5))
                {
                    try
                    {
                        receiveLength += serialPort.Read(tmpReceivBuffer, receiveLength, bufferSize - receiveLength);
                    }
                    catch (Exception ex)
                    {
                        // A read timeout after a prefix was already seen ends the message at the
                        // buffer end instead of failing; a timeout before that raises
                        // INVALID_RECEIVE.
                        if (messageStart != -1)
                        {
                            messageEnd = tmpReceivBuffer.Length;
                        }
                        else
                        {
                            throw new CR100ReloadException(EReloadResult.INVALID_RECEIVE, ex.Message);
                        }
                    }
                    if (messageStart == -1)
                        messageStart = this.MessageStart(tmpReceivBuffer);
                    if (messageEnd == -1)
                        messageEnd = this.MessageEnd(tmpReceivBuffer, messageStart);

                    if (messageEnd == -1)
                    {
                        Thread.Sleep(50);
                        numReceiveTrys++;
                    }
                }

                // A postfix still missing after five tries leaves messageEnd at -1, so this
                // returns 0 and copies nothing.
                if (messageEnd >= messageStart)
                {
                    lengthResult = Math.Max(0, messageEnd - messageStart);
                    Array.Copy(tmpReceivBuffer, messageStart, buffer, 0, lengthResult);
                }
            }
            return lengthResult;
        }

        public void DiscardOutBuffer()
        {
            this.serialPort.DiscardOutBuffer();
        }

        public void DiscardInBuffer()
        {
            this.serialPort.DiscardInBuffer();
        }

        public void DiscardBuffers()
        {
            DiscardInBuffer();
            DiscardOutBuffer();
        }

        /// <summary>
        /// Returns the index where pattern begins within array[startIndex, startIndex+count), or
        /// -1. A mismatch resets the match to 0 without rechecking the current byte as a new first
        /// byte.
        /// </summary>
        private int IndexOfBytes(byte[] array, byte[] pattern, int startIndex, int count)
        {
            int fidx = 0;
            int found = Array.FindIndex(array, startIndex, count, b =>
            {
                fidx = (b == pattern[fidx]) ? fidx + 1 : 0;
                return fidx == pattern.Length;
            });

            if (found >= 0)
            {
                // found is the index of the last matched byte, so subtracting the pattern length
                // minus one gives the first; for example a 2-byte match ending at 7 starts at 6.
                return found - fidx + 1;
            }
            return -1;
        }

        private Int32 MessageStart(byte[] messageAray)
        {
            return MessageStart(messageAray, 0);
        }

        private Int32 MessageStart(byte[] messageArray, int offset)
        {
            Int32 ret = 0;
            int searchLen = messageArray.Length - offset;
            if (this.Prefix.Length != 0)
            {
                ret = IndexOfBytes(messageArray, this.Prefix, offset, searchLen);
                if (-1 != ret)
                {
                    // Returns the index just after the prefix, so the payload starts there.
                    ret += this.Prefix.Length;
                }
                else
                {
                    ret = 0;
                }
            }

            return ret;
        }

        private Int32 MessageEnd(byte[] messageArray)
        {
            return MessageEnd(messageArray, 0);
        }

        private Int32 MessageEnd(byte[] messageArray, int offset)
        {
            // With no postfix configured, the whole array length counts as the end.
            Int32 ret = Math.Max(0, messageArray.Length);
            int searchLen = messageArray.Length - offset;
            if (this.Postfix.Length != 0)
            {
                // Returns the index of the first postfix byte, which is the exclusive end of the
                // payload.
                ret = IndexOfBytes(messageArray, this.Postfix, offset, searchLen);
            }

            return ret;
        }

        private SerialConfig serialConfig;
        private SerialPort serialPort;
    }
}
