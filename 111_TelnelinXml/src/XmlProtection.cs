using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.Common.Checksum;

namespace Telnelin.Xml
{
    /// <summary>
    /// Checksums over a document's XML form. The document is written with XmlSerializer (UTF-8,
    /// no indentation, no namespace declarations) and the bytes are hashed; a protectable
    /// document's own checksum is left empty while it is hashed, so the checksum never covers
    /// itself.
    /// </summary>
    public static class XmlProtection
    {
        /// <summary>
        /// Hashes the document's XML with the given algorithm and returns the first four bytes of
        /// the hash as a number (for Crc32 the CRC value).
        /// </summary>
        public static uint CalculateChecksum(object document, HashAlgorithm algorithm)
        {
            IProtectableXml protectable = document as IProtectableXml;
            byte[] saved = protectable != null ? protectable.Checksum : null;
            try
            {
                if (protectable != null)
                    protectable.Checksum = null;

                algorithm.ComputeHash(ToBytes(document));
                return BitConverter.ToUInt32(algorithm.Hash, 0);
            }
            finally
            {
                if (protectable != null)
                    protectable.Checksum = saved;
            }
        }

        /// <summary>
        /// Stores the document's CRC32 in its Checksum (four bytes, most significant first).
        /// </summary>
        public static void Sign(IProtectableXml document)
        {
            document.Checksum = ToBytes(CalculateChecksum(document, new Crc32()));
        }

        /// <summary>
        /// True when the document carries a checksum and it equals the CRC32 of its content.
        /// </summary>
        public static bool Verify(IProtectableXml document)
        {
            byte[] stored = document.Checksum;
            if (stored == null || stored.Length != 4)
                return false;

            byte[] computed = ToBytes(CalculateChecksum(document, new Crc32()));
            for (int i = 0; i < 4; i++)
            {
                if (stored[i] != computed[i])
                    return false;
            }
            return true;
        }

        private static byte[] ToBytes(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static byte[] ToBytes(object document)
        {
            XmlSerializer serializer = new XmlSerializer(document.GetType());
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = false,
                OmitXmlDeclaration = true,
            };

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    serializer.Serialize(writer, document, namespaces);
                }
                return stream.ToArray();
            }
        }
    }
}
