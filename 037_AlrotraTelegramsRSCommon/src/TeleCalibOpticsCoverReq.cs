/*
 * Request to calibrate the optics cover; it has no body and is defined only by its command code.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleCalibOpticsCoverReq : TeleRequest
    {
        public TeleCalibOpticsCoverReq()
            : base((ushort)eTeleCmdCommon.CalibOpticsCoverReq)
        {
        }
    }
    #endregion
}
