/*
 * Bodyless request telegram: the constructor only hands the DiagDataAbsWincheckLimitsReq command
 * code, cast to ushort, to TeleRequest.
 */
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataAbsWincheckLimitsReq : TeleRequest
    {
        public TeleDiagDataAbsWincheckLimitsReq()
            : base((ushort)eTeleCmdCommon.DiagDataAbsWincheckLimitsReq)
        {
        }
    }
}
