/*
 * Acknowledges a MAC address write, tagged with the FbMacAdrWriteAck telegram type.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFbMacAdrWriteRes : TeleResponse
    {
        public TeleFbMacAdrWriteRes() : base((ushort) TelegramTypes.FbMacAdrWriteAck) {}
    }
}
