using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Text;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using LeStdDevice;
using Telnelin.CommunicationHandler;
using Telnelin.LogService;
using Telnelin.Services;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// 080's LeStdConnection as the job handler drives it: ConnectTransport picks the serial transport
    /// from the child's LeStdComConfig, loads the framing plug-in by name, and jobs carry telegrams to
    /// a device stand-in on a socat pty pair.
    /// </summary>
    public class LeStdConnectionTests
    {
        private sealed class Events : ICommunicationEvents
        {
            public readonly BlockingCollection<object> Responses = new BlockingCollection<object>();

            public void OnAbort(string communicationReference) { Responses.Add("abort:" + communicationReference); }
            public void OnConnectResponse(string invokeId, ConnectResponse response) { Responses.Add(response); }
            public void OnDisconnectResponse(string invokeId, DisconnectResponse response) { Responses.Add(response); }
            public void OnTransactionResponse(string invokeId, TransactionResponse response) { Responses.Add(response); }

            public T Next<T>() where T : class
            {
                object response;
                Assert.True(Responses.TryTake(out response, 8000), "no " + typeof(T).Name);
                Assert.IsType<T>(response);
                return (T)response;
            }
        }

        private static ConnectRequest SerialFraming(string port)
        {
            LeStdComConfig config = new LeStdComConfig();
            config.Protocol = "Alrotra.FramingProtocol";
            config.SelectedInterface = LeStdComConfig.eInterfaceList.Serial;
            config.Interfaces.Add(new SerialInterface
            {
                PortName = port,
                BaudRate = 9600,
                PrefixList = new Collection<string> { "02" },
                PostfixList = new Collection<string> { "0D", "0A" },
                BccMode = 1
            });
            return new ConnectRequest(config, 5, null);
        }

        private static LeStdConnection Connect(PtyPair pty, Events events)
        {
            LeStdConnection connection = new LeStdConnection(events, "LeStdProtocol", SerialFraming(pty.Host), Lookups.Fixed(new TestLogService()));
            connection.ConnectTransport("connect");
            ConnectResponse connected = events.Next<ConnectResponse>();
            Assert.True(connected.Exception == null, Convert.ToString(connected.Exception));
            return connection;
        }

        [Fact]
        public void SerialFraming_ConnectAndTransaction_AnswerComesBack()
        {
            using (PtyPair pty = new PtyPair())
            using (new FramingDevice(pty.Device, new byte[] { 0x02 }, new byte[] { 0x0D, 0x0A }, 1, new ParameterTable()))
            {
                Events events = new Events();
                LeStdConnection connection = Connect(pty, events);
                connection.EnqueueJob(new JobTransaction(connection, "t1",
                    new TransactionRequest(connection.CommReference, Encoding.ASCII.GetBytes("GName"), 5)));

                TransactionResponse response = events.Next<TransactionResponse>();
                Assert.Null(response.Exception);
                Assert.Equal("LeStdDevice", Encoding.ASCII.GetString(response.Data));
                connection.Dispose();
            }
        }

        [Fact]
        public void RequestWithoutAnswer_CompletesWithTimeoutError()
        {
            using (PtyPair pty = new PtyPair())
            using (new FramingDevice(pty.Device, new byte[] { 0x02 }, new byte[] { 0x0D, 0x0A }, 1, new ParameterTable()) { Mute = true })
            {
                Events events = new Events();
                LeStdConnection connection = Connect(pty, events);
                connection.EnqueueJob(new JobTransaction(connection, "t1",
                    new TransactionRequest(connection.CommReference, Encoding.ASCII.GetBytes("GName"), 1)));

                TransactionResponse response = events.Next<TransactionResponse>();
                Assert.IsType<TimeoutException>(response.Exception);
                Assert.False(string.IsNullOrEmpty(response.Exception.Message));
                connection.Dispose();
            }
        }
    }
}
