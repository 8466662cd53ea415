/*
 * Abstract base for request telegrams, laid out as the command bytes from TeleBase, two reserved
 * bytes and an optional payload. Serialize writes no payload, SerializeBytes appends raw bytes,
 * and Serialize<T> appends XML; subclasses pick one in their own Serialize override. Deserialize
 * and Deserialize<T> read the same layout back and check the minimum length first.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
    public abstract class TeleRequest: TeleBase, Alrotra.Telegrams.RS.Base.ITeleRequest
    {
        /// <summary>
        /// Exposes Cmd through the Alrotra request interface as its raw ushort value.
        /// </summary>
        ushort Alrotra.Telegrams.RS.Base.ITeleRequest.Cmd { get { return (ushort)Cmd; } }

        /// <summary>
        /// Size of the two reserved bytes, Res1 and Res2, that follow the command.
        /// </summary>
        public static readonly ushort ResSize = 2;

        public eEmbGWTeleType Header2Type { protected set; get; }
        public eEmbGWAddress Header2Dest { protected set; get; }
        public byte Res1 { protected set; get; }
        public byte Res2 { protected set; get; }



        /// <summary>
        /// The default target is CPU1 with the RS6045 telegram type; the ushort overload only casts
        /// and chains here.
        /// </summary>
        protected TeleRequest(eTeleCmd cmd)
            : this(eEmbGWAddress.CPU1, eEmbGWTeleType.RS6045, cmd)
        { }

        protected TeleRequest(ushort cmd) : this((eTeleCmd)cmd) { }

        protected TeleRequest(eEmbGWAddress header2Dest, eEmbGWTeleType header2Type, eTeleCmd cmd)
            : base(cmd)
        {
            Header2Dest = header2Dest;
            Header2Type = header2Type;
            Res1 = 0;
            Res2 = 0;
        }



    public virtual byte[] SerializeBytes(byte[] data)
    {
        using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                //serialize telegram command
                byte[] b_cmd = SerializeCommand();
                memStream.Write(b_cmd, 0, b_cmd.Length);
                //serialize telegram status byte
                memStream.WriteByte(Res1);
                memStream.WriteByte(Res2);
                // Null and empty data both produce just the command plus the reserved bytes.
                if ((data != null) && (data.Length > 0))
                {
                    //serialize data
                    memStream.Write(data, 0, data.Length);
                }
                //return the serialized telegramm
                return memStream.ToArray();
            }
        }

        public virtual byte[] Serialize()
        { 
            return SerializeBytes(null);
        }




        protected virtual byte[] Serialize<T>(T xmlContent)
        {
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                //serialize telegram command
                byte[] b_cmd = SerializeCommand();
                memStream.Write(b_cmd, 0, b_cmd.Length);
                //serialize telegram status byte
                memStream.WriteByte(Res1);
                memStream.WriteByte(Res2);
                if (xmlContent != null)
                {
                    // The empty default namespace and the empty prefix list keep xmlns attributes
                    // off the root. The declaration is also omitted, so the payload starts
                    // directly with the root element.
                    XmlSerializer serial = new XmlSerializer(typeof(T), String.Empty);
                    // The writer is disposed before ToArray so that its buffered output is flushed
                    // into the stream, and disposing it does not close the MemoryStream.
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memStream,
                        new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = true }))
                    {
                        serial.Serialize(writer, xmlContent, new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty }));
                    }
                }
                //return the serialized telegramm
                return memStream.ToArray();
            }
        }

        public virtual void Deserialize(byte[] data)
        {
            // A telegram shorter than the command plus the reserved bytes is rejected before any
            // field is read.
            if (data.Length < (TeleBase.CmdSize + ResSize))
                throw new ResponseIncompleteException(data);
            else
                DeserializeCommand(data);
        }

        /// <summary>
        /// Everything after the command and reserved bytes is decoded as UTF-8 and read by
        /// XmlSerializer; an empty tail makes XmlSerializer throw.
        /// </summary>
        protected virtual T Deserialize<T>(byte[] data) where T : new()
        {
            Deserialize(data);
            int offsetData = TeleBase.CmdSize + ResSize;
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
    }
}
