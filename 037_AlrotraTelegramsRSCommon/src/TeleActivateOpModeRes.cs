/*
 * Response to the operating-mode request; it adds nothing to TeleResponse beyond its expected
 * command code.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Response
    public class TeleActivateOpModeRes : TeleResponse
    {
        public TeleActivateOpModeRes()
            : base((ushort)eTeleCmdCommon.ActivateOpModeRes)
        {
        }        
    }
    #endregion
}
