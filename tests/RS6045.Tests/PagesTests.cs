using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Ixmerix.UIControlLibrary;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;
using Xunit;
using static RS6045.Tests.GatewayRun;

namespace RS6045.Tests
{
    /// <summary>
    /// Pages of RS6045View (040/102, and 108's that it opens) that stood empty or were not joined,
    /// each run in the view as the frame initialises it (the RS6045 DTM started as the frame starts
    /// it, no device connected).
    /// </summary>
    public class PagesTests
    {

        /// <summary>Runs <paramref name="test"/> with the initialised view in a shown form, on the tests' UI thread.</summary>
        private static void WithView(Action<Telnelin.FDT.RS6045UI.RS6045View, Form> test)
        {
            WithView((dtm, view, form) => test(view, form));
        }

        /// <summary>As above, <paramref name="test"/> also given the DTM.</summary>
        private static void WithView(Action<IDtm, Telnelin.FDT.RS6045UI.RS6045View, Form> test)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            GatewayRun.OnUiThread(() =>
            {
                try
                {
                    var dtm = new Telnelin.FDT.RS6045DTM.CdmDTMCore();
                    ((UCOMIPersistStreamInit)dtm).InitNew();
                    ((IDtm)dtm).Environment("rs6045", null);
                    ((IDtm)dtm).InitNew("RSL 400");
                    ((IDtm)dtm).Config("<FDT/>");
                    ((IDtm)dtm).SetLanguage(1033);
                    ShowView<Telnelin.FDT.RS6045UI.RS6045View>(dtm, (view, form) => test(dtm, view, form));
                }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            Assert.True(done.WaitOne(120000), "the test did not end within 120 s");
            Assert.Null(error);
        }

        private static TabReiter Tab(Control view, string text)
        {
            return Descendants(view).OfType<TabReiter>().Single(t => string.Equals(t.Text.Trim(), text, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The page (AppContent) of the first node of a tab whose page has type T.</summary>
        private static T Page<T>(Control view, string tab) where T : Control
        {
            return Tab(view, tab).TreeNodes.OfType<LeTreeNode>()
                .Where(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(T))
                .Select(n => { var page = (T)n.Content.AppContent.Control; ((DtmAppContentBase)(object)page).AssignedNode = n; return page; })
                .First();
        }

        /// <summary>Waits, pumping messages, until <paramref name="done"/> holds or 10 s have passed.</summary>
        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs <paramref name="action"/>; the first form of type T it opens is recorded and closed.</summary>
        private static Form OpensForm<T>(Action action) where T : Form
        {
            Form seen = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (form != null)
                    {
                        seen = form;
                        form.Close();
                    }
                };
                timer.Start();
                action();
                Pump(() => seen != null);
            }
            return seen;
        }

        /// <summary>Runs <paramref name="action"/>; the text of the first message box it shows is returned ("" for none) and the box closed (null: no box).</summary>
        private static string BoxText(Action action)
        {
            string text = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null || text != null) return;
                    text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box) ?? "";
                    box.Close();
                };
                timer.Start();
                action();
            }
            return text;
        }

        /// <summary>Sets the RSL 420 as the view's device type, as the device selection does offline, and waits for the Configuration nodes.</summary>
        private static void ChooseRsl420(Control view)
        {
            var type = new Alrotra.StdProtocol.BusInformation.TypeIdentification("RSL 400", "LE", "RSL 420") { ConfVersion = "1.0" };
            Assert.True(((Telnelin.FDT.RS6045UI.RS6045View)view).GetLookup().LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>()
                .SetTypeIdentification(type, Telnelin.RS6045.DeviceIdentityService.eTypeOrigin.fromUi));
            Pump(() => Tab(view, "Configuration").TreeNodes.Count > 0);
        }

        private static byte[] Reply(ushort cmd, IEnumerable<byte[]> entries)
        {
            var data = new List<byte>(BitConverter.GetBytes(cmd)) { 0, 0 };
            foreach (byte[] entry in entries)
            {
                data.AddRange(BitConverter.GetBytes((uint)(entry.Length + 4)));
                data.AddRange(entry);
            }
            return data.ToArray();
        }

        private static byte[] AccessEntry(uint accessId, uint seconds, string user)
        {
            byte[] xml = Encoding.UTF8.GetBytes("<ConnDat><Us>" + user + "</Us><Pc>pc1</Pc></ConnDat>");
            return BitConverter.GetBytes(accessId).Concat(BitConverter.GetBytes(seconds)).Concat(BitConverter.GetBytes((uint)xml.Length)).Concat(xml).ToArray();
        }

        private static byte[] ErrorEntry(string id, uint count, uint seconds)
        {
            return Encoding.ASCII.GetBytes(id).Concat(BitConverter.GetBytes(count)).Concat(BitConverter.GetBytes((ushort)0))
                .Concat(BitConverter.GetBytes((ushort)1)).Concat(BitConverter.GetBytes(seconds)).Concat(BitConverter.GetBytes(0u)).ToArray();
        }

        /// <summary>
        /// Service tab, "Evaluate service file": a service file as DeviceServiceFileItem writes it
        /// (zipped "Service" document with the replies in Base64) is read; its error log and access
        /// log become child pages that list the entries the replies carry.
        /// </summary>
        [Fact]
        public void The_service_file_page_lists_the_error_and_access_log_of_a_service_file()
        {
            ushort errorCmd = new Alrotra.Telegrams.RS.Common.TeleErrorLogRes().CmdExpected;
            ushort accessCmd = new Alrotra.Telegrams.RS.Common.TeleAccessLogRes().CmdExpected;
            var service = new XElement("Service",
                new XElement("TeleErrorLog", Convert.ToBase64String(Reply(errorCmd, new[] { ErrorEntry("E0012", 3, 7200), ErrorEntry("W0004", 1, 9000) }))),
                new XElement("TeleAccessLog", Convert.ToBase64String(Reply(accessCmd, new[] { AccessEntry(1, 3600, "anna"), AccessEntry(2, 7300, "bert"), AccessEntry(1, 9000, "carl") }))));
            string file = Path.Combine(Path.GetTempPath(), "rs6045-" + Guid.NewGuid().ToString("N") + ".sev");
            File.WriteAllBytes(file, Telnelin.Compress.SharpZip.CompressData(service.ToString(), "Service", "SerForDev"));
            try
            {
                WithView((view, form) =>
                {
                    var page = Page<Alrotra.PlutoUI.Service.ServiceFileOpenCtrl>(view, "Service");
                    page.LoadFile(file);

                    var lists = page.AssignedNode.Nodes.OfType<LeTreeNode>().Select(n => n.Content.AppContent.Control).ToArray();
                    Assert.Equal(2, lists.Length);
                    var rows = new List<int>();
                    foreach (Control list in lists)
                    {
                        form.Controls.Add(list);
                        var errors = list as Alrotra.PlutoUI.Service.ServiceErrorListCtrl;
                        if (errors != null)
                            errors.RequestData();
                        Application.DoEvents();
                        rows.Add(Descendants(list).OfType<DataGridView>().Single(g => g.Columns.Count > 0).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    }
                    Assert.Equal(new[] { 2, 3 }, rows.ToArray());
                    Assert.IsType<Alrotra.PlutoUI.Service.ServiceErrorListCtrl>(lists[0]);
                    Assert.Contains("carl", Descendants(lists[1]).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)));
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Diagnosis tab, access list: the page asks the device for its access log, which the gateway
        /// stand-in keeps per connection and log-in, and lists the entries (the log-in with the level granted).
        /// </summary>
        [Fact]
        public void The_access_list_shows_the_connection_and_the_log_in_that_the_device_logged()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                Telnelin.AuthenticationService.eULChangeResult? result = null;
                run.Lookup.LookFor<Telnelin.RS6045.AuthenticationService.RS6045AuthenticationService>()
                    .UserLevelChangeRequest(Telnelin.AuthenticationService.eUserLevel.Maintenance, "maint", r => result = r);
                Assert.True(GatewayRun.Wait(() => result != null));
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    var page = Page<Alrotra.PlutoUI.Diagnosis.DeviceAccessListCtrl>(view, "Diagnosis");
                    form.Controls.Add(page);
                    page.OnAfterSelect(null);
                    var grid = Descendants(page).OfType<DataGridView>().Single();
                    Assert.Equal(new[] { "AccessID_10", "AccessID_0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colAccessType"].Value));
                    Assert.Equal(System.Security.Principal.WindowsIdentity.GetCurrent().Name, grid.Rows[0].Cells["colAccessUserName"].Value);
                    form.Controls.Remove(page);
                });
            });
        }

        /// <summary>
        /// Settings tab, password handling: the new password of the level logged in goes to the device
        /// (TeleChangePwdReq); the next log-in takes it and refuses the old one.
        /// </summary>
        [Fact]
        public void The_password_page_sets_the_password_the_next_log_in_needs()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var auth = run.Lookup.LookFor<Telnelin.RS6045.AuthenticationService.RS6045AuthenticationService>();
                Func<string, Telnelin.AuthenticationService.eULChangeResult?> logIn = password =>
                {
                    Telnelin.AuthenticationService.eULChangeResult? result = null;
                    auth.UserLevelChangeRequest(Telnelin.AuthenticationService.eUserLevel.Maintenance, password, r => result = r);
                    Assert.True(GatewayRun.Wait(() => result != null));
                    return result;
                };
                logIn("maint");
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    var page = Page<Telnelin.RS6045UI.Settings.ChangePwdCtrl>(view, "Settings");
                    form.Controls.Add(page);
                    var passwords = Descendants(page).OfType<Telnelin.RS6045UI.Settings.RepeatPwdSubCtrl>().Single();
                    passwords.MTxtPwd.Text = "fresh";
                    passwords.MTxtRepeat.Text = "fresh";
                    string before = passwords.Message.Text;
                    passwords.BtnAccept.PerformClick();
                    Assert.True(GatewayRun.Wait(() => passwords.Message.Text != before), "no answer");
                    form.Controls.Remove(page);
                });
                Assert.Equal(Telnelin.AuthenticationService.eULChangeResult.WrongPassword, logIn("maint"));
                Assert.NotEqual(Telnelin.AuthenticationService.eULChangeResult.WrongPassword, logIn("fresh"));
                Assert.Equal(Telnelin.AuthenticationService.eUserLevel.Maintenance, auth.UserLevel);
            });
        }

        /// <summary>
        /// Service tab, factory reset (logs and configuration, no service file): the device deletes its
        /// error and access logs (their power-off files), so both come back empty.
        /// </summary>
        [Fact]
        public void The_factory_reset_page_empties_the_error_and_access_log_of_the_device()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var service = run.Lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                Func<int[]> logs = () =>
                {
                    var errorReq = new Alrotra.Telegrams.RS.Common.TeleErrorLogReq();
                    var errors = new Alrotra.Telegrams.RS.Common.TeleErrorLogRes();
                    errors.Deserialize(DescriptionTests.Transaction(service, errorReq.Serialize(), errorReq.Header2Type, errorReq.Header2Dest).RecvData);
                    var accessReq = new Alrotra.Telegrams.RS.Common.TeleAccessLogReq();
                    var accesses = new Alrotra.Telegrams.RS.Common.TeleAccessLogRes();
                    accesses.Deserialize(DescriptionTests.Transaction(service, accessReq.Serialize(), accessReq.Header2Type, accessReq.Header2Dest).RecvData);
                    return new[] { errors.DataList.Count, accesses.DataList.Count };
                };
                Assert.Equal(new[] { 2, 1 }, logs());
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        var page = Page<Telnelin.RS6045UI.Service.FactoryResetCtrl>(view, "Service");
                        form.Controls.Add(page);
                        Descendants(page).OfType<CheckBox>().Single(c => c.Name == "m_checkBoxServiceFile").Checked = false;
                        // the message that ends the reset is closed once shown
                        timer.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f != form && f.Modal && f.Visible).ToList().ForEach(f => f.Close());
                        timer.Start();
                        Descendants(page).OfType<Button>().Single().PerformClick();
                        timer.Stop();
                        form.Controls.Remove(page);
                    }
                });
                Assert.Equal(new[] { 0, 0 }, logs());
            });
        }

        /// <summary>
        /// Process tab, UDP viewer: the beams page listens on the port of the view's UDP viewer
        /// settings (119's StateImageReceiver) and shows the scan the device sends in blocks.
        /// </summary>
        [Fact]
        public void The_UDP_beams_page_shows_the_scan_sent_to_its_port()
        {
            const int port = 24051;
            WithView((view, form) =>
            {
                var settings = Tab(view, "Process").TreeNodes.OfType<LeTreeNode>().Select(n => n.Content.AppContent)
                    .First(t => t != null && t.Type == typeof(Telnelin.RS6045UI.Process.UdpViewerSettingsCtrl)).Parameter.OfType<Telnelin.RS6045UI.Process.UdpViewerSettingsData>().Single();
                settings.Port = port;
                var beamsNode = Tab(view, "Process").TreeNodes.OfType<LeTreeNode>().SelectMany(n => n.Nodes.OfType<LeTreeNode>())
                    .First(n => n.Content.AppContent.Type == typeof(Telnelin.RS6045UI.Process.UdpViewerBeamsDACtrl));
                var page = (Telnelin.RS6045UI.Process.UdpViewerBeamsDACtrl)beamsNode.Content.AppContent.Control;
                form.Controls.Add(page);
                Application.DoEvents();

                using (var udp = new UdpClient())
                {
                    foreach (byte[] block in new[] { StateImageBlock(), BeamBlock(1, 0), BeamBlock(2, 2700) })
                        udp.Send(block, block.Length, "127.0.0.1", port);
                }
                Pump(() => page.SystemImage != null);

                Assert.NotNull(page.SystemImage);
                Assert.Equal(5400, page.SystemImage.Beams.Length);
                Assert.Equal(3000, page.SystemImage.Beams[3000].Distance);
                form.Controls.Remove(page);
            });
        }

        /// <summary>
        /// Process tab, UDP viewer, on the gateway stand-in: a miscellaneous configuration whose UDP
        /// telegrams are switched on (binary, to the viewer's port) is downloaded; the device then sends its
        /// scan, which the beams page assembles.
        /// </summary>
        [Fact]
        public void The_UDP_beams_page_shows_the_scan_the_device_sends_once_its_UDP_telegrams_are_configured()
        {
            const int port = 9352;
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var misc = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Misc");
                Assert.True(GatewayRun.Wait(() => misc.ParamContainer.HasModel()), "no model");
                var parameters = misc.ParamContainer.GetParameters();
                parameters.First(p => p.ID.Item == "UDPFormat").Data.StoreValue("active");
                parameters.First(p => p.ID.Item == "DestinationPort").Data.StoreValue(port.ToString());
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    var settings = Tab(view, "Process").TreeNodes.OfType<LeTreeNode>().Select(n => n.Content.AppContent)
                        .First(t => t != null && t.Type == typeof(Telnelin.RS6045UI.Process.UdpViewerSettingsCtrl)).Parameter.OfType<Telnelin.RS6045UI.Process.UdpViewerSettingsData>().Single();
                    settings.Port = port;
                    var page = (Telnelin.RS6045UI.Process.UdpViewerBeamsDACtrl)Tab(view, "Process").TreeNodes.OfType<LeTreeNode>().SelectMany(n => n.Nodes.OfType<LeTreeNode>())
                        .First(n => n.Content.AppContent.Type == typeof(Telnelin.RS6045UI.Process.UdpViewerBeamsDACtrl)).Content.AppContent.Control;
                    form.Controls.Add(page);
                    var download = new TeleSetMiscConfigReq(misc.Xml);
                    Assert.Null(DescriptionTests.Transaction(run.Lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>(), download.Serialize(), download.Header2Type, download.Header2Dest).Exception);
                    Assert.True(GatewayRun.Wait(() => page.SystemImage != null), "no scan");
                    Assert.Equal(2700, page.SystemImage.Beams.Length);   // beams 0-2699, the configuration's default
                    Assert.Equal(2000, page.SystemImage.Beams[1350].Distance);   // straight ahead, the room's wall at 2 m
                    form.Controls.Remove(page);
                });
            });
        }

        /// <summary>
        /// Settings tab, UDP page: choosing the active format (as the user commits a selection) writes
        /// the Misc model, whose value change reaches the page through the view and enables the
        /// destination fields.
        /// </summary>
        [Fact]
        public void The_UDP_page_enables_its_destination_once_the_active_format_is_chosen()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var misc = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Misc");
                Assert.True(GatewayRun.Wait(() => misc.ParamContainer.HasModel()), "no model");
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    var page = Page<Telnelin.RS6045UI.Settings.MiscUdpModCtrl>(view, "Settings");
                    form.Controls.Add(page);
                    var format = (SelectParamCtrl)Descendants(page).Single(c => c.Name == "m_selectUdpFormat");
                    var destination = (ParamCtrlBase)Descendants(page).Single(c => c.Name == "m_selectUdpDest");
                    Assert.False(destination.ParamCtrlEnabled);
                    format.EditCtrl.SelectedItem = format.EditCtrl.Items.Cast<object>().Single(i => i.ToString() == "active");
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(format.EditCtrl, new object[] { EventArgs.Empty });
                    Pump(() => destination.ParamCtrlEnabled);
                    Assert.True(destination.ParamCtrlEnabled);
                    form.Controls.Remove(page);
                });
            });
        }

        private static T Head<T>(T telegram, ushort blockNo) where T : UdpTelegramType
        {
            telegram.Header1 = new Header1();
            telegram.Header2 = new Header2();
            telegram.ID = 1;
            telegram.BlockNo = blockNo;
            telegram.ScanNo = 5;
            return telegram;
        }

        private static byte[] StateImageBlock()
        {
            var image = Head(new UdpExtStateImageType1(), 0);
            image.StateImage1 = new StateImageType1 { OperationMode = 1, _Bits = new byte[18] };
            image.BeamDescription = new BeamDescription { Start = 0, Stop = 5399, Resolution = 1 };
            return BufferSerialization.Serialize(image);
        }

        private static byte[] BeamBlock(ushort blockNo, int firstDistance)
        {
            var packet = Head(new UdpBeamPacket(), blockNo);
            packet.Beams = new Beam[2700];
            for (int i = 0; i < packet.Beams.Length; i++)
                packet.Beams[i] = new Beam { Distance = (ushort)(firstDistance + i), Attribute = 0 };
            return BufferSerialization.Serialize(packet);
        }

        /// <summary>
        /// Process tab, EA representation: the table below the measured contour shows the state of
        /// the connections that the state image of a measurement reply carries.
        /// </summary>
        [Fact]
        public void The_EA_page_shows_the_connections_of_a_state_image()
        {
            WithView((view, form) =>
            {
                var page = Page<Telnelin.RS6045UI.Process.EACtrl>(view, "Process");
                byte[] bits = new byte[18];
                bits[3] = 0x04;  // EA2
                bits[4] = 0x44;  // SE2, A3
                page.ShowSignals(new StateImageType1 { _Bits = bits });

                var values = page.Rows.ToDictionary(r => r.colPort, r => r.colIOValue);
                Assert.Equal("1", values["EA2"]);
                Assert.Equal("1", values["SE2"]);
                Assert.Equal("1", values["A3"]);
                Assert.Equal("0", values["EA1"]);
                Assert.Equal(11, values.Count);
            });
        }

        /// <summary>Diagnosis > display: each LED of the device display stands whole within its group and panels.</summary>
        [Fact]
        public void The_display_page_shows_every_LED()
        {
            WithView((view, form) =>
            {
                var page = Page<Telnelin.RS6045UI.Process.DisplayAndInfoCtrl>(view, "Diagnosis");
                form.Controls.Add(page);
                Application.DoEvents();
                var group = Descendants(page).OfType<LeGroupBox>().Single(g => g.Name == "m_gbDisplay");
                var leds = Descendants(group).OfType<Telnelin.RS6045UI.Process.LedCtrl>().ToList();
                Assert.Equal(6, leds.Count);
                Assert.All(leds, led =>
                {
                    for (Control c = led.Parent; c != group.Parent; c = c.Parent)
                        Assert.True(c.RectangleToScreen(c.ClientRectangle).Contains(led.RectangleToScreen(led.ClientRectangle)), led.Name + " is cut off by " + c.Name);
                });
                form.Controls.Remove(page);
            });
        }

        /// <summary>The Help split button's About item opens the about box.</summary>
        [Fact]
        public void The_About_item_of_the_Help_button_opens_the_about_box()
        {
            WithView((view, form) =>
            {
                form.Width = 1100;
                view.Width = 1000;   // the tool strip shows Help and Language, not in its overflow
                Application.DoEvents();
                var help = Descendants(view).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<LeToolStripSplitButton>()).Single(b => b.Name == "Help");
                ToolStripItem about = help.DropDownItems[1];
                Assert.NotNull(OpensForm<AboutDlg>(() => about.PerformClick()));
                // picked in the open drop-down (its ItemClicked), About goes onto the button, whose arrow still opens Help and About
                Assert.NotNull(OpensForm<AboutDlg>(() => typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(help.DropDown, new object[] { new ToolStripItemClickedEventArgs(about) })));
                Assert.Equal(about.Text, help.Text);
                Assert.Same(help, help.Owner.GetItemAt(help.Bounds.Right - 3, help.Bounds.Top + help.Bounds.Height / 2));
            });
        }

        /// <summary>
        /// Process > Measure contour, then Configuration > Field pair 1.1: the contour page's tool strip items
        /// leave with it and the field editor's (protective and warning field, draw tools) are shown.
        /// </summary>
        [Fact]
        public void The_field_editor_shows_its_tool_strip_items_after_the_measured_contour()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Config");
                Assert.True(GatewayRun.Wait(() => config.ParamContainer.HasModel()), "no model");
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    Func<ToolStripItem[]> items = () => view.ToolStrip.Items.Cast<ToolStripItem>().ToArray();
                    Tab(view, "Process").Checked = true;
                    ToolStripItem[] before = items();
                    view.DtmClientArea.NavContent.SelectedNode = Nodes(view.DtmClientArea.NavContent.Nodes).OfType<LeTreeNode>()
                        .First(n => n.Content.AppArea != null && n.Content.AppArea.Type == typeof(Telnelin.RS6045UI.Process.MeasureContourCtrl));
                    ToolStripItem[] contourItems = items().Except(before).ToArray();
                    Assert.NotEmpty(contourItems);
                    Assert.Equal("PROTECTION FUNCTION A", view.DtmClientArea.RightColumn.TopPanel.Header.Text);
                    Tab(view, "Diagnosis").Checked = true;
                    view.DtmClientArea.NavContent.SelectedNode = Nodes(view.DtmClientArea.NavContent.Nodes).OfType<LeTreeNode>()
                        .First(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(Telnelin.RS6045UI.Diagnosis.DeviceEventListCtrl));
                    Assert.Equal("EVENT LOG INFO", view.DtmClientArea.RightColumn.TopPanel.Header.Text);
                    Tab(view, "Configuration").Checked = true;
                    var fieldPair = Nodes(view.DtmClientArea.NavContent.Nodes).OfType<LeTreeNode>().First(n => n.Text == "Field pair 1.1");
                    view.DtmClientArea.NavContent.SelectedNode = fieldPair;
                    Assert.NotEmpty(fieldPair.Content.ToolStripItems);
                    Assert.Empty(fieldPair.Content.ToolStripItems.Except(items()));
                    Assert.Empty(contourItems.Intersect(items()));
                });
            });
        }

        /// <summary>
        /// Process > Measure contour, Save CSV: the export dialog closed by its window button while it collects
        /// scans (its start after the file is chosen) ends the full-range request it switched on.
        /// </summary>
        [Fact]
        public void The_contour_export_closed_while_collecting_ends_its_full_range_request()
        {
            WithView((view, form) =>
            {
                Tab(view, "Process").Checked = true;
                view.DtmClientArea.NavContent.SelectedNode = Nodes(view.DtmClientArea.NavContent.Nodes).OfType<LeTreeNode>()
                    .First(n => n.Content.AppArea != null && n.Content.AppArea.Type == typeof(Telnelin.RS6045UI.Process.MeasureContourCtrl));
                var page = Descendants(view).OfType<Telnelin.RS6045UI.Process.MeasureContourCtrl>().Single();
                var request = (Telnelin.RS6045.CyclicMeasureContourRequest)typeof(Telnelin.RS6045UI.Process.MeasureContourCtrl)
                    .GetProperty("MeasureContourRequest", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
                var editor = Descendants(page).OfType<Telnelin.RS6045.FieldEditorImpl.RS6045Editor>().Single();
                using (var dialog = new Telnelin.RS6045UI.Process.MeasureContourExportDlg(view.GetLookup(), editor, request))
                {
                    dialog.Show(form);
                    typeof(Telnelin.RS6045UI.Process.MeasureContourExportDlg).GetMethod("StartCollectingMeasureValues",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, null);
                    Assert.True(request.ForceFullRange);
                    dialog.Close();
                    Assert.False(request.ForceFullRange, "the closed dialog keeps the full-range request on");
                }
            });
        }

        /// <summary>
        /// Configuration > Field pair 1.1: the field editor's information (radius, angle, position) shows
        /// in the right column's top panel, each value box inside the pane (scrolled to it), and the boxes
        /// follow the mouse moved over the editor.
        /// </summary>
        [Fact]
        public void A_field_pairs_info_pane_shows_its_value_boxes_inside_the_pane()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Config");
                Assert.True(GatewayRun.Wait(() => config.ParamContainer.HasModel()), "no model");
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    form.ClientSize = new System.Drawing.Size(1200, 800);
                    view.Dock = DockStyle.Fill;
                    Tab(view, "Configuration").Checked = true;
                    view.DtmClientArea.NavContent.SelectedNode = Nodes(view.DtmClientArea.NavContent.Nodes).First(n => n.Text == "Field pair 1.1");
                    Application.DoEvents();
                    var info = Descendants(view).OfType<Telnelin.RS6045UI.Fields.SFEditorInfoCtrl>().Single();
                    var canvas = Descendants(view).OfType<Telnelin.FieldEditorImpl.CanvasLayer.CCanvas>().Single();
                    Send(canvas, 0x0200, 0, canvas.Width / 2, canvas.Height / 3);   // WM_MOUSEMOVE
                    var boxes = Descendants(info).OfType<ReadOnlyTextBox>().ToList();
                    Assert.Equal(4, boxes.Count);
                    Assert.False(info.HorizontalScroll.Visible, "the pane scrolls sideways");
                    foreach (var box in boxes)
                    {
                        info.ScrollControlIntoView(box);
                        Application.DoEvents();
                        Assert.True(box.Visible && box.Text.Length > 0, box.Name + " shows no value");
                        Assert.True(info.RectangleToScreen(info.ClientRectangle).Contains(box.RectangleToScreen(box.ClientRectangle)), box.Name + " lies outside the pane");
                    }
                });
            });
        }

        /// <summary>
        /// Configuration tab without a model: the "Import RS4 configuration" item starts the RS4
        /// import, which first asks for the device type.
        /// </summary>
        [Fact]
        public void The_RS4_import_item_starts_the_import()
        {
            WithView((view, form) =>
            {
                var button = (ToolStripSplitButton)Tab(view, "Configuration").Content.ToolStripItems.Single(i => i is ToolStripSplitButton);
                ToolStripItem import = button.DropDownItems.OfType<Telnelin.RS6045UI.ConfigurationFromRS4.TSMIItemImportRS4Config>().Single();
                Assert.NotNull(OpensForm<Telnelin.DevicePool.UI.DeviceSelection>(() => import.PerformClick()));
            });
        }

        /// <summary>
        /// Configuration tab without a model: the RS4 import's device selection (answered with the RSL 420,
        /// the reset question with No) sets the type as the import does; the view builds the Configuration
        /// and Settings nodes and the models hold values, as after a chosen device, and the data set saved
        /// then loads into a new DTM (as --load does).
        /// </summary>
        [Fact]
        public void The_RS4_import_on_a_project_without_device_builds_the_configuration_and_its_data_set_loads()
        {
            WithView((dtm, view, form) =>
            {
                var button = (ToolStripSplitButton)Tab(view, "Configuration").Content.ToolStripItems.Single(i => i is ToolStripSplitButton);
                ToolStripItem import = button.DropDownItems.OfType<Telnelin.RS6045UI.ConfigurationFromRS4.TSMIItemImportRS4Config>().Single();
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f != form && f.Modal && f.Visible).ToList()
                        .ForEach(f => f.DialogResult = f is Telnelin.DevicePool.UI.DeviceSelection ? DialogResult.OK : DialogResult.No);
                    timer.Start();
                    import.PerformClick();
                }
                Pump(() => Tab(view, "Settings").TreeNodes.Count > 3);
                Assert.Contains(Tab(view, "Configuration").TreeNodes.OfType<LeTreeNode>(), n => n.Name == "AdmParamCtrl");
                Assert.True(Tab(view, "Settings").TreeNodes.Count > 3);
                foreach (string model in new[] { "Config", "Misc", "Comm" })
                    Assert.NotEmpty(Telnelin.ModelDataService.ModelServiceSelector.LookFor(view.GetLookup(), model).ParamContainer.GetParameters());

                var saved = new ComStream();
                ((UCOMIPersistStreamInit)dtm).Save(saved, true);
                saved.Data.Position = 0;
                var loaded = new Telnelin.FDT.RS6045DTM.CdmDTMCore();
                ((UCOMIPersistStreamInit)loaded).Load(saved);
                Assert.True(((IDtm)loaded).Environment("loaded", null));
                ((IDtm)loaded).Config("<FDT/>");
                ((IDtm)loaded).PrepareToRelease();
            });
        }

        /// <summary>
        /// Configuration tab, admin page: the configuration an upload reads into the model (as 101's upload
        /// sets the model's Xml) shows when the page is shown again, its name in place of the one shown before,
        /// and at once when it is read while the page is shown; so does the signature a download writes.
        /// </summary>
        [Fact]
        public void The_admin_page_shows_the_configuration_name_of_an_upload()
        {
            WithView((view, form) =>
            {
                ChooseRsl420(view);
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(view.GetLookup(), "Config");
                var name = config.GetParameterById("R:1[1].ConfigName");
                name.Data.StringValue = "uploaded";
                string uploaded = config.Xml;
                name.Data.StringValue = "before";
                string before = config.Xml;
                var page = Page<Telnelin.RS6045UI.Configuration.AdmParamCtrl>(view, "Configuration");
                var box = Descendants(page).OfType<TextParamCtrl>().First();
                form.Controls.Add(page);
                Assert.Equal("before", box.EditCtrl.Text);
                form.Controls.Remove(page);
                config.Xml = uploaded;
                form.Controls.Add(page);
                Assert.Equal("uploaded", box.EditCtrl.Text);
                config.Xml = before;
                Assert.Equal("before", box.EditCtrl.Text);
                config.ParamContainer.ConfigurationSignature = "0123abcd";   // as the download writes the device's
                Assert.Equal(Telnelin.Common.Utils.FormatTool.FormatSignature("0123abcd"), Descendants(page).OfType<Label>().Last().Text);
                form.Controls.Remove(page);
            });
        }

        /// <summary>
        /// Settings tab, event log page: the view's export writes the data set with Fault active; with
        /// its box unticked, Import From File (the component selection confirmed) ticks it again.
        /// </summary>
        [Fact]
        public void The_event_log_page_shows_the_value_of_an_import()
        {
            WithView((view, form) =>
            {
                ChooseRsl420(view);
                var misc = Telnelin.ModelDataService.ModelServiceSelector.LookFor(view.GetLookup(), "Misc");
                misc.GetParameterById("M:1.TraceModASet:1.TraceEventFault").Data.StringValue = "active";
                string file = Path.Combine(Path.GetTempPath(), "rs6045-import-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    new Telnelin.FDT.RS6045UI.File.DtmExport2File(view.GetLookup(), view).Write2File(file);
                    var page = Page<Telnelin.RS6045UI.Settings.MiscTraceModCtrl>(view, "Settings");
                    var fault = (CheckParamCtrl)Descendants(page).Single(c => c.Name == "m_chkEventFault");
                    form.Controls.Add(page);
                    fault.CheckBox.Checked = false;
                    Assert.Equal("inactive", misc.GetParameterById("M:1.TraceModASet:1.TraceEventFault").Data.StringValue);
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) => Application.OpenForms.OfType<Telnelin.UIControlLibrary.Dialog.ComponentSelector>().ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                        timer.Start();
                        new Telnelin.FDT.RS6045UI.File.DtmImportFromFile(view.GetLookup(), view).ReadFromFile(file);
                    }
                    Assert.True(fault.CheckBox.Checked);
                    form.Controls.Remove(page);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        /// <summary>
        /// Settings tab, event log page made without a lookup (its constructor allows it): placing it on a
        /// parent and removing it again throws nothing.
        /// </summary>
        [Fact]
        public void The_event_log_page_without_a_lookup_is_placed_and_removed()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var page = new Telnelin.RS6045UI.Settings.MiscTraceModCtrl(null);
                    form.Controls.Add(page);
                    form.Controls.Remove(page);
                }
            });
        }

        /// <summary>
        /// Service tab, firmware update page: a path typed into the file box names no file while it is
        /// partly typed; the page shows no error box for it.
        /// </summary>
        [Fact]
        public void The_firmware_update_page_shows_no_error_for_a_partly_typed_path()
        {
            WithView((view, form) =>
            {
                var page = Page<Telnelin.RS6045UI.Service.FirmwareUpdateCtrl>(view, "Service");
                form.Controls.Add(page);
                var file = Descendants(page).OfType<TextBox>().Single(t => t.Name == "m_tbFwFile");
                string text = BoxText(() => file.Text = Path.Combine(Path.GetTempPath(), "fw" + Guid.NewGuid().ToString("N")));
                file.Text = "";
                Assert.Null(text);
            });
        }

        /// <summary>
        /// Configuration > Bank 1 > Signal modification: the field pair choice names each field pair (Field pair 1.1..),
        /// so its entries differ.
        /// </summary>
        [Fact]
        public void The_signal_modifications_field_pair_choice_names_each_field_pair()
        {
            WithView((view, form) =>
            {
                ChooseRsl420(view);
                Tab(view, "Configuration").Checked = true;
                view.DtmClientArea.NavContent.SelectedNode = Nodes(view.DtmClientArea.NavContent.Nodes).OfType<LeTreeNode>()
                    .First(n => n.Content.AppContent != null && n.Content.AppContent.Type == typeof(Telnelin.RS6045UI.Configuration.SigModParamCtrl));
                var choice = Descendants(view.DtmClientArea.AppPanel).OfType<SelectParamCtrl>().First(c => c.Name == "m_selectFPnr1");
                var entries = choice.EditCtrl.Items.OfType<Ixmerix.UIControlLibrary.Utils.ComboBoxItem<Telnelin.Parameter.IParameter>>().Where(i => i.Content != null).ToList();
                Assert.True(entries.Count > 1, "no field pairs to choose");
                Assert.All(entries, i => Assert.Equal("Field pair 1." + i.Content.ID.Path.GetInstance("FP"), i.DisplayMember));
            });
        }

        /// <summary>
        /// Configuration tab, safety parameters page with a value changed and not confirmed: closing the
        /// view (its release, as the frame closes it) warns with a text.
        /// </summary>
        [Fact]
        public void Closing_the_view_with_an_unconfirmed_value_warns_with_a_text()
        {
            WithView((view, form) =>
            {
                ChooseRsl420(view);
                Tab(view, "Configuration").Checked = true;
                view.DtmClientArea.NavContent.SelectedNode = Tab(view, "Configuration").TreeNodes.OfType<LeTreeNode>().Single(n => n.Name == "OSSDParamCtrl");
                var value = Descendants(view.DtmClientArea.AppPanel).OfType<Telnelin.UIControlLibrary.DivParamCtrlBase>().First();
                value.SetModified();
                string text = BoxText(() => ((IDtmActiveXControl)view).PrepareToRelease());
                value.ConfirmRequired = false;
                Assert.NotNull(text);
                Assert.NotEqual("", text);
            });
        }

        /// <summary>
        /// Process tab, Simulate mode of a device whose identity reports the feature (SimMod) and which holds the loaded
        /// configuration (downloaded and read back as the upload reads it), logged in as Expert: Activate, answered Yes,
        /// switches the device to simulation on the first field pair (1.1) and the node gets its sub nodes (Measure contour,
        /// EA representation), whose info pane shows the protection function's header, offers the active field pairs and
        /// shows the one the device reports, each box inside the pane, and the field pair chosen there (Field pair 1.3) is
        /// the one the device then reports;
        /// Deactivate, answered Yes, returns it to safe operation and they leave.
        /// </summary>
        [Fact]
        public void Simulate_mode_activated_shows_its_sub_nodes_and_deactivated_removes_them()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var config = Telnelin.ModelDataService.ModelServiceSelector.LookFor(run.Lookup, "Config");
                var type = run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>().DtmTypeIdent;
                Assert.True(GatewayRun.Wait(() => type.DevType == "RSL 420" && config.ParamContainer.HasModel()), "no model");
                var service = run.Lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                var download = new TeleSetSafetyConfigReq(config.Xml);
                Assert.Null(DescriptionTests.Transaction(service, download.Serialize(), download.Header2Type, download.Header2Dest).Exception);
                var upload = new TeleGetSafetyConfigReq();
                var uploaded = new TeleGetSafetyConfigRes();
                uploaded.Deserialize(DescriptionTests.Transaction(service, upload.Serialize(), upload.Header2Type, upload.Header2Dest).RecvData);
                config.Xml = uploaded.Content.XmlConfigData;
                var identity = run.Lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400>>();
                identity.UpdateDeviceIdentity();
                Assert.True(GatewayRun.Wait(() => identity.DeviceIdentData.IdentParams.ChecksumConfig == config.ParamContainer.ConfigurationChecksum), "the device's configuration is not the loaded one");
                Telnelin.AuthenticationService.eULChangeResult? result = null;
                run.Lookup.LookFor<Telnelin.RS6045.AuthenticationService.RS6045AuthenticationService>()
                    .UserLevelChangeRequest(Telnelin.AuthenticationService.eUserLevel.Expert, "expert", r => result = r);
                Assert.True(GatewayRun.Wait(() => result != null));
                ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    form.ClientSize = new System.Drawing.Size(1200, 800);
                    view.Dock = DockStyle.Fill;
                    TabReiter tab = Tab(view, "Process");
                    tab.Checked = true;
                    Func<LeTreeNode> simulate = () => tab.TreeNodes.OfType<LeTreeNode>()
                        .FirstOrDefault(n => n.Content.AppContent != null && typeof(Alrotra.PlutoUI.Process.SimulateModeCtrl).IsAssignableFrom(n.Content.AppContent.Type));
                    Assert.True(GatewayRun.Wait(() => simulate() != null && simulate().TreeView != null), "no Simulate mode node");
                    LeTreeNode node = simulate();
                    node.TreeView.SelectedNode = node;
                    Control page = node.Content.AppContent.Control;
                    Func<string, Button> button = name => Descendants(page).OfType<Button>().Single(b => b.Name == name);
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        // each question is answered Yes
                        timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                        timer.Start();
                        Assert.True(GatewayRun.Wait(() => button("m_activateBtn").Enabled), "Activate is not offered");
                        button("m_activateBtn").PerformClick();
                        Assert.True(GatewayRun.Wait(() => node.Nodes.Count == 2 && button("m_deactivateBtn").Enabled), "no simulation");

                        var contour = (LeTreeNode)node.Nodes[0];
                        node.TreeView.SelectedNode = contour;
                        Control info = contour.Content.InformContent.Control;
                        Assert.Equal("PROTECTION FUNCTION A", view.DtmClientArea.RightColumn.TopPanel.Header.Text);
                        var choice = Descendants(info).OfType<ComboBox>().Single();
                        var shown = Descendants(info).OfType<TextBox>().Single(t => t.Name == "m_txtSelectedFp");
                        Assert.True(GatewayRun.Wait(() => choice.Enabled && choice.Items.Count > 2), "no field pairs to choose");
                        Assert.True(GatewayRun.Wait(() => shown.Text == "1.1"), "not the first field pair, which the simulation starts with: " + shown.Text);
                        var pane = (ScrollableControl)info;
                        Assert.False(pane.HorizontalScroll.Visible, "the pane scrolls sideways");
                        foreach (Control box in new Control[] { choice, shown })
                        {
                            pane.ScrollControlIntoView(box);
                            Application.DoEvents();
                            Assert.True(pane.RectangleToScreen(pane.ClientRectangle).Contains(box.RectangleToScreen(box.ClientRectangle)), box.Name + " lies outside the pane");
                        }
                        choice.SelectedIndex = 2;
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(choice, new object[] { EventArgs.Empty });
                        Assert.True(GatewayRun.Wait(() => shown.Text == "1.3"), "not the chosen field pair: " + shown.Text);

                        node.TreeView.SelectedNode = node;
                        button("m_deactivateBtn").PerformClick();
                        Assert.True(GatewayRun.Wait(() => node.Nodes.Count == 0 && button("m_activateBtn").Enabled), "the simulation goes on");
                    }
                });
            }, "SimMod");
        }

        /// <summary>
        /// The field pair matrix marks the followers also while its cells have no field pair (the
        /// sequence parameter inactive), as the configuration printout shows it.
        /// </summary>
        [Fact]
        public void Field_pair_matrix_marks_followers_while_cells_have_no_field_pair()
        {
            var matrix = new Telnelin.RS6045UI.Configuration.FieldPairMatrix();
            matrix.Columns.Clear();
            matrix.Columns.Add(new Telnelin.RS6045UI.Configuration.FPMRowHeaderColumn());
            matrix.Columns.Add(new Telnelin.RS6045UI.Configuration.FPMTemplateColumn(1));
            matrix.Rows.Add();
            matrix.DisplayFollowers(new long[] { 1 });
            var cell = (Telnelin.RS6045UI.Configuration.FPMSelectableCell)matrix.Rows[0].Cells[1];
            Assert.Equal(Telnelin.RS6045UI.Configuration.FPMSelectableCell.eContentState.Empty, cell.ContentState);
        }
    }
}
