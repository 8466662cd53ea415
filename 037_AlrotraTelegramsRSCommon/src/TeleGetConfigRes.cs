/*
 * Base for responses that return a configuration as a compressed blob. Deserialize first lets
 * TeleResponse handle the telegram, then copies every byte after the command and status fields
 * into DataContent. DataContent decompresses those bytes into XML text on demand, using a fixed
 * password.
 */
using System;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    public abstract class TeleGetConfigRes : TeleResponse
    {
        #region Public properties

        public DataContent Content
        {
            get { return m_Content; }
        }

        #endregion Public properties

        #region Constructor

        public TeleGetConfigRes(eTeleCmdCommon cmdExpected)
            : base((ushort)cmdExpected)
        {
            m_Content = new DataContent();
        }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);

            // The payload starts right after the command and status fields. For a 20-byte
            // telegram, if these two sizes add up to 4, bytes 4 to 19 (16 bytes) are copied.
            int offsetData = TeleBase.CmdSize + TeleResponse.StatusSize;

            if (m_Content != null)
            {
                m_Content.Deserialize(data, offsetData);
            }
        }

        #endregion Explicit Telegram interface implementation

        private DataContent m_Content;

        #region Inner Classes

        public class DataContent
        {
            #region Public properties

            public byte[] CompressedConfigData
            {
                get { return m_compressedConfigData; }
            }

            public string XmlConfigData
            {
                get
                {
                    // Decompresses again on every read; nothing is cached.
                    return Telnelin.Compress.SharpZip.DecompressData(m_compressedConfigData, _passwordConfigData);
                }
            }

            #endregion Public properties

            #region Internal methods

            public void Deserialize(byte[] data, int offsetData)
            {
                // A telegram exactly as long as the offset gives an empty blob. A shorter one
                // gives a negative length, which makes the array allocation throw
                // OverflowException.
                int length = data.Length - offsetData;

                m_compressedConfigData = new byte[length];

                Buffer.BlockCopy(data, offsetData, m_compressedConfigData, 0, length);
            }

            #endregion Internal methods

            #region Private fields

            private const string _passwordConfigData = "<config-password>";

            private byte[] m_compressedConfigData;

            #endregion Private fields
        }

        #endregion Inner Classes
    }
}
