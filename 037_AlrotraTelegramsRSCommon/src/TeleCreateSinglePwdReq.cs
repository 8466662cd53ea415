/*
 * Request asking the device to create a SinglePwd; it has no body, only a command code.
 */
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleCreateSinglePwdReq : TeleRequest
    {
        public TeleCreateSinglePwdReq()
            : base((ushort)eTeleCmdCommon.CreateSinglePwdReq)
        { 
        }
    }
    #endregion
}
