/*
 * Response to the optics cover calibration request; it adds no fields beyond its expected command
 * code.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Response
    public class TeleCalibOpticsCoverRes : TeleResponse
    {
        public TeleCalibOpticsCoverRes()
            : base((ushort)eTeleCmdCommon.CalibOpticsCoverRes)
        {
        }
    }
    #endregion
}
