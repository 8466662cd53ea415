using System;
using System.Collections.Concurrent;
using System.Threading;

namespace TestSupport
{
    /// <summary>
    /// The one STA thread that makes and shows the forms of a test assembly (compiled into Comm.Tests
    /// and MC6040.Tests). Mono's WinForms serves its windows from one UI thread: its
    /// WindowsFormsSynchronizationContext marshals to the first UI thread, and a dialog shown on a
    /// second test thread waited for its window to be mapped for good (the scan dialog's Bluetooth
    /// progress dialog, after another test had shown its form on another thread of the pool).
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> s_bodies = Start();

        /// <summary>Runs the body on the UI thread and hands on its failure.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            s_bodies.Add(() => { try { body(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
            if (!done.Wait(120000)) throw new TimeoutException("the test body did not end within 120 s");
            if (error != null) throw new Exception("on the UI thread", error);
        }

        private static BlockingCollection<Action> Start()
        {
            BlockingCollection<Action> bodies = new BlockingCollection<Action>();
            Thread thread = new Thread(() => { foreach (Action body in bodies.GetConsumingEnumerable()) body(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return bodies;
        }
    }
}
