/*
 * Exercises the serial, LAN and Bluetooth transports through one helper, Transact. Transact wires
 * the transport's connect and data events, connects, sends a telegram serialized by an IProtocol
 * plug-in, and waits until the protocol cuts a response from the received bytes. Each test starts
 * its device on another thread or process before Transact connects. Each test also removes its
 * temporary files, processes or environment variables in a finally block.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using log4net;
using Telnelin.BTInterface;
using Telnelin.DriverInterface;
using Telnelin.LANInterface;
using Telnelin.SerialInterface;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// The transports carry a telegram framed by a protocol plug-in to a device stand-in and
    /// hand its answer back: serial over a socat pty pair, LAN over TCP on 127.0.0.1.
    /// </summary>
    public class TransportTests
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TransportTests));

        /// <summary>
        /// Sends the request through the transport and collects what arrives until the protocol
        /// cuts a response out of it, as LeStdConnection does.
        /// </summary>
        private static TransactionResponse Transact(ITransport transport, ConnectData connectData, IProtocol protocol, TransactionRequest request)
        {
            // Collects every received chunk. Deserialize is retried on the whole collection after
            // each chunk and gives null until a complete response is there, so a reply split over
            // several events still completes.
            MemoryStream received = new MemoryStream();
            TransactionResponse response = null;
            // Serialize may set this through ref, and the same object is then passed to
            // Deserialize for every chunk.
            object tag = null;
            using (ManualResetEvent connected = new ManualResetEvent(false))
            using (ManualResetEvent answered = new ManualResetEvent(false))
            {
                Exception connectError = null;
                // The connect result arrives as an event. A non-null Exception means the
                // connection failed, and it is kept so the assertion message can show it.
                transport.OnConnect += (s, e) => { connectError = e.Exception; connected.Set(); };
                transport.OnDataReceived += (s, e) =>
                {
                    lock (received)
                    {
                        received.AppendData(e.Data, 0, e.Size);
                        response = protocol.Deserialize(received, request, tag);
                        if (response != null)
                        {
                            answered.Set();
                        }
                    }
                };
                // Both waits allow 5 s. SendData runs only after the connect event has reported no
                // error.
                transport.Connect(connectData, 5);
                Assert.True(connected.WaitOne(5000));
                Assert.True(connectError == null, connectError == null ? null : connectError.ToString());
                transport.SendData(protocol.Serialize(request, ref tag));
                Assert.True(answered.WaitOne(5000), "no answer");
            }
            return response;
        }

        /// <remarks>Mono's SerialPort sets the modem lines on open, which a pty refuses: the transport
        /// then opens the port as a character device; the stand-in reads its end the same way.</remarks>
        [Fact]
        public void SerialTransport_OverPtyPair_FramingProtocolTransaction()
        {
            string dir = Path.Combine(Path.GetTempPath(), "comm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string host = Path.Combine(dir, "host"), dev = Path.Combine(dir, "dev");
            // socat creates two linked pseudo-terminals, raw and without echo, and exposes them as
            // the symlinks host and dev. Bytes written to one are read from the other.
            Process socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", host, dev)) { UseShellExecute = false });
            try
            {
                // socat starts asynchronously, so the loop polls up to 50 times 100 ms (5 s) for
                // both links.
                for (int i = 0; i < 50 && !(File.Exists(host) && File.Exists(dev)); i++)
                {
                    Thread.Sleep(100);
                }

                // Device stand-in: answers STX "?" BCC CR LF with STX "OK" BCC CR LF.
                Thread device = new Thread(() =>
                {
                    // A buffer size of 1 disables FileStream's own buffering, so reads and writes
                    // go straight to the pty.
                    using (FileStream port = new FileStream(dev, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    {
                        byte[] buffer = new byte[16];
                        int count = 0;
                        // Reads until the five bytes of one framed request have arrived, however
                        // the pty splits them.
                        while (count < 5)
                        {
                            count += port.Read(buffer, count, buffer.Length - count);
                        }
                        // Index 2 holds the one-byte BCC and is not compared; only the prefix, the
                        // payload and the two postfix bytes are checked.
                        if (buffer[0] == 0x02 && buffer[1] == (byte)'?' && buffer[3] == 0x0D && buffer[4] == 0x0A)
                        {
                            byte[] answer = { 0x02, (byte)'O', (byte)'K', 0x34, 0x0D, 0x0A };
                            port.Write(answer, 0, answer.Length);
                            port.Flush();
                        }
                        Thread.Sleep(500);
                    }
                });
                // As a background thread it cannot keep the test process alive if Read blocks
                // forever.
                device.IsBackground = true;
                device.Start();

                IProtocol protocol = ProtocolFactory.CreateInstance("Alrotra.FramingProtocol", Log);
                IFramingProtocol framing = (IFramingProtocol)protocol;
                // This framing matches the fake device: prefix 02, postfix 0D 0A and a one-byte
                // BCC. The protocol strips them, so the response data is just "OK".
                framing.SetPrefix(new Collection<string> { "02" });
                framing.SetPostfix(new Collection<string> { "0D", "0A" });
                framing.SetBCC(1);

                using (SerialTransport transport = new SerialTransport(null))
                {
                    TransactionResponse response = Transact(transport, new SerialConnectData { PortName = host, BaudRate = 9600 },
                        protocol, new TransactionRequest(new byte[] { (byte)'?' }));
                    Assert.Equal(new byte[] { (byte)'O', (byte)'K' }, response.Data);
                    transport.Disconnect();
                    Assert.False(transport.Connected);
                }
                // Waits up to 3 s for the device thread to finish its 500 ms hold before socat is
                // killed.
                device.Join(3000);
            }
            finally
            {
                // Once socat has exited, or after 2 s, the directory is deleted recursively along
                // with its links.
                socat.Kill();
                socat.WaitForExit(2000);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LANTransport_OverLoopback_EmbGWTransactionAndDisconnectByDevice()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint after
            // Start.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            // Device stand-in: echoes the EmbGW header (request id) with the payload reversed, then
            // closes the connection.
            Thread device = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // Expects exactly ten bytes: an eight-byte EmbGW header followed by the two
                    // payload bytes sent below.
                    byte[] telegram = new byte[10];
                    int count = 0;
                    while (count < telegram.Length)
                    {
                        count += stream.Read(telegram, count, telegram.Length - count);
                    }
                    // Only bytes 8 and 9 swap, so payload 01 02 comes back as 02 01, which is what
                    // the test asserts. The header returns unchanged.
                    Array.Reverse(telegram, 8, 2);
                    stream.Write(telegram, 0, telegram.Length);
                    // A short pause comes before disposing the client closes the connection. The
                    // transport must then report that close through OnDisconnect.
                    Thread.Sleep(300);
                }
                listener.Stop();
            });
            device.IsBackground = true;
            device.Start();

            IProtocol protocol = ProtocolFactory.CreateInstance("Alrotra.EmbGWProtocol", Log);
            using (LANTransport transport = new LANTransport(null))
            using (ManualResetEvent lost = new ManualResetEvent(false))
            {
                transport.OnDisconnect += (s, e) => lost.Set();
                TransactionResponse response = Transact(transport,
                    new LANConnectData { DHCP = true, IPAddress = "127.0.0.1", Port = (uint)port },
                    protocol, new TransactionRequest(new byte[] { 0x01, 0x02 }));
                Assert.Equal(new byte[] { 0x02, 0x01 }, response.Data);
                // The device closes about 300 ms after answering, well inside the 5 s wait.
                Assert.True(lost.WaitOne(5000), "closing by the device is not reported");
            }
        }
    

        /// <remarks>The wcl stand-in carries the RFCOMM channel of a paired device over the
        /// 127.0.0.1 port its settings file names; the LAN device stand-in answers behind it.</remarks>
        [Fact]
        public void BTTransport_OverWclChannel_EmbGWTransaction()
        {
            using (LeStdDevice.LanDevice device = new LeStdDevice.LanDevice(0, "00A0B1C3", new LeStdDevice.ParameterTable()))
            {
                // The file name is random so runs cannot overwrite each other. It describes one
                // radio and one paired device whose SPP service on channel 3 names the LanDevice's
                // TCP port.
                string settings = Path.Combine(Path.GetTempPath(), "wcl-" + Guid.NewGuid().ToString("N") + ".xml");
                File.WriteAllText(settings, string.Format(
                    "<wcl><radio address=\"00:1A:7D:DA:71:13\" name=\"radio\" />"
                    + "<device address=\"00:80:25:4C:11:01\" name=\"dev\" paired=\"true\" pin=\"0000\">"
                    + "<service name=\"SPP Dev\" channel=\"3\" tcpPort=\"{0}\" /></device></wcl>", device.Port));
                // The environment variable is process-wide, so finally clears it even when the
                // transaction fails.
                Environment.SetEnvironmentVariable("WCL_SETTINGS", settings);
                try
                {
                    IProtocol protocol = ProtocolFactory.CreateInstance("Alrotra.EmbGWProtocol", Log);
                    using (BTTransport transport = new BTTransport(null))
                    {
                        // Address and SppChannel must match the device and service entries written
                        // to the settings file.
                        TransactionResponse response = Transact(transport,
                            new BTConnectData { Address = "00:80:25:4C:11:01", SppChannel = 3 },
                            protocol, new TransactionRequest(System.Text.Encoding.ASCII.GetBytes("GName")));
                        Assert.Equal("LeStdDevice", System.Text.Encoding.ASCII.GetString(response.Data));
                        transport.Disconnect();
                        Assert.False(transport.Connected);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("WCL_SETTINGS", null);
                    File.Delete(settings);
                }
            }
        }
    }
}
