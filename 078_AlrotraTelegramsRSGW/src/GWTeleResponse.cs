/*
 * Base for replies from the gateway. The constructor takes the telegram types a reply may have,
 * and Deserialize records the received type and rejects any other with
 * ResponseUnexpectedTypeException. Subclasses call the base first, so a wrong type throws before
 * their payload is read.
 */
using System;
using Telnelin.Common.Collection;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public abstract class GWTeleResponse
    {
        #region Constructor

        protected GWTeleResponse(params eEmbGWTeleType[] typeExpected)
        {
            TypesExpected = typeExpected;
        }

        #endregion

        #region Deserialize

        public virtual void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
        {
            TypeReceived = typeReceived;
            CheckType();
        }

        public void CheckType()
        {
            // With no expected types given, every received type is rejected.
            if (Array.IndexOf(TypesExpected, TypeReceived) < 0)
                throw new ResponseUnexpectedTypeException(TypesExpected, TypeReceived);
        }

        #endregion

        #region Properties

        public eEmbGWTeleType[] TypesExpected { get; private set; }

        public eEmbGWTeleType TypeReceived { get; protected set; }

        #endregion
    }
}
