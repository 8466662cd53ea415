using System;

namespace Telnelin.Threading
{
    /// <summary>
    /// Life of a work item; everything from Processed on means the item is done.
    /// </summary>
    public enum State
    {
        Created = 0,
        Queued = 1,
        Processing = 2,
        Processed = 3,
        Failed = 4,
    }

    /// <summary>
    /// One job for a WorkQueue; the queue's thread calls Perform.
    /// </summary>
    public abstract class WorkItem
    {
        private volatile State m_State = State.Created;

        public State State
        {
            get { return m_State; }
            internal set { m_State = value; }
        }

        public abstract void Perform();
    }

    public class WorkItemEventArgs : EventArgs
    {
        public WorkItemEventArgs(WorkItem workItem)
        {
            WorkItem = workItem;
        }

        public WorkItem WorkItem { get; private set; }
    }

    /// <summary>
    /// An exception thrown by a job, reported by the queue that ran it.
    /// </summary>
    public class ResourceExceptionEventArgs : EventArgs
    {
        public ResourceExceptionEventArgs(WorkItem workItem, Exception exception)
        {
            WorkItem = workItem;
            Exception = exception;
        }

        public WorkItem WorkItem { get; private set; }

        public Exception Exception { get; private set; }
    }
}
