/*
 * Tests how telegrams are framed and parsed: the gateway serializer, negative replies in two
 * telegram libraries, and an ident reply whose XML is zipped. The replies are built by hand from a
 * two-byte command code in BitConverter order, two further bytes, then the body.
 */
using System;
using System.Linq;
using System.Text;
using Alrotra.Telegrams.RS.Base.Constant;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.Compress;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Xunit;

namespace RS.Tests
{
    public class TelegramTests
    {
        [Fact]
        public void EmbGWFramesRequestAndLearnsLocalAddressFromReply()
        {
            var serializer = new EmbGW2ProtSerializer(eEmbGWAddress.FctCPU1, eEmbGWTeleType.CmdData);
            // The serializer puts four header bytes before the payload byte 0xAA.
            Assert.Equal(new byte[] { 4, 0x01, 0, 0x32, 0xAA }, serializer.Serialize(new byte[] { 0xAA }));

            // Deserialize strips the same four header bytes, returns the rest and records the
            // reply's type.
            byte[] payload = serializer.Deserialize(new byte[] { 4, 0x0B, 0xFE, (byte)eEmbGWTeleType.SystemInfoResp, 0x55, 0x66 });

            Assert.Equal(new byte[] { 0x55, 0x66 }, payload);
            Assert.Equal(eEmbGWTeleType.SystemInfoResp, serializer.Type);
            // The reply's second byte, 0x0B, is learned: later frames carry it as their third
            // byte, where the first frame had 0.
            Assert.Equal(0x0B, serializer.Serialize(eEmbGWAddress.FctCPU1, eEmbGWTeleType.CmdData, new byte[0])[2]);
        }

        [Fact]
        public void ReplyWithNackBitThrowsTheNegativeResponsesErrorId()
        {
            // The two bytes after the command code are 0x01 0x00, the NACK bit the test name
            // refers to, and the body is the NegativeResponse XML.
            byte[] reply = BitConverter.GetBytes((ushort)eTeleCmd.ResetDeviceRes)
                .Concat(new byte[] { 0x01, 0x00 })
                .Concat(Encoding.UTF8.GetBytes("<NegativeResponse><ErrorId>17</ErrorId><Details><Text>busy</Text></Details></NegativeResponse>"))
                .ToArray();

            var ex = Assert.Throws<Telnelin.RS6045.Telegrams.ResponseNegativeException>(() => new Telnelin.RS6045.Telegrams.TeleResetDeviceRes().Deserialize(reply));

            // ErrorId 17 is parsed into an unsigned number.
            Assert.Equal(17u, ex.NegativeResponse.ErrorId);
        }

        [Fact]
        public void NegativeReplyWithoutDetailsStillTellsItsCode()
        {
            // Four zero bytes, then XML with no Details element.
            byte[] reply = new byte[4].Concat(Encoding.UTF8.GetBytes("<NegativeResponse><ErrorId>17</ErrorId></NegativeResponse>")).ToArray();

            var ex = Assert.Throws<Alrotra.Telegrams.RS.Base.ResponseNegativeException>(() => new Alrotra.Telegrams.RS.Base.TeleNegativeResponse().Deserialize(reply));

            // The message must still contain the code when Details is missing.
            Assert.Contains("Code: '17'", ex.Message);
        }

        [Fact]
        public void IdentParamsReplyIsReadFromItsZippedXml()
        {
            string xml = "<DeviceIdent><DevType>RSL 440</DevType><EthMac>00:15:7B:01:02:03</EthMac><ConBoxSnr>12345</ConBoxSnr></DeviceIdent>";
            // The XML is compressed with SharpZip under the entry name "IdentParams" and
            // FwConstants.ZPW; the test expects Deserialize to unpack it.
            byte[] reply = BitConverter.GetBytes((ushort)eTeleCmdCommon.IdentParamsRes)
                .Concat(new byte[] { 0x00, 0x00 })
                .Concat(SharpZip.CompressData(xml, "IdentParams", FwConstants.ZPW))
                .ToArray();

            var res = new TeleIdentParameterRes<IdentParamsRsl400>();
            res.Deserialize(reply);

            // Only DevType and ConBoxSnr are asserted, not EthMac.
            Assert.Equal("RSL 440", res.Content.DevType);
            Assert.Equal("12345", res.Content.ConBoxSnr);
        }
    }
}
