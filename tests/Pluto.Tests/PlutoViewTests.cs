using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alrotra.FDT.PlutoDTM;
using Ixmerix.UIControlLibrary;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Alrotra.PlutoUI.Configuration;
using Telnelin.UIControlLibrary;
using RS6045.Tests;
using static RS6045.Tests.GatewayRun;
using Xunit;

namespace Pluto.Tests
{
    /// <summary>
    /// Pages of PlutoView (107/108, and 102's that it opens) in the view as the frame initialises
    /// it (no device connected, or offline with the RSL 210 chosen), on the assembly's one UI thread
    /// (WinForms under Mono keeps to the first thread that runs a message loop).
    /// </summary>
    public class PlutoViewTests
    {
        private const string DeviceType =
            "<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"RSL 200\"><VersionInformation version=\"1.0.0.0\"/>"
            + "<BusCategories><BusCategory busCategory=\"B2AB08D9-54E9-4c38-960B-3B446DCBAA5C\" busCategoryName=\"LeStdProtocol\"/></BusCategories></DtmDeviceType>";

        private static void WithView(Action<Control, Form> test)
        {
            // On the one UI thread of the test assembly (GatewayRun's), which the description tests use too.
            GatewayRun.OnUiThread(() =>
            {
                var dtm = new CdmDTMCore();
                dtm.InitNew();
                dtm.Environment("pluto", null);
                dtm.InitNew(DeviceType);
                dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
                ((IDtm)dtm).SetLanguage(1033);
                ShowView<Alrotra.FDT.PlutoUI.PlutoView>(dtm, test);
            });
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
        /// Settings tab: the password and optics cover pages are 102's pages (not empty
        /// placeholders): the single password page holds its groups to create and to set a single
        /// password.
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
        /// of its name (their places come from the layout .resx), so every value reads beside its label;
        /// a path partly typed into the file box (naming no file yet) shows no error box.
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
                // a partly typed path names no file and shows no error box
                bool boxShown = false;
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => { boxShown = true; f.Close(); });
                    timer.Start();
                    boxes.Single(b => b.Name == "m_tbFwFile").Text = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw" + Guid.NewGuid().ToString("N"));
                    boxes.Single(b => b.Name == "m_tbFwFile").Text = "";
                }
                Assert.False(boxShown);
            });
        }

        /// <summary>
        /// The view with the RSL 210 chosen as Device selection chooses it (offline; the models load
        /// from its device descriptions and the view builds its Configuration tree), on its Configuration
        /// tab or the one named.
        /// </summary>
        private static void WithRsl210(Action<TabReiter, Form> test, string tabName = "Configuration")
        {
            GatewayRun.Offline(new CdmDTMCore(), DeviceType, run =>
            {
                var type = new Alrotra.StdProtocol.BusInformation.TypeIdentification("RSL 200", "LE", "RSL 210") { ConfVersion = "1.0" };
                Assert.True(run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>()
                    .SetTypeIdentification(type, Telnelin.RS6045.DeviceIdentityService.eTypeOrigin.MANUAL));
                ShowView<Alrotra.FDT.PlutoUI.PlutoView>(run.Dtm, (view, form) => test(Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), tabName, StringComparison.OrdinalIgnoreCase)), form));
            });
        }

        private static Control ConfigPage(TabReiter tab, Func<Type, bool> type, Form form)
        {
            LeTreeNode node = tab.TreeNodes.OfType<LeTreeNode>().First(n => n.Content.AppContent != null && type(n.Content.AppContent.Type));
            var page = node.Content.AppContent.Control;
            ((DtmAppContentBase)page).AssignedNode = node;
            form.Controls.Add(page);
            Application.DoEvents();
            return page;
        }

        /// <summary>
        /// Protective function page: a click on the field pair activation's shown value opens its
        /// selection as Tab does; the entry picked is stored in the Config model, and the field shows
        /// it as text and decoded alike, until confirmed.
        /// </summary>
        [Fact]
        public void A_clicked_value_opens_its_selection_and_the_entry_picked_is_stored()
        {
            WithRsl210((tab, form) =>
            {
                tab.Checked = true;
                LeTreeNode node = tab.TreeNodes.OfType<LeTreeNode>().First(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(ProtFuncParamCtrl));
                node.TreeView.SelectedNode = node;
                Application.DoEvents();
                var page = Descendants(form).OfType<ProtFuncParamCtrl>().Single();
                var row = Descendants(page).OfType<DivSelectParamCtrl>().Single();
                Assert.True(Wait(() => row.DisplayCtrl != null), "the value is not shown");
                Send(row.DisplayCtrl, WM_LBUTTONDOWN, 1);
                ComboBox editor = row.EditCtrl;
                Assert.NotNull(editor);

                editor.SelectedIndex = editor.SelectedIndex == 0 ? 1 : 0;
                string picked = editor.Text;
                // as the drop-down list does for the entry clicked
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(editor, new object[] { EventArgs.Empty });
                page.SelectNextControl(editor, true, true, true, true);
                Assert.True(Wait(() => row.DisplayCtrl != null), "the editor stays open");

                Assert.Equal(picked, row.DisplayCtrl.Text);
                row.DisplayCtrl.ChangeDataSource(eDataSource.EncodedValue, DateTime.Now);
                Assert.Equal(picked, row.DisplayCtrl.RenderText);
                var view = form.Controls.OfType<Alrotra.FDT.PlutoUI.PlutoView>().Single();
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(view.GetLookup(), "Config");
                Assert.Equal(picked, config.GetParameterById(row.Id).Data.ToString());
                Descendants(form).OfType<BtnConfirm>().Single(b => b.Visible && b.Enabled).PerformClick();
            });
        }

        /// <summary>The admin node (first of the tree) shows the configuration's name from the RSL 210's description.</summary>
        [Fact]
        public void The_admin_page_shows_the_configuration_name()
        {
            WithRsl210((tab, form) =>
            {
                var admin = ConfigPage(tab, t => t.Name == "AdmParamCtrl", form);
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
            WithRsl210((tab, form) =>
            {
                var page = ConfigPage(tab, t => t == typeof(OSSDParamCtrl), form);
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

        /// <summary>
        /// Settings, Communication > LAN: 102's page, which the Pluto view shows too, reads the RSL 210's
        /// Comm model (the MAC address from the RSL 200's identity, not the RSL 400's the Pluto DTM lacks).
        /// </summary>
        [Fact]
        public void The_LAN_page_shows_the_address_of_the_RSL_210()
        {
            GatewayRun.Offline(new CdmDTMCore(), DeviceType, run =>
            {
                var type = new Alrotra.StdProtocol.BusInformation.TypeIdentification("RSL 200", "LE", "RSL 210") { ConfVersion = "1.0" };
                Assert.True(run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>()
                    .SetTypeIdentification(type, Telnelin.RS6045.DeviceIdentityService.eTypeOrigin.MANUAL));
                using (var form = new Form())
                {
                    var page = new Telnelin.RS6045UI.Settings.DeviceCommunicationLanCtrl(run.Lookup);
                    form.Controls.Add(page);
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("192.168.60.3", ((IpParamCtrl)page.Controls.Find("m_ipAddress", true).Single()).EditCtrl.Text);
                }
            });
        }

        /// <summary>
        /// Settings, UDP telegrams: 102's page opens on the RSL 210's shipped Misc description with the
        /// destination name's default (its check of an empty name formats a message string.Format refuses).
        /// </summary>
        [Fact]
        public void The_UDP_page_opens_with_the_shipped_description()
        {
            WithRsl210((tab, form) =>
            {
                var page = ConfigPage(tab, t => t == typeof(Telnelin.RS6045UI.Settings.MiscUdpModCtrl), form);
                Assert.Equal("localhost", ((TextParamCtrl)Descendants(page).Single(c => c.Name == "m_txtDestName")).EditCtrl.Text);
            }, "Settings");
        }

        /// <summary>
        /// Process tab, Simulate mode of an RSL 210 that reports the feature (SimMod) and holds the loaded configuration
        /// (field records selected by two inputs, downloaded and read back as the upload reads it), logged in as Expert:
        /// once activated, the sub node's info pane offers the active field records, and the one chosen there
        /// (SimulateSelection with the pins of the input mode) is the one the device then reports.
        /// </summary>
        [Fact]
        public void A_field_record_chosen_in_the_simulation_is_the_one_the_device_reports()
        {
            GatewayRun.Run(new CdmDTMCore(), DeviceType, "RSL 200", "RSL 210", run =>
            {
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Config");
                var type = run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>().DtmTypeIdent;
                Assert.True(Wait(() => type.DevType == "RSL 210" && config.ParamContainer.HasModel()), "no model");
                var inputMod = config.GetParameterById("R:1[1].CModAset:1[1].FRInputModSet:1[1].FRInputMod").Data;
                // as the protective function page stores the entry picked
                inputMod.CalculateChecksum("FRInputMod2EAs");
                inputMod.VerifyChecksum("FRInputMod2EAs");
                inputMod.StoreValue("FRInputMod2EAs", inputMod.ComputeEncodedValue("FRInputMod2EAs"));
                var service = run.Lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                var download = new Alrotra.Telegrams.RS.Common.TeleSetSafetyConfigReq(config.Xml);
                Assert.Null(PlutoDescriptionTests.Transaction(service, download.Serialize(), download.Header2Type, download.Header2Dest).Exception);
                var upload = new Telnelin.RS6045.Telegrams.TeleGetSafetyConfigReq();
                var uploaded = new Telnelin.RS6045.Telegrams.TeleGetSafetyConfigRes();
                uploaded.Deserialize(PlutoDescriptionTests.Transaction(service, upload.Serialize(), upload.Header2Type, upload.Header2Dest).RecvData);
                config.Xml = uploaded.Content.XmlConfigData;
                var identity = run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();
                identity.UpdateDeviceIdentity();
                Assert.True(Wait(() => identity.DeviceIdentData.IdentParams.ChecksumConfig == config.ParamContainer.ConfigurationChecksum), "the device's configuration is not the loaded one");
                Telnelin.AuthenticationService.eULChangeResult? result = null;
                run.Lookup.LookFor<Telnelin.RS6045.AuthenticationService.RS6045AuthenticationService>()
                    .UserLevelChangeRequest(Telnelin.AuthenticationService.eUserLevel.Expert, "expert", r => result = r);
                Assert.True(Wait(() => result != null));
                ShowView<Alrotra.FDT.PlutoUI.PlutoView>(run.Dtm, (view, form) =>
                {
                    TabReiter tab = Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), "Process", StringComparison.OrdinalIgnoreCase));
                    tab.Checked = true;
                    Func<LeTreeNode> simulate = () => tab.TreeNodes.OfType<LeTreeNode>()
                        .FirstOrDefault(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(Alrotra.PlutoUI.Process.SimulateModeCtrl));
                    Assert.True(Wait(() => simulate() != null && simulate().TreeView != null), "no Simulate mode node");
                    LeTreeNode node = simulate();
                    node.TreeView.SelectedNode = node;
                    Control page = node.Content.AppContent.Control;
                    Func<string, Button> button = name => Descendants(page).OfType<Button>().Single(b => b.Name == name);
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        // each question is answered Yes
                        timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                        timer.Start();
                        Assert.True(Wait(() => button("m_activateBtn").Enabled), "Activate is not offered");
                        button("m_activateBtn").PerformClick();
                        Assert.True(Wait(() => node.Nodes.Count == 2), "no simulation");
                        var contour = (LeTreeNode)node.Nodes[0];
                        node.TreeView.SelectedNode = contour;
                        Control info = contour.Content.InformContent.Control;
                        var choice = Descendants(info).OfType<ComboBox>().Single();
                        var shown = Descendants(info).OfType<TextBox>().Single(t => t.Name == "m_txtSelectedFp");
                        Assert.True(Wait(() => choice.Enabled && choice.Items.Count > 2), "no field records to choose");
                        Assert.True(Wait(() => shown.Text == "1"), "not the first field record: " + shown.Text);
                        // the third, chosen as the user commits a selection
                        choice.SelectedIndex = 2;
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(choice, new object[] { EventArgs.Empty });
                        Assert.True(Wait(() => shown.Text == "3"), "the device does not report the chosen field record: " + shown.Text);
                        node.TreeView.SelectedNode = node;
                        button("m_deactivateBtn").PerformClick();
                        Assert.True(Wait(() => node.Nodes.Count == 0), "the simulation goes on");
                    }
                });
            }, "SimMod");
        }

        /// <summary>The switching order lists the protection function's field pair input mode and switch time.</summary>
        [Fact]
        public void The_switching_order_lists_the_input_mode_of_the_protection_function()
        {
            WithRsl210((tab, form) =>
            {
                var page = (FieldRecordSwitchCtrl)ConfigPage(tab, t => t == typeof(FieldRecordSwitchCtrl), form);
                var values = page.AssignedSignalsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
                Assert.Equal(new[] { "inactive", "FP1Sel", "0" }, values);
            });
        }

        /// <summary>
        /// Offline, Device selection cancelled on the Configuration tab, then the RSL 210 chosen when the
        /// Diagnosis tab opens it again: the Configuration tree is built whole, as when chosen first.
        /// </summary>
        [Fact]
        public void A_device_chosen_after_a_cancelled_selection_gives_the_whole_configuration_tree()
        {
            // the device type by name, as the frame's --device-type (its DTM information gives the OEM)
            GatewayRun.Offline(new CdmDTMCore(), "RSL 200", run => ShowView<Alrotra.FDT.PlutoUI.PlutoView>(run.Dtm, (view, form) =>
            {
                Func<string, TabReiter> tab = name => Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), name, StringComparison.OrdinalIgnoreCase));
                var answers = new Queue<DialogResult>(new[] { DialogResult.Cancel, DialogResult.OK });
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<Telnelin.DevicePool.UI.DeviceSelection>().Where(f => f.Visible && f.DialogResult == DialogResult.None && answers.Count > 0).ToList()
                        .ForEach(f => f.DialogResult = answers.Dequeue());
                    timer.Start();
                    tab("Configuration").Checked = true;
                    tab("Diagnosis").Checked = true;
                }
                Assert.Empty(answers);
                var types = Nodes(view, "Configuration").Select(n => n.Content.AppContent == null ? null : n.Content.AppContent.Type).ToList();
                Assert.Contains(typeof(FieldRecordSwitchCtrl), types);
                Assert.Contains(typeof(ReflModParamCtrl), types);
            }));
        }

        /// <summary>
        /// Process tab, "Display representation": its information content, the LEDs and field states,
        /// shows in the right column's top panel (which the view hides when it starts) with each LED's
        /// disc on screen; the next node, which has none, hides the panel.
        /// </summary>
        [Fact]
        public void The_display_representation_shows_its_info_pane_with_the_LEDs()
        {
            WithView((view, form) =>
            {
                form.ClientSize = new System.Drawing.Size(1200, 800);
                view.Dock = DockStyle.Fill;
                Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), "Process", StringComparison.OrdinalIgnoreCase)).Checked = true;
                Application.DoEvents();
                var info = Descendants(view).OfType<Alrotra.PlutoUI.Process.MeasureContourInfoCtrl>().Single();
                var leds = Descendants(info).OfType<Alrotra.Ui.Technical.Led.LedCtrl>().ToList();
                Assert.Equal(5, leds.Count);
                Assert.All(leds, led => Assert.True(led.Visible && view.RectangleToScreen(view.ClientRectangle).Contains(led.RectangleToScreen(new System.Drawing.Rectangle(0, 0, led.Height, led.Height))), led.Name + " is not on screen"));
                var next = Nodes(view, "Process").ElementAt(1);
                next.TreeView.SelectedNode = next;
                Application.DoEvents();
                Assert.False(((DtmArea)view).DtmClientArea.RightColumn.TopPanel.Visible);
            });
        }

        /// <summary>
        /// Display representation: LED 4 blinking with only its blue element gives a dimmed blue off
        /// phase, as its on phase is blue.
        /// </summary>
        [Fact]
        public void A_blinking_blue_LED_4_is_dimmed_blue_in_its_off_phase()
        {
            WithView((view, form) =>
            {
                Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), "Process", StringComparison.OrdinalIgnoreCase)).Checked = true;
                Application.DoEvents();
                var info = Descendants(view).OfType<Alrotra.PlutoUI.Process.MeasureContourInfoCtrl>().Single();
                var image = new byte[20];
                image[0] = 21;
                string xml = "<DeviceStates><StateImageData>" + Convert.ToBase64String(image) + "</StateImageData>"
                    + "<LED4B><State>led_blink_period_0</State></LED4B><LED4G><State>led_off</State></LED4G><LedCycleTime0>250</LedCycleTime0></DeviceStates>";
                var res = new Alrotra.Telegrams.RS.Pluto.TeleOperatingParameterRes();
                res.Deserialize(new byte[] { 49, 0, 0, 0 }.Concat(System.Text.Encoding.UTF8.GetBytes(xml)).ToArray());
                info.ShowInfoData(res);
                var led4 = Descendants(info).OfType<Alrotra.Ui.Technical.Led.LedCtrl>().Single(l => l.Name == "ledCtrl4");
                Assert.Equal(Alrotra.PlutoUI.Process.ConvertOperatingParameterValue.COLOR_STATE_BLUE, led4.Color);
                Assert.Equal(Alrotra.PlutoUI.Process.ConvertOperatingParameterValue.COLOR_STATE_BLUE_OFF, led4.SpecialOffColor);
            });
        }
    }
}
