using System.Linq;
using System.Xml.Linq;
using Alrotra.FDT.CR1xxDTM;
using Jigfdt.Fdt100;
using Xunit;

namespace CR1xx.Tests
{
    public class CR1xxDtmTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"CR110\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        [Fact]
        public void GetFunctionsListsTheFunctionsCallbackInitializeRegistered()
        {
            // As the frame calls it: persistence InitNew, Environment, InitNew(device type), Config.
            FrameChain.ConfirmVersionDialogs();
            FrameChain.OnUiThread(() =>
            {
                var dtm = InitNew(DeviceType);
                dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");

                var functions = XDocument.Parse(dtm.GetFunctions(string.Empty)).Descendants()
                    .Where(e => e.Attribute("functionId") != null)
                    .ToDictionary(e => (string)e.Attribute("functionId"), e => dtm.GetActiveXProgId(
                        "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\"><FunctionCall functionId=\"" + (string)e.Attribute("functionId") + "\"/></FDT>"));

                Assert.Equal(new[] { "1", "6" }, functions.Keys.OrderBy(k => k).ToArray());
                Assert.All(functions.Values, p => Assert.Equal("Alrotra.FDT.CR1xxUI.CR1xxView", p));
            });
        }

        [Fact]
        public void InitNewByDeviceTypeNameLoadsTheLayoutOfThatTypesVersion()
        {
            // The frame names the device type only; its version (1.0 → CR110V0100.cfg/.std) comes from the
            // DTM information. A layout not found stops InitNew at a modal message (OnUiThread's timeout).
            // A new instance asks for the device's version (VersionSelectionDialog), confirmed here as a user does.
            FrameChain.ConfirmVersionDialogs();
            int asked = FrameChain.VersionDialogs.Length;
            FrameChain.OnUiThread(() =>
            {
                InitNew("CR110");
            });
            Assert.Equal("Select version of your CR110 device:", FrameChain.VersionDialogs.Skip(asked).Single());
        }

        [Fact]
        public void ReleaseCommunicationOfANeverConnectedDtmDoesNotWait()
        {
            // The frame releases a DTM that never got a channel: nothing is queued, so the DTM is
            // prepared at once and the release does not wait for a disconnect that never comes.
            FrameChain.ConfirmVersionDialogs();
            FrameChain.OnUiThread(() =>
            {
                var dtm = InitNew(DeviceType);
                Assert.True(dtm.PrepareToReleaseCommunication());
                var watch = System.Diagnostics.Stopwatch.StartNew();
                dtm.ReleaseCommunication();
                Assert.True(watch.ElapsedMilliseconds < 10000, "the release waited " + watch.ElapsedMilliseconds + " ms");
            });
        }

        /// <summary>A new DTM as the frame starts it: persistence InitNew, Environment, InitNew(device type).</summary>
        private static CdmDTMCore InitNew(string deviceType)
        {
            var dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("cr110", null));
            Assert.True(dtm.InitNew(deviceType));
            return dtm;
        }
    }
}
