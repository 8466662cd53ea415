using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Alrotra.FDT.PlutoDTM;
using Alrotra.Telegrams.RS.Common.Ident;
using Jigfdt.COMInterop;
using RS6045.Tests;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Xunit;

namespace Pluto.Tests
{
    public class PlutoDtmTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        private static CdmDTMCore StartNew()
        {
            // As the frame calls it: persistence InitNew, Environment, InitNew(device type), Config.
            var dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("pluto", null));
            Assert.True(dtm.InitNew(DeviceType));
            dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
            return dtm;
        }

        /// <summary>
        /// Brought up by the frame under the communication DTM, the Pluto DTM connects to the gateway of
        /// an RSL 200 (its connect command on the channel, then the gateway's connect telegram) and the
        /// identity the device reports is an RSL 210's.
        /// </summary>
        [Fact]
        public void ConnectsToTheGatewayAndIdentifiesAnRsl210()
        {
            GatewayRun.Run(new CdmDTMCore(), DeviceType, "RSL 200", "RSL 210", run =>
            {
                var type = run.Lookup.LookFor<TypeIdentService>().DtmTypeIdent;
                Assert.True(GatewayRun.Wait(() => type.DevType == "RSL 210"), "not identified");
                Assert.Equal("RSL 200", type.DevFamily);
                var identity = run.Lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                Assert.True(GatewayRun.Wait(() => identity.DeviceIdentData.IsOnline), "no identity");
                Assert.Equal(GatewayRun.Serial, identity.DeviceIdentData.IdentParams.EvalUnitSnr);
            });
        }

        [Fact]
        public void GetFunctionsListsTheFunctionsCallbackInitializeRegistered()
        {
            var dtm = StartNew();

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
    
        [Fact]
        public void TheProjectSavedIsLoadedIntoANewInstance()
        {
            var saved = new GatewayRun.ComStream();
            ((UCOMIPersistStreamInit)StartNew()).Save(saved, true);

            var second = new CdmDTMCore();
            saved.Data.Position = 0;
            ((UCOMIPersistStreamInit)second).Load(saved);
            Assert.True(second.Environment("pluto", null));
            var again = new GatewayRun.ComStream();
            ((UCOMIPersistStreamInit)second).Save(again, true);

            // The bus information of the new device (its LAN address and port from the template
            // InitNew loaded) is part of the data set; the loaded instance, which never ran
            // InitNew, saves it again from what Load brought back.
            string savedAgain = Encoding.UTF8.GetString(again.Data.ToArray());
            Assert.Contains("&lt;StaticIPAddress&gt;127.0.0.1&lt;/StaticIPAddress&gt;&lt;Port&gt;9990&lt;/Port&gt;", savedAgain);
        }
    }
}
