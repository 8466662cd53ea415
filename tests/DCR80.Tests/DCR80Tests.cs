using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alrotra.DCR80UI.Configuration;
using Alrotra.DCR80UI.Diagnosis;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Xunit;

namespace DCR80.Tests
{
    /// <summary>
    /// 065's DCR80 DTM under the communication DTM, as the frame runs it, with its view (091) and
    /// pages (092), against the reader stand-in on a pty.
    /// </summary>
    public class DCR80Tests
    {
        /// <summary>
        /// Parameters come from the view's lookup, the same one the pages are built on.
        /// </summary>
        private static ParameterDataService Parameters(FrameChain frame)
        {
            return frame.View().GetLookup().LookFor<ParameterDataService>();
        }

        [Fact]
        public void Download_WritesTheChangedPageValuesIntoTheReadersRegisters()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            {
                // the Host Interface page's baud rate (register 42) and the Code 93 switch (register 13)
                ((ByteSelection)Parameters(frame).GetParameterById("host_interface.baud_rate")).TempValue = 3;
                ((BitParameter)Parameters(frame).GetParameterById("decode.group1DCodes.code_93.code_93_symbology_enable")).TempValue = false;

                Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("Download Complete"), string.Join("\n", frame.Boxes.Texts));
                Assert.True(device.WaitFor("REG 42=03"), string.Join("\n", device.Log));
                Assert.True(device.WaitFor("REG 13=00"));
                // Register 12 is expected as 01 although the test did not change it, so the
                // download sends more than the two edited values.
                Assert.True(device.WaitFor("REG 12=01"));
                Assert.True(device.WaitFor("received: Z1"));
            }
        }

        [Fact]
        public void Download_RegisterTheReaderLacks_IsReportedAndStops()
        {
            using (DeviceOnPty device = new DeviceOnPty("--lack 30"))
            using (FrameChain frame = new FrameChain(device.Host))
            {
                Assert.True(frame.Dtm.DownloadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("register 30 unknown"), string.Join("\n", frame.Boxes.Texts));
                Assert.Contains(frame.Boxes.Texts, t => t.Contains("Can Not Send Parameter"));
                // Nothing for register 31 within one second shows that the download stops at the
                // unknown register; Z1 must not follow either.
                Assert.False(device.WaitFor("received: =(31)", 1000));
                Assert.False(device.WaitFor("received: Z1", 100));
            }
        }

        [Fact]
        public void Upload_ShowsTheReadersValueInThePage()
        {
            using (DeviceOnPty device = new DeviceOnPty("--set 42=2,3C=1"))
            using (FrameChain frame = new FrameChain(device.Host))
            {
                var page = new HostInterfaceCtrl(frame.View().GetLookup());
                page.Parent = new Panel();
                var baudRate = (SelectParamCtrl)page.Controls.Find("baudRateCtrl", true).Single();
                Assert.Equal("9600", baudRate.EditCtrl.Text);

                Assert.True(frame.Dtm.UploadRequest(Guid.NewGuid().ToString("D"), ""));
                Assert.True(frame.Boxes.WaitFor("Upload Complete"), string.Join("\n", frame.Boxes.Texts));

                // The page can update later than the box appears, so Pump waits for 38400, and a
                // failure shows the text the control still holds.
                Assert.True(FrameChain.Pump(() => baudRate.EditCtrl.Text == "38400"), baudRate.EditCtrl.Text);
                // The preset 3C=1 is expected to come back as 1 in the aggressiveness parameter.
                Assert.Equal(1, ((ByteSelection)Parameters(frame).GetParameterById("decode.properties.1d_barcode_aggressiveness")).TempValue);
            }
        }

        [Fact]
        public void ImageViewer_ShowsTheReadersPicture()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (FrameChain frame = new FrameChain(device.Host))
            using (Form form = new Form())
            {
                var page = new ImageViewerCtrl(frame.View().GetLookup());
                form.Controls.Add(page);
                form.Show();
                var picture = (PictureBox)page.Controls.Find("pictureBox", true).Single();

                ((Button)page.Controls.Find("captureButton", true).Single()).PerformClick();

                Assert.True(FrameChain.Pump(() => picture.Image != null), string.Join("\n", device.Log));
                Bitmap image = (Bitmap)picture.Image;
                Assert.Equal(new Size(64, 48), image.Size);
                // the stand-in's first picture: grey 0x20 + (x + y + 8) * 6 mod 0xD0
                Assert.Equal(0x50, image.GetPixel(0, 0).R);
                Assert.Equal(0x56, image.GetPixel(1, 0).R);
                Assert.True(device.WaitFor("sending picture1.pgm"));
            }
        }

        [Fact]
        public void ImageLoader_AnswerInTheTimeoutsGrace_IsNotFollowedByAResend()
        {
            var sent = new System.Collections.Generic.List<string>();
            // The send callback records each message as ASCII under a lock, because the loader's
            // timer can send from another thread.
            var loader = new ImageLoader(d => { lock (sent) sent.Add(System.Text.Encoding.ASCII.GetString(d)); }, null, null);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            loader.CaptureImage();
            // the image mode's answer comes 50 ms after its 1000 ms timeout, while the timer handler waits 100 ms for it
            System.Threading.Thread.Sleep((int)Math.Max(0, 1050 - watch.ElapsedMilliseconds));
            loader.ProcessResponseData(new byte[] { (byte)'d' });
            System.Threading.Thread.Sleep((int)Math.Max(0, 2000 - watch.ElapsedMilliseconds));
            loader.Reset();
            // Exactly these two messages must have been sent; a resend after the timeout would add
            // an entry and fail the comparison.
            lock (sent) Assert.Equal(new[] { "P(43)#20", "N" }, sent);
        }
    }
}
