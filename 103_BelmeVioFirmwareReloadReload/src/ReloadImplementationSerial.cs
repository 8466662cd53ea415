/*
 * Runs a firmware reload over a serial port for the base ReloadImplementation. PrepareReload
 * creates and opens the port, and it has to run before SetTimeouts, SendCommand, Send, Recv or
 * ClearRecvBuffer, because they use the port without a null check. Every outgoing message is
 * framed as 0x02, the payload, then 0x0D 0x0A. Recv rebuilds one reply by skipping bytes until
 * 0x02 and collecting bytes until 0x0D. Reliable mode, set in the base, shortens the read timeout,
 * shrinks the send size and turns on send retries.
 */
using System;
using System.Text;
using System.IO.Ports;
using SerialPort = Alrotra.CR50.FirmwareReload.SerialPort;

namespace BelmeVio.FirmwareReload.Reload
{
    internal sealed class ReloadImplementationSerial : ReloadImplementation
    {
        private const byte StartFraming = 0x02;
        private const byte EndFraming1 = 0x0d;
        private const byte EndFraming2 = 0x0a;

        private bool _disposed;

        private readonly string _comPort;
        private readonly int _baudRate;
        private SerialPort _serialPort;
        private bool _useBinaryReload;

        /// <summary>
        /// The file name goes to the base; the other constructor leaves the base to its
        /// parameterless constructor.
        /// </summary>
        public ReloadImplementationSerial(string filename, string comPort, int baudRate = 115200, bool useBinaryReload = false) : base(filename)
        {
            _comPort = comPort;
            _baudRate = baudRate;
            _useBinaryReload = useBinaryReload;
        }

        public ReloadImplementationSerial(string comPort, int baudRate = 115200, bool useBinaryReload = false)
        {
            _comPort = comPort;
            _baudRate = baudRate;
            _useBinaryReload = useBinaryReload;
        }

        public override void PrepareReload()
        {
            // The port is set to 8 data bits, one stop bit, no parity and no handshake, with the
            // base's timeouts.
            _serialPort = new SerialPort(_comPort, _baudRate)
            {
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity.None,
                Handshake = Handshake.None,
                ReadTimeout = ReadTimeoutMs,
                WriteTimeout = WriteTimeoutMs
            };

            // Reliable mode replaces ReadTimeoutMs with 100 ms, so a missing reply raises a
            // timeout quickly.
            if (UseReliableMode)
            {
                _serialPort.ReadTimeout = 100;
            }
            _serialPort.Open();
        }

        public override void ReleaseReload()
        {
            // Any exception from Close is swallowed, including the one raised when PrepareReload
            // never ran and the port is null.
            try
            {
                _serialPort.Close();
            }
            catch (Exception)
            {
                // Ignore exceptions here
            }
        }

        public override bool CheckConnection()
        {
            // A port that was never created or is closed counts as disconnected, and nothing is
            // sent.
            bool isConnected = _serialPort?.IsOpen ?? false;
            if (isConnected == false)
            {
                return false;
            }

            try
            {
                // The link counts as live only when a V command gets a non-empty framed reply; a
                // timeout or other error returns false instead of throwing.
                isConnected = !string.IsNullOrEmpty(SendCommand("V", true));
            }
            catch (Exception)
            {
                return false;
            }
            return isConnected;
        }

        public override void SetTimeouts(int readTimeout, int writeTimeout)
        {
            _serialPort.ReadTimeout = readTimeout;
            _serialPort.WriteTimeout = writeTimeout;
        }

        protected override string SendCommand(string command, bool waitForRx)
        {
            // Stale bytes are dropped first, so the reply read next belongs to this command.
            ClearReceiveBuffer();

            // Characters outside ASCII are encoded as '?'.
            byte[] msg = Encoding.ASCII.GetBytes(command);

            //No binary data is send with a command!
            Send(msg, false);

            // Without waiting, the result is an empty string, which CheckConnection would read as
            // no connection.
            if (waitForRx)
            {
                return Recv(false, true);
            }
            return string.Empty;
        }

        protected override void Send(byte[] message, bool binary)
        {
            //Create frame
            byte[] frame = new byte[message.Length + 3];
            frame[0] = StartFraming;
            Array.Copy(message, 0, frame, 1, message.Length);
            frame[frame.Length - 2] = EndFraming1;
            frame[frame.Length - 1] = EndFraming2;

            try
            {
                // Write timeouts are rethrown as the reload's own timeout exception, and the
                // original is kept as the inner one.
                _serialPort.Write(frame, 0, frame.Length);
            }
            catch (TimeoutException e)
            {
                throw new ReloadCommunicationTimeoutException("Timeout whilst sending data", e);
            }
        }

        protected override string Recv(bool binary = false, bool expectResult = true)
        {
            StringBuilder response = new StringBuilder();

            byte[] chipBuf = new byte[256];
            Array.Clear(chipBuf, 0, chipBuf.Length);
            int readBytes;
            try
            {
                readBytes = _serialPort.Read(chipBuf, 0, chipBuf.Length);
            }
            catch (TimeoutException e)
            {
                throw new ReloadCommunicationTimeoutException("Timeout whilst receiving data", e);
            }

            // State 0 waits for 0x02, state 1 collects bytes until 0x0D, and state 2 waits for
            // 0x0A. Example: the bytes 41 02 4F 4B 0D 0A give "OK", and the leading 0x41 is
            // skipped. In state 2, any byte other than 0x0A is dropped while the code keeps
            // waiting.
            int state = 0;
            int i = 0;
            bool finished = false;
            while (finished == false)
            {
                byte data = chipBuf[i++];

                switch (state)
                {
                    case 0:
                        //Check for start
                        if (data == StartFraming)
                        {
                            state++;
                        }
                        break;
                    case 1:
                        //look for end...
                        if (data == EndFraming1)
                        {
                            state++;
                        }
                        else
                        {
                            // Each byte becomes the char with the same code, from 0 to 255, with
                            // no decoding.
                            response.Append((char)data);
                        }
                        break;
                    case 2:
                        if (data == EndFraming2)
                        {
                            finished = true;
                        }
                        break;
                    default:
                        state = 0;
                        break;
                }

                // A reply split over several reads is joined here. Any bytes read after the
                // closing 0x0A are discarded along with the local buffer.
                if ((finished == false) && (i >= readBytes))
                {
                    //Need to refill the buffer
                    try
                    {
                        readBytes = _serialPort.Read(chipBuf, 0, chipBuf.Length);
                    }
                    catch (TimeoutException e)
                    {
                        throw new ReloadCommunicationTimeoutException("Timeout whilst receiving data", e);
                    }
                    i = 0;
                }

            }

            return response.ToString();
        }

        /// <summary>
        /// This takes one snapshot of BytesToRead and reads that many bytes in one call. Unlike
        /// ClearReceiveBuffer, it leaves bytes that arrive in the meantime in the queue.
        /// </summary>
        protected override void ClearRecvBuffer()
        {
            if (_serialPort.BytesToRead > 0)
            {
                byte[] msg = new byte[_serialPort.BytesToRead];
                _serialPort.Read(msg, 0, msg.Length);
            }
        }

        protected override bool UseBinaryReload => _useBinaryReload;

        /// <summary>
        /// Reliable mode limits each send to 10; otherwise the limit is 110.
        /// </summary>
        protected override uint MaximumSendSize => UseReliableMode ? (uint)10 : 110;

        protected override bool UseSendDataRetries => UseReliableMode;

        /// <summary>
        /// Repeated calls return early, so the base is disposed once. The port is closed, disposed
        /// and set to null, after which CheckConnection reports false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                if (_serialPort != null)
                {
                    _serialPort.Close();
                    _serialPort.Dispose();
                    _serialPort = null;
                }
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// This reads one byte at a time until the queue is empty; SendCommand relies on it before
        /// each command.
        /// </summary>
        private void ClearReceiveBuffer()
        {
            while (_serialPort.BytesToRead > 0)
            {
                _serialPort.ReadByte();
            }
        }

    }
}
