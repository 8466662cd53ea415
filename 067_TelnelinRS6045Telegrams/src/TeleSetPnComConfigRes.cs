/*
 * Response to the PnCom set-config request; it adds only its response code, with no fields or
 * parsing.
 */
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetPnComConfigRes : TeleResponse
    {
        public TeleSetPnComConfigRes()
            : base((ushort)eTeleResCmd.PnComSetConfig)
        { 
        }
    }
}
