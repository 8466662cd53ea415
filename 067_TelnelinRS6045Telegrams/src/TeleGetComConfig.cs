/*
 * Request for the communication configuration and its response, which reuses the shared
 * configuration response handling of TeleGetConfigRes.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleGetComConfigReq : TeleRequest
    {
        public TeleGetComConfigReq()
            : base(eTeleCmd.GetComConfigReq)
        {}
    }

    public class TeleGetComConfigRes : TeleGetConfigRes
    {
        public TeleGetComConfigRes()
            : base(eTeleCmd.GetComConfigRes)
        { }
    }
}
