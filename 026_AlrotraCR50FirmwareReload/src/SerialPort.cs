/*
 * Wraps System.IO.Ports.SerialPort so that, if Open throws an IOException on Unix and the port
 * name is an existing file, the port is opened as a FileStream instead. In both modes Open starts
 * a background thread that copies each chunk from the stream into a byte queue and raises
 * DataReceived. ReadByte and Read never touch the stream: they take bytes from that queue,
 * checking it every millisecond until ReadTimeout ends. The queue is shared by the reader thread
 * and callers, and each access locks it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Ports = System.IO.Ports;

namespace Alrotra.CR50.FirmwareReload
{
    /// <summary>
    /// The serial port ReloadService drives (it names SerialPort in this namespace, which comes
    /// before System.IO.Ports): a System.IO.Ports.SerialPort that, where the port refuses the
    /// modem-line ioctls of SerialPort.Open (a pseudo-terminal under Mono), is opened as a plain
    /// character device with its line settings left as they are, as 116's SerialTransport does.
    /// A reader thread collects what arrives and raises DataReceived for each chunk, which Mono's
    /// SerialPort does not do. 103's ReloadImplementationSerial compiles this file as well.
    /// Close ends the reader thread before the device is closed.
    /// </summary>
    internal sealed class SerialPort : IDisposable
    {
        /// <summary>
        /// Holds the line settings and timeouts; in the fallback mode only PortName is used to open
        /// the device, and ReadTimeout still bounds ReadByte.
        /// </summary>
        private readonly Ports.SerialPort m_port = new Ports.SerialPort();
        /// <summary>
        /// Bytes the reader thread has received and the caller has not taken yet; it also serves as
        /// the lock object.
        /// </summary>
        private readonly Queue<byte> m_received = new Queue<byte>();
        /// <summary>
        /// Non-null only when the fallback was taken; Close and ReadLoop use it to tell the two
        /// modes apart.
        /// </summary>
        private FileStream m_device;
        private Stream m_stream;
        private Thread m_reader;
        /// <summary>
        /// Volatile because Close clears it on the caller's thread while ReadLoop and ReadByte poll
        /// it.
        /// </summary>
        private volatile bool m_open;

        public event Ports.SerialDataReceivedEventHandler DataReceived;

        public SerialPort()
        {
        }

        public SerialPort(string portName, int baudRate)
        {
            m_port.PortName = portName;
            m_port.BaudRate = baudRate;
        }

        public static string[] GetPortNames()
        {
            return Ports.SerialPort.GetPortNames();
        }

        public string PortName { get { return m_port.PortName; } set { m_port.PortName = value; } }

        public int BaudRate { get { return m_port.BaudRate; } set { m_port.BaudRate = value; } }

        public Ports.Parity Parity { get { return m_port.Parity; } set { m_port.Parity = value; } }

        public int DataBits { get { return m_port.DataBits; } set { m_port.DataBits = value; } }

        public Ports.StopBits StopBits { get { return m_port.StopBits; } set { m_port.StopBits = value; } }

        public Ports.Handshake Handshake { get { return m_port.Handshake; } set { m_port.Handshake = value; } }

        public int ReadTimeout { get { return m_port.ReadTimeout; } set { m_port.ReadTimeout = value; } }

        public int WriteTimeout { get { return m_port.WriteTimeout; } set { m_port.WriteTimeout = value; } }

        public bool IsOpen { get { return m_open; } }

        public int BytesToRead
        {
            // Counts only bytes the reader thread has already moved into the queue, not ones still
            // waiting in the stream.
            get { lock (m_received) { return m_received.Count; } }
        }

        public void Open()
        {
            try
            {
                m_port.Open();
                m_stream = m_port.BaseStream;
            }
            catch (IOException) when (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(m_port.PortName))
            {
                m_device = new FileStream(m_port.PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                m_stream = m_device;
            }
            // Cleared before the reader starts, so bytes left from an earlier session are dropped.
            lock (m_received)
            {
                m_received.Clear();
            }
            m_open = true;
            m_reader = new Thread(ReadLoop) { IsBackground = true, Name = "CR50 reload port" };
            m_reader.Start();
        }

        public int ReadByte()
        {
            // A negative ReadTimeout, such as SerialPort.InfiniteTimeout (-1), becomes
            // int.MaxValue ms; ReadTimeout 500 gives a deadline 500 ms from now.
            DateTime end = DateTime.Now.AddMilliseconds(ReadTimeout < 0 ? int.MaxValue : ReadTimeout);
            while (true)
            {
                lock (m_received)
                {
                    if (m_received.Count > 0)
                    {
                        return m_received.Dequeue();
                    }
                }
                // Checked after the queue, so bytes that arrived before Close can still be read;
                // once closed and empty it throws at once.
                if (!m_open || DateTime.Now > end)
                {
                    throw new TimeoutException("No byte received.");
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Waits up to ReadTimeout for the first byte, then takes what has arrived, up to count.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            // Always stores at least one byte or throws TimeoutException; with 3 bytes queued and
            // count 10, the result is 3.
            buffer[offset] = (byte)ReadByte();
            int read = 1;
            lock (m_received)
            {
                while (read < count && m_received.Count > 0)
                {
                    buffer[offset + read++] = m_received.Dequeue();
                }
            }
            return read;
        }

        public void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Write(data, 0, data.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!m_open)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            m_stream.Write(buffer, offset, count);
            // Flushed after every write so the data has left the stream buffer when Write returns.
            m_stream.Flush();
        }

        public void Close()
        {
            // Cleared first so ReadLoop exits at its next check and a waiting ReadByte stops.
            m_open = false;
            Thread reader = m_reader;
            if (reader != null && reader != Thread.CurrentThread)
            {
                // Waits at most 2 * 100 + 1000 = 1200 ms; the reader is not joined when Close runs
                // on it, for example from a DataReceived handler, since it would wait for itself.
                reader.Join(2 * ReadPollTimeout + 1000);
            }
            // Only one of the two is closed: in the fallback mode m_port was never opened.
            if (m_device != null)
            {
                m_device.Dispose();
                m_device = null;
            }
            else if (m_port.IsOpen)
            {
                m_port.Close();
            }
        }

        public void Dispose()
        {
            Close();
            m_port.Dispose();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            // Local copies keep this loop on the streams of the session that started it.
            Stream stream = m_stream;
            FileStream device = m_device;
            while (m_open)
            {
                int count;
                try
                {
                    // In the fallback mode each pass waits in poll for at most ReadPollTimeout, so
                    // m_open is checked at least every 100 ms.
                    if (device != null && !Readable(device))
                    {
                        continue;
                    }
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    // A timeout from the port just retries; any other exception, or a read of zero
                    // bytes, ends the thread while m_open stays set.
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
                if (count <= 0)
                {
                    break;
                }
                lock (m_received)
                {
                    for (int i = 0; i < count; i++)
                    {
                        m_received.Enqueue(buffer[i]);
                    }
                }
                Ports.SerialDataReceivedEventHandler handler = DataReceived;
                // m_open is checked again so no event is raised once Close has begun.
                if (handler != null && m_open)
                {
                    handler(this, CreateEventArgs());
                }
            }
        }

        private const int ReadPollTimeout = 100;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int Fd; public short Events; public short REvents; }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fd, uint count, int timeout);

        /// <summary>
        /// Waits up to ReadPollTimeout for input on the character device: a read blocked in it would
        /// outlive the close and take the next bytes that the port opened after it waits for.
        /// </summary>
        private static bool Readable(FileStream device)
        {
            // Events = 1 is POLLIN, asking only whether input can be read.
            PollFd fd = new PollFd { Fd = (int)device.SafeFileHandle.DangerousGetHandle(), Events = 1 };
            // poll returns the number of ready descriptors, 0 on timeout and -1 on error; only a
            // positive result counts as readable.
            return poll(ref fd, 1, ReadPollTimeout) > 0;
        }

        /// <summary>The framework's event argument has no public constructor.</summary>
        private static Ports.SerialDataReceivedEventArgs CreateEventArgs()
        {
            ConstructorInfo ctor = typeof(Ports.SerialDataReceivedEventArgs).GetConstructor(
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Ports.SerialData) }, null);
            // If no constructor taking SerialData is found, handlers receive null as their event
            // argument.
            return ctor != null ? (Ports.SerialDataReceivedEventArgs)ctor.Invoke(new object[] { Ports.SerialData.Chars }) : null;
        }
    }
}
