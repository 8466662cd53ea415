/*
 * Request for IO usage information, sent with the command code only.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleIoUseReq : TeleRequest
    {
        public TeleIoUseReq() : base((ushort)eTeleCmd.IoUseReq)
        {
        }
    }
}
