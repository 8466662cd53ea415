using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleOperatingParameterReq : TeleRequest
    {
        public TeleOperatingParameterReq() : base((ushort)eCMD.OP_PARAM_REQ)
        {
        }
    }
}
