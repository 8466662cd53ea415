/*
 * PnCom configuration request: the XML text is zipped under the entry name PnComConfig and sent
 * with PnComSetConfig.
 */
using Telnelin.Compress;

using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetPnComConfigReq : TeleSetConfigReq
    {
        public TeleSetPnComConfigReq(string xmlConfigData)
            : base(eTeleCmd.PnComSetConfig, xmlConfigData, "PnComConfig")
        {
        }
    }
}
