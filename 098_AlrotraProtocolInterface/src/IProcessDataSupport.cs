/*
 * Declares a settable process-data TransactionRequest together with a settable callback that takes
 * a TransactionResponse.
 */
using Alrotra.StdProtocol;
using System;
namespace Alrotra.ProtocolInterface
{
    public interface IProcessDataSupport
    {
        TransactionRequest ProcessDataRequest
        {
            get;
            set;
        }
        Action<TransactionResponse> SendProcessDataResponse
        {
            get;
            set;
        }
    }
}
