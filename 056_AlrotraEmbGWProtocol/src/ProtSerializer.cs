/*
 * Frames request payloads into telegrams with an 8-byte header and unpacks matching response
 * telegrams back into payloads. Serialize takes a fresh request id, hands it back through the tag,
 * and writes the header followed by the data. Deserialize expects that tag, checks that a full
 * telegram is buffered, and returns a response only when the echoed id matches. The flags byte and
 * telegram length are instance state shared by both directions, so the flags read from one
 * response are written into the next request.
 */
using Alrotra.StdProtocol;
using Alrotra.ProtocolInterface;
using log4net;

using System;
using System.IO;


namespace Alrotra.EmbGWProtocol
{
    public class ProtSerializer : IProtocol
    {
        [Flags]
        public enum eFlags : byte
        {
            /// <summary>
            /// Bit 0 of the flags byte; FollowFlag reports it, and it is copied into
            /// TransactionResponse.FollowFlag.
            /// </summary>
            Follow = 1
        }

        ILog m_logger;

        public ProtSerializer(ILog logger)
        {
            m_logger = logger;
        }

        UInt32 m_teleLength;
        public UInt32 TeleLength
        {
            get { return m_teleLength; }
        }

        /// <summary>
        /// The header is the 4-byte total length, 1-byte header length, 1-byte flags and 2-byte
        /// request id, all in BitConverter's machine byte order.
        /// </summary>
        const byte m_headerLength = 8;
        public byte HeaderLength
        {
            get { return m_headerLength; }
        }

        byte m_flags;
        public byte Flags
        {
            get { return m_flags; }
        }

        public bool FollowFlag
        {
            get
            {
                if ((m_flags & (Byte)eFlags.Follow) <= 0)
                    return false;
                return true;
            }
        }

        UInt16 m_requestId;

        /// <summary>
        /// The first call returns 1, and after 65535 the id wraps to 1, so it never returns 0.
        /// </summary>
        public UInt16 CreateRequestId()
        {
            if (m_requestId < UInt16.MaxValue)
                m_requestId++;
            else
                m_requestId = 1;

            return m_requestId;
        }

        public byte[] Serialize(TransactionRequest transactionRequest, ref object tag)
        {
            byte[] buffer = null;

            try
            {
                UInt16 reqId = CreateRequestId();
                // The caller must pass this tag unchanged to Deserialize, which compares it with
                // the id echoed in the reply.
                tag = reqId;

                byte[] data = transactionRequest.Data;

                // The total length counts the header too, e.g. a 10-byte payload gives 18.
                m_teleLength = (UInt32)(data.Length + m_headerLength);
                using (MemoryStream memStream = new MemoryStream((int)m_teleLength))
                {
                    byte[] bufferLocal = null;

                    bufferLocal = BitConverter.GetBytes(m_teleLength);
                    memStream.Write(bufferLocal, 0, bufferLocal.Length);

                    memStream.WriteByte(m_headerLength);

                    memStream.WriteByte(m_flags);

                    bufferLocal = BitConverter.GetBytes(reqId);
                    memStream.Write(bufferLocal, 0, bufferLocal.Length);

                    memStream.Write(data, 0, data.Length);

                    buffer = memStream.ToArray();
                }
            }
            catch (Exception e)
            {
                // On failure the method returns null, though the tag and request id may already be
                // updated.
                if (m_logger != null)
                    m_logger.Error("Exception on EmbGWProtocol.Serialize", e);
            }

            return buffer;
        }

        public TransactionResponse Deserialize(MemoryStream recvStream, TransactionRequest request, object tag)
        {
            byte[] data = null;
            TransactionResponse result = null;
            try
            {
                // A tag that is not a boxed UInt16 throws here and is returned as a response
                // carrying the exception.
                UInt16 oldReqId = (UInt16)tag;

                // Returning null when fewer bytes than the length field or the whole telegram are
                // buffered lets the caller wait for more data.
                if (recvStream.Length < 4)
                {
                    return result;
                }

                recvStream.Seek(0, SeekOrigin.Begin);
                m_teleLength = ReadUInt(recvStream);

                if (recvStream.Length < m_teleLength)
                {
                    return result;
                }

                byte headerLength = ReadByte(recvStream);
                if (headerLength > m_teleLength)
                {
                    return result;
                }

                m_flags = ReadByte(recvStream);
                UInt16 newReqId = ReadUShort(recvStream);

                data = new byte[m_teleLength - headerLength];
                // Seeking to the received header length skips any header bytes beyond the eight
                // read above.
                recvStream.Seek(headerLength, SeekOrigin.Begin);
                recvStream.Read(data, 0, data.Length);

                // This happens before the id check, so a telegram with the wrong id still has its
                // length passed to RemoveData.
                CollectMemoryStream.RemoveData(recvStream, (int)m_teleLength);

                if (newReqId != oldReqId)
                {
                    if (m_logger != null)
                        m_logger.WarnFormat("Received RequestId: '{0}' unequal to last sent RequestId: '{1}'", newReqId, oldReqId);
                    return result;
                }

                result = new TransactionResponse();
                result.Data = data;
                result.FollowFlag = FollowFlag;
            }
            catch (Exception e)
            {
                if (m_logger != null)
                    m_logger.Error("Exception on EmbGWProtocol.Deserialize", e);
                result = new TransactionResponse();
                result.Exception = e;
            }

            return result;
        }

        public UInt32 ReadUInt(Stream recvStream)
        {
            byte[] buffer = new byte[4];
            recvStream.Read(buffer, 0, buffer.Length);
            return BitConverter.ToUInt32(buffer, 0);
        }

        public UInt16 ReadUShort(Stream recvStream)
        {
            byte[] buffer = new byte[2];
            recvStream.Read(buffer, 0, buffer.Length);
            return BitConverter.ToUInt16(buffer, 0);
        }

        public byte ReadByte(Stream recvStream)
        {
            return Convert.ToByte(recvStream.ReadByte());
        }
    }
}
