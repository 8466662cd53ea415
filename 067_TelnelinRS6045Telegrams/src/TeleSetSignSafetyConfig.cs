/*
 * Request using the SetSignSafetyConfig command with XML under the name SafetyConfig; its response
 * reuses the SafetyConfigOK parsing of TeleSetSafetyConfigBaseRes.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetSignSafetyConfigReq : TeleSetConfigReq
    {
        public TeleSetSignSafetyConfigReq(string xmlConfigData)
            : base(eTeleCmd.SetSignSafetyConfigReq, xmlConfigData, "SafetyConfig")
        {}
    }

    public class TeleSetSignSafetyConfigRes : TeleSetSafetyConfigBaseRes
    {
        public TeleSetSignSafetyConfigRes()
            : base(eTeleCmd.SetSignSafetyConfigRes)
        { }
    }
}
