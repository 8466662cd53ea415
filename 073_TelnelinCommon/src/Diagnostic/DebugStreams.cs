/*
 * Reads a stream from its current position to the end as text and writes that text as UTF-8 into a
 * new or truncated file.
 */
using System.IO;
using System.Text;

namespace Telnelin.Common.Diagnostic
{
    public static class DebugStreams
    {
        public static void ToFile(Stream stream, string filePath)
        {
            using (Stream fileStream = new FileStream(filePath, FileMode.Create))
            {
                var buffer = Encoding.UTF8.GetBytes(new StreamReader(stream).ReadToEnd());
                fileStream.Write(buffer, 0, buffer.Length);
                fileStream.Flush();
            }
        }
    }
}
