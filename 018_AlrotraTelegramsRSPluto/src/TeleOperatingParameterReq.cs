/*
 * Request for the operating parameters, sent with the command code only.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleOperatingParameterReq : TeleRequest
    {
        public TeleOperatingParameterReq() : base((ushort)eTeleCmd.OperatingParamsReq)
        {
        }
    }
}
