using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace BelmeVio.FirmwareReload.Reload
{
    /// <summary>
    ///  Base class to separate the reloader for interface (serial port).
    /// </summary>
    /// <remarks>
    ///  This is a non-instantiable base class for the several interface types:
    ///  <list type="bullet">
    ///   <item><description>serial port</description></item>
    ///  </list>
    /// </remarks>
    internal abstract class ReloadImplementation : IDisposable
    {
        /// <summary>
        /// Device to PC communication read timeout during reload in ms. 
        /// </summary>
        public const int RELOAD_READ_TIMEOUT_MS = 120000;

        /// <summary>
        /// PC to Device communication write timeout during reload in ms. 
        /// </summary>
        public const int RELOAD_WRITE_TIMEOUT_MS = 120000;

        /// <summary>
        ///  Gets and sets the downloads front portion filename.
        /// </summary>
        /// <returns>
        ///  String containing the downloads front portion filename (full path possible).
        /// </returns>
        public string Filename { get; set; }

        /// <summary>
        ///  Gets and sets the cancellation token.
        /// </summary>
        /// <remarks>
        ///  A cancellation can be triggered within the reload process by calling <code>Cancel()</code> from the cancellation token
        ///  whereever it's accessible for the application.
        /// </remarks>
        /// <returns>
        ///  ReloadCancellationToken
        /// </returns>
        public ReloadCancellationToken CancellationToken { get; set; }

        /// <summary>
        ///  Gets and sets the user credentials object.
        /// </summary>
        /// <remarks>
        ///  The user credentials have to be set before the reload is executed.
        /// </remarks>
        /// <returns>
        ///  ReloadUserCredentials
        /// </returns>
        public ReloadUserCredentials UserCredentials { get; set; }

        /// <summary>
        ///  Gets and sets the flag for using reliable mode.
        /// </summary>
        /// <remarks>
        ///  In case reliable mode is active, only outgoing packets are acknowledged with a single character.
        ///  Note that reliable mode only works for serial port communication.
        /// </remarks>
        /// <returns>
        ///  Is the reliable mode active or not.
        /// </returns>
        public bool UseReliableMode { get; set; }

        /// <summary>
        ///  Gets and sets the callback method for logging.
        /// </summary>
        /// <remarks>
        ///  This method is to be called for any log messages (like receive strings).
        /// </remarks>
        /// <returns>
        ///  Method handle.
        /// </returns>
        public Reload.LogCallBack LogCallBack { get; set; }

        /// <summary>
        ///  Describes the progress of the firmware reload.
        /// </summary>
        /// <remarks>
        ///  Every <code>ProgressChanged</code> event has to be and can be waited for.
        ///  If <code>ProgressChanged</code> takes too long to be handled, the reload process aborts itself after a hard configured time.
        ///  This has been done to be independent from the <code>ProgressChanged</code> event being used.
        /// </remarks>
        /// <returns>
        ///  ReloadProgressEventArgs
        /// </returns>
        public event System.EventHandler<ReloadProgressEventArgs> ProgressChanged;

        /// <summary>
        ///  Gets and sets the read timeout value.
        /// </summary>
        /// <returns>
        ///  Read time in ms.
        /// </returns>
        public int ReadTimeoutMs { get; set; } = RELOAD_READ_TIMEOUT_MS;

        /// <summary>
        ///  Gets and sets the write timeout value.
        /// </summary>
        /// <returns>
        ///  Write time in ms.
        /// </returns>
        public int WriteTimeoutMs { get; set; } = RELOAD_WRITE_TIMEOUT_MS;

        /// <summary>
        ///  Gets the reload timeout value.
        /// </summary>
        /// <returns>
        ///  Reload timeout in ms.
        /// </returns>
        public int ReloadTimeoutMs { get; set; } = 20 * 60 * 1000;

        /// <summary>
        ///  Initializes a new instance of the BelmeVio.FirmwareReload.ReloadImplementation abstract class with downloads filename.
        /// </summary>
        /// <param name="filename">
        ///  String containing the full downloads filename.
        /// </param>
        public ReloadImplementation(string filename) { Filename = filename; }

        /// <summary>
        ///  Initializes a new instance of the BelmeVio.FirmwareReload.ReloadImplementation abstract class.
        /// </summary>
        /// <remarks>
        ///  Before executing the reload, the property <code>Filename</code> has to be set. 
        /// </remarks>
        public ReloadImplementation() { }

        /// <summary>
        ///  Finalizer releasing the resources non-deterministically.
        /// </summary>
        ~ReloadImplementation()
        {
            Dispose(false);
        }

        /// <summary>
        ///  Prepares the reload.
        /// </summary>
        /// <remarks>
        ///  Perform prepare activities, i.e. open serial port/network connection that may take additional time is expected.
        ///  After opening the interface(s) a device presence test is done by sending command <code>V</code>.
        /// </remarks>
        public abstract void PrepareReload();

        /// <summary>
        ///  Releases the reload.
        /// </summary>
        /// <remarks>
        ///  Perform release activities, i.e. close serial port/network connection.
        /// </remarks>
        public abstract void ReleaseReload();

        /// <summary>
        ///  Checks the connection to the device.
        /// </summary>
        /// <returns>
        ///  <list type="builder">
        ///   <listitem><term>true</term><description>Connection exists.</description></listitem>
        ///   <listitem><term>false</term><description>Connection doesn't exist.</description></listitem>
        ///  </list>
        /// </returns>
        public abstract bool CheckConnection();

        /// <summary>
        ///  Sends command <code>V</code> to the device and returns the device info.
        /// </summary>
        /// <returns>
        ///  String containing the device info string.
        /// </returns>
        public string GetDeviceInfo()
        {
            return SendCommand("V", true);
        }

        /// <summary>
        ///  Sets the communication timeouts.
        /// </summary>
        /// <param name="readTimeout">
        ///  Read timeout in ms.
        /// </param>
        /// <param name="writeTimeout">
        ///  Write timeout in ms.
        /// </param>
        public abstract void SetTimeouts(int readTimeout, int writeTimeout);

        /// <summary>
        ///  Executes the binary and interface(s) reload to the device.
        /// </summary>
        public void ExecuteReload()
        {
            // Timeout indicator.
            bool isTimeout = false;
            // The whole-reload budget starts here. It includes entering reload mode and the binary
            // switch, not only the packet loop.
            DateTime startTime = DateTime.Now;
            // Download front portion. 
            if (!File.Exists(Filename))
            {
                throw new FileNotFoundException("IAD file not found", Filename);
            }

            FileStream fileStream = new FileStream(Filename, FileMode.Open, FileAccess.Read);
            try
            {
            
            // Set filesize for progress indication.
            FileInfo f = new FileInfo(Filename);            
            // File size is taken for progress only. It is later cast to int in the progress
            // arguments.
            uint filesize = (uint)f.Length;

            // Get the actual device timeout.
            // When error occurs, the old timeouts have to be restored.
            int readTimeout = ReadTimeoutMs;
            // These are the caller's values. Every exit after the reload timeouts are applied
            // restores them.
            int writeTimeout = WriteTimeoutMs;

            // Enter reload mode.
            try
            {
                string response = SendCommand("UI1", true);
                if (response != "US0")
                {
                    throw new ReloadProtocolException("send command UI1 - invalid result [" + response + "]");
                }
            }
            catch
            {
                // No timeouts have been changed yet, so only the abort is needed here.
                AbortReload();
                throw;
            }

            // Interface switch to binary.
            if (UseBinaryReload)
            {
                // The switch runs before the reload timeouts are applied, so it uses the caller's
                // timeouts.
                InterfaceSwitchToBinary();
            }

            // Set reload rates.
            bool isResendRequired = false;
            int sendLength = 0;
            uint sendAddress = 0;
            byte [] sendBuffer = new byte[MaximumSendSize];

            // Set reload timeouts.
            ReadTimeoutMs = RELOAD_READ_TIMEOUT_MS;
            WriteTimeoutMs = RELOAD_WRITE_TIMEOUT_MS;
            // Both the stored properties and the interface get the 120000 ms reload values for the
            // packet loop and the UQ completion wait.
            SetTimeouts(RELOAD_READ_TIMEOUT_MS, RELOAD_WRITE_TIMEOUT_MS);

            // Cancellation is checked only after a whole packet. It ends the loop without an
            // exception, and the completion command UQ is still sent as on a normal finish.
            do
            {
                // Check timeout.
                if (DownloadTime (ref startTime) > ReloadTimeoutMs)
                {
                    // On timeout the loop stops, but UQ is still sent and the timeouts are
                    // restored. ReloadTimeoutException is thrown only at the very end.
                    isTimeout = true;
                    break;
                }

                // Fetch the next data to be sent only when there is no need to resend the current one.
                if (!isResendRequired)
                {
                    // Read up to maximum size from file.
                    sendLength = fileStream.Read(sendBuffer, 0, (int) MaximumSendSize);
                    // Read returns 0 only at end of file. An empty file therefore sends no packets
                    // and goes straight to completion.
                    if (sendLength == 0)
                    {
                        break;
                    }
                }

                // Send data.
                try
                {
                    if (UseBinaryReload)
                    {
                        // sendAddress is the byte offset in the file of the first byte in this
                        // packet. It advances only after the device answers "US0".
                        string response = SendBinaryData(sendAddress, sendBuffer, sendLength);
                        if (response != "US0")
                        {
                            throw new ReloadProtocolException("send binary data - invalid result [" + response + "]");
                        }
                    }
                    else
                    {
                        string response = SendAsciiData(sendAddress, sendBuffer, sendLength);
                        if (response != "US0")
                        {
                            throw new ReloadProtocolException("send ascii data - invalid result [" + response + "]");
                        }
                    }
                    
                    // Update only on success.
                    sendAddress += (uint) sendLength;

                    isResendRequired = false;
                }
                // For timeouts restore the configured read and write timeouts.
                catch (ReloadCommunicationTimeoutException)
                {
                    // With retries, the same buffer and length are sent again at the same address.
                    // There is no retry count: only ReloadTimeoutMs or cancellation ends repeated
                    // timeouts. Progress is still raised, with the resend flag set and an
                    // unchanged address.
                    if (UseSendDataRetries)
                    {
                        isResendRequired = true;
                    }
                    else
                    {
                        // The caller's timeouts are restored before AbortReload, so the abort
                        // commands run with them rather than the 120 s reload values.
                        ReadTimeoutMs = readTimeout;
                        WriteTimeoutMs = writeTimeout;
                        SetTimeouts(readTimeout, writeTimeout);
                        AbortReload();

                        throw;
                    }
                }
                // Clean-up resources.
                catch
                {
                    ReadTimeoutMs = readTimeout;
                    WriteTimeoutMs = writeTimeout;
                    SetTimeouts(readTimeout, writeTimeout);
                    AbortReload();
                    throw;
                }

                // The handler runs synchronously inside the loop. Its time counts toward
                // ReloadTimeoutMs.
                if (ProgressChanged != null)
                {
                    ProgressChanged(
                        this,
                        new ReloadProgressEventArgs((int)filesize, (int)sendAddress, isResendRequired));
                }
            }
            while (CancellationToken == null || !CancellationToken.IsCancellationRequested);

            // Switch interface back to ASCII for the completion  command.
            if (UseBinaryReload)
            {
                // UQ is an ASCII command, so binary mode must be left first.
                InterfaceSwitchToAscii();
            }

            // Complete reload process.
            try
            {
                // Log, since this command may take long time.
                if (LogCallBack != null)
                {
                    LogCallBack("Wait for reload completion send by device (may take longer)");
                }
                // This still runs with the 120 s read timeout, because the device may take long to
                // finish.
                string response = SendCommand("UQ", true);
                
                if (response != "US0")
                {
                    throw new ReloadProtocolException("send command UQ - invalid result [" + response + "]");
                }
            }
            catch
            {
                ReadTimeoutMs = readTimeout;
                WriteTimeoutMs = writeTimeout;
                SetTimeouts(readTimeout, writeTimeout);
                AbortReload();
                throw;
            }

            // Restore timeouts.
            ReadTimeoutMs = readTimeout;
            WriteTimeoutMs = writeTimeout;
            SetTimeouts(readTimeout, writeTimeout);

            // Handle timeout.
            if (isTimeout)
            {
                // Reached only after UQ succeeded and the caller's timeouts were restored.
                throw new ReloadTimeoutException("Reload timed out");
            }
            }
            finally
            {
                fileStream.Dispose();
            }
        }

        /// <summary>
        ///  Calls Dispose to have the class cleaned up deterministically.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method to properly release unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        ///  Is it deterministic via call of Dispose() method or non-deterministic via the finalizer.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls, and the finalizer after an explicit Dispose, do nothing here.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
        }

        /// <summary>
        ///  Gets a value indicating whether the binary reload has to be used or not.
        /// </summary>
        /// <remarks>
        ///  This needs to be defined by the individual interface(s) (serial port).
        ///  The local protected member variable <code>_useBinaryReload</code> has to be linked to this value.
        ///  <para>Access from outside is not possible via the public interface of this interface/adapter class, but this can be extended.</para>
        /// </remarks>
        protected abstract bool UseBinaryReload { get; }

        /// <summary>
        ///  The maximum size for the download packets.
        /// </summary>
        /// <remarks>
        ///  This needs to be defined by the individual interface(s) (serial port).
        ///  The local protected member variable <code>_maximumSendSize</code> has to be linked to this value.
        /// </remarks>
        protected abstract uint MaximumSendSize { get; }

        /// <summary>
        ///  Gets a value indicating whether retries for sending a packet is be done or not.
        /// </summary>
        /// <remarks>
        ///  This needs to be defined by the individual interface(s) (serial port).
        ///  The local protected member variable <code>_useSendDataRetries</code> has to be linked to this value.
        /// </remarks>
        protected abstract bool UseSendDataRetries { get; }

        /// <summary>
        ///  Switches to binary reload mode.
        /// </summary>
        /// <remarks>
        ///  In case any timeout error handling is needed, it can be added by the derived instances.
        /// </remarks>
        private void InterfaceSwitchToBinary()
        {
            // Build binary command.
            var command = "bin" + MaximumSendSize.ToString("x4");
            // The device is told the packet size as at least 4 lowercase hex digits. For example,
            // a MaximumSendSize of 1024 gives "bin0400". It is sent with binary set to false.
            var data = System.Text.Encoding.ASCII.GetBytes(command);

            //Interface specific.
            Send(data, false);
            // The 100 ms pause lets the device reply to the switch. Clearing afterwards discards
            // that reply, so the first packet's Recv reads only the packet response.
            Thread.Sleep(100);
            ClearRecvBuffer();
        }

        /// <summary>
        ///  Switches to ASCII reload mode.
        /// </summary>
        /// <remarks>
        ///  In case any timeout error handling is needed, it can be added by the derived instances.
        /// </remarks>
        private void InterfaceSwitchToAscii()
        {
            // Build ascci command.
            var data = System.Text.Encoding.ASCII.GetBytes("ascii");

            // Interface specific.
            Send(data, true);
            Thread.Sleep(100);

            // This consumes the device's reply to "ascii" without expecting a result, so it does
            // not reach the next command.
            Recv(false, false);
        }

        /// <summary>
        ///  Sends binary data to the device.
        /// </summary>
        /// <param name="address">
        ///  Address to send the data to.
        /// </param>
        /// <param name="sendBuffer">
        ///  Data to send.
        /// </param>
        /// <param name="size">
        ///  Size of data to send.
        /// </param>
        /// <returns>
        ///  Response string.
        /// </returns>
        private string SendBinaryData(uint address, byte[] sendBuffer, int size)
        {
            // Binary frame: "UB", the address as 8 lowercase hex digits, the size as at least 4
            // decimal digits, then the raw bytes. Example: address 0x400 and size 1024 give
            // "UB000004001024" followed by 1024 data bytes. Sizes above 9999 widen the size field.
            List<byte> data = 
                new List<byte>
                    {
                        (byte)'U', 
                        (byte)'B'
                    };

            // Add address. 
            var text = address.ToString("x8");
            foreach (var c in text)
            {
                data.Add((byte)c);
            }

            // Add size.
            text = size.ToString("d4");
            foreach (var c in text)
            {
                data.Add((byte)c);
            }

            // Add data.
            if (size < sendBuffer.Length)
            {
                // Cut off the relevant data.
                var buffer = new byte[size];
                // Only the first size bytes are copied. This keeps a short final packet from
                // carrying leftover bytes of the previous, longer read.
                System.Buffer.BlockCopy(sendBuffer, 0, buffer, 0, size);
                foreach (var c in buffer)
                {
                    data.Add(c);
                }
            }
            else
            {
                foreach (var c in sendBuffer)
                {
                    data.Add(c);
                }
            }

            // Interface-specific data preparation and send.
            var byteBuffer = new byte[data.Count];
            var i = 0;
            foreach (var item in data)
            { 
                byteBuffer[i] = item;
                ++i;
            }

            // Sent with binary set and read as a binary response, in contrast to the ASCII path.
            Send(byteBuffer, true);

            return Recv(true);
        }

        /// <summary>
        ///  Sends ASCII data to the device.
        /// </summary>
        /// <param name="address">
        ///  Address to send the data to.
        /// </param>
        /// <param name="sendBuffer">
        ///  Data to send.
        /// </param>
        /// <param name="size">
        ///  Size of data to send.
        /// </param>
        /// <returns>
        ///  Response string.
        /// </returns>
        private string SendAsciiData(uint address, byte[] sendBuffer, int size)
        {
            // ASCII frame: "UL", the address as 8 lowercase hex digits, the byte count as at least
            // 3 decimal digits, then each byte as two lowercase hex characters. Example: 16 bytes
            // at address 0x20 give "UL00000020016" followed by 32 hex characters. Counts above 999
            // widen the count field.
            List<byte> data = 
                new List<byte>
                    {
                        (byte)'U', 
                        (byte)'L'
                    };

            // Add address. 
            var text = address.ToString("x8");
            foreach (var c in text)
            {
                data.Add((byte)c);
            }

            // Add size.
            text = size.ToString("d3");
            foreach (var c in text)
            {
                data.Add((byte)c);
            }

            // Add data.
            if (size < sendBuffer.Length)
            {
                // Cut off the relevant data.
                var buffer = new byte[size];
                System.Buffer.BlockCopy(sendBuffer, 0, buffer, 0, size);
                foreach (var c in buffer)
                {
                    var cText = c.ToString("x2");
                    data.AddRange(System.Text.Encoding.ASCII.GetBytes(cText));
                }
            }
            else
            {
                foreach (var c in sendBuffer)
                {
                    var cText = c.ToString("x2");
                    data.AddRange(System.Text.Encoding.ASCII.GetBytes(cText));
                }
            }

            // Interface-specific data preparation and send.
            var byteBuffer = new byte[data.Count];
            var i = 0;
            foreach (var item in data)
            { 
                byteBuffer[i] = item;
                ++i;
            }

            Send(byteBuffer, false);

            return Recv();
        }

        /// <summary>
        ///  Sends command to the device.
        /// </summary>
        protected abstract string SendCommand(string command, bool waitForRx);

        /// <summary>
        ///  Sends binary or ASCII to the device.
        /// </summary>
        /// <param name="message">
        ///  Message to send.
        ///</param>
        /// <param name="binary">
        ///  Send binary or ASCII.
        ///</param>
        protected abstract void Send(byte[] message, bool binary);

        /// <summary>
        ///  Receives response, a complete message is triggered by any of the following conditions:
        /// </summary>
        /// <remarks>
        ///  Receives response, a complete message is triggered by any of the following conditions:
        /// <list type="bullet">
        ///  <item>Maximum frame size received.</item> 
        ///  <item>Prefix-Suffix frame structure detected and maximum suffix size received.</item>
        ///  <item>Receive timeout occurred.</item>
        /// </list>
        /// </remarks>
        /// <returns>
        ///  Last received message string.
        /// </returns>
        protected abstract string Recv(bool binary = false, bool expectResult = true);

        /// <summary>
        ///  Clears the receive buffer.
        /// </summary>
        protected abstract void ClearRecvBuffer();
        
        /// <summary>
        ///  Gets the actual download time since a given time.
        /// </summary>
        /// <param name="start">
        ///  Download start time.
        /// </param>
        /// <returns>
        ///  Time difference till no in milliseconds.
        /// </returns>
        private int DownloadTime(ref DateTime start)
        {
            var time = DateTime.Now;
            var span = time.Subtract(start);
            return (int)span.TotalMilliseconds;
        }

        /// <summary>
        /// Aborts the reload process.
        /// </summary>
        /// <remarks>
        ///  In case the packet is received successfully, of any error case the sending of packets is aborted immedeately
        ///  and the command UQ is sent without waiting for a reply.
        /// </remarks>
        private void AbortReload()
        {
            // Wait for the last reply sent from the device
            // after each packet regardless if it is sent successfully or not.
            // Give the device a chance to switch back to ASCII reload
            // communication mode. Since switching back to ASCII is done after
            // the last packet the commnand UQ sent next is interpreted in ASCII
            // mode and the device does not answer with a response.
            if (UseBinaryReload)
            {
                // A failed switch back to ASCII is ignored, so the UQ commands below are still
                // sent.
                try
                {
                    InterfaceSwitchToAscii();
                }
                catch
                {
                    // Intentionally left blank 
                }
            }

            // UQ is sent three times, 100 ms apart, without waiting for a reply, which adds at
            // least 300 ms. An exception from SendCommand here leaves the caller's catch block in
            // place of the exception being handled.
            SendCommand("UQ", false);
            Thread.Sleep(100);
            SendCommand("UQ", false);
            Thread.Sleep(100);
            SendCommand("UQ", false);
            Thread.Sleep(100);
        }

        /// <summary>
        ///  Set to true after explicit call to Dispose().
        /// </summary>
        /// <remarks>
        /// When reference to resources are disposed already and the object is not finalized state
        /// then we can avoid calling derived class finalizers (optimization).
        /// </remarks>
        private bool _disposed = false;
    }
}
