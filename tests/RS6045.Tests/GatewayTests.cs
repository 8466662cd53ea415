using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.AuthenticationService;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.ModelDataService;
using Xunit;

namespace RS6045.Tests
{
    public class GatewayTests
    {
        /// <summary>
        /// Brought up by the frame under the communication DTM, the RS6045 DTM connects to the gateway
        /// (channel connect, then the gateway's connect telegram) and reads the device identity: type and
        /// serial number are the stand-in's.
        /// </summary>
        [Fact]
        public void Connects_and_reads_the_identity_of_the_gateway_device()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var identity = run.Lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                Assert.True(GatewayRun.Wait(() => identity.DeviceIdentData.IsOnline), "no identity");
                Assert.Equal("RSL 400", identity.DeviceIdentData.IdentParams.DevFamily);
                Assert.Equal("RSL 420", identity.DeviceIdentData.IdentParams.DevType);
                Assert.Equal(GatewayRun.Serial, identity.DeviceIdentData.IdentParams.ConBoxSnr);
            });
        }

        /// <summary>
        /// The log-in goes to the gateway as a challenge and response: a wrong password is refused and the
        /// level stays, the right one raises it.
        /// </summary>
        [Fact]
        public void Log_in_with_the_right_password_raises_the_level_and_a_wrong_one_is_refused()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                var auth = run.Lookup.LookFor<RS6045AuthenticationService>();
                eULChangeResult? result = null;
                auth.UserLevelChangeRequest(eUserLevel.Maintenance, "wrong", r => result = r);
                Assert.True(GatewayRun.Wait(() => result != null));
                Assert.Equal(eULChangeResult.WrongPassword, result);
                Assert.Equal(eUserLevel.Client, auth.UserLevel);

                result = null;
                auth.UserLevelChangeRequest(eUserLevel.Maintenance, "maint", r => result = r);
                Assert.True(GatewayRun.Wait(() => result != null));
                Assert.Equal(eUserLevel.Maintenance, auth.UserLevel);
            });
        }

        /// <summary>
        /// Download from the frame's menu with the view open, logged in as Commissioning and the configuration
        /// name changed: the safety configuration chosen, its confirmation answered Yes. The safety configuration's
        /// reply is handled on the UI's context, where the progress dialog is modal, so its success box comes on the
        /// UI thread and takes its answer, and the download ends.
        /// </summary>
        [Fact]
        public void Download_shows_its_success_box_on_the_UI_thread()
        {
            GatewayRun.Run(new Telnelin.FDT.RS6045DTM.CdmDTMCore(), "RSL 400", "RSL 400", "RSL 420", run =>
            {
                IModelDataService config = ModelServiceSelector.LookFor(run.Lookup, "Config");
                Assert.True(GatewayRun.Wait(() => config.ParamContainer.HasModel()), "no model");
                eULChangeResult? result = null;
                run.Lookup.LookFor<RS6045AuthenticationService>().UserLevelChangeRequest(eUserLevel.Commissioning, "commission", r => result = r);
                Assert.True(GatewayRun.Wait(() => result != null));
                Assert.Equal(eUserLevel.Commissioning, run.Lookup.LookFor<RS6045AuthenticationService>().UserLevel);
                config.GetParameterById("R:1[1].ConfigName").Data.StringValue = "downloaded";
                var boxes = new List<string>();
                bool stop = false;
                GatewayRun.ShowView<Telnelin.FDT.RS6045UI.RS6045View>(run.Dtm, (view, form) =>
                {
                    // the selector and the boxes, whichever thread shows them, are answered on their own thread
                    new Thread(() =>
                    {
                        while (!stop)
                        {
                            foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => f.Tag == null && (f.GetType().Name == "MessageBoxForm"
                                || f is Telnelin.UIControlLibrary.Dialog.ComponentSelector)).ToArray())
                            {
                                shown.Tag = boxes;
                                shown.BeginInvoke(new Action(() =>
                                {
                                    var selector = shown as Telnelin.UIControlLibrary.Dialog.ComponentSelector;
                                    if (selector != null)
                                        foreach (ListViewItem item in selector.LVComponents.Items) item.Checked = (string)item.Tag == "Config";
                                    lock (boxes) boxes.Add(shown.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(shown)
                                        + " | thread " + Thread.CurrentThread.ManagedThreadId);
                                    shown.DialogResult = selector != null ? DialogResult.OK : DialogResult.Yes;
                                }));
                            }
                            Thread.Sleep(100);
                        }
                    }) { IsBackground = true }.Start();
                    try
                    {
                        Assert.True(((Jigfdt.Fdt100.IDtmOnlineParameter)run.Dtm).DownloadRequest(Guid.NewGuid().ToString("D"), string.Empty));
                        Assert.True(GatewayRun.Wait(() => { lock (boxes) return boxes.Any(b => b.StartsWith("Download safety success")); }), string.Join("\n", boxes));
                        Assert.Contains(boxes, b => b.StartsWith("Download safety success") && b.EndsWith(" | thread " + Thread.CurrentThread.ManagedThreadId));
                        Assert.True(GatewayRun.Wait(() => !Application.OpenForms.OfType<Telnelin.UIControlLibrary.Progress.ProgressDlg>().Any(f => f.Visible)), "the progress dialog stays");
                    }
                    finally { stop = true; }
                });
            });
        }
    }
}
