/*
 * Parses the reply to a user level change, which may be a Challenge, UserLevelChanged or
 * UserLevelNotChanged telegram. Only a gw2prot_res__authentication_needed reply has its payload
 * read, decoded as the UTF-8 challenge text. Other accepted types do not set ChallengeString.
 */
using System;
using System.Text;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleUserLevelChangeRes : GWTeleResponse
    {
        #region Constructor

        public GWTeleUserLevelChangeRes()
            : base(eEmbGWTeleType.Challenge, eEmbGWTeleType.UserLevelChanged, eEmbGWTeleType.UserLevelNotChanged)
        {
        }

        #endregion

        #region Properties

        public string ChallengeString { get; private set; }

        #endregion

        #region Override Methods

        public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
        {
            base.Deserialize(data, typeReceived);

            if (TypeReceived == eEmbGWTeleType.gw2prot_res__authentication_needed)
            {
                if (data == null)
                    throw new ArgumentNullException("data");

                // A challenge reply must carry at least one byte; null or empty data throws.
                if (data.Length == 0)
                    throw new ArgumentOutOfRangeException("data");

                ChallengeString = Encoding.UTF8.GetString(data);
            }
        }

        #endregion
    }
}
