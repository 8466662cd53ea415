using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.Common.Utils;
using Telnelin.Compress;
using Alrotra.Telegrams.RS.Base.Constant;


namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Response telegram
    /// </summary>
    public abstract class TeleResponse : TeleBase
    {

        /// <summary>
        /// length of the status data of this subclass
        /// </summary>
        public static readonly UInt16 StatusSize = 2; // 2 Byte

        /// <summary>
        /// Gets cmd expected.
        /// </summary>
        /// <value>
        /// The cmd expected.
        /// </value>
        public UInt16 CmdExpected
        { get; private set; }

        /// <summary>
        /// Gets/sets SB1.
        /// </summary>
        /// <value>
        /// SB1.
        /// </value>
        public byte SB1
        { get; protected set; }

        /// <summary>
        /// Gets/sets SB2.
        /// </summary>
        /// <value>
        /// SB2.
        /// </value>
        public byte SB2
        { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeleResponse"/> class.
        /// </summary>
        /// <param name="cmdExpected">The cmd expected.</param>
        public TeleResponse(ushort cmdExpected)
        {
            CmdExpected = cmdExpected;
        }

        /// <summary>
        /// Gets a value indicating whether [negative response].
        /// </summary>
        /// <value>
        ///  <c>true</c> if [negative response]; otherwise, <c>false</c>.
        /// </value>
        public Boolean NegativeResponse
        {
            get
            {
                // Bit 0 of SB1 marks a negative reply. Example: 0x03 is negative and 0x02 is not.
                if ((this.SB1 & 0x01) != 0x01)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Deserializes the status.
        /// </summary>
        /// <param name="data">The data.</param>
        public void DeserializeStatus(byte[] data)
        {
            // Message
            // CmdGetConfigFile[2byte]
            // SB1[1byte]
            // SB2[1byte]
            // Data[nbyte]
            this.SB1 = data[TeleBase.CmdSize];
            // Needs at least 4 bytes; DeserializeCommandAndStatus checks that first.
            this.SB2 = data[TeleBase.CmdSize + 1];
        }

        /// <summary>
        /// Deserializes the command and status.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseIncompleteException">Is thrown if the length of the response is not as expected.</exception>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException">Is thrown if the command in the response is not as expected.</exception>
        private void DeserializeCommandAndStatus(byte[] data)
        {
            //check length
            if ((data == null) || (data.Length < (TeleBase.CmdSize + TeleResponse.StatusSize)))
            {
                // A null reply is reported as incomplete instead of causing a
                // NullReferenceException.
                throw new ResponseIncompleteException(data);
            }

            // Message
            // CmdGetConfigFile[2byte]
            // SB1[1byte]
            // SB2[1byte]
            // Data[nbyte]
            this.DeserializeCommand(data);     // Cmd and CmdExpected are the same here

            // The status is read before the command check, so SB1 and SB2 are already set even
            // when the command check throws.
            this.DeserializeStatus(data);

            //check if Cmd == CmdExpected
            if (this.CmdExpected != this.Cmd)
            {
                throw new ResponseUnexpectedCommandException(this.CmdExpected, this.Cmd);
            }

            //check if NotificationResponse
            if (this.NegativeResponse)
            {
                // Checked only after the command matches. TeleNegativeResponse.Deserialize always
                // throws ResponseNegativeException, so a negative reply never returns.
                TeleNegativeResponse resNotification = new TeleNegativeResponse();
                resNotification.Deserialize(data);
            }
        }

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        public virtual void Deserialize(byte[] data)
        {
            //deserialize command and status
            DeserializeCommandAndStatus(data);
        }

        /// <summary>
        /// Deserializes the XML data.
        /// </summary>
        /// <typeparam name="T">The type of data to deserialize to</typeparam>
        /// <param name="data">The data.</param>
        /// <returns>The deserialized data</returns>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseIncompleteException">Is thrown if the length of the response is not as expected.</exception>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException">Is thrown if the command in the response is not as expected.</exception>
        public virtual T Deserialize<T>(byte[] data) where T : new()
        {
            //deserialize command and status
            DeserializeCommandAndStatus(data);

            //decode content
            int offset = TeleBase.CmdSize + TeleResponse.StatusSize;
            // Uses the rest of the reply after 4 bytes. An empty payload makes the XmlSerializer
            // throw.
            var content = UTF8Encoding.UTF8.GetString(data, offset, data.Length - offset);

            T respondContent = default(T);
            using (TextReader responeContentReader = new StringReader(content))
            using (XmlReader responeXmlReader = XmlReader.Create(responeContentReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                System.Xml.Serialization.XmlSerializer responeSerializer = 
                    new System.Xml.Serialization.XmlSerializer(typeof(T));
                respondContent = (T)responeSerializer.Deserialize(responeXmlReader);
            }

            return respondContent;
        }

        /// <summary>
        /// Deserializes the compressed XML data.
        /// </summary>
        /// <typeparam name="T">The type of data to deserialize to</typeparam>
        /// <param name="data">The compressed data.</param>
        /// <returns>The deserialized data</returns>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseIncompleteException">Is thrown if the length of the response is not as expected.</exception>
        /// <exception cref="Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException">Is thrown if the command in the response is not as expected.</exception>
        public virtual T DeserializeCompressedXmlData<T>(byte[] data) where T : new()
        {
            //deserialize command and status
            DeserializeCommandAndStatus(data);

            //decode content
            var offset = TeleBase.CmdSize + TeleResponse.StatusSize;
            // The payload after the 4 bytes is decompressed with the FwConstants.ZPW password
            // before XML parsing.
            var content = SharpZip.DecompressData(data, FwConstants.ZPW, offset, (data.Length - offset));

            T respondContent = default(T);
            using (TextReader responeContentReader = new StringReader(content))
            using (XmlReader responeXmlReader = XmlReader.Create(responeContentReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                System.Xml.Serialization.XmlSerializer responeSerializer =
                    new System.Xml.Serialization.XmlSerializer(typeof(T));
                respondContent = (T)responeSerializer.Deserialize(responeXmlReader);
            }

            return respondContent;
        }

        /// <summary>
        /// Gets the XML data content string.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public string GetXmlDataContentString(byte[] data)
        {
            //decode content
            var offset = TeleBase.CmdSize + TeleResponse.StatusSize;
            // No length or status check is done here; a reply shorter than 4 bytes makes GetString
            // throw.
            return UTF8Encoding.UTF8.GetString(data, offset, data.Length - offset);
        }

        /// <summary>
        /// Gets the XML data content string from compressed data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public string GetXmlDataContentStringFromCompressedData(byte[] data)
        {
            //decode content
            return SharpZip.DecompressData(data, FwConstants.ZPW, TeleBase.CmdSize + TeleResponse.StatusSize, (data.Length - (TeleBase.CmdSize + TeleResponse.StatusSize)));
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        public virtual byte[] Serialize()
        {
            using (MemoryStream msSend = new MemoryStream())
            {
                // Message
                // CmdGetConfigFile[2byte]
                // SB1[1byte]
                // SB2[1byte]
                // Data[nbyte]
                this.Cmd = this.CmdExpected;     // Cmd and CmdExpected are the same here
                byte[] cmdData = this.SerializeCommand();
                msSend.Write(cmdData, 0, cmdData.Length);

                msSend.WriteByte(this.SB1);
                msSend.WriteByte(this.SB2);

                return msSend.ToArray();
            }
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlContent">Content of the XML.</param>
        /// <returns></returns>
        protected virtual byte[] Serialize<T>(T xmlContent)
        {
            // Reuses the 4-byte command and status header, then appends the XML.
            byte[] statusData = this.Serialize();

            using (MemoryStream msSend = new MemoryStream())
            {
                msSend.Write(statusData, 0, statusData.Length);

                if (xmlContent != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T), string.Empty);
                    using (XmlWriter xmlContentWriter = XmlWriter.Create(msSend, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    {
                        serializer.Serialize(xmlContentWriter, xmlContent,
                            new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
                    }
                }

                return msSend.ToArray();
            }
        }
    }
}
