/*
 * Sends communication configuration XML compressed under the entry name ComConfig with command
 * SetComConfigReq; the response type only binds SetComConfigRes.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    public class TeleSetComConfigReq : TeleSetConfigReq
    {
        public TeleSetComConfigReq(string xmlConfigData)
            : base(eTeleCmdCommon.SetComConfigReq, xmlConfigData, "ComConfig")
        { }
    }

    public class TeleSetComConfigRes : TeleResponse
    {
        public TeleSetComConfigRes()
            : base((ushort)eTeleCmdCommon.SetComConfigRes)
        { }
    }
}
