/*
 * Requests system information from the gateway, sending Data as a four-byte unsigned integer.
 */
using System;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleSystemInfoReq : GWTeleRequest
    {
        #region Constructors

        public GWTeleSystemInfoReq(uint data)
            : base(eEmbGWTeleType.gw2prot_req__get_system_info, eEmbGWAddress.RS_GW)
        {
            Data = data;
        }

        #endregion

        #region Properties

        public uint Data { get; set; }

        #endregion

        #region Override Methods

        public override byte[] Serialize()
        {
            // BitConverter uses the host byte order, so a Data of 1 becomes 01 00 00 00 on a
            // little-endian host.
            return BitConverter.GetBytes(Data);
        }

        #endregion
    }
}
