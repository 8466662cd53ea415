/*
 * Request for the stored MAC addresses that uses the FbMacAdrRead telegram type.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFbMacAdrReadReq : TeleRequest
    {
        public TeleFbMacAdrReadReq() : base((ushort)TelegramTypes.FbMacAdrRead) {}
    }
}
