/*
 * Response telegram that holds raw diagnostic bytes, with a nested content object that decides how
 * those bytes become text. Deserialize validates the command and status through TeleResponse, then
 * passes every byte after them to the content object, which keeps a copy. The default content
 * decompresses the bytes through SharpZip when XmlDiagData is read. The plain DataContent decodes
 * them as UTF-8 instead.
 */
using System;
using System.Text;
using Telnelin.Compress;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataRes : TeleResponse
    {
        protected DataContent m_Content;

        #region data classes

        public class DataContent
        {
            protected byte[] m_diagData;
            public byte[] DiagData 
            {
                get
                {
                    return m_diagData;
                }
            }

            public virtual string XmlDiagData 
            {
                get
                {
                    return System.Text.Encoding.UTF8.GetString(m_diagData);
                }
            }

            /// <summary>
            /// Copies the whole tail from offsetData to the end: 10 bytes with offset 4 give 6
            /// bytes, and an offset equal to the length gives an empty array.
            /// </summary>
            public virtual void Deserialize(byte[] data, int offsetData)
            {
                int len = data.Length - offsetData;
                m_diagData = new byte[len];
                Buffer.BlockCopy(data, offsetData, m_diagData, 0, len);
            }
        }

        public class CompressedContent : DataContent
        {
            public override string XmlDiagData
            {
                get
                {
                    return SharpZip.DecompressData(m_diagData, "COMPRESSION_PASSWORD_PLACEHOLDER");
                }
            }
        }

        #endregion

        public TeleDiagDataRes(eTeleCmd cmdExpected) : base(cmdExpected) 
        {
            m_Content = new CompressedContent();
        }

        public DataContent Content
        {
            get
            {
                return m_Content;
            }
        }

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);

            int offsetData = TeleBase.CmdSize + TeleResponse.StatusSize;
            
            if (m_Content != null)
            {
                m_Content.Deserialize(data, offsetData);
            }

        }
    }
}
