/*
 * Checks that a subscription made through the BCL148 view's serial transaction service keeps
 * receiving telegrams after its first request. The private Channel plays the parent's
 * communication channel. It answers the connect at once, records each transaction's invokeId and
 * never answers a transaction itself, so the test supplies replies by calling back through the
 * events the connect handed it. The test waits for the service to connect, subscribes, takes the
 * invokeId the subscription sent, then pushes two responses under it and expects both, in order.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Alrotra.FDT.BCL148DTM;
using Alrotra.FDT.BCL148UI;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Jigfdt.Fdt100;
using Telnelin.TransactionService;
using TestSupport;
using Xunit;

namespace BCL148.Tests
{
    public class SubscriptionTests
    {
        /// <summary>The parent's channel as the frame hands it over: it answers the connect and keeps the transactions' invokeIds.</summary>
        private sealed class Channel : IFdtCommunication
        {
            /// <summary>
            /// Set only by ConnectRequest, so it stays null until the DTM connects; the test reads
            /// it only after the service reports Connected.
            /// </summary>
            public IFdtCommunicationEvents Events;
            /// <summary>
            /// A blocking collection, so the test can wait with a timeout for the request the
            /// subscription sends.
            /// </summary>
            public readonly BlockingCollection<string> Transactions = new BlockingCollection<string>();

            public bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string fieldbusFrame)
            {
                Events = callback;
                var response = new ConnectResponse { CommunicationReference = "channel-1" };
                // The response goes back inside the call, so the connect is complete before
                // ConnectRequest returns; "channel-1" is the reference the later transaction
                // responses carry.
                callback.OnConnectResponse(invokeId, response.Serialize());
                return true;
            }

            public bool DisconnectRequest(string invokeId, string fieldbusFrame) { return true; }
            public bool TransactionRequest(string invokeId, string fieldbusFrame) { Transactions.Add(invokeId); return true; }
            public void Abort(string fieldbusFrame) { }
            public string GetSupportedProtocols() { return string.Empty; }
        }

        /// <summary>
        /// A subscription (the terminal's) waits on the response buffer it signals: each telegram the channel
        /// delivers later under the subscription's invokeId reaches the subscriber's callback.
        /// </summary>
        [Fact]
        public void A_subscribed_job_receives_every_response_the_channel_delivers_after_the_subscription()
        {
            UiThread.Run(() =>
            {
                CdmDTMCore dtm;
                var view = BCL148ViewTests.OpenView(out dtm);
                var service = view.GetLookup().LookFor<ISerialTransactionService>();

                var channel = new Channel();
                Assert.True(dtm.SetCommunication(channel));
                var watch = Stopwatch.StartNew();
                // Pumps the UI thread's messages while polling for at most 20 seconds, so work
                // queued to this thread can run during the wait.
                while (!service.Connected && watch.Elapsed < TimeSpan.FromSeconds(20))
                    Application.DoEvents();
                Assert.True(service.Connected);

                var received = new BlockingCollection<string>();
                service.TransactionRequest(Guid.NewGuid().ToString("D"), new byte[0], null,
                    c => { if (c.Exception == null && c.RecvTele != null) received.Add(Encoding.ASCII.GetString(c.RecvTele)); },
                    0, eRequestType.Subscribe);
                string invokeId;
                Assert.True(channel.Transactions.TryTake(out invokeId, 20000), "the subscription sent no request");

                foreach (string data in new[] { "V 1.00", "S" })
                    channel.Events.OnTransactionResponse(invokeId, new TransactionResponse("channel-1", Encoding.ASCII.GetBytes(data), true).Serialize());

                string first, second;
                Assert.True(received.TryTake(out first, 20000), "no response reached the subscriber");
                Assert.True(received.TryTake(out second, 20000), "the second response did not reach the subscriber");
                Assert.Equal(new[] { "V 1.00", "S" }, new[] { first, second });
                service.UnsubscribeChannel();
            });
        }
    }
}
