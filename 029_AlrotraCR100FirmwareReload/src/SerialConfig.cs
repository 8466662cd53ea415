using System;
using System.IO.Ports;

namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>	Serial configuration. </summary>
    public class SerialConfig
    {
        /// <summary>	Gets or sets the prefix 1. </summary>
        /// <value> The prefix 1. </value>
        public byte Prefix1
        {
            get { return prefix1; }
            set { prefix1 = value; }
        }

        /// <summary>	Gets or sets the prefix 2. </summary>
        /// <value> The prefix 2. </value>
        public byte Prefix2
        {
            get { return prefix2; }
            set { prefix2 = value; }
        }

        /// <summary>	Gets or sets the prefix 3. </summary>
        /// <value> The prefix 3. </value>
        public byte Prefix3
        {
            get { return prefix3; }
            set { prefix3 = value; }
        }

        /// <summary>	Gets or sets the postfix 1. </summary>
        /// <value> The postfix 1. </value>
        public byte Postfix1
        {
            get { return postfix1; }
            set { postfix1 = value; }
        }

        /// <summary>	Gets or sets the postfix 2. </summary>
        /// <value> The postfix 2. </value>
        public byte Postfix2
        {
            get { return postfix2; }
            set { postfix2 = value; }
        }

        /// <summary>	Gets or sets the postfix 3. </summary>
        /// <value> The postfix 3. </value>
        public byte Postfix3
        {
            get { return postfix3; }
            set { postfix3 = value; }
        }

        /// <summary>	Gets or sets the device address. </summary>
        /// <value> The device address. </value>
        public byte DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        /// <summary>	Gets or sets the protocol. </summary>
        /// <value> The protocol. </value>
        public ESerialProtocol ProtocolID
        {
            get { return protocolId; }
            set { protocolId = value; }
        }

        /// <summary>	Gets or sets the BCC mode. </summary>
        /// <value> The BCC mode. </value>
        public EBccMode BccMode
        {
            get { return bccMode; }
            set { bccMode = value; }
        }

        /// <summary>	Gets or sets the data bits. </summary>
        /// <value> The data bits. </value>
        public byte DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        /// <summary>	Gets or sets the parity. </summary>
        /// <value> The parity. </value>
        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        /// <summary>	Gets or sets the start stop. </summary>
        /// <value> The start stop. </value>
        public StopBits StartStop
        {
            get { return startStop; }
            set { startStop = value; }
        }

        /// <summary>	Gets or sets the timeout. </summary>
        /// <value> The timeout. </value>
        public Int16 Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>	Gets or sets the size of the input buffer. </summary>
        /// <value> The size of the input buffer. </value>
        public Int16 InputBufferSize
        {
            get { return inputBufferSize; }
            set { inputBufferSize = value; }
        }

        /// <summary>	Gets or sets the size of the output buffer. </summary>
        /// <value> The size of the output buffer. </value>
        public Int16 OutputBufferSize
        {
            get { return outputBufferSize; }
            set { outputBufferSize = value; }
        }

        /// <summary>	Gets or sets the baud rate. </summary>
        /// <value> The baud rate. </value>
        public Int32 BaudRate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }

        /// <summary>	Gets or sets the name of the com. </summary>
        /// <value> The name of the com. </value>
        public String ComName
        {
            get { return comName; }
            set { comName = value; }
        }

        /// <summary>
        /// Defaults: prefix byte 2, postfix 0x0D 0x0A, 8 data bits, no parity, one stop bit, 9600
        /// baud, 3000 ms timeout, 1024-byte buffers, no checksum.
        /// </summary>
        public SerialConfig()
        {
            prefix1 = 2;
            // A zero prefix or postfix byte is skipped when frames are built, so zero means
            // "unused" and can never be sent as a delimiter.
            prefix2 = 0;
            prefix3 = 0;
            postfix1 = 0x0D;
            postfix2 = 0x0A;
            postfix3 = 0;
            deviceAddress = 0;
            protocolId = ESerialProtocol.NO_PROTOCOL;
            bccMode = EBccMode.NO_BCC;
            dataBits = 8;
            parity = Parity.None;
            startStop = StopBits.One;
            inputBufferSize = 1024;
            outputBufferSize = 1024;
            timeout = 3000;
            baudrate = 9600;
            comName = "COM1";
        }

        /// <summary>
        /// Copy constructor; throws on a null argument, and the copy shares no state with the
        /// source.
        /// </summary>
        public SerialConfig(SerialConfig tmpSerial)
        {
            prefix1 = tmpSerial.Prefix1;
            prefix2 = tmpSerial.Prefix2;
            prefix3 = tmpSerial.Prefix3;
            postfix1 = tmpSerial.Postfix1;
            postfix2 = tmpSerial.Postfix2;
            postfix3 = tmpSerial.Postfix3;
            deviceAddress = tmpSerial.DeviceAddress;
            protocolId = tmpSerial.ProtocolID;
            bccMode = tmpSerial.BccMode;
            dataBits = tmpSerial.DataBits;
            parity = tmpSerial.Parity;
            startStop = tmpSerial.StartStop;
            inputBufferSize = tmpSerial.InputBufferSize;
            outputBufferSize = tmpSerial.OutputBufferSize;
            timeout = tmpSerial.timeout;
            baudrate = tmpSerial.BaudRate;
            comName = tmpSerial.ComName;
        }

        private byte prefix1;
        private byte prefix2;
        private byte prefix3;
        private byte postfix1;
        private byte postfix2;
        private byte postfix3;
        private byte deviceAddress;
        private ESerialProtocol protocolId;
        private EBccMode bccMode;
        private byte dataBits;
        private Parity parity;
        private StopBits startStop;
        private Int16 inputBufferSize;
        private Int16 outputBufferSize;
        /// <summary>
        /// Int16 limits the timeout to 32767 ms.
        /// </summary>
        private Int16 timeout;
        private Int32 baudrate;
        private string comName;
    }
}
