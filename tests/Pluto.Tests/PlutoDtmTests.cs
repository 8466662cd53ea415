using System.Linq;
using System.Xml.Linq;
using Alrotra.FDT.PlutoDTM;
using Xunit;

namespace Pluto.Tests
{
    public class PlutoDtmTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        [Fact]
        public void GetFunctionsListsTheFunctionsCallbackInitializeRegistered()
        {
            // As the frame calls it: persistence InitNew, Environment, InitNew(device type), Config.
            var dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("pluto", null));
            Assert.True(dtm.InitNew(DeviceType));
            dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");

            var functions = XDocument.Parse(dtm.GetFunctions(string.Empty)).Descendants()
                .Where(e => e.Attribute("functionId") != null)
                .ToDictionary(e => (string)e.Attribute("functionId"), e => dtm.GetActiveXProgId(
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\"><FunctionCall functionId=\"" + (string)e.Attribute("functionId") + "\"/></FDT>"));

            // Configuration, firmware update, communication log, service and help (1-5) open the
            // Pluto view; Identify Device (6) has no view; the two tool-calling functions are hidden.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, functions.Keys.OrderBy(k => k).ToArray());
            Assert.All(Enumerable.Range(1, 5), id => Assert.Equal("Le.FDT.PlutoUI.PlutoView", functions[id.ToString()]));
            Assert.True(string.IsNullOrEmpty(functions["6"]));
        }
    }
}
