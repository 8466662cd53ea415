/*
 * Base for requests that send a configuration. A subclass supplies either ready-made bytes, which
 * are sent as given, or XML text plus an entry name. In the second case DataContent compresses the
 * XML with a fixed password when Serialize runs. Serialize then writes the header from the base
 * class, followed by that payload.
 */
using System.IO;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// Base class for configuration telegram requests
    /// </summary>
    public abstract class TeleSetConfigReq : TeleRequest
    {
        #region Public properties

        /// <summary>
        /// Reference to content of the request telegram
        /// </summary>
        public DataContent Content
        {
            get { return m_Content; }
        }

        #endregion Public properties

        #region Explicit Telegram interface implementation

        public override byte[] Serialize()
        {
            //####################
            //## Serialize data ##
            //####################
            byte[] wrapperData;
            // Each instance takes exactly one constructor path. The byte-array constructor fills
            // _serializationData and leaves Content null, and the XML constructor does the
            // opposite, so this test picks the matching source.
            if (_serializationData == null)
            {
                wrapperData = Content.Serialize();
            }
            else
            {
                wrapperData = _serializationData;
            }

            //###########################
            //## Serialize telegram    ##
            //###########################
            using (MemoryStream tgmStream = new MemoryStream(TeleBase.CmdSize + TeleRequest.ResSize + wrapperData.Length))
            {
                byte[] serTeleHeader = base.Serialize();
                tgmStream.Write(serTeleHeader, 0, serTeleHeader.Length);
                tgmStream.Write(wrapperData, 0, wrapperData.Length);
                return tgmStream.ToArray();
            }
        }

        #endregion Explicit Telegram interface implementation

        private byte[] _serializationData;

        private DataContent m_Content;

        #region Constructor

        public TeleSetConfigReq(eTeleCmdCommon cmd, byte[] data)
            : base((ushort)cmd)
        {
            // Copies the caller's array, so later edits to it do not change the telegram. A null
            // argument throws NullReferenceException here.
            _serializationData = data.Clone() as byte[];
        }

        public TeleSetConfigReq(eTeleCmdCommon cmd, string xmlConfigData, string filename)
            : base((ushort)cmd)
        {
            // Content must exist before the next two lines write through it.
            m_Content = new DataContent();
            Content.XmlConfigData = xmlConfigData;
            Content.FilenameInZip = filename;
        }

        #endregion Constructor

        #region Inner Classes

        public class DataContent
        {
            /// <summary>
            /// Filename inside the compressed container
            /// </summary>
            public string FilenameInZip
            {
                get { return m_filename; }
                set { m_filename = value; }
            }

            /// <summary>
            /// XML configuration data
            /// </summary>
            public string XmlConfigData
            {
                get { return m_xmlConfigData; }
                set { m_xmlConfigData = value; }
            }

            #region Internal methods

            public byte[] Serialize()
            {
                // Compresses again on each call, so changes to XmlConfigData or FilenameInZip made
                // before Serialize are picked up.
                return Telnelin.Compress.SharpZip.CompressData(m_xmlConfigData, m_filename, _passwordConfigData);
            }

            #endregion Internal methods

            #region Private fields

            private const string _passwordConfigData = "<config-password>";

            private string m_filename = string.Empty;
            private string m_xmlConfigData = string.Empty;

            #endregion Private fields
        }

        #endregion Inner Classes
    }
}
