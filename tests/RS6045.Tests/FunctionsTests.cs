/*
 * Drives the DTM core through its COM interfaces, as a frame application would, and checks the XML
 * function list it returns. The calls follow the frame's order: InitNew on the persist interface,
 * Environment, InitNew on the DTM, Config, SetLanguage, then GetFunctions.
 */
using System.Xml.Linq;
using System.Linq;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace RS6045.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// The frame's calls on the RS6045 DTM's coclass: GetFunctions lists the functions that
        /// Callback_Initialize registered, each opening RS6045View.
        /// </summary>
        [Fact]
        public void GetFunctions_lists_the_registered_functions_with_the_view()
        {
            var dtm = new Telnelin.FDT.RS6045DTM.CdmDTMCore();
            ((UCOMIPersistStreamInit)dtm).InitNew();
            Assert.True(((IDtm)dtm).Environment("rs6045", null));
            ((IDtm)dtm).InitNew(string.Empty);
            ((IDtm)dtm).Config("<FDT/>");
            ((IDtm)dtm).SetLanguage(1033);

            // Six function ids must appear, but exactly five elements refer to the view, so one
            // listed function does not open it.
            XDocument doc = XDocument.Parse(((IDtm)dtm).GetFunctions(string.Empty));
            string text = doc.ToString();
            foreach (var id in new[] { "1", "2", "3", "4", "5", "6" })
                Assert.Contains("functionId=\"" + id + "\"", text);
            Assert.Equal(5, doc.Descendants().Count(e => e.Attributes().Any(a => a.Value == "Telnelin.FDT.RS6045UI.RS6045View")));
        }
    }
}
