/*
 * Declares a serializer: Serialize turns a request into bytes and may set a tag, which Deserialize
 * receives with the request to read the received stream.
 */
using Alrotra.StdProtocol;
using System.IO;
namespace Alrotra.ProtocolInterface
{
    public interface IProtocol
    {
        byte[] Serialize(TransactionRequest request, ref object tag);
        TransactionResponse Deserialize(MemoryStream recvStream, TransactionRequest request, object tag);
    }
}
