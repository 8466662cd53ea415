/*
 * Response to the external shock acknowledgement, tagged with the ExtShockAcknowledge telegram
 * type.
 */
using Alrotra.Telegrams.RS.Base;
namespace Telnelin.RS6045.Telegrams
{
    public class TeleExtShockAcknowledgeRes : TeleResponse
    {
        public TeleExtShockAcknowledgeRes() : base((ushort)TelegramTypes.ExtShockAcknowledge)
        {
        }
    }
}
