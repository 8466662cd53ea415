using System;
using System.IO;
using System.Threading;
using Alrotra.CR50TelegramService;
using Alrotra.MX1020Protocol;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using Telnelin.DriverInterface;
using Telnelin.SerialInterface;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace CR50.Tests
{
    /// <summary>
    /// The transaction service 077's TelegramService looks up, carried by 116's serial transport
    /// and 014's MX1020 protocol to the stand-in's pty, one request at a time. It takes the place
    /// of 028's CdmDTMCoreImpl and the communication DTM until those build.
    /// </summary>
    internal sealed class PtyTransactionService : ICR50TransactionService, IDisposable
    {
        private readonly SerialTransport m_transport = new SerialTransport(null);
        private readonly ProtSerializer m_protocol = new ProtSerializer(null);
        private readonly MemoryStream m_received = new MemoryStream();
        private readonly AutoResetEvent m_answered = new AutoResetEvent(false);
        private TransactionRequest m_request;
        private object m_tag;
        private TransactionResponse m_response;

        public PtyTransactionService(string port)
        {
            using (ManualResetEvent connected = new ManualResetEvent(false))
            {
                m_transport.OnConnect += (s, e) => connected.Set();
                m_transport.OnDataReceived += (s, e) =>
                {
                    lock (m_received)
                    {
                        m_received.AppendData(e.Data, 0, e.Size);
                        TransactionResponse response = m_protocol.Deserialize(m_received, m_request, m_tag);
                        if (response != null)
                        {
                            m_response = response;
                            m_answered.Set();
                        }
                    }
                };
                m_transport.Connect(new SerialConnectData { PortName = port, BaudRate = 9600 }, 5);
                connected.WaitOne(5000);
            }
        }

        public event ConnectionStateChanged ConnectionStateChanged { add { } remove { } }

        public bool Connected { get { return m_transport.Connected; } }

        public eConnectionState ConnectionState { get { return Connected ? eConnectionState.Connected : eConnectionState.Disconnected; } }

        public bool ChannelIsSubscribed { get { return false; } }

        public void UnsubscribeChannel() { }

        public void DisconnectRequest(DisconnectCB onDisconnectCB) { m_transport.Disconnect(); }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, 10, eRequestType.Default);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive)
        {
            TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, timeout, eRequestType.Default);
        }

        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType)
        {
            Command command = new Command { InvokeId = invokeId, CBLookup = cbLookup, OnTransactionCB = onTransactionCB };
            lock (m_received)
            {
                m_received.SetLength(0);
                m_response = null;
                m_request = new TransactionRequest(sendData);
                m_tag = null;
                byte[] wire = m_protocol.Serialize(m_request, ref m_tag);
                m_answered.Reset();
                m_transport.SendData(wire);
            }
            if (m_answered.WaitOne((int)Math.Max(timeout, 2) * 1000))
            {
                command.RecvTele = m_response.Data;
                command.Exception = m_response.Exception;
            }
            else
            {
                command.Exception = new TimeoutException("No answer from the device.");
            }
            if (onTransactionCB != null)
            {
                onTransactionCB(command);
            }
        }

        public void Dispose()
        {
            m_transport.Dispose();
        }

        private sealed class Command : ITransactionCommand
        {
            public Lookup CBLookup { get; set; }
            public TransactionCB OnTransactionCB { get; set; }
            public Lookup DataLookup { get; set; }
            public string InvokeId { get; set; }
            public bool FollowFlag { get { return false; } }
            public byte[] RecvTele { get; set; }
            public byte[] RecvData { get; set; }
            public Exception Exception { get; set; }
            public eSpecialBehavior SpecialBehavior { get { return default(eSpecialBehavior); } }
        }
    }
}
