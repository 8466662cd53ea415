using System;
using System.Collections.Concurrent;
using System.Threading;

namespace RS6045.Tests
{
    /// <summary>
    /// The one STA thread the view tests run on, one after another: WinForms under Mono keeps to the
    /// first thread that runs a message loop, so a second UI thread hangs.
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() => { foreach (Action work in s_work.GetConsumingEnumerable()) work(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Post(Action work)
        {
            s_work.Add(work);
        }
    }
}
