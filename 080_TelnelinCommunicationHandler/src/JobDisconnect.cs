/*
 * Closes the transport and reports the outcome through OnDisconnectResponse. The connection drives
 * completion: TransportOnDisconnect calls Complete() when this job is at the queue head, and
 * RequestTimedOut calls Complete(Exception) if the optional timer fires first.
 */
using System;
using Alrotra.StdProtocol;

namespace Telnelin.CommunicationHandler
{
    
    //###--------------------------------------------------------------------###

    public class JobDisconnect : JobBase
    {
        private uint m_timeout;


        //**---------------------------------------------------------###
        public override uint Timeout
        {
            get
            {
                return m_timeout;
            }
        }
        
        //**---------------------------------------------------------###
        public JobDisconnect(IConnection conn, string invokeId, DisconnectRequest disconnectRequest)
            : this(conn, invokeId)
        {
            // Seconds from the request; the two-argument constructor leaves the value at 0.
            m_timeout = disconnectRequest.Timeout;
        }

        //**---------------------------------------------------------###
        public JobDisconnect(IConnection conn, string invokeId)
            : base(conn, invokeId)
        {
        }


        //**---------------------------------------------------------###
        public override void Execute()
        {
            JobStatus = JobStatus.Executing;

            // At 0 no timer is armed here; 5, for example, gives an interval of 5000 ms. The timer
            // starts before Disconnect, so a transport that never reports back still ends in
            // RequestTimedOut.
            if (m_timeout > 0)
            {
                m_conn.Timer.Interval = m_timeout * 1000;
                m_conn.Timer.Start();
            }
            
            m_conn.Transport.Disconnect();
        }

        //**---------------------------------------------------------###
        public override void Complete(Exception ex)
        {
            JobStatus = JobStatus.Failed;
            
            // Carries ex, for example the TimeoutException from RequestTimedOut.
            DisconnectResponse disconnectResponse = new DisconnectResponse(m_conn.CommReference, ex);
            Complete(disconnectResponse);
        }

        //**---------------------------------------------------------###
        public void Complete()
        {
            JobStatus = JobStatus.Succeeded;
            
            DisconnectResponse disconnectResponse = new DisconnectResponse(m_conn.CommReference);
            Complete(disconnectResponse);
        }

        //**---------------------------------------------------------###
        public void Complete(DisconnectResponse disconnectResponse)
        {
            // Callback is null once the connection is disposed, so a late completion reports
            // nothing.
            if (m_conn.Callback != null)
            {
                m_conn.Callback.OnDisconnectResponse(m_invokeId, disconnectResponse);
            }
        }

    }
}
