using System;
using System.IO;
using System.Linq;
using System.Security;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.DevicePool;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using IParameter = Telnelin.Parameter.IParameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.Xml;
using ExportImportXml = Telnelin.FDT.XmlProject.ExportImportXml;
using Xunit;

namespace RS6045.Tests
{
    /// <summary>
    /// The RSL 420's device descriptions (101's Devices\): the models the views read load from them, a
    /// changed description is refused, and a field goes to the gateway stand-in and comes back.
    /// </summary>
    public class DescriptionTests
    {
        private static string DevicesDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Devices"); }
        }

        /// <summary>
        /// Offline, choosing the RSL 420 as Device selection does loads the Config, Misc and Comm models
        /// from the shipped descriptions, with their defaults.
        /// </summary>
        [Fact]
        public void Choosing_the_RSL_420_loads_its_models_from_the_shipped_descriptions()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                Assert.True(config.ParamContainer.HasModel());
                Assert.True(config.ParamContainer.IsSecuredMode());
                Assert.Equal("RSL 420 configuration", config.GetParameterById("R:1[1].ConfigName").Data.StringValue);
                Assert.Equal(10, config.ParamContainer.GetParameters().Count(p => p.ID.Item == "PFCont"));
                Assert.NotNull(ModelServiceSelector.LookFor(run.Lookup, "Misc").GetParameterById("M:1.ExtShockMon"));
                Assert.NotNull(ModelServiceSelector.LookFor(run.Lookup, "Comm").GetParameterById("C:1.TCPMod"));
            });
        }

        /// <summary>
        /// The view's export writes the DTM's data set to a signed file that reads back (its checksum
        /// holds), with the configuration changed before.
        /// </summary>
        [Fact]
        public void The_data_set_exported_to_a_file_reads_back_with_its_configuration()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                IParameter name = config.GetParameterById("R:1[1].ConfigName");
                name.Data.CalculateChecksum("exported");
                name.Data.VerifyChecksum("exported");
                name.Data.StoreValue("exported");

                string file = Path.Combine(Path.GetTempPath(), "rs6045-export-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    new Telnelin.FDT.RS6045UI.File.DtmExport2File(run.Lookup, null).Write2File(file);
                    var read = XmlSerialization.Deserialize<ExportImportXml>(file);
                    Assert.Equal("RSL 420", read.DeviceType);
                    Assert.Contains(">exported<", read.GetPersistentItemByTag("Config").Text);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        /// <summary>
        /// Settings tab, LAN page: with the RSL 420 chosen offline, the page's address fields show the
        /// Comm model's fixed IPv4 set (the description's defaults).
        /// </summary>
        [Fact]
        public void The_LAN_page_shows_the_address_of_the_Comm_model()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                using (var page = new Telnelin.RS6045UI.Settings.DeviceCommunicationLanCtrl(run.Lookup))
                {
                    var address = (Ixmerix.UIControlLibrary.IpParamCtrl)page.Controls.Find("m_ipAddress", true).Single();
                    var mask = (Ixmerix.UIControlLibrary.IpParamCtrl)page.Controls.Find("m_ipSubnet", true).Single();
                    Assert.Equal("192.168.60.3", address.EditCtrl.Text);
                    Assert.Equal("255.255.255.0", mask.EditCtrl.Text);
                }
            });
        }

        /// <summary>
        /// 093 refuses a description whose content no longer matches its signature (111's checksum),
        /// and takes the shipped one.
        /// </summary>
        [Fact]
        public void A_changed_description_is_refused_by_its_checksum()
        {
            string copy = Path.Combine(Path.GetTempPath(), "rs6045-devices-" + Guid.NewGuid().ToString("N"));
            try
            {
                foreach (string file in Directory.GetFiles(DevicesDir, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(copy, file.Substring(DevicesDir.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
                var shipped = new DeviceManager();
                shipped.Initialize(copy);
                Assert.NotNull(shipped.GetDevice("LE", "RSL 400", "RSL 420", "1.0").CreateDescription("Config"));

                string layout = Path.Combine(copy, "Descriptions", "RSL420.Config.xml");
                string text = File.ReadAllText(layout);
                Assert.Contains(">active<", text);
                File.WriteAllText(layout, text.Replace(">active<", ">activ<"));
                var changed = new DeviceManager();
                changed.Initialize(copy);
                Assert.ThrowsAny<SecurityException>(() => changed.GetDevice("LE", "RSL 400", "RSL 420", "1.0").CreateDescription("Config"));
            }
            finally
            {
                Directory.Delete(copy, true);
            }
        }

        /// <summary>
        /// A protective field stored as the field editor stores it goes to the stand-in with the safety
        /// configuration (the telegram the download sends) and comes back with the upload.
        /// </summary>
        [Fact]
        public void A_field_changed_in_the_editor_is_downloaded_and_comes_back_on_upload()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                // The type the device reports is taken once its models are loaded (on the DTM's worker).
                var type = run.Lookup.LookFor<TypeIdentService>().DtmTypeIdent;
                Assert.True(GatewayRun.Wait(() => type.DevType == "RSL 420" && config.ParamContainer.HasModel()), "no model");
                var profile = run.Lookup.LookFor<FieldAccessProfile>();
                IParameter field = config.ParamContainer.GetParameters().First(p => p.ID.Item == "PFCont");

                string drawn = StoreField(field, 1500, profile);
                var service = run.Lookup.LookFor<IRS6045TransactionService>();
                var download = new TeleSetSafetyConfigReq(config.Xml);
                Assert.Null(Transaction(service, download.Serialize(), download.Header2Type, download.Header2Dest).Exception);

                StoreField(field, 500, profile);
                Assert.NotEqual(drawn, field.Data.StringValue);
                var upload = new TeleGetSafetyConfigReq();
                ITransactionCommand answer = Transaction(service, upload.Serialize(), upload.Header2Type, upload.Header2Dest);
                var uploaded = new TeleGetSafetyConfigRes();
                uploaded.Deserialize(answer.RecvData);
                config.Xml = uploaded.Content.XmlConfigData;
                Assert.Equal(drawn, config.GetParameterById(field.ID.RawPath).Data.StringValue);
            });
        }

        /// <summary>
        /// Configuration, Bank 1 of the RSL 420 chosen offline: a click on the max. relative velocity's
        /// shown value opens its editor as Tab does; the value raised there is shown and stored in the
        /// Config model.
        /// </summary>
        [Fact]
        public void A_clicked_bank_value_opens_its_editor_and_the_value_raised_is_stored()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                GatewayRun.ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    var tab = GatewayRun.Descendants(view).OfType<Ixmerix.UIControlLibrary.TabReiter>().Single(t => string.Equals(t.Text.Trim(), "Configuration", StringComparison.OrdinalIgnoreCase));
                    tab.Checked = true;
                    Func<System.Windows.Forms.TreeNode, System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode>> all = null;
                    all = n => new[] { n }.Concat(n.Nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(all));
                    var node = tab.TreeNodes.OfType<Ixmerix.UIControlLibrary.LeTreeNode>().SelectMany(all).OfType<Ixmerix.UIControlLibrary.LeTreeNode>()
                        .First(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(Telnelin.RS6045UI.Configuration.KBParamCtrl));
                    node.TreeView.SelectedNode = node;
                    var row = (Telnelin.UIControlLibrary.DivNumericParamCtrl)form.Controls.Find("m_divNumRelVelocity", true).Single();
                    Assert.True(GatewayRun.Wait(() => row.DisplayCtrl != null), "the value is not shown");

                    GatewayRun.Send(row.DisplayCtrl, GatewayRun.WM_LBUTTONDOWN, 1);
                    var editor = row.EditCtrl;
                    Assert.NotNull(editor);
                    string raised = (editor.Value + editor.Increment).ToString();
                    editor.UpButton();
                    editor.Parent.SelectNextControl(editor, true, true, true, true);
                    Assert.True(GatewayRun.Wait(() => row.DisplayCtrl != null), "the editor stays open");

                    Assert.Equal(raised, row.DisplayCtrl.Text);
                    Assert.Equal(raised, ModelServiceSelector.LookFor(run.Lookup, "Config").GetParameterById(row.Id).Data.StringValue);
                    GatewayRun.Descendants(form).OfType<Telnelin.UIControlLibrary.BtnConfirm>().Single(b => b.Visible && b.Enabled).PerformClick();
                });
            });
        }

        /// <summary>The field editor's store (RS6045Editor.FinishFieldChange): every beam at the radius.</summary>
        internal static string StoreField(IParameter field, ushort radius, FieldAccessProfile profile)
        {
            string value = Convert.ToBase64String(new FieldBeams(radius, profile).Serialize());
            field.Data.CalculateChecksum(value);
            field.Data.VerifyChecksum(value);
            field.Data.StoreValue(value);
            return field.Data.StringValue;
        }

        internal static ITransactionCommand Transaction(IRS6045TransactionService service, byte[] telegram,
            eEmbGWTeleType type, eEmbGWAddress destination)
        {
            ITransactionCommand answer = null;
            service.TransactionRequest(Guid.NewGuid().ToString("D"), telegram, null, c => answer = c, type, destination, 30000);
            Assert.True(GatewayRun.Wait(() => answer != null), "no answer");
            return answer;
        }
    }
}
