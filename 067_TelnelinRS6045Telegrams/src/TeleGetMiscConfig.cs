/*
 * Request for the miscellaneous configuration and its response, which reuses the shared
 * configuration response handling of TeleGetConfigRes.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleGetMiscConfigReq : TeleRequest
    {
        public TeleGetMiscConfigReq()
            : base(eTeleCmd.GetMiscConfigReq)
        {}
    }

    public class TeleGetMiscConfigRes : TeleGetConfigRes
    {
        public TeleGetMiscConfigRes()
            : base(eTeleCmd.GetMiscConfigRes)
        { }
    }
}
