/*
 * Exercises the BCL148 view without a device. Each test opens the DTM and its view through
 * OpenView, writes raw bytes into the ParameterDataService's TempData at a parameter's address,
 * and checks what a page built on the view's lookup shows. Tests run inside UiThread.Run and
 * process queued window messages, through Pump or an inline loop, to wait for changes that appear
 * only once those messages run. Descendants walks the whole control tree so a test can find pages
 * the view creates itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alrotra.BCL148UI.Configuration;
using Alrotra.FDT.BCL148DTM;
using Alrotra.FDT.BCL148UI;
using Alrotra.PT.Parameter;
using Interop.dtmMANAGERSatellite_01;
using Ixmerix.UIControlLibrary;
using Jigfdt.Fdt100;
using TestSupport;
using Xunit;

namespace BCL148.Tests
{
    public class BCL148ViewTests
    {
        [Fact]
        public void AfterAnUploadTheViewShowsTheReadValuesInItsPages()
        {
            UiThread.Run(() =>
            {
                // The frame opens function 1 in the view; the view hosts a page on its lookup, as its tree does.
                var view = OpenView(out _);
                var page = new SystemCtrl(view.GetLookup());
                page.Parent = new Panel();
                // Controls.Find with true searches nested controls, and Single fails if the name
                // is missing or used twice.
                var startCode = (SelectParamCtrl)page.Controls.Find("startCodeCharacterCtrl", true).Single();
                Assert.Equal(0, startCode.EditCtrl.SelectedIndex);

                // The upload writes what the device sent into the data service, then the DTM tells the view.
                var service = view.GetLookup().LookFor<ParameterDataService>();
                // AssignData puts the byte 1 into TempData at the parameter's address, as an
                // upload would; the page learns of it only through the UpdateUI call with
                // UploadFinished.
                service.TempData.AssignData(new byte[] { 1 }, 0, (int)service.GetParameterById("system.start_code_char").Address);
                ((IUpdateUI)view).UpdateUI(UpdateReason.UploadFinished, null);

                // The change can arrive through queued messages, so the loop processes them for up
                // to 10 s until the index reads 1.
                var watch = Stopwatch.StartNew();
                while (startCode.EditCtrl.SelectedIndex != 1 && watch.Elapsed < TimeSpan.FromSeconds(10))
                    Application.DoEvents();
                Assert.Equal(1, startCode.EditCtrl.SelectedIndex);
            });
        }

        [Fact]
        public void HostInterfacesFramingButtonOpensTheFramingPageWithTheLayoutsValues()
        {
            UiThread.Run(() =>
            {
                var view = OpenView(out _);
                // The view is placed on a shown 1000 × 700 form, which creates handles for its
                // controls, the navigation tree included.
                var form = new Form { Size = new System.Drawing.Size(1000, 700) };
                form.Controls.Add(view);
                form.Show();
                try
                {
                    var tree = view.GetLookup().LookFor<DtmArea>().DtmClientArea.NavContent;
                    // Selecting the tree node named Config-HostInterface opens that page; Pump
                    // then waits up to 10 s for a HostInterfaceCtrl anywhere under the view.
                    tree.SelectedNode = tree.Nodes.Find("Config-HostInterface", true).Single();
                    HostInterfaceCtrl host = null;
                    Assert.True(Pump(() => (host = Descendants(view).OfType<HostInterfaceCtrl>().FirstOrDefault()) != null), "no Host Interface page");

                    ((Button)host.Controls.Find("framingProtocolBtn", true).Single()).PerformClick();

                    // The framing button must move the tree selection to the framing node, and a
                    // framing page must then appear holding the control bound to the first
                    // transmit prefix of serial port 0.
                    Assert.Equal("Config-FramingProtocol", tree.SelectedNode.Name);
                    SelectParamCtrl prefix = null;
                    Assert.True(Pump(() => (prefix = Descendants(view).OfType<FramingProtocolCtrl>().SelectMany(p => Descendants(p))
                        .OfType<SelectParamCtrl>().FirstOrDefault(c => c.Id == "communication.serial_0.framing.tx.prefix1")) != null), "no framing page");
                    // the default image's transmit frame: STX ... CR LF
                    Assert.Equal("STX", prefix.EditCtrl.Text);
                }
                finally
                {
                    // The form is closed even when an assertion fails.
                    form.Close();
                }
            });
        }

        [Fact]
        public void AnOutputModeButtonShowsItsModesValue()
        {
            UiThread.Run(() =>
            {
                var view = OpenView(out _);
                var service = view.GetLookup().LookFor<ParameterDataService>();
                // the value as an upload writes it: the mode word 2 (number of good read labels)
                service.TempData.AssignData(new byte[] { 2, 0 }, 0, (int)service.GetParameterById("output.title_header_modes.mode1").Address);

                // The page is built after the write, so it must already show mode 2 as the
                // button's image index 2 and the service's text for that mode as its tooltip.
                var page = new OutputFormatCtrl(view.GetLookup());
                page.Parent = new Panel();

                var button = (Telnelin.SplitButton.SplitButton)page.Controls.Find("messageHeaderMode1Button", true).Single();
                Assert.Equal(2, button.ImageIndex);
                // The tooltip component is a private field, read by reflection to get the text set
                // for the button.
                var toolTip = (ToolTip)typeof(OutputFormatCtrl).GetField("toolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal(service.GetString("no_of_good_read_label"), toolTip.GetToolTip(button));
            });
        }

        /// <summary>The DTM as the frame brings it up, and its view initialised on function 1.</summary>
        internal static BCL148View OpenView(out CdmDTMCore dtm)
        {
            // Same bring-up as in BCL148DtmTests: stream InitNew, Environment with no container,
            // InitNew with DeviceType, then Config as Operator. Init then gets a new GUID as
            // invokeId and a call for function 1.
            dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("bcl148", null));
            Assert.True(dtm.InitNew(BCL148DtmTests.DeviceType));
            dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
            var view = new BCL148View();
            Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"),
                "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", dtm));
            return view;
        }

        /// <summary>
        /// Yields every control under the given one depth-first, each parent before its children,
        /// by recursion.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        /// <summary>
        /// The condition is tested first, so this returns true at once if it already holds.
        /// Otherwise it processes messages without sleeping until the condition holds, or returns
        /// false after 10 s.
        /// </summary>
        private static bool Pump(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(10)) return false;
                Application.DoEvents();
            }
            return true;
        }
    }
}
