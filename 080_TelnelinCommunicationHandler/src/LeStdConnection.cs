/*
 * Drives one device link: it builds a transport from the selected interface in the ConnectRequest,
 * serializes requests through a protocol object, and runs jobs one at a time from a FIFO whose
 * head is the job in progress. Transport events move the head along. A connect result goes to the
 * callback and starts the first job, and received bytes are buffered and deserialized for the head
 * transaction. A send completes signal requests, and a disconnect completes a pending
 * JobDisconnect or raises OnAbort. One shared timer bounds the running job through
 * RequestTimedOut, and subscribe requests bypass the queue as a standing job fed by the
 * serializer's process-data callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Timers;
using log4net;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using CommHandlerRes = Telnelin.CommunicationHandler.Properties.Resources;
using Telnelin.SerialInterface;
using Telnelin.BTInterface;
using Telnelin.LANInterface;
using Alrotra.CodeInterface;

namespace Telnelin.CommunicationHandler
{
    // Telnelin.LANInterface etc. are namespaces too; inside Telnelin they hide the bus information types.
    using LANInterface = Alrotra.StdProtocol.BusInformation.LANInterface;
    using BTInterface = Alrotra.StdProtocol.BusInformation.BTInterface;
    using SerialInterface = Alrotra.StdProtocol.BusInformation.SerialInterface;
    //###--------------------------------------------------------------------###
    public class LeStdConnection : IConnection, IDisposable
    {
        /// <summary>
        /// Null when the constructors get no lookup; then there is no logger or culture switcher,
        /// and every log call is skipped.
        /// </summary>
        private Lookup m_lookup;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// SystemTag from the request, or a new GUID when the tag is empty; it keys the parent list
        /// and is stamped on every response.
        /// </summary>
        private string m_commReference;
        private ICommunicationEvents m_callback;
        
        private ITransport m_transport;
        /// <summary>
        /// FIFO of jobs whose head is the one running or next to run; a job leaves only through
        /// DequeueJob once its final response, send or timeout has been handled.
        /// </summary>
        private Queue<IJob> m_jobQueue;
        private IProtocol m_protSerializer;
        /// <summary>
        /// Invoke id of the connect call, echoed back in OnConnectResponse.
        /// </summary>
        private string m_connInvokeId;

        /// <summary>
        /// One timer shared by all jobs; each job sets Interval before starting it, and Elapsed
        /// runs RequestTimedOut.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Bytes received but not yet consumed by the serializer; a response split across several
        /// receive events builds up here until Deserialize returns it.
        /// </summary>
        private MemoryStream m_recvStream;
        /// <summary>
        /// Serializes Remove, which both transport callbacks and the timer thread can reach.
        /// </summary>
        private object m_removeLock = new object();

        /// <summary>
        /// Set only by the five-argument constructor; when it is null, no connection list hears
        /// about state changes, UI updates or removal.
        /// </summary>
        private IConnectionListCB m_parent;
        private string m_protocolId = string.Empty;
        private string m_protocolName = string.Empty;

        /// <summary>
        /// Standing subscribe job kept outside the queue; process-data responses complete it until
        /// an unsubscribe or a disconnect ends it.
        /// </summary>
        private JobTransaction m_subscribedJob;
        private ConnectRequest m_connRequest;
        /// <summary>
        /// Interface-specific connect settings built by ConnectTransport and passed to the
        /// transport's Connect.
        /// </summary>
        private ConnectData m_connectData;


        //**---------------------------------------------------------###
        public string CommReference
        {
            get { return m_commReference; }
        }

        //**---------------------------------------------------------###
        public ICommunicationEvents Callback
        {
            get { return m_callback; }
        }

        //**---------------------------------------------------------###
        public Telnelin.DriverInterface.ITransport Transport
        {
            get { return m_transport; }
        }

        //**---------------------------------------------------------###
        public Queue<IJob> JobQueue
        {
            get { return m_jobQueue; }
        }

        //**---------------------------------------------------------###
        public IProtocol ProtSerializer
        {
            get { return m_protSerializer; }
        }

        //**---------------------------------------------------------###
        public string ProcolId
        {
            get { return m_protocolId; }
        }

        //**---------------------------------------------------------###
        public string ProtocolName
        {
            get { return m_protocolName; }
        }

        //**---------------------------------------------------------###
        public string ConnInvokeId
        {
            get { return m_connInvokeId; }
        }

        //**---------------------------------------------------------###
        public System.Timers.Timer Timer
        {
            get { return m_timer; }
        }

        //**---------------------------------------------------------###
        public ConnectRequest ConnectRequest
        {
            get  {  return m_connRequest; }
        }
        
        //**---------------------------------------------------------###
        public LeStdConnection(ICommunicationEvents callback, string protocolId, ConnectRequest connectRequest)
            : this(callback, protocolId, connectRequest, null)
        {
        }
        
        //**---------------------------------------------------------###
        public LeStdConnection(IConnectionListCB parent, ICommunicationEvents callback, string protocolId, ConnectRequest connectRequest, Lookup lookup)
            : this(callback, protocolId, connectRequest, lookup)
        {
            m_parent = parent;
        }
        
        //**---------------------------------------------------------###
        public LeStdConnection(ICommunicationEvents callback, string protocolId, ConnectRequest connectRequest, Lookup lookup)
        {
            m_callback = callback;
            m_protocolId = protocolId;
            m_connRequest = connectRequest;
            m_lookup = lookup;

            if (m_lookup != null)
            {
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }

            // Created disabled, with jobs setting Interval before Start; AutoReset is true, so
            // RequestTimedOut stops it first to avoid repeated firing.
            m_timer = new System.Timers.Timer();
            m_timer.Elapsed += RequestTimedOut;
            m_timer.Enabled = false;
            m_timer.AutoReset = true;

            // The protocol name from the com config selects the serializer through
            // ProtocolFactory.
            m_protocolName = connectRequest.LeStdComConfig.Protocol;
            m_protSerializer = ProtocolFactory.CreateInstance(m_protocolName, m_logger);
            // Serializers with process-data support report unsolicited responses through
            // SendProcessDataResponse, which forwards them to the subscribed job.
            if (m_protSerializer is IProcessDataSupport)
            {
                ((IProcessDataSupport)m_protSerializer).SendProcessDataResponse = SendProcessDataResponse;
            }

            // A given SystemTag becomes the comm reference; otherwise a fresh GUID in the
            // hyphenated 36-character D form is used.
            if (!string.IsNullOrEmpty(connectRequest.SystemTag))
            {
                m_commReference = connectRequest.SystemTag;
            }
            else
            {
                Guid g = System.Guid.NewGuid();
                m_commReference = g.ToString("D");
            }

            // Initial capacities only; both the stream and the queue grow as needed.
            m_recvStream = new MemoryStream(8192);
            m_jobQueue = new Queue<IJob>(10);

            if (m_logger != null)
            {
                m_logger.InfoFormat("TelnelinStdConnection created. CommunicationReference: '{0}'", m_commReference);
            }
        }

        //**---------------------------------------------------------###
        public void ConnectTransport(string invokeId)
        {
            // Kept for the OnConnectResponse that TransportOnConnect sends later.
            m_connInvokeId = invokeId;
            LeStdComConfig leStdComConfig = m_connRequest.LeStdComConfig;
            // Each case copies the selected interface's settings into a connect data object and
            // creates the matching transport.
            switch (leStdComConfig.SelectedInterface)
            {
                case LeStdComConfig.eInterfaceList.LAN:
                    {
                        LANInterface lanInterface = leStdComConfig.GetInterface<LANInterface>();

                        LANConnectData connectData = new LANConnectData();
                        connectData.DeviceName = leStdComConfig.DevName;
                        connectData.DHCP = lanInterface.DHCP;
                        connectData.IPAddress = lanInterface.IPAddress;
                        connectData.StaticIPAddress = lanInterface.StaticIPAddress;
                        connectData.Port = lanInterface.Port;
                        connectData.LocalEndPoint = lanInterface.LocalEndPoint;
                        m_connectData = connectData;

                        m_transport = new LANTransport(m_lookup);
                    }
                    break;

                case LeStdComConfig.eInterfaceList.BTSPP:
                    {
                        BTInterface btInterface = leStdComConfig.GetInterface<BTInterface>();

                        BTConnectData connectData = new BTConnectData();
                        connectData.DeviceName = leStdComConfig.DevName;
                        connectData.Address = btInterface.Address;
                        connectData.Pin = btInterface.Pin;
                        connectData.SppChannel = btInterface.SppChannel;
                        m_connectData = connectData;

                        m_transport = new BTTransport(m_lookup);
                    }
                    break;
                case LeStdComConfig.eInterfaceList.SerialDCR4x5x:
                    {
                        SerialDCR4x5xInterface dcrInterface = leStdComConfig.GetInterface<SerialDCR4x5xInterface>();
                        CodeConnectData connectData = new CodeConnectData()
                        {
                            PortName = dcrInterface.PortName,
                            Baudrate = dcrInterface.BaudRate,
                            Databits = dcrInterface.DataBits,
                            Parity = dcrInterface.Parity,
                            Stopbits = dcrInterface.StopBits,
                            Handshake = dcrInterface.Handshake,
                            DevicePath = dcrInterface.DevicePath,
                            InterfaceType = dcrInterface.InterfaceType
                        };
                        m_connectData = connectData;

                        m_transport = new CodeTransport(m_lookup);
                        // Only the code transport and the serial transports subscribe to send
                        // notifications, which TransportOnDataSend uses to finish signal requests.
                        m_transport.OnDataSend += TransportOnDataSend;
                    }
                    break;
                case LeStdComConfig.eInterfaceList.Serial:
                case LeStdComConfig.eInterfaceList.SerialSync:
                    {
                        SerialInterface serialInterface = leStdComConfig.GetInterface<SerialInterface>();

                        SerialConnectData connectData = new SerialConnectData();
                        connectData.PortName = serialInterface.PortName;
                        connectData.BaudRate = serialInterface.BaudRate;
                        connectData.DataBits = serialInterface.DataBits;
                        connectData.Parity = serialInterface.Parity;
                        connectData.StopBits = serialInterface.StopBits;
                        connectData.Handshake = serialInterface.Handshake;

                        m_connectData = connectData;

                        // Framing serializers take the prefix, postfix and BCC settings from the
                        // serial interface before any data is sent.
                        if (m_protSerializer is IFramingProtocol)
                        {
                            ((IFramingProtocol)m_protSerializer).SetPrefix(serialInterface.PrefixList);
                            ((IFramingProtocol)m_protSerializer).SetPostfix(serialInterface.PostfixList);
                            ((IFramingProtocol)m_protSerializer).SetBCC(serialInterface.BccMode);
                        }

                        // Both serial variants share the same connect data; SerialSync only
                        // changes the transport class.
                        if (leStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialSync)
                        {
                            m_transport = new SyncSerialTransport(m_lookup);
                        }
                        else
                        {
                            m_transport = new SerialTransport(m_lookup);
                        }
                        m_transport.OnDataSend += TransportOnDataSend;
                    }
                    break;
                default:
                    break;
            }

            // An interface not handled above creates no transport or connect data, so Connect is
            // never called and no connect callback follows.
            if (m_transport != null && m_connectData != null)
            {
                m_transport.OnConnect += TransportOnConnect;
                m_transport.OnDataReceived += TransportOnDataReceived;
                m_transport.OnReportDetail += TransportReportsDetail;
                m_transport.OnDisconnect += TransportOnDisconnect;

                // The connect result arrives through TransportOnConnect; the request's timeout is
                // handed to the transport as is.
                m_transport.Connect(m_connectData, m_connRequest.Timeout);

                if (m_logger != null)
                {
                    m_logger.InfoFormat("Connect for Transport called. CommunicationReference: '{0}' Selected Interface: '{1}'", m_commReference, leStdComConfig.SelectedInterface.ToString());
                }
            }
        }

        #region TransportEvents
        //**---------------------------------------------------------###
        public void TransportOnConnect(object sender, ConnectEventArgs e)
        {
            // The callback hears the result before the connection is removed on failure or starts
            // its first job on success.
            if (m_callback != null)
            {
                ConnectResponse connectResponse = CreateConnectResponseXml(e);
                m_callback.OnConnectResponse(m_connInvokeId, connectResponse);

                // A non-null config means CreateConnectResponseXml wrote back a changed address,
                // so the list is asked to refresh the device item.
                if (connectResponse.LeStdComConfig != null && m_parent != null)
                {
                    m_parent.FireUpdateUIDeviceItem(m_commReference);
                }
            }

            if (e.Exception != null)
            {
                // A failed connect removes the connection, which notifies the list with state
                // false and disposes everything.
                Remove();

                if (m_logger != null)
                {
                    m_logger.WarnFormat("Exception occured in ConnectTransport. CommunicationReference: '{0}' SelectedInterface: '{1}'",
                                            m_commReference, m_connRequest.LeStdComConfig.SelectedInterface.ToString(), e.Exception);
                }
            }
            else
            {
                if (m_parent != null)
                    m_parent.FireConnectionStateChanged(m_commReference, true);
                // Starts a job queued before the connect finished, if one is still Prepared.
                TryExecuteNextJob();
            }
        }

        //**---------------------------------------------------------###
        private void TransportReportsDetail(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                m_parent.FireTransportReportsDetail(m_commReference, e);
            }
        }

        //**---------------------------------------------------------###
        public ConnectResponse CreateConnectResponseXml(Telnelin.DriverInterface.ConnectEventArgs e)
        {
            ConnectResponse connectResponse = new ConnectResponse();
            connectResponse.ResultState = eResultState.OK;

            // On success, the LAN or Bluetooth address reported by the transport replaces the
            // stored one when it differs, and only then is the config attached to the response.
            if (e.Exception == null)
            {
                connectResponse.CommunicationReference = m_commReference;

                LeStdComConfig leStdComConfig = m_connRequest.LeStdComConfig;
                switch (leStdComConfig.SelectedInterface)
                {
                    case LeStdComConfig.eInterfaceList.LAN:
                        LANInterface lanInterface = leStdComConfig.GetInterface<LANInterface>();
                        if (e.Address != null && !e.Address.Equals(lanInterface.IPAddress))
                        {
                            lanInterface.IPAddress = e.Address;
                            connectResponse.LeStdComConfig = leStdComConfig;
                        }
                        break;

                    case LeStdComConfig.eInterfaceList.BTSPP:
                        BTInterface btInterface = leStdComConfig.GetInterface<BTInterface>();
                        if (e.Address != null && !e.Address.Equals(btInterface.Address))
                        {
                            btInterface.Address = e.Address;
                            connectResponse.LeStdComConfig = leStdComConfig;
                        }
                        break;

                    default:
                        break;
                }

            }
            else
            {
                // On failure only the exception is set; CommunicationReference stays unset.
                connectResponse.Exception = e.Exception;
            }

            return connectResponse;
        }

        //**---------------------------------------------------------###
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void TransportOnDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Synchronized locks on this instance, so receive handling and RequestTimedOut never
            // interleave; new bytes go after any unconsumed remainder.
            CollectMemoryStream.AppendData(m_recvStream, e.Data, 0, e.Size);

            // Null when the queue is empty or disposed, or when a JobDisconnect is at the head.
            JobTransaction job = GetFirstJob() as JobTransaction;

            // Bytes with neither a waiting transaction nor a subscription are dropped, so they
            // cannot be parsed as the reply to a later request.
            if (job == null && m_subscribedJob == null)
            {
                m_recvStream.SetLength(0);
                if (m_logger != null)
                {
                    m_logger.Warn("Received Data from Device without available Transaction Job");
                }
                return;
            }


            TransactionResponse response = null;
            do
            {
                if (job == null)
                {
                    // With only a subscription, the serializer gets no request or tag to match
                    // against.
                    response = m_protSerializer.Deserialize(m_recvStream, null, null);
                }
                else
                {
                    response = m_protSerializer.Deserialize(m_recvStream, job.TransactionRequest, job.Tag);
                }

                // Null means the buffered bytes do not yet form a full response; they stay for the
                // next receive event.
                if (response == null)
                {
                    return;
                }

                if (job != null)
                {
                    // Complete fires the callback and restarts or stops the timer while the job is
                    // still at the head.
                    job.Complete(response);

                    // A final piece dequeues the job; with FollowFlag the loop parses more pieces
                    // while bytes remain. For example, two buffered frames, the first with
                    // FollowFlag and the second without, give two Complete calls and one dequeue.
                    if (!response.FollowFlag)
                    {
                        DequeueJob();
                        job = null;
                        break;
                    }
                }

            } while (response.FollowFlag && m_recvStream.Length > 0);


            // After a final piece the next queued job starts; with FollowFlag the job stays at the
            // head, waiting for more.
            if (!response.FollowFlag)
            {
                TryExecuteNextJob();
            }
        }

        //**---------------------------------------------------------###
        public void TransportOnDataSend(object sender, DataSendEventArgs e)
        {
            // Signal requests expect no reply, so the send notification completes them with an
            // empty response, which also stops the timer Execute armed; the job is then removed
            // and the next one starts.
            JobTransaction job = GetFirstJob() as JobTransaction;
            if (job != null && job.RequestType == eRequestType.SignalRequest)
            {
                job.CompleteWithoutData(CommReference);
                DequeueJob();
                TryExecuteNextJob();
            }
        }

        //**---------------------------------------------------------###
        public void TransportOnDisconnect(object sender, EventArgs e)
        {
            // Stops any pending timeout first; m_timer is null once disposed.
            if (m_timer != null)
            {
                m_timer.Stop();
            }

            // Dispose sets the callback to null, so a disconnect that follows teardown does
            // nothing more.
            if (m_callback != null)
            {
                // if DisconnectRequest is send, then the transport will disconnect also.
                // In the onDisconnect this is recognized and will notify the DisconnectRequest
                JobDisconnect job = GetFirstJob() as JobDisconnect;
                // Only a JobDisconnect at the head counts; one queued behind a running transaction
                // still leads to OnAbort.
                if (job != null)
                {
                    job.Complete();
                }
                else
                {
                    // maybe connection was disturbed. Connection unusable
                    // inform controller to end connection
                    m_callback.OnAbort(m_commReference);

                    if (m_logger != null)
                    {
                        m_logger.Warn("Device is disconnected without DisconnectRequest from DTM. Call OnAbort()");
                    }
                }

                // Both paths remove the connection from the list and dispose it.
                Remove();
            }
        }
        #endregion

        //**---------------------------------------------------------###
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void RequestTimedOut(object sender, ElapsedEventArgs e)
        {
            // Synchronized with TransportOnDataReceived, so a late reply is not processed while
            // the timeout is handled; with AutoReset the timer would fire again, so it is stopped
            // first.
            m_timer.Stop();

            // The head job is the one the timer was armed for; an empty or disposed queue ends
            // here.
            IJob job = GetFirstJob();
            if (job == null)
            {
                return;
            }

            if (!job.Executed)
            {
                // Job was not executed but another job was. Wait until connection is free.
                TryExecuteNextJob();
                return;
            }

            // The message comes from the resources in the culture switcher's language, or in the
            // current UI culture when there is none, and the job reports it as its failure.
            job.Complete(new TimeoutException(CommHandlerRes.ResourceManager.GetString("MsgRequestTimeout",
                                                  m_cultureSwitcher != null ? m_cultureSwitcher.Language : null)));

            // on Transactions, the reusult and the jobqueus are already handled
            if (job is JobTransaction)
            {
                // Drops any partial reply so that late bytes do not mix with the next request's
                // response.
                m_recvStream.SetLength(0);
                // The next job starts here once the timed-out job has left the queue.
                DequeueJob();
                TryExecuteNextJob();

                if (m_logger != null)
                {
                    m_logger.Warn("Timeout Transactionrequest. No response from device");
                }
            }
            // on Disconnects, all are handled
            else if (job is JobDisconnect)
            {
                if (m_logger != null)
                {
                    m_logger.Warn("Timeout DisconnectRequest. Connection was already disturbed");
                }

                // A disconnect that timed out means the transport never reported back, so the
                // connection is removed without waiting further.
                Remove();                
            }
        }

        //**---------------------------------------------------------###        
        private void Remove()
        {
            // Notifies the list with state false, removes the entry by comm reference, then
            // disposes; the lock keeps two threads from doing this at once.
            lock (m_removeLock)
            {
                if (m_parent != null)
                {
                    m_parent.FireConnectionStateChanged(m_commReference, false);
                    m_parent.RemoveConnection(m_commReference);
                }

                Dispose();
            }
        }

        //**---------------------------------------------------------###
        public void Dispose()
        {
            // Queued jobs are dropped without completion, so their callers receive no response;
            // each field is nulled after release, so a second Dispose skips it.
            if (m_jobQueue != null)
            {
                m_jobQueue.Clear();
                m_jobQueue = null;
            }

            if (m_transport != null)
            {
                m_transport.Dispose();
                m_transport = null;
            }

            if (m_recvStream != null)
            {
                m_recvStream.Dispose();
                m_recvStream = null;
            }

            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Dispose();
                m_timer = null;
            }

            // With the callback cleared, later transport events no longer reach the owner.
            m_callback = null;
            m_protSerializer = null;
            m_subscribedJob = null;
        }

        //**---------------------------------------------------------###
        private void SendProcessDataResponse(TransactionResponse transactionResponse)
        {
            // Process-data responses that arrive with no subscription are dropped.
            if (m_subscribedJob != null)
            {
                m_subscribedJob.Complete(transactionResponse);
            }
        }

        
        //**---------------------------------------------------------###
        private void SubscribeJob(JobTransaction job)
        {
            // A new subscription replaces any earlier one without completing it.
            m_subscribedJob = job;

            IProcessDataSupport protocol = m_protSerializer as IProcessDataSupport;
            if (protocol != null)
            {
                // Handed to the serializer, which holds it until UnsubscribeJob sets it back to
                // null.
                protocol.ProcessDataRequest = m_subscribedJob.TransactionRequest;
            }

            if (m_logger != null)
            {
                m_logger.InfoFormat("TransactionJob {0} subscribed", job.InvokeId);
            }
        }


        //**---------------------------------------------------------###
        private void UnsubscribeJob()
        {
            // Clears the request on the serializer, gives the standing job an empty success
            // response and drops it; with no subscription this does nothing.
            if (m_subscribedJob != null)
            {
                IProcessDataSupport protocol = m_protSerializer as IProcessDataSupport;
                if (protocol != null)
                {
                    protocol.ProcessDataRequest = null;
                }

                m_subscribedJob.CompleteWithoutData(CommReference);

                if (m_logger != null)
                {
                    m_logger.InfoFormat("Unsubscribe TransactionJob {0}", m_subscribedJob.InvokeId);
                }

                m_subscribedJob = null;
            }
        }

        //**---------------------------------------------------------###
        public void EnqueueJob(IJob job)
        {
            // Subscribe and unsubscribe take effect at once and never enter the queue; a
            // disconnect first ends any subscription and then queues behind running jobs.
            bool enqueue = true;
            JobTransaction tr = job as JobTransaction;

            if (tr != null)
            {
                if (tr.RequestType == eRequestType.SubscribeRequest)
                {
                    SubscribeJob(tr);
                    enqueue = false;
                }
                else if (tr.RequestType == eRequestType.UnsubscribeRequest)
                {
                    UnsubscribeJob();
                    enqueue = false;
                }
            }
            else if (job is JobDisconnect && m_subscribedJob != null)
            {
                UnsubscribeJob();                
            }
            
            if (enqueue)
            {
                m_jobQueue.Enqueue(job);
            }
            
            // Does nothing while the head is still running. For example, with T1 executing, a new
            // T2 waits; once T1's final response is handled, T1 is dequeued and T2 starts.
            TryExecuteNextJob();
        }

        //**---------------------------------------------------------###
        public IJob DequeueJob()
        {
            try
            {
                // Returns null on an empty or disposed queue; any exception is logged and also
                // gives null.
                if (m_jobQueue != null && m_jobQueue.Count > 0)
                {
                    return m_jobQueue.Dequeue();
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Exeption in DequeueJob", ex);
            }

            return null;
        }


        //**---------------------------------------------------------###
        public void TryExecuteNextJob()
        {
            try
            {
                IJob job = GetFirstJob();
                // Only a Prepared head starts, so repeated calls do not run it twice; exceptions
                // from Execute are logged and not rethrown.
                if (job != null && !job.Executed)
                {
                    job.Execute();
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                    m_logger.Error("Exeption in ExecuteJob", ex);
            }
        }

        //**---------------------------------------------------------###
        public IJob GetFirstJob()
        {
            if (m_jobQueue != null && m_jobQueue.Count > 0)
            {
                // Peek leaves the job in place; it stays at the head until DequeueJob.
                return m_jobQueue.Peek();
            }

            return null;
        }

    }
}
