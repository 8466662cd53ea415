/*
 * Connects to a serial port through SerialPort, and on Unix falls back to opening the device file
 * directly when Open fails with an IOException. Connect opens the port, then starts a background
 * reader thread that polls the port or device, copies each chunk and raises OnDataReceived;
 * SendData writes synchronously to whichever handle is open. Disconnect and Dispose stop the
 * reader before closing the handles under m_lock, and a read failure closes them from the reader
 * thread and raises OnDisconnect. Connect and SendData catch every exception and report it through
 * OnConnect or OnDataSend.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// Serial connection over System.IO.Ports. A reader thread hands every chunk of received
    /// bytes to OnDataReceived; a read error (the port went away) ends the connection with
    /// OnDisconnect.
    /// </summary>
    public class SerialTransport : ITransport
    {
        /// <summary>Read timeout of one read call of the reader thread, in ms.</summary>
        protected const int ReadPollTimeout = 100;

        /// <summary>
        /// Serializes ClosePort, which runs both on the caller's thread and on the reader thread.
        /// </summary>
        protected readonly object m_lock = new object();
        protected ILog m_logger;
        protected SerialPort m_port;
        /// <summary>
        /// The port opened as a plain character device, when it refuses the modem-line ioctls that
        /// SerialPort.Open issues (a pseudo-terminal under Mono); its line settings stay as set.
        /// </summary>
        protected FileStream m_device;
        /// <summary>
        /// The stream SendData writes to the character device: a second stream on its handle, as
        /// Mono's FileStream keeps one buffer for reading and writing, which the reader thread and a
        /// sender would share (a request then went out late, twice or not at all).
        /// </summary>
        private FileStream m_deviceOut;
        /// <summary>
        /// Connect's timeout in seconds; it sets the write timeout.
        /// </summary>
        protected uint m_timeout;
        private Thread m_readerThread;
        /// <summary>
        /// Volatile, so the reader thread sees a stop request without locking.
        /// </summary>
        private volatile bool m_stop;

        public SerialTransport(Lookup lookup)
        {
            if (lookup != null)
            {
                ILogService logService = lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }
        }

        /// <summary>
        /// True while the SerialPort is open or the character device stream exists.
        /// </summary>
        public bool Connected
        {
            get
            {
                SerialPort port = m_port;
                return (port != null && port.IsOpen) || m_device != null;
            }
        }

        public event EventHandler<ConnectEventArgs> OnConnect;

        public event EventHandler<DataSendEventArgs> OnDataSend;

        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        public event EventHandler<EventArgs> OnDisconnect;

        public event EventHandler<EventArgs> OnReportDetail;

        public void Connect(ConnectData connectData, uint timeout)
        {
            SerialConnectData data = connectData as SerialConnectData;
            try
            {
                // Thrown inside the try, so a missing port name also ends in OnConnect with the
                // exception rather than propagating.
                if (data == null || string.IsNullOrEmpty(data.PortName))
                {
                    throw new ArgumentException("No serial port given.", "connectData");
                }
                m_timeout = timeout;
                SerialPort port = new SerialPort(data.PortName, data.BaudRate, data.Parity, data.DataBits, data.StopBits);
                port.Handshake = data.Handshake;
                // Short read timeout, so the reader wakes regularly to check m_stop; ReadLoop
                // swallows the resulting TimeoutException.
                port.ReadTimeout = ReadPollTimeout;
                // timeout is in seconds and 0 means writes wait forever; e.g. 5 gives 5000 ms.
                port.WriteTimeout = timeout > 0 ? (int)timeout * 1000 : SerialPort.InfiniteTimeout;
                try
                {
                    port.Open();
                    // Bytes queued before the connection are discarded, so the reader sees only
                    // new data.
                    port.DiscardInBuffer();
                    m_port = port;
                }
                catch (IOException) when (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(data.PortName))
                {
                    // Reached only on Unix for an existing path; other failures go to the outer
                    // catch. The SerialPort is discarded, and the device is opened as a file with
                    // a buffer size of 1, which leaves the streams effectively unbuffered.
                    port.Dispose();
                    m_device = new FileStream(data.PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                    // The write stream shares the read stream's handle; ClosePort disposes it
                    // before the read stream.
                    m_deviceOut = new FileStream(m_device.SafeFileHandle, FileAccess.Write, 1);
                }
                // Reset before the reader starts, since an earlier Disconnect left it set.
                m_stop = false;
                StartReader();

                if (m_logger != null)
                {
                    m_logger.InfoFormat("Serial port '{0}' opened ({1} {2}{3}{4})", data.PortName, data.BaudRate, data.DataBits, data.Parity, data.StopBits);
                }
                // Raised after the reader is running, so data may arrive while handlers run.
                FireOnConnect(new ConnectEventArgs { Address = data.PortName });
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Connect failed", ex);
                }
                // Releases any port or device opened before the failure, then reports it through
                // OnConnect with the exception.
                ClosePort();
                FireOnConnect(new ConnectEventArgs(ex));
            }
        }

        /// <summary>
        /// The device stream takes precedence over SerialPort. Any failure, including no open port
        /// or a null array, is logged and reported as OnDataSend with the exception.
        /// </summary>
        public virtual void SendData(byte[] data)
        {
            try
            {
                SerialPort port = m_port;
                FileStream device = m_deviceOut;
                if (device != null)
                {
                    device.Write(data, 0, data.Length);
                    // Pushes the bytes out now rather than leaving them in the stream buffer.
                    device.Flush();
                }
                else if (port == null || !port.IsOpen)
                {
                    throw new InvalidOperationException("Serial port is not open.");
                }
                else
                {
                    port.Write(data, 0, data.Length);
                }
                FireOnDataSend(new DataSendEventArgs());
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("SendData failed", ex);
                }
                FireOnDataSend(new DataSendEventArgs(ex));
            }
        }

        public void Disconnect()
        {
            // Captured before closing, so OnDisconnect fires only when something was open; a
            // second Disconnect raises nothing.
            bool wasOpen = m_port != null || m_device != null;
            // The reader stops first, so it does not read from, or report the failure of, a port
            // being closed.
            StopReader();
            ClosePort();
            if (wasOpen)
            {
                FireOnDisconnect();
            }
        }

        public void Dispose()
        {
            // Handlers are dropped first, so the shutdown below raises no events.
            OnConnect = null;
            OnDataSend = null;
            OnDataReceived = null;
            OnDisconnect = null;
            OnReportDetail = null;
            StopReader();
            ClosePort();
        }

        /// <summary>
        /// Starts the thread that reads the port; the synchronous transport reads in SendData
        /// instead.
        /// </summary>
        protected virtual void StartReader()
        {
            m_readerThread = new Thread(ReadLoop);
            // Background, so the thread does not keep the process alive.
            m_readerThread.IsBackground = true;
            m_readerThread.Name = "SerialTransport";
            m_readerThread.Start();
        }

        private void StopReader()
        {
            // The reader notices the flag within one 100 ms poll or read timeout.
            m_stop = true;
            Thread t = m_readerThread;
            m_readerThread = null;
            // A thread cannot join itself, so the reader's own call skips this; the wait is capped
            // at 1200 ms, after which the thread is left running.
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(2 * ReadPollTimeout + 1000);
            }
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            while (!m_stop)
            {
                int count;
                try
                {
                    // On the device path, Read is called only when poll reports waiting input; an
                    // idle wait loops to check m_stop again.
                    if (m_device != null && !Readable(m_device))
                    {
                        continue;
                    }
                    count = m_device != null ? m_device.Read(buffer, 0, buffer.Length) : m_port.Read(buffer, 0, buffer.Length);
                    // A zero-byte device read means end of stream and is handled as a read error
                    // unless a stop is under way.
                    if (count == 0 && m_device != null && !m_stop)
                    {
                        throw new IOException("End of the device stream.");
                    }
                }
                catch (TimeoutException)
                {
                    // SerialPort.Read throws TimeoutException after ReadPollTimeout without data,
                    // which is the idle case.
                    continue;
                }
                catch (Exception ex)
                {
                    // After a stop request, errors come from closing the port under the read and
                    // end the loop quietly.
                    if (m_stop)
                    {
                        break;
                    }
                    // The port failed under the connection (device or adapter removed).
                    if (m_logger != null)
                    {
                        m_logger.Warn("Serial port read failed, connection lost", ex);
                    }
                    // Cleared so a later StopReader does not try to join this thread.
                    m_readerThread = null;
                    ClosePort();
                    FireOnDisconnect();
                    break;
                }
                if (count > 0)
                {
                    // Copied because the buffer is reused for the next read.
                    byte[] data = new byte[count];
                    Array.Copy(buffer, data, count);
                    FireOnDataReceived(new DataReceivedEventArgs(data, count));
                }
            }
        }

        /// <summary>
        /// Layout of the C pollfd structure passed to libc poll.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int Fd; public short Events; public short REvents; }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fd, uint count, int timeout);

        /// <summary>
        /// Waits up to ReadPollTimeout for input on the character device: a read blocked in it would
        /// outlive the close and take the next bytes that another user of the port waits for.
        /// </summary>
        private static bool Readable(FileStream device)
        {
            // Events 1 is POLLIN, asking for readable input on the raw descriptor.
            PollFd fd = new PollFd { Fd = (int)device.SafeFileHandle.DangerousGetHandle(), Events = 1 };
            // poll returns the number of ready descriptors, 0 on timeout and -1 on error, so both
            // timeout and error count as not readable.
            return poll(ref fd, 1, ReadPollTimeout) > 0;
        }

        protected void ClosePort()
        {
            // The lock keeps the reader's failure path and a caller's Disconnect from disposing
            // the same handles twice.
            lock (m_lock)
            {
                // The write stream goes first because it shares the read stream's handle.
                if (m_device != null)
                {
                    m_deviceOut.Dispose();
                    m_deviceOut = null;
                    m_device.Dispose();
                    m_device = null;
                }
                if (m_port != null)
                {
                    try
                    {
                        // Close may throw IOException when the device is already gone; it is
                        // ignored so Dispose and clearing still run.
                        m_port.Close();
                    }
                    catch (IOException)
                    {
                    }
                    m_port.Dispose();
                    m_port = null;
                }
            }
        }

        protected virtual void FireOnConnect(ConnectEventArgs e)
        {
            var handler = OnConnect;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnDataSend(DataSendEventArgs e)
        {
            var handler = OnDataSend;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnDataReceived(DataReceivedEventArgs e)
        {
            var handler = OnDataReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnDisconnect()
        {
            var handler = OnDisconnect;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void FireOnReportDetail(EventArgs e)
        {
            var handler = OnReportDetail;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
