/*
 * Exercises the communication channel's job handler end to end against a framing device on a pty
 * pair: connect, transaction, timeouts and abort. Requests go in as serialized XML through the
 * handler's entry points. Every response arrives asynchronously on a Callback that queues them in
 * arrival order, and Next takes the oldest within 8 seconds. Each test builds its own pty pair,
 * device and handler, and aborts all connections before the device and pty are disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Text;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Jigfdt.Fdt100;
using LeStdDevice;
using Telnelin.FDT.CommunicationHandler;
using Telnelin.Services;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// The communication DTM's channel as the frame drives it: FDT XML requests arrive at 076's
    /// CJobHandler, ConnectionList makes an 080 LeStdConnection, ConnectTransport picks the serial
    /// transport from the child's LeStdComConfig and loads the framing plug-in by name; the device
    /// stand-in sits on a socat pty pair. Answers come back as FDT XML through the callback.
    /// </summary>
    public class JobHandlerTests
    {
        private sealed class Callback : IFdtCommunicationEvents
        {
            /// <summary>
            /// Blocking queues let the test thread wait for responses posted from the handler's
            /// threads.
            /// </summary>
            public readonly BlockingCollection<string> Aborts = new BlockingCollection<string>();
            public readonly BlockingCollection<string> Responses = new BlockingCollection<string>();

            public void OnAbort(string communicationReference) { Aborts.Add(communicationReference); }
            public void OnConnectResponse(string invokeId, string response) { Responses.Add(response); }
            public void OnDisconnectResponse(string invokeId, string response) { Responses.Add(response); }
            public void OnTransactionResponse(string invokeId, string response) { Responses.Add(response); }

            public string Next()
            {
                string response;
                // Connect, disconnect and transaction responses share one queue, so a test must
                // take them in the order the handler sends them.
                Assert.True(Responses.TryTake(out response, 8000), "no response");
                return response;
            }
        }

        private static string SerialFramingConnect(string port)
        {
            // Prefix, postfix and BCC mode match those given to FramingDevice in Device, so both
            // ends frame alike.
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
            // The frame names the child by its system tag, which becomes the communication reference.
            return new ConnectRequest(config, 5, "Child1").Serialize();
        }

        /// <summary>Connects through the job handler; returns the communication reference.</summary>
        private static string Connect(CJobHandler handler, Callback callback, PtyPair pty)
        {
            bool accepted = false;
            // accepted only says that the handler took the request; the result comes later through
            // the callback.
            handler._ConnectRequest(callback, "connect", "LeStdProtocol", SerialFramingConnect(pty.Host), ref accepted, null);
            Assert.True(accepted);
            ConnectResponse connected = ConnectResponse.Deserialize(callback.Next());
            // The exception's text becomes the failure message.
            Assert.True(connected.Exception == null, Convert.ToString(connected.Exception));
            return connected.CommunicationReference;
        }

        private static TransactionResponse Transact(CJobHandler handler, Callback callback, string commReference, string request, uint timeout)
        {
            bool accepted = false;
            // The invoke id is always "t1" here, so responses are told apart only by queue order.
            handler._TransactionRequest("t1", new TransactionRequest(commReference, Encoding.ASCII.GetBytes(request), timeout).Serialize(), ref accepted);
            Assert.True(accepted);
            return TransactionResponse.Deserialize(callback.Next());
        }

        private static FramingDevice Device(PtyPair pty)
        {
            // The device takes the pty end opposite to Host, the end the connection opens.
            return new FramingDevice(pty.Device, new byte[] { 0x02 }, new byte[] { 0x0D, 0x0A }, 1, new ParameterTable());
        }

        [Fact]
        public void ConnectAndTransaction_OverPtyWithFramingProtocol_AnswerComesBack()
        {
            using (PtyPair pty = new PtyPair())
            using (Device(pty))
            {
                Callback callback = new Callback();
                CJobHandler handler = new CJobHandler(null, Lookups.Fixed(new TestLogService()));
                string commReference = Connect(handler, callback, pty);

                TransactionResponse response = Transact(handler, callback, commReference, "GName", 5);
                Assert.Null(response.Exception);
                Assert.Equal(commReference, response.CommunicationReference);
                Assert.Equal("LeStdDevice", Encoding.ASCII.GetString(response.Data));
                // Closes the connection before the using blocks dispose the device and the pty.
                handler.AbortAllConnections(false);
            }
        }

        [Fact]
        public void RequestWithoutAnswer_CompletesWithTimeoutError()
        {
            using (PtyPair pty = new PtyPair())
            using (FramingDevice device = Device(pty))
            {
                // Mute keeps the device from answering, so a request with timeout 1 has to end in
                // a TimeoutException instead of waiting forever.
                device.Mute = true;
                Callback callback = new Callback();
                CJobHandler handler = new CJobHandler(null, Lookups.Fixed(new TestLogService()));
                string commReference = Connect(handler, callback, pty);

                TransactionResponse response = Transact(handler, callback, commReference, "GName", 1);
                Assert.IsType<TimeoutException>(response.Exception);
                handler.AbortAllConnections(false);
            }
        }

        [Fact]
        public void RequestQueuedBehindATimedOutOne_IsSentToo()
        {
            using (PtyPair pty = new PtyPair())
            using (FramingDevice device = Device(pty))
            {
                device.Mute = true;
                Callback callback = new Callback();
                CJobHandler handler = new CJobHandler(null, Lookups.Fixed(new TestLogService()));
                string commReference = Connect(handler, callback, pty);
                bool accepted = false;
                // t0 is sent without waiting, so t1 queues behind it. Both must come back with a
                // timeout, which shows the queue moves on after a timed-out request.
                handler._TransactionRequest("t0", new TransactionRequest(commReference, Encoding.ASCII.GetBytes("GName"), 1).Serialize(), ref accepted);

                // The response Transact takes is the first in the queue, t0's; the next is t1's.
                Assert.IsType<TimeoutException>(Transact(handler, callback, commReference, "GName", 1).Exception);
                Assert.IsType<TimeoutException>(TransactionResponse.Deserialize(callback.Next()).Exception);
                handler.AbortAllConnections(false);
            }
        }

        [Fact]
        public void Abort_ClosesTheConnectionItNames()
        {
            using (PtyPair pty = new PtyPair())
            using (Device(pty))
            {
                Callback callback = new Callback();
                CJobHandler handler = new CJobHandler(null, Lookups.Fixed(new TestLogService()));
                string commReference = Connect(handler, callback, pty);
                Assert.True(handler.ConnList.IsConnected(commReference));

                // Removal is checked as soon as _Abort returns, while the OnAbort notification
                // gets up to 2 seconds to arrive.
                handler._Abort(new DisconnectRequest(commReference).Serialize());

                Assert.False(handler.ConnList.Exists(commReference));
                string aborted;
                Assert.True(callback.Aborts.TryTake(out aborted, 2000));
                Assert.Equal(commReference, aborted);
            }
        }
    }
}
