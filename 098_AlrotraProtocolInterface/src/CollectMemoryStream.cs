/*
 * Extension methods that use a MemoryStream as a receive buffer: AppendData always writes at the
 * end whatever the position, and RemoveData drops bytes from the front.
 */
using System;
using System.IO;
namespace Alrotra.ProtocolInterface
{
    public static class CollectMemoryStream
    {
        public static void AppendData(this MemoryStream stream, byte[] buffer, int offset, int count)
        {
            stream.Seek(0, SeekOrigin.End);
            stream.Write(buffer, offset, count);
        }

        public static void RemoveData(this MemoryStream stream, int count)
        {
            if (count < stream.Length)
            {
                int start = count;
                byte[] buffer = stream.GetBuffer();
                // Shifts the kept tail down in place; for length 10 and count 4, bytes 4..9 move
                // to 0..5 and length becomes 6.
                Buffer.BlockCopy(buffer, start, buffer, 0, (int)stream.Length - count);
                stream.SetLength(stream.Length - count);
                stream.Seek(0L, SeekOrigin.End);
            }
            else
            {
                stream.Seek(0L, SeekOrigin.Begin);
                stream.SetLength(0L);
            }
        }
    }
}
