/*
 * Request and response for the communication configuration; the response reuses TeleGetConfigRes
 * from the GW namespace and passes only its own command code.
 */
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.GW;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleGetComConfigReq : TeleRequest
    {
        public TeleGetComConfigReq() : base((ushort)eTeleCmdCommon.GetComConfigReq) { }
    }
    #endregion

    #region Response
    public class TeleGetComConfigRes : TeleGetConfigRes
    {
        public TeleGetComConfigRes() : base(eTeleCmdCommon.GetComConfigRes) { }
    } 
    #endregion
}
