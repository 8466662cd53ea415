using Alrotra.StdProtocol;
using Xunit;

namespace Fdt.Tests
{
    public class RequestTypeTests
    {
        // 095 marks a plain command NoResponse; the request travels to the communication DTM as XML and
        // must arrive as the kind the connection completes on send (SignalRequest).
        [Fact]
        public void A095NoResponseRequestArrivesAsASignalRequest()
        {
            var request = new TransactionRequest(new byte[] { 1, 2 }) { RequestType = eRequestType.NoResponse };

            var back = TransactionRequest.Deserialize(request.Xml);

            Assert.Equal(eRequestType.SignalRequest, back.RequestType);
        }
    }
}
