/*
 * Checks that a BCL148 DTM brought up in the frame's call order lists exactly the functions its
 * initialisation registered, each answered with the view's ProgId.
 */
using System.Linq;
using System.Xml.Linq;
using Alrotra.FDT.BCL148DTM;
using Jigfdt.Fdt100;
using Xunit;

namespace BCL148.Tests
{
    public class BCL148DtmTests
    {
        /// <summary>
        /// The device-type document passed to InitNew here and in BCL148ViewTests.OpenView; it
        /// names one bus category and one version.
        /// </summary>
        internal const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"BCL148\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        [Fact]
        public void GetFunctionsListsTheFunctionsCallbackInitializeRegistered()
        {
            // As the frame calls it: persistence InitNew, Environment, InitNew(device type), Config.
            var dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("bcl148", null));
            Assert.True(dtm.InitNew(DeviceType));
            dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");

            // Each element carrying a functionId becomes a key, and its value is the ProgId that
            // GetActiveXProgId returns for a FunctionCall naming that id. ToDictionary throws on a
            // repeated id, so a function listed twice fails the test.
            var functions = XDocument.Parse(dtm.GetFunctions(string.Empty)).Descendants()
                .Where(e => e.Attribute("functionId") != null)
                .ToDictionary(e => (string)e.Attribute("functionId"), e => dtm.GetActiveXProgId(
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\"><FunctionCall functionId=\"" + (string)e.Attribute("functionId") + "\"/></FDT>"));

            // Configuration (1) and the default MainOperation (6) both open the BCL148 view.
            Assert.Equal(new[] { "1", "6" }, functions.Keys.OrderBy(k => k).ToArray());
            Assert.All(functions.Values, p => Assert.Equal("Alrotra.FDT.BCL148UI.BCL148View", p));
        }
    }
}
