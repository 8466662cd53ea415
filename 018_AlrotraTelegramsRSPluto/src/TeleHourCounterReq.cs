/*
 * Request for the hour counters; it carries nothing beyond the command code.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleHourCounterReq : TeleRequest
    {
        public TeleHourCounterReq() : base((ushort)eTeleCmd.HourCounterReq)
        {
        }
    }
}
