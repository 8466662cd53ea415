/*
 * Runs a one-shot probe against the device described by a LeStdBusInfoXml and reports the outcome
 * through OnFetchCompleted. It opens a LeStdConnection with itself as the callback, sends one
 * fixed transaction, then disconnects. Control moves through the callbacks in order:
 * StartFetchSequence starts the transport, OnConnectResponse queues the transaction,
 * OnTransactionResponse queues the disconnect, and OnDisconnectResponse reports and closes. A
 * failure at start or connect, or an abort, reports right away with an exception instead. The
 * callbacks share only the connection, the bus info given at start and the exception kept from the
 * transaction.
 */
using System;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using log4net;
using Telnelin.LogService;

namespace Telnelin.CommunicationHandler
{
    
    //###--------------------------------------------------------------------###
    
    public class FetchDeviceInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Handed back as given to StartFetchSequence; it is null only if that call got null.
        /// </summary>
        public readonly LeStdBusInfoXml LeStdBusInfo;
        /// <summary>
        /// Null when the probe succeeded; otherwise it holds a start, connect or transaction
        /// failure, or a bare Exception on abort.
        /// </summary>
        public readonly Exception Exception;

        //**---------------------------------------------------------###
        public FetchDeviceInfoEventArgs(LeStdBusInfoXml leStdBusInfo, Exception ex) : this(leStdBusInfo)
        {
            Exception = ex;
        }

        //**---------------------------------------------------------###
        public FetchDeviceInfoEventArgs(LeStdBusInfoXml leStdBusInfo)
        {
            LeStdBusInfo = leStdBusInfo;
        }
        
    }

    
    //###--------------------------------------------------------------------###

    public class FetchDeviceInfo : ICommunicationEvents
    {
        public event EventHandler<FetchDeviceInfoEventArgs> OnFetchCompleted;
        private LeStdConnection m_connection;
        private LeStdBusInfoXml m_leStdBusInfo;
        /// <summary>
        /// Exception from the transaction response, held until OnDisconnectResponse reports it.
        /// </summary>
        private Exception m_transactionException;

        //**---------------------------------------------------------###
        private void FireFetchCompleted(LeStdBusInfoXml leStdBusInfo)
        {
            FireFetchCompleted(new FetchDeviceInfoEventArgs(leStdBusInfo));
        }

        //**---------------------------------------------------------###
        private void FireFetchCompleted(FetchDeviceInfoEventArgs e)
        {
            // Handlers run synchronously on whichever thread delivered the callback, for example
            // the System.Timers thread when a request times out.
            if (OnFetchCompleted != null)
                OnFetchCompleted(this, e);
        }

        //**---------------------------------------------------------###
        public FetchDeviceInfo()
        {
        }

        //**---------------------------------------------------------###
        public void StartFetchSequence(LeStdBusInfoXml leStdBusInfo, uint timeout, string systemTag)
        {
            try
            {
                // Stored first so the catch below can still report it when building the request or
                // the connection throws.
                m_leStdBusInfo = leStdBusInfo;
                ConnectRequest connectRequest = new ConnectRequest(leStdBusInfo.ComConfig, timeout, systemTag);
                // The three-argument constructor leaves the connection without a lookup or parent,
                // so it logs nothing and notifies no connection list.
                m_connection = new LeStdConnection(this, string.Empty, connectRequest);
                m_connection.ConnectTransport(string.Empty);
            }
            catch (Exception ex)
            {
                // Covers anything thrown while building the request, creating the connection or
                // starting the transport; Close disposes a connection that was already made.
                FetchDeviceInfoEventArgs eventArgs = new FetchDeviceInfoEventArgs(m_leStdBusInfo, ex);
                FireFetchCompleted(eventArgs);
                Close();
            }

        }

        //**---------------------------------------------------------###
        public void OnConnectResponse(string invokeId, ConnectResponse response)
        {
            // Connect failures arrive here from TransportOnConnect; after this returns, the
            // connection also removes itself, and its Dispose finds its fields already cleared by
            // Close.
            if (response.Exception != null)
            {
                FetchDeviceInfoEventArgs eventArgs = new FetchDeviceInfoEventArgs(m_leStdBusInfo, response.Exception);
                FireFetchCompleted(eventArgs);
                Close();
            }
            else
            {
                TransactionRequest tr = new TransactionRequest();
                // Timeout is in seconds: JobTransaction arms the shared timer with 10 * 1000 =
                // 10000 ms.
                tr.Timeout = 10;
                // Fixed text payload, UTF-8 encoded and passed through the protocol serializer by
                // JobTransaction.Execute.
                tr.Data = System.Text.Encoding.UTF8.GetBytes("Testabfrage");
                IJob job = new JobTransaction(m_connection, string.Empty, tr);
                // Nothing else is queued, so EnqueueJob starts this job right away.
                m_connection.EnqueueJob(job);
            }
        }

        //**---------------------------------------------------------###
        public void OnTransactionResponse(string invokeId, TransactionResponse response)
        {
            // Any response, a timeout error included, leads to a regular disconnect. A failed
            // query is kept and reported once the disconnect goes through.
            m_transactionException = response.Exception;
            // This runs inside JobTransaction.Complete while the transaction is still at the queue
            // head, so the disconnect waits until the connection dequeues the transaction and
            // starts the next job.
            DisconnectRequest();
        }

        //**---------------------------------------------------------###
        private void DisconnectRequest()
        {
            // The two-argument constructor leaves the timeout at 0, so no timer guards the
            // disconnect and completion depends on the transport reporting it.
            IJob job = new JobDisconnect(m_connection, string.Empty);
            m_connection.EnqueueJob(job);
        }

        //**---------------------------------------------------------###
        public void OnDisconnectResponse(string invokeId, DisconnectResponse response)
        {
            // Reports the kept transaction exception, or null for a clean run.
            FireFetchCompleted(new FetchDeviceInfoEventArgs(m_leStdBusInfo, m_transactionException));
            Close();
        }

        //**---------------------------------------------------------###
        public void OnAbort(string communicationReference)
        {
            // A bare Exception marks a transport drop without a requested disconnect; the
            // connection removes itself after this returns.
            FetchDeviceInfoEventArgs eventArgs = new FetchDeviceInfoEventArgs(m_leStdBusInfo, new Exception());
            FireFetchCompleted(eventArgs);
            Close();
        }

        //**---------------------------------------------------------###
        public void Close()
        {
            // The null check lets Close run more than once, as both the start catch and the
            // failure paths may call it.
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
            }
        }

    }

}
