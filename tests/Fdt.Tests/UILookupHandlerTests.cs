/*
 * Tests how UILookupHandler fans updates out to registered views. It registers three recording
 * views under one view type: two with different invoke ids and a third that reuses the first
 * invoke id. One UpdateUI call must then reach each distinct registration exactly once. The view
 * under the repeated id gets nothing.
 */
using System.Collections.Generic;
using Interop.dtmMANAGERSatellite_01;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Xunit;

namespace Fdt.Tests
{
    public class UILookupHandlerTests
    {
        /// <summary>
        /// Records every UpdateUI call as a (reason, details) pair, so the test can check both the
        /// count and the values of the updates.
        /// </summary>
        private sealed class View : IUpdateUI
        {
            public readonly List<KeyValuePair<int, object>> Updates = new List<KeyValuePair<int, object>>();
            public void UpdateUI(int reason, object details) { Updates.Add(new KeyValuePair<int, object>(reason, details)); }
        }

        [Fact]
        public void UpdateReachesEveryRegisteredViewOnceAndAnInvokeIdRegistersOnce()
        {
            var handler = new UILookupHandler();
            View first = new View(), second = new View(), again = new View();
            handler.RegisterUILookup("Telnelin.FDT.StdCommUI.DTMBaseView", "invoke-1", null, Lookups.Singleton(first));
            handler.RegisterUILookup("Telnelin.FDT.StdCommUI.DTMBaseView", "invoke-2", null, Lookups.Singleton(second));
            // Same invoke id as the first registration, so this view is expected to be ignored
            // rather than added or swapped in.
            handler.RegisterUILookup("Telnelin.FDT.StdCommUI.DTMBaseView", "invoke-1", null, Lookups.Singleton(again));

            handler.UpdateUI((int)UILookupHandler.UILookupCmd.UpdateLivestate, "param");

            // UpdateLivestate is expected to arrive as reason 25, with the details object passed
            // through unchanged.
            Assert.Equal(new[] { new KeyValuePair<int, object>(25, "param") }, first.Updates);
            Assert.Single(second.Updates);
            Assert.Empty(again.Updates);
        }
    }
}
