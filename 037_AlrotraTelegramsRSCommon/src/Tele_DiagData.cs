/*
 * Requests diagnostic data and holds the reply bytes; the request may add a UTF-8 text after the
 * base header. The response copies everything after the command and status header into a content
 * object. By default that object is CompressedContent, which tries to decompress the bytes when
 * XmlDiagData is read and falls back to plain UTF-8. TeleDiagUnzippedRes swaps in a plain
 * DataContent instead.
 */
using System;
using System.Linq;
using System.Text;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Compress;

namespace Alrotra.Telegrams.RS.Common
{ 
    #region Request
    public class TeleDiagDataReq : TeleRequest
    {
        string m_content;
        
        public TeleDiagDataReq(UInt16 cmd, string content)
            : base(cmd) 
        {
            m_content = content;
        }

        public TeleDiagDataReq(UInt16 cmd)
            : base(cmd)
        {}

        public TeleDiagDataReq(eTeleCmdCommon cmd) : base((ushort)cmd) { }

        /// <summary>
        /// The text is added only when it is non-empty, so null and empty both produce the bare
        /// header.
        /// </summary>
        public override byte[] Serialize()
        {
            byte[] result = base.Serialize();
            if (!string.IsNullOrEmpty(m_content))
            {
                result = result.Concat(System.Text.Encoding.UTF8.GetBytes(m_content)).ToArray();
            }
            return result;
        }
    } 
    #endregion

    #region Response
    public class TeleDiagDataRes : TeleResponse
    {
        /// <summary>
        /// Chosen in the constructor and used by Deserialize; derived classes may replace it after
        /// the base constructor has run.
        /// </summary>
        protected DataContent m_Content;

        public TeleDiagDataRes(UInt16 cmdExpected)
            : base(cmdExpected)
        {
            Construct();
        }

        public TeleDiagDataRes(eTeleCmdCommon cmdExpected) : base((ushort)cmdExpected) { Construct(); }

        private void Construct() { m_Content = new CompressedContent(); }

        public DataContent Content { get { return m_Content; } }

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            Int32 offset = TeleBase.CmdSize + TeleResponse.StatusSize;
            if (m_Content != null)
            {
                m_Content.Deserialize(data, offset);
            }
        }

        #region content
        public class DataContent
        {
            public bool IsCompressed { get; protected set; }

            protected byte[] m_diagData;
            public byte[] DiagData { get { return m_diagData; } }
            public virtual string XmlDiagData { get { return UTF8Encoding.UTF8.GetString(m_diagData); } }

            public virtual void Deserialize(byte[] data, int offsetData)
            {
                int len = data.Length - offsetData;
                m_diagData = new byte[len];
                // Takes every byte from offsetData to the end; no length field is read.
                Buffer.BlockCopy(data, offsetData, m_diagData, 0, len);
            }
        }

        public class CompressedContent : DataContent
        {
            /// <summary>
            /// Decompression runs on every read, not once. On success, IsCompressed becomes true;
            /// on any exception, the raw bytes are decoded as UTF-8 instead and IsCompressed keeps
            /// its previous value.
            /// </summary>
            public override string XmlDiagData
            {
                get
                {
                    try
                    {
                        string result = SharpZip.DecompressData(m_diagData, "<diag-archive-password>");
                        IsCompressed = true;
                        return result;
                    }
                    catch (Exception)
                    { }
                    return base.XmlDiagData;
                }
            }
        } 
        #endregion
    }


    public class TeleDiagUnzippedRes : TeleDiagDataRes
    {
        /// <summary>
        /// The base constructor has already created a CompressedContent; this replaces it so the
        /// bytes are always read as plain UTF-8.
        /// </summary>
        public TeleDiagUnzippedRes(UInt16 cmdExpected) : base(cmdExpected) { m_Content = new DataContent(); }
    } 
    #endregion
}
