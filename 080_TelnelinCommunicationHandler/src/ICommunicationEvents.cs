/*
 * Callbacks a LeStdConnection and its jobs invoke with results: connect, transaction and
 * disconnect responses carry the invoke id of their request, and OnAbort reports an unrequested
 * disconnect by comm reference.
 */
using Alrotra.StdProtocol;

namespace Telnelin.CommunicationHandler
{
    //###--------------------------------------------------------------------###
    
    public interface ICommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, ConnectResponse response);
        void OnDisconnectResponse(string invokeId, DisconnectResponse response);
        void OnTransactionResponse(string invokeId, TransactionResponse response);
    }

}
