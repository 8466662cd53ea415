using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alrotra.Com.DCR40;
using Alrotra.DCR40.TransactionService;
using Alrotra.DCR40UI.Diagnosis;
using Alrotra.FDT.DCR40UI;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Jigfdt.Fdt100;
using Telnelin.TransactionService;
using Xunit;

namespace DCR40.Tests
{
    /// <summary>
    /// 097's DCR40 DTM under the communication DTM, as the frame runs it, against the reader stand-in
    /// on a pty: the channel reaches it through 057, 080's serial DCR4x5x transport, 032, 025 and the
    /// CodeUtil2 stand-in (stubs/CodeUtil2).
    /// </summary>
    public class DCR40Tests
    {
        /// <summary>
        /// Gets the parameter from the data service on the frame's lookup; the cast throws
        /// InvalidCastException when the id names a parameter that is not a ByteParameter.
        /// </summary>
        private static ByteParameter Param(FrameChain frame, string id)
        {
            return (ByteParameter)frame.Lookup().LookFor<ParameterDataService>().GetParameterById(id);
        }

        [Fact]
        public void Connect_ReachesOnline()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                // The chain connects while it is being constructed, so the state is already Online
                // without any wait.
                Assert.Equal(eConnectionState.Online, frame.Transactions.ConnectionState);
                // A synchronous round trip shows that the channel carries a command out and an
                // answer back.
                ResponseData version = frame.Transactions.SyncCommand(Commands.ReaderInfoRequest, null);
                Assert.Equal("<RD><FW TY=\"DCR40\" VE=\"1.0.0\" /></RD>", version.Data);
            }
        }

        [Fact]
        public void Disconnect_IsAnsweredWithoutATimeout()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                // the DTM's PrepareToReleaseCommunication (the frame's close) asks the same way; the
                // answer comes before the request's timeout (3 s) ends
                IDisconnectCommand answer = null;
                ((ITransactionService)frame.Transactions).DisconnectRequest(c => answer = c);
                // Two seconds is shorter than the 3 s request timeout, so a callback that arrives
                // inside this loop cannot come from the timeout.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (answer == null && DateTime.Now < end)
                {
                    // Queued window messages run while the test waits, and the 20 ms sleep keeps
                    // the loop from spinning.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.NotNull(answer);
            }
        }

        [Fact]
        public void Download_WritesAChangedPageValueIntoTheReader()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                Param(frame, "decoder.operational_parameters.roi_left").TempValue = 5;

                // A fresh GUID serves as the invocation id. A true result only means the request
                // was accepted, so completion is awaited through the dialog text.
                Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Dialogs.WaitFor("down load is complete"), string.Join("\n", frame.Dialogs.Texts));
                Assert.True(device.WaitFor("SET D1OP RL=5"));
            }
        }

        [Fact]
        public void Upload_BringsTheReadersValueBack()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                // This raw command runs before the upload; its 7 is the value the upload must
                // later bring into roi_top.
                Assert.Equal("<Response Val=\"0\" Description=\"none\" />", frame.Transactions.SyncCommand("D1OPSRT7", null).Data);

                Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Dialogs.WaitFor("up load is complete"), string.Join("\n", frame.Dialogs.Texts));
                Assert.Equal(7, Param(frame, "decoder.operational_parameters.roi_top").TempValue);
            }
        }

        [Fact]
        public void ImageViewer_ShowsTheReadersImage()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            using (Form form = new Form())
            {
                // The frame opens function 6 in the view; the view hosts the page on its lookup, as its tree does.
                DCR40View view = new DCR40View { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                // Init gets function id 6 in the function-call XML and the chain's DTM, and this
                // sets up the view's lookup that the viewer below is built from.
                Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"),
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"6\"/></FDT>", frame.Dtm));
                form.Show();
                ImageViewerCtrl viewer = new ImageViewerCtrl(view.GetLookup());
                form.Controls.Add(viewer);
                // shown, the page subscribes the channel's process data, which carries the image's later parts
                DateTime end = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < end) Application.DoEvents();

                // the page's first tool button asks for the image
                view.GetLookup().LookFor<LeToolStrip>().Items.OfType<LeToolStripButton>().First().PerformClick();
                // Waits up to 20 s in 20 ms steps, because the image arrives in several parts.
                end = DateTime.Now.AddSeconds(20);
                while (viewer.Image == null && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.NotNull(viewer.Image);
                Assert.Equal(new Size(320, 240), viewer.Image.Size);
                // the stand-in's ground is 96 at the top left corner, its bar code black or white
                Assert.Equal(Color.FromArgb(96, 96, 96), viewer.Image.GetPixel(0, 0));
                // The centre pixel lies on the bar code, which may be either colour, so its red
                // must be 16 or 240.
                Assert.Contains(viewer.Image.GetPixel(160, 120).R, new[] { 16, 240 });
            }
        }

        [Fact]
        public void ControlPage_RoiLeftAtItsMaximum_LeavesTheWidthAtItsMinimum()
        {
            // A null host gives a chain with no reader, which is enough for pages that only change
            // parameters.
            using (FrameChain frame = new FrameChain(null))
            using (DCR40View view = new DCR40View())
            {
                Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"),
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", frame.Dtm));
                Alrotra.DCR40UI.Configuration.ControlCtrl page = new Alrotra.DCR40UI.Configuration.ControlCtrl(view.GetLookup());
                NumericParamCtrl left = (NumericParamCtrl)page.Controls.Find("roiLeftCtrl", true)[0];
                NumericParamCtrl width = (NumericParamCtrl)page.Controls.Find("roiWidthCtrl", true)[0];

                // roi_left and roi_width both end at 100, roi_width starts at 1
                left.EditCtrl.Value = left.EditCtrl.Maximum;

                // The page keeps the two values linked. Per the note above, moving left to its
                // maximum of 100 must push the width down to its minimum of 1.
                Assert.Equal(width.EditCtrl.Minimum, width.EditCtrl.Value);
            }
        }

        [Fact]
        public void Code32Page_TheSwitchSetsTheCode32SymbologyParameter()
        {
            using (FrameChain frame = new FrameChain(null))
            using (DCR40View view = new DCR40View())
            {
                Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"),
                    "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", frame.Dtm));
                Alrotra.DCR40UI.Configuration.Code32Ctrl page = new Alrotra.DCR40UI.Configuration.Code32Ctrl(view.GetLookup());
                // The page is given a parent panel, never shown, before its switch is touched.
                page.Parent = new Panel();
                CheckParamCtrl code32 = (CheckParamCtrl)page.Controls.Find("code32EnabedCtrl", true)[0];

                // the one the Code 39 / Code 32 page and the 1D overview switch (default on)
                code32.CheckBox.Checked = false;

                // Reads the shared parameter through the view's lookup, so the check shows that
                // the switch changed the data and not only the checkbox.
                Assert.False(((BitParameter)view.GetLookup().LookFor<ParameterDataService>().GetParameterById("symbology.code_32.code_32_symbology_enable")).TempValue);
            }
        }

        [Fact]
        public void VersionSelection_Dcr55_LoadsItsLayout_AndTheSavedChoiceComesBack()
        {
            byte[] dataSet;
            // The first DCR 55 chain starts with no saved data, so the version question comes up,
            // and its choice must lead to the DCR55V0116 layout.
            using (FrameChain frame = new FrameChain(null, "DCR 55", 1))
            {
                Assert.True(frame.Dialogs.WaitFor("1.19.5 and newer", 1000), string.Join("\n", frame.Dialogs.Texts));
                Assert.Equal("DCR55V0116.cfg", frame.Lookup().LookFor<ParameterDataService>().ConfigLayoutFileName);
                // Save returns the DTM's data set, which carries the chosen version into the
                // second chain.
                dataSet = frame.Save();
            }
            using (FrameChain frame = new FrameChain(null, "DCR 55", 0, dataSet))
            {
                // With the saved data no dialog appears at all, yet the same layout loads, so the
                // choice was restored from the data set.
                Assert.Empty(frame.Dialogs.Texts);
                Assert.Equal("DCR55V0116.cfg", frame.Lookup().LookFor<ParameterDataService>().ConfigLayoutFileName);
            }
        }
    }
}
