/*
 * Abstract base for response telegrams, laid out as command bytes, two status bytes and an
 * optional payload. Every Deserialize variant first checks for enough bytes, the expected command
 * and no NACK bit. A NACK reply is parsed by TeleNegativeResponse and surfaces as
 * ResponseNegativeException. The payload is then either left to the subclass, decoded as UTF-8
 * XML, or decompressed through SharpZip and read as XML. Serialize builds the same layout, using
 * CmdExpected as the command.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Telnelin.Compress;


namespace Telnelin.RS6045.Telegrams
{
    public abstract class TeleResponse : TeleBase
    {
        public static readonly UInt16 StatusSize = 2;

        public byte SB1 { protected set; get; }
        public byte SB2 { protected set; get; }

        /// <summary>
        /// Set once by the constructor and compared with the received command during
        /// deserialization.
        /// </summary>
        public eTeleCmd CmdExpected { private set; get; }


        public TeleResponse(ushort cmdExpected) : this((eTeleCmd)cmdExpected) { }

        public TeleResponse(eTeleCmd cmdExpected)
        {
            CmdExpected = cmdExpected;
        }

        public bool NegativeResponse
        {
            get
            {
                // True when the PSB_NACK bit is set in SB1; the other SB1 bits and all of SB2 are
                // ignored.
                if ((SB1 & (byte)eProtStateBits.PSB_NACK) == (byte)eProtStateBits.PSB_NACK)
                    return true;
                return false;
            }
        }



        /// <summary>
        /// Reads the two bytes right after the command without checking the length, so callers must
        /// supply at least CmdSize + 2 bytes.
        /// </summary>
        public void DeserializeStatus(byte[] data)
        {
            SB1 = data[TeleBase.CmdSize];
            SB2 = data[TeleBase.CmdSize + 1];
        }



        /// <summary>
        /// The length check guards the fixed-index reads, and the command check runs before the
        /// NACK check. As a result, a negative reply for a different command is reported as an
        /// unexpected command.
        /// </summary>
        private void DeserializeCommandAndStatus(byte[] data)
        {
            //deserialize header and command (inherited) - we check if there are all requested bytes in the array
            if ((data != null) && (data.Length >= (TeleBase.CmdSize + StatusSize)))
            {
                DeserializeCommand(data);
                DeserializeStatus(data);
            }
            else
            {
                throw new ResponseIncompleteException(data);
            }

            if (CmdExpected != Cmd)
                throw new ResponseUnexpectedCommandException(CmdExpected, Cmd);

            // TeleNegativeResponse.Deserialize always throws, so a negative reply never reaches
            // the payload parsing of the calling method.
            if (NegativeResponse)
                new TeleNegativeResponse().Deserialize(data);
        }




        public virtual void Deserialize(byte[] data)
        {
            DeserializeCommandAndStatus(data);
        }

        /// <summary>
        /// Decodes everything after the status bytes as UTF-8 and reads it with XmlSerializer,
        /// whose expected root name comes from the XmlRoot attribute of T.
        /// </summary>
        public virtual T Deserialize<T>(byte[] data) where T: new()
        {
            DeserializeCommandAndStatus(data);
            int offsetData = TeleBase.CmdSize + StatusSize;
            string xmlText;
            T content = default(T);

            xmlText = System.Text.Encoding.UTF8.GetString(data, offsetData, data.Length - offsetData);

            using (TextReader textReader = new StringReader(xmlText))
            {
                XmlSerializer serial = new XmlSerializer(typeof(T));

                content = (T)serial.Deserialize(textReader);
            }

            return content;
        }

        /// <summary>
        /// Works like Deserialize&lt;T&gt;, except that SharpZip.DecompressData first decompresses
        /// the bytes from the payload offset to the end.
        /// </summary>
        public virtual T DeserializeCompressedXmlData<T>(byte[] data) where T : new()
        {
            DeserializeCommandAndStatus(data);
            int offsetData = TeleBase.CmdSize + StatusSize;
            string xmlText;
            T content = default(T);

            //deserialize remaining XML chunk
            xmlText = SharpZip.DecompressData(data, "COMPRESSION_PASSWORD_PLACEHOLDER", offsetData, data.Length - offsetData);

            using (TextReader textReader = new StringReader(xmlText))
            {
                XmlSerializer serial = new XmlSerializer(typeof(T));

                content = (T)serial.Deserialize(textReader);
            }




            return content;
        }


        /// <summary>
        /// Returns the payload as UTF-8 text without any length, command or status check; data
        /// shorter than the header makes GetString throw on the negative count.
        /// </summary>
        public string GetXmlDataContentString(byte[] data)
        {
            int offsetData = TeleBase.CmdSize + StatusSize;
            return System.Text.Encoding.UTF8.GetString(data, offsetData, data.Length - offsetData);
        }

        public string GetXmlDataContentStringFromCompressedData(byte[] data)
        {
            int offsetData = TeleBase.CmdSize + StatusSize;
            return SharpZip.DecompressData(data, "COMPRESSION_PASSWORD_PLACEHOLDER", offsetData, data.Length - offsetData);
        }

        public virtual byte[] Serialize()
        {
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                // Overwrites Cmd with CmdExpected, so a locally built response carries the command
                // it would be checked against.
                Cmd = CmdExpected;
                //serialize telegram command
                byte[] b_cmd = SerializeCommand();
                memStream.Write(b_cmd, 0, b_cmd.Length);
                //serialize telegram status byte
                memStream.WriteByte(SB1);
                memStream.WriteByte(SB2);
                //return the serialized telegramm
                return memStream.ToArray();
            }
        }




        /// <summary>
        /// Appends XML without a declaration or namespace attributes after the header from
        /// Serialize(); disposing the writer before ToArray flushes it.
        /// </summary>
        protected virtual byte[] Serialize<T>(T xmlContent)
        {
            byte[] b_head = Serialize();
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                memStream.Write(b_head, 0, b_head.Length);

                if (xmlContent != null)
                {
                    XmlSerializer serial = new XmlSerializer(typeof(T), String.Empty);
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memStream,
                        new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = true }))
                    {
                        serial.Serialize(writer, xmlContent, new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty }));
                    }
                }
                return memStream.ToArray();
            }
        }
    }
}
