/*
 * Opens the CR1xx view on function 1 through FrameChain against a device process on a pty and
 * checks both directions of parameter transfer through the open pages. One test edits a control on
 * the Control page and then finds the value in the device's image after a download. The other
 * checks that an upload updates a page that is already on screen.
 */
using System;
using System.Linq;
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using CR1xx.Tests;
using Ixmerix.UIControlLibrary;
using Xunit;

namespace CR1xxUI.Tests
{
    /// <summary>
    /// The CR1xx view (082) with 041's pages, opened on function 1 as the frame opens it, over the
    /// communication DTM and the CR1xx stand-in on a pty.
    /// </summary>
    public class ControlPageTests
    {
        [Fact]
        public void AnEditOnTheControlPageIsDownloadedIntoTheReadersImage()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            {
                FrameChain.OnUiThread(() =>
                {
                    using (FrameChain frame = new FrameChain(device.Host))
                    {
                        var view = frame.OpenView(1);
                        var tree = FrameChain.Descendants(view).OfType<LeTreeView>().First();
                        // Find searches all levels of the tree, and Single requires exactly one
                        // node with that key.
                        tree.SelectedNode = tree.Nodes.Find("Config-Control", true).Single();
                        NumericParamCtrl timeout = null;
                        // The control is looked up again while FrameChain.Pump runs, until it
                        // exists after the page selection.
                        Assert.True(FrameChain.Pump(() => (timeout = FrameChain.Descendants(view).OfType<NumericParamCtrl>()
                            .FirstOrDefault(c => c.Id == "control.deactivation.decode_timeout_time")) != null));
                        timeout.EditCtrl.Value = 1500;

                        var parameter = (WordParameter)frame.Lookup().LookFor<IParameterDataService>().GetParameterById(timeout.Id);
                        // The edit must already be in the parameter's TempValue before the
                        // download is requested.
                        Assert.Equal(1500, parameter.TempValue);
                        Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                        Assert.True(frame.WaitForBox("Download is completed"), frame.Boxes);
                        // 1500 is 0x05DC, so the two bytes at the parameter's address are expected
                        // high byte first.
                        Assert.Equal(new byte[] { 0x05, 0xDC }, device.Image.Skip((int)parameter.Address).Take(2).ToArray());
                    }
                });
            }
        }

        [Fact]
        public void AnUploadBringsTheReadersValueIntoTheOpenPage()
        {
            // the stand-in's image is zero: its first code type is none, the DTM's default is 2/5 interleaved
            using (DeviceOnPty device = new DeviceOnPty())
            {
                FrameChain.OnUiThread(() =>
                {
                    using (FrameChain frame = new FrameChain(device.Host))
                    {
                        var view = frame.OpenView(1);
                        SelectParamCtrl type = FrameChain.Descendants(view).OfType<SelectParamCtrl>().Single(c => c.Id == "decode.code1.type");
                        // Index 1 is the value the page shows before any upload.
                        Assert.Equal(1, type.EditCtrl.SelectedIndex);

                        Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                        Assert.True(frame.WaitForBox("Upload is completed"), frame.Boxes);
                        // The page must follow the upload without being reopened; the control is
                        // polled for up to ten seconds.
                        Assert.True(FrameChain.Pump(() => type.EditCtrl.SelectedIndex == 0, 10000), "the open Decode page was not refreshed");
                    }
                });
            }
        }
    }
}
