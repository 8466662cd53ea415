/*
 * Builds the request that sends an authentication string to the gateway; the payload is the
 * string's UTF-8 bytes, with no length prefix or terminator.
 */
using System.Text;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleAuthenticateReq : GWTeleRequest
    {
        #region Constructor

        public GWTeleAuthenticateReq(string authString)
            : base(eEmbGWTeleType.gw2prot_req__setup_user_authentication, eEmbGWAddress.RS_GW)
        {
            AuthenticateString = authString;
        }

        #endregion

        #region Properties

        public string AuthenticateString { get; private set; }

        #endregion

        #region Serialize

        /// <summary>
        /// A null AuthenticateString makes Encoding.GetBytes throw ArgumentNullException here.
        /// </summary>
        public override byte[] Serialize()
        {
            return Encoding.UTF8.GetBytes(AuthenticateString);
        }

        #endregion
    }
}
