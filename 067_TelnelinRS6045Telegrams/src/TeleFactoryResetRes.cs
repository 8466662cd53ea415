/*
 * Response to the factory reset request, tagged only with the FactoryReset telegram type.
 */
using Alrotra.Telegrams.RS.Base;
namespace Telnelin.RS6045.Telegrams
{
    public class TeleFactoryResetRes : TeleResponse
    {
        public TeleFactoryResetRes() : base((ushort)TelegramTypes.FactoryReset)
        {
        }
    }
}
