using Telnelin.RS6045.TransactionService;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Telegram for request
    /// </summary>
    public abstract class TeleRequest : TeleBase, ITeleRequest
    {
        /// <summary>
        /// length of the residual data of this subclass
        /// </summary>
        public static readonly UInt16 ResSize = 2; // 2 Byte

        /// <summary>
        /// Gets/sets the type of the header2.
        /// </summary>
        /// <value>
        /// The type of the header2.
        /// </value>
        public eEmbGWTeleType Header2Type
        { get; protected set; }

        /// <summary>
        /// Gets/sets the header2 destination.
        /// </summary>
        /// <value>
        /// The header2 destination.
        /// </value>
        public eEmbGWAddress Header2Dest
        { get; protected set; }

        /// <summary>
        /// Gets/sets the res1.
        /// </summary>
        /// <value>
        /// The res1.
        /// </value>
        public byte Res1
        { get; protected set; }

        /// <summary>
        /// Gets/sets the res2.
        /// </summary>
        /// <value>
        /// The res2.
        /// </value>
        public byte Res2
        { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeleRequest" /> class.
        /// Default is Destination to HomeRemote
        /// 
        /// </summary>
        /// <param name="cmd">The cmd.</param>
        protected TeleRequest(UInt16 cmd)
            : this(eEmbGWAddress.HomeRemote, eEmbGWTeleType.RSCommand, cmd)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeleRequest" /> class.
        /// </summary>
        /// <param name="header2Dest">The header2 dest.</param>
        /// <param name="header2Type">The header2 type.</param>
        /// <param name="cmd">The cmd.</param>
        protected TeleRequest(eEmbGWAddress header2Dest, eEmbGWTeleType header2Type, UInt16 cmd)
            : base(cmd)
        {
            this.Header2Dest = header2Dest;
            this.Header2Type = header2Type;
            // The reserved bytes start at zero and only subclasses can change them.
            this.Res1 = 0;
            this.Res2 = 0;
        }

        /// <summary>
        /// Serializes the bytes.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public virtual byte[] SerializeBytes(byte[] data)
        {
            // The layout is command (2 bytes), Res1, Res2, then the optional payload. An empty or
            // null payload gives 4 bytes.
            using (MemoryStream msSend = new MemoryStream())
            {
                byte[] cmdData = this.SerializeCommand();
                msSend.Write(cmdData, 0, cmdData.Length);

                msSend.WriteByte(this.Res1);
                msSend.WriteByte(this.Res2);

                if ((data != null) && (data.Length > 0))
                {
                    msSend.Write(data, 0, data.Length);
                }

                return msSend.ToArray();
            }
        }


        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        public virtual byte[] Serialize()
        {
            return SerializeBytes(null);
        }


        /// <summary>
        /// Serializes the specified XML content.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlContent">Content of the XML.</param>
        /// <returns></returns>
        protected virtual byte[] Serialize<T>(T xmlContent)
        {
            using (MemoryStream msSend = new MemoryStream())
            {
                byte[] cmdData = this.SerializeCommand();
                msSend.Write(cmdData, 0, cmdData.Length);

                msSend.WriteByte(this.Res1);
                msSend.WriteByte(this.Res2);

                // A null value writes only the 4-byte header.
                if (xmlContent != null)
                {
                    // The empty namespace and the missing XML declaration keep the payload down to
                    // the bare XML element.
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

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        public virtual void Deserialize(byte[] data)
        {
            // Only the length and the command are read; Res1 and Res2 are not restored from the
            // data.
            if (data.Length >= (TeleBase.CmdSize + TeleRequest.ResSize))
            {
                this.DeserializeCommand(data);
            }
            else
            {
                throw new ResponseIncompleteException(data);
            }
        }

        /// <summary>
        /// Deserializes the xml content.
        /// </summary>
        /// <typeparam name="T">The type of XML</typeparam>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected virtual T Deserialize<T>(byte[] data) where T : new()
        {
            this.Deserialize(data);
            // The XML is read from offset 4 to the end, as UTF-8.
            int offset = TeleBase.CmdSize + TeleRequest.ResSize;
            var content = UTF8Encoding.UTF8.GetString(data, offset, data.Length - offset);

            T requestContent = default(T);
            using (TextReader requestContentReader = new StringReader(content))
            using (XmlReader requestXmlReader = XmlReader.Create(requestContentReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                XmlSerializer requestSerializer = new XmlSerializer(typeof(T));
                requestContent = (T)requestSerializer.Deserialize(requestXmlReader);
            }

            return requestContent;
        }
    }
}
