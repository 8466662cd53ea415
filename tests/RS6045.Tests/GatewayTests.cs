using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.AuthenticationService;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.RS6045.DeviceIdentityService;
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
    }
}
