/*
 * Round-trips the standard protocol's FDT XML requests. ConnectRequest keeps its timeout, system
 * tag and communication reference, and TransactionRequest stores its bytes as base64. A document
 * whose root is not FDT is refused.
 */
using System;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Xunit;

namespace Core.Tests
{
    public class StdProtocolTests
    {
        [Fact]
        public void ConnectRequestRoundTripsThroughFdtXml()
        {
            var request = new ConnectRequest(new LeStdComConfig(), 25, "HDR-7");
            request.CommunicationReference = "ref-1";

            var back = ConnectRequest.Deserialize(request.Serialize());

            // The 25 given to the constructor comes back as the unsigned Timeout.
            Assert.Equal(25u, back.Timeout);
            Assert.Equal("HDR-7", back.SystemTag);
            Assert.Equal("ref-1", back.CommunicationReference);
        }

        [Fact]
        public void TransactionRequestCarriesItsDataAsBase64()
        {
            var request = new TransactionRequest("ref-2", new byte[] { 0x02, 0xBA, 0x00, 0xFF }, 3);

            string xml = request.Serialize();
            var back = TransactionRequest.Deserialize(xml);

            // AroA/w== is the base64 text of 02 BA 00 FF, the bytes passed in.
            Assert.Contains("AroA/w==", xml);
            Assert.Equal(new byte[] { 0x02, 0xBA, 0x00, 0xFF }, back.Data);
            Assert.Equal("ref-2", back.CommunicationReference);
        }

        [Fact]
        public void AWrongDocumentIsRejected()
        {
            Assert.ThrowsAny<Exception>(() => TransactionRequest.Deserialize("<NoFdt><TransactionRequest/></NoFdt>"));
        }
    }
}
