/*
 * Declares a request telegram whose only content here is the DiagDataWincheckCalibReq command code
 * handed to its base constructor.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    #region Request

    public class TeleDiagDataWincheckCalibReq : Alrotra.Telegrams.RS.Base.TeleRequest
    {
        public TeleDiagDataWincheckCalibReq()
            : base((ushort)Alrotra.Telegrams.RS.Common.eTeleCmdCommon.DiagDataWincheckCalibReq)
        {
        }
    }

    #endregion
}
