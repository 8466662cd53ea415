/*
 * Base for queued jobs: it holds the connection, invoke id and serializer tag, and tracks
 * JobStatus, which subclasses set in Execute and Complete. Every virtual member does nothing here,
 * so a job that overrides none of them sends nothing and never reports.
 */
using System;

namespace Telnelin.CommunicationHandler
{
    
    //###--------------------------------------------------------------------###

    public class JobBase : IJob
    {
        protected IConnection m_conn;
        /// <summary>
        /// Passed by reference to the serializer in JobTransaction.Execute and handed back to
        /// Deserialize, so it carries per-request state between send and receive.
        /// </summary>
        protected object m_tag;
        protected string m_invokeId;


        //**---------------------------------------------------------###
        public virtual object Tag
        {
            get { return m_tag; }
        }

        //**---------------------------------------------------------###
        public virtual uint Timeout
        {
            // Default for jobs with no response deadline; JobDisconnect and JobTransaction
            // override it with their own value.
            get { return 0; }
        }

        //**---------------------------------------------------------###
        public string InvokeId
        {
            get { return m_invokeId; }
        }

        //**---------------------------------------------------------###
        public JobStatus JobStatus
        {
            get;
            protected set;
        }

        //**---------------------------------------------------------###
        public bool Executed
        {
            get
            {
                // True for every status but Prepared, so TryExecuteNextJob never starts the head
                // job twice and RequestTimedOut can tell a job still waiting to start from one
                // that ran out of time.
                return JobStatus == JobStatus.Executing || JobStatus == JobStatus.Failed || JobStatus == JobStatus.Succeeded;
            }
        }

        //**---------------------------------------------------------###
        public JobBase(IConnection conn, string invokeId)
        {
            // Every job starts Prepared, so Executed stays false until Execute runs.
            JobStatus = JobStatus.Prepared;

            m_conn = conn;
            m_invokeId = invokeId;
        }

        //**---------------------------------------------------------###
        public virtual void Initialize()
        {
        }

        //**---------------------------------------------------------###
        public virtual void Execute()
        {
        }

        //**---------------------------------------------------------###
        public virtual void Complete(Exception ex)
        {
        }

        //**---------------------------------------------------------###
        public virtual void Dispose()
        {
        }

    }
}
