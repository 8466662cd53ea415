// Device stand-in (stubs/devices): a LAN device that accepts TCP connections on 127.0.0.1 (the port
// is a setting) and speaks the EmbGW protocol (056: 8-byte header with length, header size, flags and
// request id; the answer echoes the request id), answering from the parameter table or, in gateway mode,
// with GatewayDevice's answer to the EmbGW2 telegram inside the frame. It also answers
// the mDNS PTR query for "_le_std_prot._tcp.local" on the loopback interface with its name (TXT),
// its port (SRV) and 127.0.0.1 (A), as 004's IpTable expects. The TXT record names its OEM (LE unless
// given), and its family when one is set (a scan for a child DTM counts only devices of the child's family
// and OEM as hits).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Makaretu.Dns;

namespace LeStdDevice
{
    public class LanDevice : IDisposable
    {
        public const string ServiceName = "_le_std_prot._tcp.local";

        private readonly TcpListener m_listener;
        private readonly MulticastService m_mdns;
        private readonly Func<byte[], byte[]> m_answer;
        private readonly string m_name;
        private readonly string m_family;
        private readonly string m_oemId;

        public LanDevice(int port, string name, ParameterTable table, string family = null, string oemId = "LE")
            : this(port, name, table.Answer, family, oemId)
        {
        }

        public LanDevice(int port, string name, Func<byte[], byte[]> answer, string family, string oemId = "LE")
        {
            m_answer = answer;
            m_name = name;
            m_family = family;
            m_oemId = oemId;
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "LanDevice" }.Start();

            m_mdns = new MulticastService(null);
            m_mdns.QueryReceived += OnQuery;
            m_mdns.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        private void OnQuery(object sender, MessageEventArgs e)
        {
            Question q = e.Message.Questions.FirstOrDefault(x => x.Type == DnsType.PTR && x.Name == ServiceName);
            if (q == null)
                return;
            string instance = m_name + "." + ServiceName;
            TimeSpan ttl = TimeSpan.FromSeconds(120);
            Message answer = new Message();
            answer.Answers.Add(new PTRRecord { Name = ServiceName, Class = Class.IN, TTL = ttl, DomainName = instance });
            TXTRecord txt = new TXTRecord { Name = instance, Class = Class.IN, TTL = ttl, Strings = { "type=LeStdDevice", "serial=" + m_name, "oemId=" + m_oemId } };
            if (m_family != null)
                txt.Strings.Add("family=" + m_family);
            answer.AdditionalRecords.Add(txt);
            answer.AdditionalRecords.Add(new SRVRecord { Name = instance, Class = Class.IN, TTL = ttl, Port = (ushort)Port, Target = m_name + ".local" });
            answer.AdditionalRecords.Add(new ARecord { Name = m_name + ".local", Class = Class.IN, TTL = ttl, Address = IPAddress.Loopback });
            m_mdns.SendAnswer(answer);
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] header = new byte[8];
                    while (ReadFull(stream, header, 8))
                    {
                        uint length = BitConverter.ToUInt32(header, 0);
                        byte[] rest = new byte[Math.Max(0, (int)length - 8)];
                        if (!ReadFull(stream, rest, rest.Length))
                            break;
                        byte[] data = new byte[Math.Max(0, (int)length - header[4])];
                        Array.Copy(rest, rest.Length - data.Length, data, 0, data.Length);
                        byte[] answer = m_answer(data);
                        MemoryStream reply = new MemoryStream();
                        reply.Write(BitConverter.GetBytes((uint)(answer.Length + 8)), 0, 4);
                        reply.WriteByte(8);
                        reply.WriteByte(0);
                        reply.Write(header, 6, 2);
                        reply.Write(answer, 0, answer.Length);
                        byte[] bytes = reply.ToArray();
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception)
                {
                    // connection closed
                }
            }
        }

        private static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int read = stream.Read(buffer, done, count - done);
                if (read <= 0)
                    return false;
                done += read;
            }
            return true;
        }

        public void Dispose()
        {
            m_listener.Stop();
            m_mdns.Stop();
            m_mdns.Dispose();
        }
    }
}
