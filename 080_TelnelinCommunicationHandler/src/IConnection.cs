/*
 * Members a job needs from the connection that runs it: the comm reference stamped on responses,
 * the shared timer it arms, the callback it reports to, the transport it sends on and the protocol
 * serializer.
 */
using Telnelin.DriverInterface;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using System.Timers;

namespace Telnelin.CommunicationHandler
{

    //###--------------------------------------------------------------------###
    public interface IConnection
    {
        string CommReference { get; }
        Timer Timer { get; }
        ICommunicationEvents Callback { get; }
        ITransport Transport { get; }
        IProtocol ProtSerializer { get; }

        void ConnectTransport(string invokeId);
        void Dispose();
        void EnqueueJob(IJob job);
        IJob DequeueJob();
    }
}
