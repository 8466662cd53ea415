using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alrotra.FDT.PlutoDTM;
using Alrotra.PlutoUI.Configuration;
using Ixmerix.UIControlLibrary;
using Jigfdt.Fdt100;
using RS6045.Tests;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.UIControlLibrary;
using Xunit;
using TypeIdentification = Alrotra.StdProtocol.BusInformation.TypeIdentification;

namespace Pluto.Tests
{
    /// <summary>
    /// The Configuration pages of PlutoView with the RSL 210's models loaded (offline, the device chosen
    /// as Device selection chooses it), in the view as the frame initialises it.
    /// </summary>
    public class PlutoConfigurationPagesTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";
        private const string Call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"2\"/></FDT>";

        private static void WithConfigurationTab(Action<TabReiter, Form> test)
        {
            GatewayRun.Offline(new CdmDTMCore(), DeviceType, run =>
            {
                var type = new TypeIdentification("RSL 200", "LE", "RSL 210") { ConfVersion = "1.0" };
                Assert.True(run.Lookup.LookFor<TypeIdentService>().SetTypeIdentification(type, eTypeOrigin.MANUAL));
                using (var form = new Form())
                {
                    var view = new Alrotra.FDT.PlutoUI.PlutoView();
                    form.Controls.Add(view);
                    ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), Call, run.Dtm);
                    form.Show();
                    Application.DoEvents();
                    test(Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), "Configuration", StringComparison.OrdinalIgnoreCase)), form);
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }

        private static Control Page(TabReiter tab, Func<Type, bool> type, Form form)
        {
            LeTreeNode node = tab.TreeNodes.OfType<LeTreeNode>().First(n => n.Content.AppContent != null && type(n.Content.AppContent.Type));
            var page = node.Content.AppContent.Control;
            ((DtmAppContentBase)page).AssignedNode = node;
            form.Controls.Add(page);
            Application.DoEvents();
            return page;
        }

        /// <summary>The admin node (first of the tree) shows the configuration's name from the RSL 210's description.</summary>
        [Fact]
        public void The_admin_page_shows_the_configuration_name()
        {
            WithConfigurationTab((tab, form) =>
            {
                var admin = Page(tab, t => t.Name == "AdmParamCtrl", form);
                Assert.Contains(Descendants(admin).OfType<TextBox>(), t => t.Text == "RSL 210 configuration");
            });
        }

        /// <summary>
        /// The safety parameter page's group box holds its parameter rows whole (the values stand right
        /// of the names, 279 pixels in), so the values are seen.
        /// </summary>
        [Fact]
        public void The_safety_parameters_show_their_values_within_their_group()
        {
            WithConfigurationTab((tab, form) =>
            {
                var page = Page(tab, t => t == typeof(OSSDParamCtrl), form);
                var group = Descendants(page).OfType<LeGroupBox>().Single();
                var rows = Descendants(group).OfType<DivSelectParamCtrl>().ToList();
                Assert.Equal(3, rows.Count);
                Assert.All(rows, r =>
                {
                    Assert.True(r.Left + r.EditCtrl.Left + 50 < group.Width && r.Bottom < group.Height, "value outside its group");
                    Assert.NotEqual(string.Empty, r.EditCtrl.Text);
                });
            });
        }

        /// <summary>The switching order lists the protection function's field pair input mode and switch time.</summary>
        [Fact]
        public void The_switching_order_lists_the_input_mode_of_the_protection_function()
        {
            WithConfigurationTab((tab, form) =>
            {
                var page = (FieldRecordSwitchCtrl)Page(tab, t => t == typeof(FieldRecordSwitchCtrl), form);
                var values = page.AssignedSignalsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
                Assert.Equal(new[] { "static", "FP1Sel", "0" }, values);
            });
        }
    }
}
