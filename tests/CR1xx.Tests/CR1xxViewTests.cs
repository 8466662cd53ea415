using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alrotra.FDT.CR1xxDTM;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace CR1xx.Tests
{
    public class CR1xxViewTests
    {
        /// <summary>
        /// As examples/FdtFrame opens function 1 (on the frame's UI thread): the view class found by the
        /// ProgId the DTM names and initialised through the DTM (RegisterActiveXControl hands it the DTM's lookup). Without the
        /// lookup OnInitialize stops at its first service and the view stays an empty control.
        /// </summary>
        [Fact]
        public void The_view_of_function_1_shows_its_tabs_and_the_device_in_its_head()
        {
            string[] tabs = null;
            FrameChain.ConfirmVersionDialogs();
            FrameChain.OnUiThread(() =>
            {
                var dtm = new CdmDTMCore();
                ((UCOMIPersistStreamInit)dtm).InitNew();
                Assert.True(((IDtm)dtm).Environment("cr110", null));
                ((IDtm)dtm).InitNew("CR110");
                ((IDtm)dtm).Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
                ((IDtm)dtm).SetLanguage(1033);

                string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>";
                string progId = ((IDtmActiveXInformation)dtm).GetActiveXProgId(call);
                Type viewType = typeof(Alrotra.FDT.CR1xxUI.CR1xxView).Assembly.GetTypes().Single(t =>
                    Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false) is ProgIdAttribute a && a.Value == progId);

                using (var form = new Form())
                {
                    var view = (Control)Activator.CreateInstance(viewType);
                    form.Controls.Add(view);
                    ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, dtm);
                    tabs = Descendants(view).OfType<Ixmerix.UIControlLibrary.TabReiter>().Select(t => t.Text.Trim()).ToArray();
                    Assert.Contains(Descendants(view), c => c.Text == "CR110");
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });

            Assert.Equal(new[] { "Identification", "Configuration", "Diagnosis", "Maintenance" }, tabs, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Decode: a click into a code's element number field (AutoSelect) selects its text, so the
        /// number typed replaces it and reaches the parameter once the field is left.
        /// </summary>
        [Fact]
        public void A_number_typed_into_a_clicked_element_number_field_reaches_its_parameter()
        {
            WithConfigPage<BelmeVioUI.Configuration.DecodeTableCtrl>("Config-Decode", (page, data) =>
            {
                var field = Descendants(page).OfType<Ixmerix.UIControlLibrary.NumericParamCtrl>().Single(c => c.Id == "decode.code1.length1").EditCtrl;
                Control text = field.Controls.OfType<TextBox>().Single();
                Send(text, WM_LBUTTONDOWN, 1, 2, 2);
                Send(text, WM_LBUTTONUP, 0, 2, 2);
                FrameChain.Pump(() => false, 200);
                Send(text, WM_CHAR, '7', 0, 0);
                page.SelectNextControl(field, true, true, true, true);
                FrameChain.Pump(() => false, 200);
                Assert.Equal(7, ((BelmeVio.Parameter.DataModel.ByteParameter)data.GetParameterById("decode.code1.length1")).TempValue);
            });
        }

        /// <summary>
        /// Output: the mode picked from a title header button's drop-down is written to the parameter
        /// of that button (the page finds it as the menu's SourceControl) and shown on the button,
        /// which keeps its width.
        /// </summary>
        [Fact]
        public void An_output_header_mode_picked_from_the_split_button_sets_its_parameter()
        {
            WithConfigPage<BelmeVioUI.Configuration.OutputFormatCtrl>("Config-Output", (page, data) =>
            {
                var button = Descendants(page).OfType<BelmeVioUI.SplitButton>().Single(b => b.ID == "frmoutput.title_header_modes.title_header_2");
                Send(button, WM_LBUTTONDOWN, 1, button.Width - 5, button.Height / 2);
                Send(button, WM_LBUTTONUP, 0, button.Width - 5, button.Height / 2);
                int width = button.Width;
                ContextMenuStrip menu = button.ContextMenuStrip;
                Assert.True(menu.Visible);
                Rectangle item = menu.Items[5].Bounds;
                foreach (int msg in new[] { WM_MOUSEMOVE, WM_LBUTTONDOWN, WM_LBUTTONUP })
                    Send(menu, msg, msg == WM_LBUTTONDOWN ? 1 : 0, item.X + item.Width / 2, item.Y + item.Height / 2);
                var mode = (BelmeVio.Parameter.DataModel.ByteSelection)data.GetParameterById(button.ID);
                Assert.Equal((byte)mode.SelectionItems[5].Value, mode.TempValue);
                Assert.Equal(5, button.ImageIndex);
                FrameChain.Pump(() => false, 200);
                Assert.Equal(width, button.Width);
            });
        }

        /// <summary>
        /// Switch: the palette's Good Label Quality tile dropped on the activation list (as its drag
        /// hands a clone of it) sets the switch's activation bit for a good auto control result.
        /// </summary>
        [Fact]
        public void The_good_label_quality_tile_dropped_on_the_activation_list_sets_its_bit()
        {
            WithConfigPage<BelmeVioUI.Configuration.IOSwitchCtrl>("Config-Switch", (page, data) =>
            {
                ListView palette = (ListView)page.Controls.Find("functionsListView", true).Single();
                ListViewItem tile = palette.Items.Cast<ListViewItem>().Single(i => i.Text == "Good Label Quality");
                var drop = new DragEventArgs(new DataObject("ListViewItemData", new[] { (ListViewItem)tile.Clone() }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(page.Controls.Find("activationGroupBox", true).Single(), new object[] { drop });
                Assert.True(((BelmeVio.Parameter.DataModel.BitParameter)data.GetParameterById("io_switch.switch0.activation.good_auto_control")).TempValue);
            });
        }

        private const int WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_MOUSEMOVE = 0x0200, WM_CHAR = 0x0102;

        /// <summary>Hands the control a window message as the window system delivers it.</summary>
        private static void Send(Control control, int msg, int wParam, int x, int y)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | x));
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { m });
        }

        /// <summary>
        /// Function 1's view of a new CR110 in a shown form, as the frame shows it, with the node of the
        /// Configuration tree selected: <paramref name="test"/> gets the page it shows and the parameters.
        /// </summary>
        private static void WithConfigPage<TPage>(string node, Action<TPage, BelmeVio.Parameter.IParameterDataService> test) where TPage : Control
        {
            FrameChain.ConfirmVersionDialogs();
            FrameChain.OnUiThread(() =>
            {
                var dtm = new CdmDTMCore();
                ((UCOMIPersistStreamInit)dtm).InitNew();
                ((IDtm)dtm).Environment("cr110", null);
                ((IDtm)dtm).InitNew("CR110");
                ((IDtm)dtm).Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
                ((IDtm)dtm).SetLanguage(1033);
                string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>";
                using (var form = new Form { Width = 1000, Height = 700 })
                {
                    var view = new Alrotra.FDT.CR1xxUI.CR1xxView { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, dtm);
                    form.Show();
                    TreeView tree = Descendants(view).OfType<TreeView>().Single(t => t.Visible && t.Nodes.Find(node, true).Length == 1);
                    tree.SelectedNode = tree.Nodes.Find(node, true)[0];
                    FrameChain.Pump(() => false, 300);
                    TPage page = Descendants(view).OfType<TPage>().Single(p => p.Visible);
                    test(page, view.GetLookup().LookFor<BelmeVio.Parameter.IParameterDataService>());
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }
    }
}
