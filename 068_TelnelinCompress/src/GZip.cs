using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Telnelin.Compress
{
    /// <summary>
    /// The gzip.
    /// </summary>
    public class GZip
    {
        /// <summary>
        /// The compress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The System.Byte[].
        /// </returns>
        public static byte[] CompressData(string data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gzs = new GZipStream(ms, CompressionMode.Compress))
                {
                    // The UTF-8 encoding here writes a byte order mark at the start, which
                    // DecompressData strips again when reading.
                    using (var sw = new StreamWriter(gzs, Encoding.UTF8))
                    {
                        sw.Write(data);
                    }
                }

                // The reads come after the writer and gzip stream are disposed, because only
                // disposal flushes the final block and gzip trailer; reading inside the inner
                // using would return truncated output.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The decompress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string DecompressData(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (GZipStream gzs = new GZipStream(ms, CompressionMode.Decompress))
                {
                    using (var sw = new StreamReader(gzs, Encoding.UTF8))
                    {
                        // Input that is not gzip data throws rather than returning an empty
                        // string.
                        return sw.ReadToEnd();
                    }
                }
            }
        }
    }
}
