/*
 * Base for outgoing gateway telegrams: it fixes the telegram type and destination at construction.
 * Subclasses supply a payload by overriding Serialize, which otherwise yields zero bytes.
 */
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public abstract class GWTeleRequest
    {
        #region Constructor

        protected GWTeleRequest(eEmbGWTeleType type, eEmbGWAddress dest)
        {
            Header2Type = type;
            Header2Dest = dest;
        }

        #endregion

        #region Properties

        public eEmbGWTeleType Header2Type { get; private set; }

        public eEmbGWAddress Header2Dest { get; private set; }

        #endregion

        #region Serialize

        public virtual byte[] Serialize()
        {
            return new byte[] { };
        }

        #endregion
    }
}
