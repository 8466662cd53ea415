/*
 * Checks three things about WorkQueue: it runs items one after another in the order they were
 * added, it carries on after one throws, and it reports the failing item and its exception through
 * WorkerException while marking that item Failed. Job wraps an Action so each item can be a
 * lambda.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Telnelin.Threading;
using Xunit;

namespace Common.Tests
{
    public class WorkQueueTests
    {
        private class Job : WorkItem
        {
            private readonly Action m_Action;

            public Job(Action action)
            {
                m_Action = action;
            }

            public override void Perform()
            {
                m_Action();
            }
        }

        [Fact]
        public void WorkQueue_RunsJobsInOrderAndReportsTheFailingOne()
        {
            var order = new List<int>();
            var done = new ManualResetEvent(false);
            ResourceExceptionEventArgs failure = null;
            var failing = new Job(() => { throw new InvalidOperationException("job 2"); });

            using (var queue = new WorkQueue())
            {
                queue.WorkerException += (s, e) => failure = e;
                // The 50 ms sleep would let job 3 overtake job 1 if items ran concurrently, so an
                // order of 1, 3 shows they ran in sequence.
                queue.Add(new Job(() => { Thread.Sleep(50); order.Add(1); }));
                queue.Add(failing);
                queue.Add(new Job(() => order.Add(3)));
                queue.Add(new Job(() => done.Set()));

                Assert.True(done.WaitOne(5000));
            }

            Assert.Equal(new[] { 1, 3 }, order);
            Assert.Same(failing, failure.WorkItem);
            Assert.Equal("job 2", failure.Exception.Message);
            Assert.Equal(State.Failed, failing.State);
        }
    }
}
