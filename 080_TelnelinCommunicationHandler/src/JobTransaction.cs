/*
 * Sends one serialized request and delivers each response through OnTransactionResponse. The
 * connection calls Complete(TransactionResponse) for each deserialized piece. While FollowFlag is
 * set, the job stays at the queue head and the timer restarts. The connection dequeues the job
 * after the last piece. Complete(Exception) ends the job with an error, and CompleteWithoutData
 * ends it with an empty success.
 */
using System;
using Alrotra.StdProtocol;

namespace Telnelin.CommunicationHandler
{
    
    //###--------------------------------------------------------------------###

    public class JobTransaction : JobBase
    {
        
        public TransactionRequest TransactionRequest
        {
            get;
            private set;
        }

        public eRequestType RequestType
        {
            // Undefined when no request is set, so the subscribe and unsubscribe checks below
            // fail.
            get { return (TransactionRequest != null) ? TransactionRequest.RequestType : eRequestType.Undefined; }
        }

        //**---------------------------------------------------------###
        public override uint Timeout
        {
            get
            {
                return m_timeout;
            }
        }

        /// <summary>
        /// Overwritten by the constructor with the request's timeout.
        /// </summary>
        private uint m_timeout = 10;
        
        //**---------------------------------------------------------###
        public JobTransaction(IConnection conn, string invokeId, TransactionRequest transactionRequest)
            : base(conn, invokeId)
        {
            TransactionRequest = transactionRequest;
            m_timeout = transactionRequest.Timeout;
        }

        //**---------------------------------------------------------###        
        public override void Execute()
        {
            JobStatus = JobStatus.Executing;

            // The serializer may fill m_tag here; TransportOnDataReceived passes it back through
            // Tag when deserializing the reply.
            byte[] requestBytes = m_conn.ProtSerializer.Serialize(TransactionRequest, ref m_tag);
            m_conn.Transport.SendData(requestBytes);

            // Subscribe and unsubscribe requests get no deadline; other requests get timeout *
            // 1000 ms, so 10 s gives 10000.
            if (m_timeout > 0 && RequestType != eRequestType.SubscribeRequest && RequestType != eRequestType.UnsubscribeRequest)
            {
                m_conn.Timer.Interval = m_timeout * 1000;
                m_conn.Timer.Start();
            }
        }

        //**---------------------------------------------------------###
        public virtual void CompleteWithoutData(string commReference)
        {
            JobStatus = JobStatus.Succeeded;

            // Empty payload, used for signal requests once sent and for ending a subscription.
            TransactionResponse transactionResponse =  new TransactionResponse(commReference, new byte[]{}, false);
            
            Complete(transactionResponse);
        }

        //**---------------------------------------------------------###
        public override void Complete(Exception ex)
        {
            JobStatus = JobStatus.Failed;
            TransactionResponse transactionResponse = new TransactionResponse(m_conn.CommReference, ex);
            
            Complete(transactionResponse);
        }

        //**---------------------------------------------------------###
        public void Complete(TransactionResponse transactionResponse)
        {
            // Overwrites whatever reference the response carried, including the commReference
            // passed to CompleteWithoutData.
            transactionResponse.CommunicationReference = m_conn.CommReference;
            
            // DontCallback suppresses delivery while the timer handling below still runs.
            if (!transactionResponse.DontCallback && m_conn.Callback != null)
            {
                m_conn.Callback.OnTransactionResponse(m_invokeId, transactionResponse);
            }
            
            // Stopping and then starting restarts the countdown, so each FollowFlag piece gets a
            // full new window: with 10 s and a piece after 8 s, the next piece must come within
            // another 10 s.
            if (m_conn.Timer.Enabled)
            {
                m_conn.Timer.Stop();
            }

            if (m_timeout > 0 && transactionResponse.FollowFlag && RequestType != eRequestType.SubscribeRequest && RequestType != eRequestType.UnsubscribeRequest)
            {
                m_conn.Timer.Start();
            }
        }

    }
}
