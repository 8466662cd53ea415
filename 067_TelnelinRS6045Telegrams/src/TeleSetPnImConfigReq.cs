/*
 * PnIm configuration request: the XML text is zipped under entry name PnImConfig and sent with
 * PnImSetConfig.
 */
using Telnelin.Compress;

using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetPnImConfigReq : TeleSetConfigReq
    {
        public TeleSetPnImConfigReq(string xmlConfigData)
            : base(eTeleCmd.PnImSetConfig, xmlConfigData, "PnImConfig")
        {
        }
    }
}
