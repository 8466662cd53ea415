using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045UI.Fields;
using Telnelin.RS6045UI.Fields.ImportExportFields;
using Telnelin.Services;
using Xunit;

namespace RS6045.Tests
{
    /// <summary>The RSL 420's field pair import (102's FieldPairsImporter) into the shown field editor.</summary>
    public class FieldPairImportTests
    {
        /// <summary>
        /// A field pair file, read and written as the import writes it (its progress dialog up while the
        /// shown editor zooms and scrolls to each field), ends and leaves the pair's fields in the model;
        /// the field pair export writes the pair's points again.
        /// </summary>
        [Fact]
        public void Imported_field_pairs_are_written_through_the_shown_field_editor()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                string[] before = config.ParamContainer.GetParameters().Where(p => p.ID.Item == "PFCont" || p.ID.Item == "WFCont")
                    .Take(2).Select(p => p.Data.StringValue).ToArray();
                string points = string.Concat(new[] { -100, -20, 60, 120 }.Select(a => a + ";{0};;\n"));
                var lookup = Import(run, "ProtMode: 2;;;\n;;;\nLocation: ProtFuncA.Bank1;;;\nFieldNumber: 1;;;\nFieldType: " + eFieldType.Warnf + ";;;\nAngle;Distance;X;Y\n"
                    + string.Format(points, 2500) + ";;;\nLocation: ProtFuncA.Bank1;;;\nFieldNumber: 1;;;\nFieldType: " + eFieldType.Safef + ";;;\nAngle;Distance;X;Y\n"
                    + string.Format(points, 1500));
                string[] after = config.ParamContainer.GetParameters().Where(p => p.ID.Item == "PFCont" || p.ID.Item == "WFCont")
                    .Take(2).Select(p => p.Data.StringValue).ToArray();
                Assert.NotEqual(before[0], after[0]);
                Assert.NotEqual(before[1], after[1]);

                // The export (Export Field Pairs) gives back the file's points of the pair, so its file imports to the same pair.
                var pair = new FieldPairsExporter(lookup).GetFieldsPairsData().FieldInfoCollection.Single(f => f.FieldNumber == 1);
                foreach (var field in new[] { eFieldType.Warnf, eFieldType.Safef })
                {
                    Assert.Equal(new[] { -100, -20, 60, 120 }, pair.FieldTypeInfo[field].Select(p => (int)Math.Round(p.Angle.Value)).ToArray());
                    Assert.All(pair.FieldTypeInfo[field], p => Assert.InRange(p.Distance.Value, field == eFieldType.Warnf ? 2490 : 1490, field == eFieldType.Warnf ? 2510 : 1510));
                }
            });
        }

        /// <summary>A file that gives a field pair only its warning field imports that field.</summary>
        [Fact]
        public void A_field_pair_given_only_its_warning_field_is_imported()
        {
            GatewayRun.OfflineRsl420(run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                string before = config.ParamContainer.GetParameters().First(p => p.ID.Item == "WFCont").Data.StringValue;
                Import(run, "ProtMode: 2;;;\n;;;\nLocation: ProtFuncA.Bank1;;;\nFieldNumber: 1;;;\nFieldType: " + eFieldType.Warnf
                    + ";;;\nAngle;Distance;X;Y\n-100;2500;;\n-20;2500;;\n60;2500;;\n120;2500;;\n");
                Assert.NotEqual(before, config.ParamContainer.GetParameters().First(p => p.ID.Item == "WFCont").Data.StringValue);
            });
        }

        /// <summary>
        /// Imports a field pair file, as the importer does after its file dialog, into the field editor shown in
        /// a form (the preview answered Yes); returns the view's lookup.
        /// </summary>
        private static ProxyLookup Import(GatewayRun run, string content)
        {
            string file = Path.Combine(Path.GetTempPath(), "rs6045-fp-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, content);
            // The view's lookup: the DTM's, then its own services (the editor's event client).
            var own = new LazyServiceLookup();
            own.Add(new Alrotra.RS.Common.EventClient());
            var lookup = new ProxyLookup(run.Lookup, own);
            var fields = new FieldControl(lookup);
            using (var form = new Form { Width = 800, Height = 600 })
            using (var preview = new Timer { Interval = 200 })
            {
                fields.SFEditor.Dock = DockStyle.Fill;
                form.Controls.Add(fields.SFEditor);
                form.Show();
                Application.DoEvents();
                preview.Tick += (s, e) => Application.OpenForms.OfType<ImportPreview>().ToList().ForEach(shown => shown.DialogResult = DialogResult.Yes);
                preview.Start();
                var importer = new FieldPairsImporter(lookup, fields, form);
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                object data = typeof(FieldPairsImporter).GetMethod("GetFieldPairsDataFromFile", flags).Invoke(importer, new object[] { file });
                File.Delete(file);
                Assert.True((bool)typeof(FieldPairsImporter).GetMethod("ImportFieldPairsToDtm", flags).Invoke(importer, new[] { data, file }));
                importer.ProgressDlg.SynchronizedClose();
            }
            return lookup;
        }
    }
}
