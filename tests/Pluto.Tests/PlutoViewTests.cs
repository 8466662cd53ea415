using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alrotra.FDT.PlutoDTM;
using Ixmerix.UIControlLibrary;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace Pluto.Tests
{
    /// <summary>
    /// Pages of PlutoView (107/108, and 102's that it opens) in the view as the frame initialises
    /// it (no device connected), on one STA thread (WinForms under Mono keeps to the first thread
    /// that runs a message loop).
    /// </summary>
    public class PlutoViewTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";
        private const string Call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"2\"/></FDT>";

        private static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        static PlutoViewTests()
        {
            var thread = new Thread(() => { foreach (Action work in s_work.GetConsumingEnumerable()) work(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private static void WithView(Action<Control, Form> test)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            s_work.Add(() =>
            {
                try
                {
                    var dtm = new CdmDTMCore();
                    dtm.InitNew();
                    dtm.Environment("pluto", null);
                    dtm.InitNew(DeviceType);
                    dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
                    ((IDtm)dtm).SetLanguage(1033);
                    using (var form = new Form())
                    {
                        var view = new Alrotra.FDT.PlutoUI.PlutoView();
                        form.Controls.Add(view);
                        ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), Call, (IDtm)dtm);
                        form.Show();
                        Application.DoEvents();
                        test(view, form);
                        ((IDtmActiveXControl)view).PrepareToRelease();
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            Assert.True(done.WaitOne(120000), "the test did not end within 120 s");
            Assert.Null(error);
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }

        private static IEnumerable<LeTreeNode> Nodes(Control view, string tab)
        {
            var tabReiter = Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), tab, StringComparison.OrdinalIgnoreCase));
            return tabReiter.TreeNodes.OfType<LeTreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.OfType<LeTreeNode>()));
        }

        private static Control Page(Control view, string tab, Type type)
        {
            LeTreeNode node = Nodes(view, tab).First(n => n.Content.AppContent != null && n.Content.AppContent.Type == type);
            var page = node.Content.AppContent.Control;
            ((DtmAppContentBase)page).AssignedNode = node;
            return page;
        }

        /// <summary>
        /// Diagnosis tab, "Event log signals": the event list's signal columns are chosen in
        /// DeviceEventSignalsFilter, which its tool strip button opens.
        /// </summary>
        [Fact]
        public void The_event_log_signals_filter_hides_the_signals_deselected()
        {
            WithView((view, form) =>
            {
                var page = Page(view, "Diagnosis", typeof(Alrotra.PlutoUI.Diagnosis.DeviceEventSignalsCtrl));
                form.Controls.Add(page);
                var button = Descendants(view).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripItem>()).Single(i => i.Name == "EventLogSignalsFilter");
                bool seen = false;
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var filter = Application.OpenForms.OfType<Alrotra.PlutoUI.Diagnosis.DeviceEventSignalsFilter>().FirstOrDefault();
                        if (filter == null || seen)
                            return;
                        seen = true;
                        Descendants(filter).OfType<Button>().Single(b => b.Name == "_btnDeselectAll").PerformClick();
                        Descendants(filter).OfType<Button>().Single(b => b.Name == "_btnOK").PerformClick();
                    };
                    timer.Start();
                    button.PerformClick();
                }
                Assert.True(seen);
                var columns = Descendants(page).OfType<Aga.Controls.Tree.TreeViewAdv>().Single().Columns;
                Assert.True(columns.Count > 10);
                Assert.All(columns.Skip(1), c => Assert.False(c.IsVisible));
                Assert.True(columns[0].IsVisible);
            });
        }

        /// <summary>
        /// Settings tab: the password and optics cover pages are 102's first-commit pages (the Pluto
        /// view had empty placeholders): the single password page holds its groups to create and to
        /// set a single password.
        /// </summary>
        [Fact]
        public void The_settings_tab_opens_the_password_and_optics_cover_pages()
        {
            WithView((view, form) =>
            {
                var single = Page(view, "Settings", typeof(Telnelin.RS6045UI.Settings.SinglePwdCtrl));
                Assert.Equal(2, Descendants(single).OfType<LeGroupBox>().Count());
                var optics = Page(view, "Settings", typeof(Telnelin.RS6045UI.Settings.OpticsCoverCtrl));
                Assert.NotEmpty(Descendants(optics).OfType<LeGroupBox>());
                var change = Page(view, "Settings", typeof(Telnelin.RS6045UI.Settings.ChangePwdCtrl));
                Assert.NotEmpty(Descendants(change).OfType<Telnelin.RS6045UI.Settings.RepeatPwdSubCtrl>());
            });
        }

        /// <summary>
        /// Identification tab, "Device data": the device group (its layout from the .resx) holds all
        /// eight rows, down to the signal outputs, so none of its labels and values is cut off.
        /// </summary>
        [Fact]
        public void The_device_data_group_holds_all_its_rows()
        {
            WithView((view, form) =>
            {
                var page = Page(view, "Identification", typeof(Alrotra.PlutoUI.Identification.DeviceIdentDataCtrl));
                form.Controls.Add(page);
                Application.DoEvents();
                var group = Descendants(page).OfType<LeGroupBox>().Single(g => g.Name == "m_gbDevice");
                var last = Descendants(group).Single(c => c.Name == "m_tbSignalOutputs");
                Assert.True(group.RectangleToClient(last.RectangleToScreen(last.ClientRectangle)).Bottom <= group.Height, "the signal outputs row is cut off");
            });
        }

        /// <summary>
        /// Service tab, "Firmware update": each of the page's value boxes stands on the row of the label
        /// of its name (their places come from the layout .resx), so every value reads beside its label.
        /// </summary>
        [Fact]
        public void The_firmware_update_page_puts_each_value_beside_its_label()
        {
            WithView((view, form) =>
            {
                var page = Page(view, "Service", typeof(Alrotra.PlutoUI.Service.FirmwareUpdateCtrl));
                form.Controls.Add(page);
                var boxes = Descendants(page).OfType<TextBox>().Where(t => t.Name.StartsWith("m_tb")).ToList();
                Assert.Equal(9, boxes.Count);
                Assert.All(boxes, box =>
                {
                    Control label = Descendants(page).Single(c => c.Name == "m_lbl" + box.Name.Substring(4));
                    Assert.True(Math.Abs(label.Top - box.Top) < label.Height, box.Name + " is not beside its label");
                });
            });
        }
    }
}
