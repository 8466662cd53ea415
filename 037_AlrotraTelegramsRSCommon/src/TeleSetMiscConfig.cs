/*
 * Sends Misc configuration XML compressed under the entry name MiscConfig with command
 * SetMiscConfigReq; the response type only binds SetMiscConfigRes.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    public class TeleSetMiscConfigReq : TeleSetConfigReq
    {
        public TeleSetMiscConfigReq(string xmlConfigData)
            : base(eTeleCmdCommon.SetMiscConfigReq, xmlConfigData, "MiscConfig")
        { }
    }

    public class TeleSetMiscConfigRes : TeleResponse
    {
        public TeleSetMiscConfigRes()
            : base((ushort)eTeleCmdCommon.SetMiscConfigRes)
        { }
    }
}
