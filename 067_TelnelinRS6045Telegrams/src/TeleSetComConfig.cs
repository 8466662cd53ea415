/*
 * Request that sends communication configuration XML, passing the name ComConfig to
 * TeleSetConfigReq, and its plain response.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetComConfigReq : TeleSetConfigReq
    {
        public TeleSetComConfigReq(string xmlConfigData)
            : base(eTeleCmd.SetComConfigReq, xmlConfigData, "ComConfig")
        { }
    }

    public class TeleSetComConfigRes : TeleResponse
    {
        public TeleSetComConfigRes()
            : base(eTeleCmd.SetComConfigRes)
        { }
    }
}
