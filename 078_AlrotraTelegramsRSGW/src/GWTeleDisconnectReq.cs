/*
 * Disconnect request addressed to the gateway; it has no payload, because the inherited Serialize
 * returns an empty array.
 */
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleDisconnectReq : GWTeleRequest
    {
        #region Constructor

        public GWTeleDisconnectReq()
            : base(eEmbGWTeleType.gw2prot_req__disconnect, eEmbGWAddress.RS_GW)
        {
        }

        #endregion
    }
}
