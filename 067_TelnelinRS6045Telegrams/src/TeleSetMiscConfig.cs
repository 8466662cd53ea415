/*
 * Request that sends miscellaneous configuration XML, passing the name MiscConfig to
 * TeleSetConfigReq, and its plain response.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetMiscConfigReq : TeleSetConfigReq
    {
        public TeleSetMiscConfigReq(string xmlConfigData)
            : base(eTeleCmd.SetMiscConfigReq, xmlConfigData, "MiscConfig")
        { }
    }

    public class TeleSetMiscConfigRes : TeleResponse
    {
        public TeleSetMiscConfigRes()
            : base(eTeleCmd.SetMiscConfigRes)
        { }
    }
}
