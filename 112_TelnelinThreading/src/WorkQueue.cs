using System;
using System.Collections.Generic;
using System.Threading;

namespace Telnelin.Threading
{
    /// <summary>
    /// Serializes jobs: one worker thread performs the added items one at a time, in the order
    /// they were added. A job that throws is marked Failed and reported through WorkerException;
    /// the queue goes on with the next one.
    /// </summary>
    public class WorkQueue : IDisposable
    {
        private readonly Queue<WorkItem> m_Items = new Queue<WorkItem>();
        private readonly object m_Lock = new object();
        private readonly Thread m_Thread;
        private bool m_Stopped;

        public event EventHandler<ResourceExceptionEventArgs> WorkerException;

        /// <summary>
        /// Raised by ClearWithResponse for each waiting item it removes, so the owner can answer
        /// the item's caller.
        /// </summary>
        public event EventHandler<WorkItemEventArgs> WorkItemDeleted;

        public WorkQueue() : this("WorkQueue") { }

        public WorkQueue(string name)
        {
            m_Thread = new Thread(Run) { IsBackground = true, Name = name };
            m_Thread.Start();
        }

        public void Add(WorkItem workItem)
        {
            if (workItem == null)
                throw new ArgumentNullException("workItem");

            lock (m_Lock)
            {
                if (m_Stopped)
                    throw new ObjectDisposedException(GetType().Name);
                workItem.State = State.Queued;
                m_Items.Enqueue(workItem);
                Monitor.Pulse(m_Lock);
            }
        }

        /// <summary>
        /// Removes the waiting items; the one being performed finishes.
        /// </summary>
        public void Clear()
        {
            lock (m_Lock)
            {
                m_Items.Clear();
            }
        }

        /// <summary>
        /// Removes the waiting items and raises WorkItemDeleted for each of them.
        /// </summary>
        public void ClearWithResponse()
        {
            WorkItem[] removed;
            lock (m_Lock)
            {
                removed = m_Items.ToArray();
                m_Items.Clear();
            }

            var handler = WorkItemDeleted;
            if (handler != null)
            {
                foreach (WorkItem item in removed)
                    handler(this, new WorkItemEventArgs(item));
            }
        }

        /// <summary>
        /// Stops the worker after the item being performed; waiting items are dropped.
        /// </summary>
        public void Dispose()
        {
            lock (m_Lock)
            {
                m_Stopped = true;
                m_Items.Clear();
                Monitor.PulseAll(m_Lock);
            }
            if (Thread.CurrentThread != m_Thread)
                m_Thread.Join();
        }

        private void Run()
        {
            while (true)
            {
                WorkItem item;
                lock (m_Lock)
                {
                    while (m_Items.Count == 0 && !m_Stopped)
                        Monitor.Wait(m_Lock);
                    if (m_Stopped)
                        return;
                    item = m_Items.Dequeue();
                    item.State = State.Processing;
                }

                try
                {
                    item.Perform();
                    item.State = State.Processed;
                }
                catch (Exception ex)
                {
                    item.State = State.Failed;
                    var handler = WorkerException;
                    if (handler != null)
                    {
                        try
                        {
                            handler(this, new ResourceExceptionEventArgs(item, ex));
                        }
                        catch (Exception)
                        {
                            // A failing handler must not end the worker.
                        }
                    }
                }
            }
        }
    }
}
