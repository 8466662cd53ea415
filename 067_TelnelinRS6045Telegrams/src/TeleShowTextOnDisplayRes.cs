/*
 * Response to the show-text request; it only passes its response code to the base class.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleShowTextOnDisplayRes : TeleResponse
    {
        public TeleShowTextOnDisplayRes()
            : base((ushort)eTeleResCmd.ShowTextOnDisplay)
        {
        }
    }
}
