/*
 * Requests a change of the user level, sending UserLevel as four bytes.
 */
using System;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleUserLevelChangeReq : GWTeleRequest
    {
        #region Constructor

        public GWTeleUserLevelChangeReq(uint userLevel)
            : base(eEmbGWTeleType.gw2prot_req__user_level_change, eEmbGWAddress.RS_GW)
        {
            UserLevel = userLevel;
        }

        #endregion

        #region Properties

        public uint UserLevel { get; private set; }

        #endregion

        #region Serialize

        public override byte[] Serialize()
        {
            // BitConverter writes the host byte order, so a level of 3 goes out as 03 00 00 00 on
            // a little-endian host.
            return BitConverter.GetBytes(UserLevel);
        }

        #endregion
    }
}
