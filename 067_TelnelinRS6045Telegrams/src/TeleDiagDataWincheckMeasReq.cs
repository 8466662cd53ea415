/*
 * Bodyless request telegram whose constructor just passes the DiagDataWincheckMeasReq command
 * code, as a ushort, to the TeleRequest base.
 */
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataWincheckMeasReq : TeleRequest
    {
        public TeleDiagDataWincheckMeasReq()
            : base((ushort)eTeleCmdCommon.DiagDataWincheckMeasReq)
        {
        }
    }
}
