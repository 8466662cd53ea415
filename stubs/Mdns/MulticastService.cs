// Part of the stand-in for the mDNS client that 004_AlrotraLANDiscovery calls under the Makaretu.Dns
// names (the served Makaretu packages don't fit its calls). Joins the mDNS group 224.0.0.251:5353
// on the loopback interface only (the device stand-ins answer there; no traffic leaves this machine),
// sends queries out of it and reads the messages that arrive (RFC 6762).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using log4net;
using Telnelin.LogService;

namespace Makaretu.Dns
{
    public class NetworkInterfaceEventArgs : EventArgs
    {
        public NetworkInterfaceEventArgs(IEnumerable<NetworkInterface> networkInterfaces)
        {
            NetworkInterfaces = networkInterfaces;
        }

        public IEnumerable<NetworkInterface> NetworkInterfaces { get; private set; }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(Message message, IPEndPoint remoteEndPoint)
        {
            Message = message;
            RemoteEndPoint = remoteEndPoint;
        }

        public Message Message { get; private set; }

        public IPEndPoint RemoteEndPoint { get; private set; }
    }

    public class MulticastService : IDisposable
    {
        public const int MulticastPort = 5353;
        public static readonly IPAddress MulticastAddressIp4 = IPAddress.Parse("224.0.0.251");

        private readonly ILog m_log;
        private readonly object m_sendLock = new object();
        private Socket m_socket;
        private Thread m_receiveThread;
        private List<IPAddress> m_interfaceAddresses = new List<IPAddress>();
        private volatile bool m_running;

        public MulticastService(ILogService logService)
        {
            if (logService != null)
                m_log = logService.GetLogger(GetType().Name);
        }

        /// <summary>Raised once Start has joined the group on the interfaces listed.</summary>
        public event EventHandler<NetworkInterfaceEventArgs> NetworkInterfaceDiscovered;

        /// <summary>Raised for every mDNS response that arrives.</summary>
        public event EventHandler<MessageEventArgs> AnswerReceived;

        /// <summary>Raised for every mDNS query that arrives (ours included).</summary>
        public event EventHandler<MessageEventArgs> QueryReceived;

        public bool IsRunning
        {
            get { return m_running; }
        }

        public void Start()
        {
            if (m_running)
                return;
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, MulticastPort));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 255);
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastLoopback, true);

            var interfaces = new List<NetworkInterface>();
            var addresses = new List<IPAddress>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only loopback interfaces and, further down, only their IPv4 addresses get a
                // group membership here, whereas the Makaretu.Dns service works on every
                // operational interface and on the IPv6 group ff02::fb as well.
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    continue;
                IPInterfaceProperties properties;
                try
                {
                    properties = nic.GetIPProperties();
                }
                catch (NetworkInformationException)
                {
                    continue;
                }
                bool joined = false;
                foreach (UnicastIPAddressInformation info in properties.UnicastAddresses)
                {
                    if (info.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    try
                    {
                        socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                            new MulticastOption(MulticastAddressIp4, info.Address));
                        addresses.Add(info.Address);
                        joined = true;
                    }
                    catch (SocketException e)
                    {
                        if (m_log != null)
                            m_log.DebugFormat("mDNS: cannot join the group on {0} ({1}): {2}", nic.Name, info.Address, e.Message);
                    }
                }
                if (joined)
                    interfaces.Add(nic);
            }
            if (!addresses.Any(IPAddress.IsLoopback))
            {
                // Mono may not list the loopback interface: join there anyway, the devices answer on it.
                try
                {
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                        new MulticastOption(MulticastAddressIp4, IPAddress.Loopback));
                    addresses.Add(IPAddress.Loopback);
                }
                catch (SocketException e)
                {
                    if (m_log != null)
                        m_log.DebugFormat("mDNS: cannot join the group on the loopback interface: {0}", e.Message);
                }
            }

            m_socket = socket;
            m_interfaceAddresses = addresses;
            m_running = true;
            m_receiveThread = new Thread(ReceiveLoop) { IsBackground = true, Name = "mDNS receive" };
            m_receiveThread.Start();
            if (m_log != null)
                m_log.InfoFormat("mDNS: listening on {0}", string.Join(", ", addresses.Select(a => a.ToString()).ToArray()));

            // NetworkInterfaceDiscovered is raised once, from Start, in this stub; Makaretu.Dns
            // looks at the interfaces again later and raises it again when new ones appear.
            EventHandler<NetworkInterfaceEventArgs> handler = NetworkInterfaceDiscovered;
            if (handler != null)
                handler(this, new NetworkInterfaceEventArgs(interfaces));
        }

        public void Stop()
        {
            if (!m_running)
                return;
            m_running = false;
            Socket socket = m_socket;
            m_socket = null;
            if (socket != null)
                socket.Close();
            Thread thread = m_receiveThread;
            m_receiveThread = null;
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(2000);
        }

        /// <summary>Sends a query for <paramref name="name"/> out of every joined interface.</summary>
        public void SendQuery(string name, Class klass, DnsType type)
        {
            var message = new Message();
            message.Questions.Add(new Question { Name = name, Class = klass, Type = type });
            SendQuery(message);
        }

        public void SendQuery(Message message)
        {
            Send(message);
        }

        /// <summary>Sends an answer to the group out of every joined interface.</summary>
        public void SendAnswer(Message message)
        {
            message.QR = true;
            message.AA = true;
            Send(message);
        }

        private void Send(Message message)
        {
            byte[] packet = message.ToByteArray();
            var group = new IPEndPoint(MulticastAddressIp4, MulticastPort);
            lock (m_sendLock)
            {
                Socket socket = m_socket;
                if (socket == null)
                    throw new InvalidOperationException("The multicast service is not started.");
                foreach (IPAddress address in m_interfaceAddresses)
                {
                    try
                    {
                        socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface,
                            address.GetAddressBytes());
                        socket.SendTo(packet, group);
                    }
                    catch (SocketException e)
                    {
                        if (m_log != null)
                            m_log.WarnFormat("mDNS: sending on {0} failed: {1}", address, e.Message);
                    }
                }
            }
        }

        private void ReceiveLoop()
        {
            var buffer = new byte[9000];
            while (m_running)
            {
                Socket socket = m_socket;
                if (socket == null)
                    break;
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = socket.ReceiveFrom(buffer, ref remote);
                }
                catch (SocketException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                Message message;
                try
                {
                    message = Message.Read(buffer, length);
                }
                catch (Exception e)
                {
                    // A message that cannot be parsed is only logged and skipped here;
                    // Makaretu.Dns raises its MalformedMessage event for it instead.
                    if (m_log != null)
                        m_log.DebugFormat("mDNS: dropped a malformed message from {0}: {1}", remote, e.Message);
                    continue;
                }
                var args = new MessageEventArgs(message, (IPEndPoint)remote);
                EventHandler<MessageEventArgs> handler = message.IsResponse ? AnswerReceived : QueryReceived;
                try
                {
                    if (handler != null)
                        handler(this, args);
                }
                catch (Exception e)
                {
                    if (m_log != null)
                        m_log.Error("mDNS: a message handler failed", e);
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
