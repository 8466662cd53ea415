/*
 * Loads each protocol plug-in by name and checks how it builds a telegram from a request and how
 * it finds a complete answer in a receive buffer. Deserialize returns null while the buffer holds
 * too little, and removes the bytes it consumes when it returns an answer, so tests append data in
 * parts and then check the remaining length. The tag that Serialize fills is passed back to
 * Deserialize, carrying state tied to the request, such as a request id.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using log4net;
using Telnelin.Common.Checksum;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// Each protocol plug-in, loaded by name through ProtocolFactory as LeStdConnection does,
    /// frames a request and cuts the answer out of a receive stream by its own rule.
    /// </summary>
    public class ProtocolPluginTests
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProtocolPluginTests));

        private static IProtocol Create(string name)
        {
            // Fails the test here if the factory does not know the name.
            IProtocol protocol = ProtocolFactory.CreateInstance(name, Log);
            Assert.NotNull(protocol);
            return protocol;
        }

        private static MemoryStream Received(params byte[] bytes)
        {
            MemoryStream stream = new MemoryStream();
            // Data is added with AppendData, the same call the tests use for later parts.
            stream.AppendData(bytes, 0, bytes.Length);
            return stream;
        }

        [Fact]
        public void FramingProtocol_FramesWithPrefixBccPostfix_AndUnframesTheAnswer()
        {
            IProtocol protocol = Create("Alrotra.FramingProtocol");
            IFramingProtocol framing = (IFramingProtocol)protocol;
            framing.SetPrefix(new Collection<string> { "02" });
            framing.SetPostfix(new Collection<string> { "0D", "0A" });
            framing.SetBCC(1);

            TransactionRequest request = new TransactionRequest(new byte[] { 0x41, 0x42 });
            object tag = null;
            // BCC mode 1 (ASCII): 0x41 ^ 0x42 = 0x03, below 0x30 so raised by 0x30.
            Assert.Equal(new byte[] { 0x02, 0x41, 0x42, 0x33, 0x0D, 0x0A }, protocol.Serialize(request, ref tag));

            // The answer carries "OK" with BCC 0x4F ^ 0x4B = 0x04, raised by 0x30 to 0x34; without
            // the postfix it is incomplete, so Deserialize returns null and keeps the bytes.
            MemoryStream stream = Received(0x02, 0x4F, 0x4B, 0x34);
            Assert.Null(protocol.Deserialize(stream, request, tag));
            stream.AppendData(new byte[] { 0x0D, 0x0A }, 0, 2);
            TransactionResponse response = protocol.Deserialize(stream, request, tag);
            Assert.Equal(new byte[] { 0x4F, 0x4B }, response.Data);
            // The whole frame, from prefix to postfix, is consumed.
            Assert.Equal(0, stream.Length);
        }

        [Fact]
        public void FramingProtocol_AnswerEndingInCR_BeforeTheNextFramesStart_IsKept()
        {
            IProtocol protocol = Create("Alrotra.FramingProtocol");
            IFramingProtocol framing = (IFramingProtocol)protocol;
            framing.SetPrefix(new Collection<string> { "02" });
            // No SetBCC here, so every byte between prefix and postfix comes back as data.
            framing.SetPostfix(new Collection<string> { "0D", "0A" });

            // The first frame is 02 4F 0D 0D 0A; its data ends in 0D, so only the full 0D 0A pair
            // ends it, and 02 4B, the start of the next frame, stays in the stream (length 2).
            MemoryStream stream = Received(0x02, 0x4F, 0x0D, 0x0D, 0x0A, 0x02, 0x4B);
            TransactionResponse response = protocol.Deserialize(stream, new TransactionRequest(new byte[] { 0x41 }), null);
            Assert.Equal(new byte[] { 0x4F, 0x0D }, response.Data);
            Assert.Equal(2, stream.Length);
        }

        [Fact]
        public void MX1020Protocol_StatusRequestWaitsForLengthFrame_CommandTakesAck()
        {
            IProtocol protocol = Create("Alrotra.MX1020Protocol");

            // The request goes out unchanged, and its answer is read as a length-prefixed frame.
            TransactionRequest status = new TransactionRequest(new byte[] { 0xBB, 0x01 });
            object tag = null;
            Assert.Equal(status.Data, protocol.Serialize(status, ref tag));
            // LEN 2 counts the payload only: LEN, STX, 2 bytes, ETX make 5.
            MemoryStream stream = Received(0x02, 0x02, 0x31);
            Assert.Null(protocol.Deserialize(stream, status, tag));
            // Once the frame is complete, its 5 bytes are returned and the trailing 0x06 is left
            // in the stream.
            stream.AppendData(new byte[] { 0x32, 0x03, 0x06 }, 0, 3);
            Assert.Equal(new byte[] { 0x02, 0x02, 0x31, 0x32, 0x03 }, protocol.Deserialize(stream, status, tag).Data);

            TransactionRequest command = new TransactionRequest(new byte[] { 0xBA, 0x10 });
            protocol.Serialize(command, ref tag);
            // The 0xBA request takes a single byte as its answer: the 0x06 left over from the
            // status answer.
            Assert.Equal(new byte[] { 0x06 }, protocol.Deserialize(stream, command, tag).Data);
        }

        [Fact]
        public void EmbGWProtocol_EightByteHeader_AnswerMustEchoRequestId()
        {
            IProtocol protocol = Create("Alrotra.EmbGWProtocol");
            TransactionRequest request = new TransactionRequest(new byte[] { 0xAA, 0xBB });
            object tag = null;
            byte[] telegram = protocol.Serialize(request, ref tag);
            ushort requestId = (ushort)tag;
            // Header: the total length as a uint at offset 0 (8 header bytes plus 2 data bytes =
            // 10), the value 8 at byte 4, the request id at offset 6, and the data from offset 8.
            Assert.Equal(10u, BitConverter.ToUInt32(telegram, 0));
            Assert.Equal(8, telegram[4]);
            Assert.Equal(requestId, BitConverter.ToUInt16(telegram, 6));
            Assert.Equal(new byte[] { 0xAA, 0xBB }, telegram.Skip(8).ToArray());

            // Nine bytes: the 8-byte header echoing the request id, plus one data byte.
            byte[] answer = BitConverter.GetBytes(9u).Concat(new byte[] { 8, 0 })
                .Concat(BitConverter.GetBytes(requestId)).Concat(new byte[] { 0x55 }).ToArray();
            Assert.Equal(new byte[] { 0x55 }, protocol.Deserialize(Received(answer), request, tag).Data);

            byte[] foreign = (byte[])answer.Clone();
            // Flipping the low byte of the id makes the answer belong to another request, so
            // nothing is returned.
            foreign[6] ^= 0xFF;
            Assert.Null(protocol.Deserialize(Received(foreign), request, tag));
        }

        [Fact]
        public void TelnelinStdCom2Protocol_CutsTelegramWithCrc8Header_OutOfTheStream()
        {
            IProtocol protocol = Create("Alrotra.TelnelinStdCom2Protocol");
            TransactionRequest request = new TransactionRequest(new byte[] { 0x01 });
            object tag = null;
            Assert.Equal(request.Data, protocol.Serialize(request, ref tag));

            byte[] head = { 0xA9, 0x02, 0x01 };
            // CRC-8 over the three head bytes; the telegram is those bytes, the CRC, device ID
            // 0x1234, block ID 7 and block length 2 as little-endian pairs, then two data bytes:
            // 12 in all.
            byte crc = new Crc8(Crc8.Polynom_9B, 0x00).ComputeHash(head)[0];
            // version 2: device ID, block ID and block length two bytes each.
            byte[] telegram = head.Concat(new byte[] { crc, 0x34, 0x12, 0x07, 0x00, 0x02, 0x00, 0x68, 0x69 }).ToArray();

            // Noise with a false start byte (wrong CRC) before the telegram, telegram in two parts.
            MemoryStream stream = Received(new byte[] { 0x00, 0xA9, 0x02, 0x01, 0x00 }.Concat(telegram.Take(6)).ToArray());
            // Only the first 6 telegram bytes have arrived, so there is no whole telegram yet and
            // the leading noise must not be taken as one.
            Assert.Null(protocol.Deserialize(stream, request, tag));
            byte[] rest = telegram.Skip(6).ToArray();
            stream.AppendData(rest, 0, rest.Length);
            // The whole telegram comes back, header included, and the stream ends empty, so the
            // noise was dropped as well.
            Assert.Equal(telegram, protocol.Deserialize(stream, request, tag).Data);
            Assert.Equal(0, stream.Length);
        }

        [Fact]
        public void TelnelinStdCom2Protocol_TelegramFollowedByPartOfTheNext_IsReturned()
        {
            IProtocol protocol = Create("Alrotra.TelnelinStdCom2Protocol");
            TransactionRequest request = new TransactionRequest(new byte[] { 0x01 });
            byte[] head = { 0xA9, 0x01, 0x00 };
            byte[] telegram = head.Concat(new byte[] { new Crc8(Crc8.Polynom_9B, 0x00).ComputeHash(head)[0], 0x05 }).ToArray();

            // A 5-byte telegram followed by the first two bytes of another; only the first is
            // returned and the two bytes remain.
            MemoryStream stream = Received(telegram.Concat(new byte[] { 0xA9, 0x01 }).ToArray());
            Assert.Equal(telegram, protocol.Deserialize(stream, request, null).Data);
            Assert.Equal(2, stream.Length);
        }
    }
}
