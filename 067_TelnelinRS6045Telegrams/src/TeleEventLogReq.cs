/*
 * Request for the event log that carries only the EventLog telegram type.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleEventLogReq : TeleRequest
    {
        public TeleEventLogReq() : base((ushort)TelegramTypes.EventLog)
        {
        }
    }
}
