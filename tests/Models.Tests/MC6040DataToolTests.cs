/*
 * Checks how an event code becomes a message and a solution text, both for a code that has
 * resources and for one that does not.
 */
using System.Globalization;
using Alrotra.MC6040;
using Xunit;

namespace Models.Tests
{
    public class MC6040DataToolTests
    {
        [Fact]
        public void EventCodeWithAMessageResourceGetsItsTextAndAnUnknownCodeFallsBackToTheCode()
        {
            // Type 0x02 is an error ("E"); Le.MC6040.Messages holds Msg_E10 and Fix_E10 but nothing for E12.
            EventDescription known = MC6040DataTool.GetDecriptionForType(new Event { Type = 0x02, Num = 10 }, CultureInfo.InvariantCulture);
            EventDescription unknown = MC6040DataTool.GetDecriptionForType(new Event { Type = 0x02, Num = 12 }, CultureInfo.InvariantCulture);

            // Only inequality with the fallback is checked, so the test holds whatever text the
            // invariant-culture resource holds.
            Assert.NotEqual("E10", known.Message);
            Assert.NotEqual("-", known.Solution);
            Assert.Equal("E12", unknown.Message);
            Assert.Equal("-", unknown.Solution);
        }
    }
}
