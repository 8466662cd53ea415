using System;
using System.IO;
using System.Security.Cryptography;
using Telnelin.Common.Checksum;

namespace Alrotra.Com.TelnelinStd2
{
    /// <summary>
    /// Cuts complete TELNELIN standard protocol telegrams out of a receive stream.
    /// Telegram: header A9, version, block count, CRC8 (polynomial 0x9B) over these three bytes;
    /// device ID (version 1: one byte, version 2: two bytes); then the blocks (version 1: ID and
    /// length one byte each, version 2: two bytes each, little-endian), each followed by its data.
    /// </summary>
    public class StreamParser
    {
        public const byte StartID = 0xA9;
        public const int HeaderSize = 4;

        private readonly MemoryStream m_Stream;

        /// <summary>
        /// The parser reads and consumes the given stream; bytes are appended to it by the caller.
        /// </summary>
        public StreamParser(MemoryStream stream)
        {
            m_Stream = stream;
        }

        /// <summary>
        /// Returns the next complete telegram (header included) and removes it and any bytes
        /// before its start from the stream; null while no complete telegram is buffered.
        /// </summary>
        public byte[] Parse()
        {
            long length = m_Stream.Length;
            byte[] buffer = m_Stream.GetBuffer();

            int start = FindStart(buffer, length);
            if (start < 0)
            {
                // Keep the last bytes: they may be the beginning of a header.
                int drop = (int)Math.Max(0, length - (HeaderSize - 1));
                if (drop > 0)
                {
                    RemoveData(drop);
                }
                return null;
            }
            if (start > 0)
            {
                RemoveData(start);
                length = m_Stream.Length;
                buffer = m_Stream.GetBuffer();
            }

            int size = TelegramSize(buffer, length);
            if (size <= 0)
            {
                return null;
            }

            byte[] telegram = new byte[size];
            Array.Copy(buffer, 0, telegram, 0, size);
            RemoveData(size);
            return telegram;
        }

        private static int FindStart(byte[] buffer, long length)
        {
            for (int i = 0; i + HeaderSize <= length; i++)
            {
                if (buffer[i] == StartID && (buffer[i + 1] == 1 || buffer[i + 1] == 2))
                {
                    HashAlgorithm crc8 = new Crc8(Crc8.Polynom_9B, 0x00);
                    if (crc8.ComputeHash(buffer, i, 3)[0] == buffer[i + HeaderSize - 1])
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Size of the telegram at the start of the buffer, 0 while it is incomplete.
        /// </summary>
        private static int TelegramSize(byte[] buffer, long length)
        {
            int version = buffer[1];
            int blocks = buffer[2];
            int fieldSize = version == 1 ? 1 : 2;
            int index = HeaderSize + fieldSize;

            for (int i = 0; i < blocks; i++)
            {
                if (length < index + 2 * fieldSize)
                {
                    return 0;
                }
                int blockLength = fieldSize == 1 ? buffer[index + 1] : BitConverter.ToUInt16(buffer, index + 2);
                index += 2 * fieldSize + blockLength;
            }
            return length < index ? 0 : index;
        }

        private void RemoveData(int count)
        {
            byte[] buffer = m_Stream.GetBuffer();
            int rest = (int)m_Stream.Length - count;
            Buffer.BlockCopy(buffer, count, buffer, 0, rest);
            m_Stream.SetLength(rest);
            m_Stream.Seek(0, SeekOrigin.End);
        }
    }
}
