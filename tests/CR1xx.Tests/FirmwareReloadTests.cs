using System.IO;
using System.Linq;
using System.Threading;
using BelmeVio.FirmwareReload.Reload;
using Xunit;

namespace CR1xx.Tests
{
    /// <summary>103's firmware reload against the CR1xx stand-in on a pty.</summary>
    public class FirmwareReloadTests
    {
        [Fact]
        public void FirmwareReload_AfterTheDtmReleasedItsCommunication_CompletesASmallImage()
        {
            // On the tests' UI thread: the first thread that makes a control owns Mono's
            // WindowsFormsSynchronizationContext, which the views of the other tests send to.
            FrameChain.OnUiThread(() =>
            {
                using (DeviceOnPty device = new DeviceOnPty())
                using (FrameChain frame = new FrameChain(device.Host))
                {
                    // as 041's FirmwareReloadCtrl does on the UI thread before the reload: the comm DTM closes the port
                    dtmMANAGERWrapper.CdmDTMBase dtm = frame.Lookup().LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                    Thread ui = new Thread(() => { dtm.SetBusy(false); dtm._PrepareToReleaseCommunication(); dtm._ReleaseCommunication(); });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(FrameChain.Pump(() => !ui.IsAlive, 40000));

                    string file = Path.GetTempFileName();
                    File.WriteAllBytes(file, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
                    string error = null;
                    using (Reload reload = new Reload(file, device.Host, 115200, false))
                    {
                        reload.Error += (s, e) => error = e.Message;
                        reload.Connect();
                        Assert.True(reload.CheckConnection(), error);
                        reload.StartReload();
                    }
                    File.Delete(file);
                    Assert.Null(error);
                    Assert.True(device.WaitFor("reload: firmware of 300 bytes installed"));
                }
            });
        }
    }
}
