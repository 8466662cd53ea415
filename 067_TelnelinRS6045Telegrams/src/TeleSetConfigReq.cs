/*
 * Abstract base for requests that send a configuration payload after the base telegram header. It
 * can be built in two ways. The first takes ready bytes, which are kept as a copy and sent
 * unchanged. The second takes XML text and an entry name; Serialize then compresses these through
 * SharpZip with a fixed password. Serialize writes base.Serialize() first and the payload straight
 * after it.
 */
using System;
using System.Linq;


using Alrotra.Telegrams.RS.Base;

using System.Xml.Serialization;
using Telnelin.Compress;
using System.IO;

namespace Telnelin.RS6045.Telegrams
{
    public abstract class TeleSetConfigReq : TeleRequest
    {
        #region private members

        /// <summary>
        /// A non-null value sends these bytes as the payload and ignores Content completely.
        /// </summary>
        byte[] _serializationData;
        #endregion

        public class DataContent
        {
            #region private members

            private string m_filename = String.Empty;
            private string m_xmlConfigData = String.Empty;
            #endregion

            #region public members

            public string FilenameInZip
            {
                get { return m_filename; }
                set { m_filename = value; }
            }

            public string XmlConfigData
            {
                get { return m_xmlConfigData; }
                set { m_xmlConfigData = value; }
            }

            public byte[] Serialize()
            {
                return SharpZip.CompressData(m_xmlConfigData, m_filename, "ZIP_PASSWORD_PLACEHOLDER");
            }
            #endregion
        }
        #region private members
        
        private DataContent m_Content;
        #endregion

        public TeleSetConfigReq(eTeleCmd cmd, byte[] data)
            : base((ushort)cmd)
        {
            // Cloning keeps later changes to the caller's array out of the payload. A null array
            // throws here, and Content stays null on this path.
            _serializationData = data.Clone() as byte[];
        }

        /// <summary>
        /// Leaves _serializationData null, so Serialize compresses the XML text under the given
        /// entry name on every call.
        /// </summary>
        public TeleSetConfigReq(eTeleCmd cmd, string xmlConfigData, string filename)
            : base((ushort)cmd)
        {
            m_Content = new DataContent();
            Content.XmlConfigData = xmlConfigData;
            Content.FilenameInZip = filename;
        }

        #region public members

        public DataContent Content
        {
            get { return m_Content; }
        }

        public override byte[] Serialize()
        {
            byte[] data = null;

            if (_serializationData == null)
            {
                data = Content.Serialize();
            }
            else
            {
                data = _serializationData;
            }


            // The capacity is only a starting size, header plus payload, and MemoryStream grows if
            // the base header is longer.
            using (MemoryStream msReqRes = new MemoryStream(TeleBase.CmdSize + TeleRequest.ResSize + data.Length))
            {
                byte[] b = base.Serialize();
                msReqRes.Write(b, 0, b.Length);
                msReqRes.Write(data, 0, data.Length);
                return msReqRes.ToArray();                
            }
        }

        #endregion
    }
}
