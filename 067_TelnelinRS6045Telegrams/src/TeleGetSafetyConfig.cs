/*
 * Request for the safety configuration and its response, which reuses the shared configuration
 * response handling of TeleGetConfigRes.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleGetSafetyConfigReq : TeleRequest
    {
        public TeleGetSafetyConfigReq()
            : base(eTeleCmd.GetSafetyConfigReq)
        { }
    }

    public class TeleGetSafetyConfigRes : TeleGetConfigRes
    {
        public TeleGetSafetyConfigRes()
            : base(eTeleCmd.GetSafetyConfigRes)
        { }
    }
}
