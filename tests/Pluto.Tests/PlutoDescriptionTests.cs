/*
 * Checks the RSL 210's shipped device descriptions in two ways. Offline, setting the type
 * identification by hand through TypeIdentService loads the Config, Misc and Comm models, which
 * ModelServiceSelector then returns. Online, a protective field is stored as the editor stores it,
 * downloaded with the safety configuration, overwritten locally and read back with an upload. The
 * upload's XML replaces the model, so the field matches the first value only if the device
 * returned it. Transaction turns the callback-based TransactionRequest into a blocking call, and
 * the view tests reuse it.
 */
using System;
using System.Linq;
using Alrotra.FDT.PlutoDTM;
using Alrotra.Telegrams.RS.Common;
using RS6045.Tests;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.TransactionService;
using Telnelin.TransactionService;
using Xunit;
using IParameter = Telnelin.Parameter.IParameter;
using TypeIdentification = Alrotra.StdProtocol.BusInformation.TypeIdentification;

namespace Pluto.Tests
{
    /// <summary>
    /// The RSL 210's device descriptions (085's Devices\): its models load from them, and a field goes
    /// to the gateway stand-in and comes back.
    /// </summary>
    public class PlutoDescriptionTests
    {
        /// <summary>
        /// Names the RSL 200 device type on the LeStdProtocol bus category; the DTM starts from
        /// this in both tests.
        /// </summary>
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        /// <summary>Offline, choosing the RSL 210 as Device selection does loads its Config, Misc and Comm models.</summary>
        [Fact]
        public void Choosing_the_RSL_210_loads_its_models_from_the_shipped_descriptions()
        {
            GatewayRun.Offline(new CdmDTMCore(), DeviceType, run =>
            {
                var type = new TypeIdentification("RSL 200", "LE", "RSL 210") { ConfVersion = "1.0" };
                // The Config, Misc and Comm lookups below rely on this manual choice having loaded
                // the models.
                Assert.True(run.Lookup.LookFor<TypeIdentService>().SetTypeIdentification(type, eTypeOrigin.MANUAL));

                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                Assert.True(config.ParamContainer.HasModel());
                Assert.Equal("RSL 210 configuration", config.GetParameterById("R:1[1].ConfigName").Data.StringValue);
                // The download test takes the first of these PFCont parameters as its field.
                Assert.Equal(10, config.ParamContainer.GetParameters().Count(p => p.ID.Item == "PFCont"));
                Assert.NotNull(ModelServiceSelector.LookFor(run.Lookup, "Misc").GetParameterById("M:1.ExtShockMon"));
                Assert.NotNull(ModelServiceSelector.LookFor(run.Lookup, "Comm").GetParameterById("C:1.TCPMod"));
            });
        }

        /// <summary>
        /// A protective field stored as the field editor stores it goes to the stand-in with the safety
        /// configuration (the telegram the download sends) and comes back with the upload.
        /// </summary>
        [Fact]
        public void A_field_changed_in_the_editor_is_downloaded_and_comes_back_on_upload()
        {
            GatewayRun.Run(new CdmDTMCore(), DeviceType, "RSL 200", "RSL 210", run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                var type = run.Lookup.LookFor<TypeIdentService>().DtmTypeIdent;
                // Identification and model loading finish some time after the connection, so the
                // test polls until both are in place.
                Assert.True(GatewayRun.Wait(() => type.DevType == "RSL 210" && config.ParamContainer.HasModel()), "no model");
                var profile = run.Lookup.LookFor<FieldAccessProfile>();
                IParameter field = config.ParamContainer.GetParameters().First(p => p.ID.Item == "PFCont");

                // Every beam is set to radius 1500; drawn holds the model's string for that value.
                string drawn = StoreField(field, 1500, profile);
                var service = run.Lookup.LookFor<IRS6045TransactionService>();
                // 085's DtmDownloadParameter sends 037's telegram
                var download = new TeleSetSafetyConfigReq(config.Xml);
                Assert.Null(Transaction(service, download.Serialize(), download.Header2Type, download.Header2Dest).Exception);

                // Overwriting the field with radius 500 changes only the local model. The final
                // assertion can then pass only through the uploaded data.
                StoreField(field, 500, profile);
                // the upload goes through 101's DtmUploadParameter, on 067's telegrams
                var upload = new Telnelin.RS6045.Telegrams.TeleGetSafetyConfigReq();
                ITransactionCommand answer = Transaction(service, upload.Serialize(), upload.Header2Type, upload.Header2Dest);
                var uploaded = new Telnelin.RS6045.Telegrams.TeleGetSafetyConfigRes();
                uploaded.Deserialize(answer.RecvData);
                // Assigning the uploaded XML reloads the parameters, so the field now holds
                // whatever the device sent back.
                config.Xml = uploaded.Content.XmlConfigData;
                Assert.Equal(drawn, config.GetParameterById(field.ID.RawPath).Data.StringValue);
            });
        }

        /// <summary>The field editor's store (RS6045Editor.FinishFieldChange): every beam at the radius.</summary>
        private static string StoreField(IParameter field, ushort radius, FieldAccessProfile profile)
        {
            string value = Convert.ToBase64String(new FieldBeams(radius, profile).Serialize());
            // The order follows the editor: compute the checksum for the new value, verify it,
            // then store it.
            field.Data.CalculateChecksum(value);
            field.Data.VerifyChecksum(value);
            field.Data.StoreValue(value);
            // Returns the model's string form of the stored value, so callers compare like with
            // like.
            return field.Data.StringValue;
        }

        internal static ITransactionCommand Transaction(IRS6045TransactionService service, byte[] telegram, eEmbGWTeleType type, eEmbGWAddress destination)
        {
            ITransactionCommand answer = null;
            // The answer arrives through the callback, with a 30000 timeout handed to the service;
            // a null exception on it means the exchange succeeded.
            service.TransactionRequest(Guid.NewGuid().ToString("D"), telegram, null, c => answer = c, type, destination, 30000);
            // Polls until the callback has run and fails with "no answer" if it never does.
            Assert.True(GatewayRun.Wait(() => answer != null), "no answer");
            return answer;
        }
    }
}
