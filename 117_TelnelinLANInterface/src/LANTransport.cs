/*
 * Opens a TCP connection to a device, hands received bytes to subscribers from a background reader
 * thread and reports connect, send and disconnect outcomes through events rather than by throwing
 * to the caller. Connect picks an address with SelectAddress and connects with a timeout. It then
 * publishes the client and stream under m_lock and starts ReadLoop on its own thread. SendData
 * writes to the current stream on the caller's thread. Disconnect, Dispose and a reader that sees
 * the connection end all go through Close, and m_stop tells the reader whether that end was asked
 * for, so OnDisconnect is raised once by whichever side ends the connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using log4net;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.LANInterface
{
    /// <summary>
    /// TCP connection to a LAN device. A reader thread hands every chunk of received bytes to
    /// OnDataReceived; the peer closing the connection ends it with OnDisconnect.
    /// </summary>
    public class LANTransport : ITransport
    {
        /// <summary>
        /// Guards only the publishing and closing of m_client and m_stream; Connected, SendData and
        /// ReadLoop instead copy the field to a local once and work on that copy.
        /// </summary>
        private readonly object m_lock = new object();
        private ILog m_logger;
        private TcpClient m_client;
        private NetworkStream m_stream;
        private Thread m_readerThread;
        /// <summary>
        /// Written by Disconnect and Dispose on the caller's thread and read by the reader thread;
        /// true means the end was requested, so a failing read is neither logged nor reported as a
        /// lost connection.
        /// </summary>
        private volatile bool m_stop;

        public LANTransport(Lookup lookup)
        {
            // Without a lookup or a log service m_logger stays null, and every log call below
            // checks for that and is skipped.
            if (lookup != null)
            {
                ILogService logService = lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }
        }

        public bool Connected
        {
            get
            {
                // The copy keeps a concurrent Close, which sets the field to null, from striking
                // between the null check and the Connected call.
                TcpClient client = m_client;
                return client != null && client.Connected;
            }
        }

        public event EventHandler<ConnectEventArgs> OnConnect;

        public event EventHandler<DataSendEventArgs> OnDataSend;

        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        public event EventHandler<EventArgs> OnDisconnect;

        public event EventHandler<EventArgs> OnReportDetail;

        /// <summary>
        /// The address is the static one when DHCP is off and one is set, else the address last
        /// found for the device.
        /// </summary>
        public static string SelectAddress(LANConnectData data)
        {
            if (!data.DHCP && !string.IsNullOrEmpty(data.StaticIPAddress))
            {
                return data.StaticIPAddress;
            }
            if (!string.IsNullOrEmpty(data.IPAddress))
            {
                return data.IPAddress;
            }
            return data.StaticIPAddress;
        }

        public void Connect(ConnectData connectData, uint timeout)
        {
            LANConnectData data = connectData as LANConnectData;
            // Every failure, including connect data of the wrong type, is thrown inside this try,
            // so the caller never sees an exception and gets an OnConnect carrying it instead.
            try
            {
                if (data == null)
                {
                    throw new ArgumentException("No LAN connect data given.", "connectData");
                }
                string address = SelectAddress(data);
                IPAddress ip;
                // Only a literal IPv4 or IPv6 address is accepted; a host name fails TryParse and
                // no name lookup is made.
                if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address, out ip))
                {
                    throw new ArgumentException(string.Format("No IP address known for device '{0}'.", data.DeviceName));
                }

                // The socket takes the target's address family, so an IPv6 device gets an IPv6
                // socket.
                TcpClient client = new TcpClient(ip.AddressFamily);
                // An empty or unparsable local endpoint gives null, and the socket is then left
                // for the system to bind while connecting.
                IPEndPoint local = ParseEndPoint(data.LocalEndPoint);
                if (local != null)
                {
                    client.Client.Bind(local);
                }
                IAsyncResult ar = client.BeginConnect(ip, (int)data.Port, null, null);
                // The timeout is in seconds, and 0 waits without limit: a timeout of 5 waits 5000
                // ms.
                int waitMs = timeout > 0 ? (int)timeout * 1000 : Timeout.Infinite;
                if (!ar.AsyncWaitHandle.WaitOne(waitMs))
                {
                    // Closing the client abandons the still pending connect before the timeout is
                    // reported.
                    client.Close();
                    throw new TimeoutException(string.Format("No connection to {0}:{1} within {2} s.", ip, data.Port, timeout));
                }
                // EndConnect rethrows a refused or failed connect, which then lands in the catch
                // below.
                client.EndConnect(ar);
                client.NoDelay = true;

                // Client and stream are published together under the lock that Close takes, so
                // Close sees either both or neither.
                lock (m_lock)
                {
                    m_client = client;
                    m_stream = client.GetStream();
                }
                // Reset before the thread starts; a true value left by an earlier Disconnect would
                // end the new ReadLoop at once.
                m_stop = false;
                m_readerThread = new Thread(ReadLoop);
                m_readerThread.IsBackground = true;
                m_readerThread.Name = "LANTransport " + ip;
                m_readerThread.Start();

                if (m_logger != null)
                {
                    m_logger.InfoFormat("Connected to {0}:{1}", ip, data.Port);
                }
                // The reader is already running here, so OnDataReceived may fire before the
                // OnConnect handlers have finished.
                FireOnConnect(new ConnectEventArgs { Address = ip.ToString() });
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Connect failed", ex);
                }
                // Close drops whatever client and stream the fields hold, leaving the transport
                // disconnected after a failed attempt.
                Close();
                FireOnConnect(new ConnectEventArgs(ex));
            }
        }

        private static IPEndPoint ParseEndPoint(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            IPAddress ip;
            if (IPAddress.TryParse(text, out ip))
            {
                return new IPEndPoint(ip, 0);
            }
            int colon = text.LastIndexOf(':');
            int port;
            if (colon > 0 && IPAddress.TryParse(text.Substring(0, colon), out ip) && int.TryParse(text.Substring(colon + 1), out port))
            {
                return new IPEndPoint(ip, port);
            }
            return null;
        }

        public void SendData(byte[] data)
        {
            try
            {
                // Without a stream the exception below is reported through OnDataSend like a
                // failed write. An OnDataSend without an exception only means Write returned.
                NetworkStream stream = m_stream;
                if (stream == null)
                {
                    throw new InvalidOperationException("Not connected.");
                }
                stream.Write(data, 0, data.Length);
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

        /// <summary>
        /// m_stop is set before Close so that the reader, whose blocking Read fails once Close
        /// shuts the stream, takes the failure as requested and raises no OnDisconnect of its own.
        /// wasOpen is read before Close nulls m_client, so this method raises OnDisconnect only
        /// when a connection existed.
        /// </summary>
        public void Disconnect()
        {
            bool wasOpen = m_client != null;
            m_stop = true;
            Close();
            Thread t = m_readerThread;
            m_readerThread = null;
            // The join is skipped when Disconnect runs on the reader thread itself, as from an
            // OnDataReceived handler, since that thread cannot wait for itself; otherwise it waits
            // at most 2 s.
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(2000);
            }
            if (wasOpen)
            {
                FireOnDisconnect();
            }
        }

        public void Dispose()
        {
            // Handlers are dropped first, so the reader ending after Close raises nothing; unlike
            // Disconnect, Dispose neither waits for the reader nor raises OnDisconnect.
            OnConnect = null;
            OnDataSend = null;
            OnDataReceived = null;
            OnDisconnect = null;
            OnReportDetail = null;
            m_stop = true;
            Close();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[8192];
            // The stream is taken once, so this loop keeps reading the connection it was started
            // for even after a later Connect replaces the fields.
            NetworkStream stream = m_stream;
            while (!m_stop && stream != null)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception ex)
                {
                    // A read that throws, as it does once Close has shut the stream, is handled
                    // like a closed connection.
                    count = -1;
                    if (!m_stop && m_logger != null)
                    {
                        m_logger.Warn("Read failed, connection lost", ex);
                    }
                }
                if (count <= 0)
                {
                    // 0: the device closed the connection.
                    if (!m_stop)
                    {
                        // Close nulls m_client here, so a later Disconnect finds no open
                        // connection and does not raise OnDisconnect a second time.
                        m_readerThread = null;
                        Close();
                        FireOnDisconnect();
                    }
                    break;
                }
                // Each chunk gets its own array of exactly count bytes, because the 8192-byte
                // buffer is reused on the next read: 300 received bytes give a 300-byte array.
                byte[] data = new byte[count];
                Array.Copy(buffer, data, count);
                FireOnDataReceived(new DataReceivedEventArgs(data, count));
            }
        }

        /// <summary>
        /// Idempotent: the fields are nulled under the lock, so a second call, from Disconnect and
        /// the reader alike, finds nothing left to close.
        /// </summary>
        private void Close()
        {
            lock (m_lock)
            {
                if (m_stream != null)
                {
                    m_stream.Close();
                    m_stream = null;
                }
                if (m_client != null)
                {
                    m_client.Close();
                    m_client = null;
                }
            }
        }

        private void FireOnConnect(ConnectEventArgs e)
        {
            // Copying the delegate keeps an unsubscription on another thread from nulling it
            // between check and call; handlers run on the raising thread, for OnDataReceived the
            // reader thread.
            var handler = OnConnect;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDataSend(DataSendEventArgs e)
        {
            var handler = OnDataSend;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDataReceived(DataReceivedEventArgs e)
        {
            var handler = OnDataReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireOnDisconnect()
        {
            var handler = OnDisconnect;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
