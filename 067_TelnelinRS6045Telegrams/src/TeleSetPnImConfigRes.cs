/*
 * Response to the PnIm set-config request; it sets only its response code and adds no parsing.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetPnImConfigRes : TeleResponse
    {
        public TeleSetPnImConfigRes()
            : base((ushort)eTeleResCmd.PnImSetConfig)
        { 
        }
    }
}
