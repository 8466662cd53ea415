/*
 * Identification request and its generic response. The request does not override Serialize, so it
 * adds no payload of its own. The response is parameterized by the CIdentParams subclass the
 * caller expects, such as IdentParamsRsl200 or IdentParamsRsl400.
 */
using System.Xml.Serialization;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// RslConfig telegram.
    /// </summary>
    public class TeleIdentParameterReq : TeleRequest
    {
        public TeleIdentParameterReq()
            : base((ushort)eTeleCmdCommon.IdentParamsReq)
        { }
    }

    public class TeleIdentParameterRes<T> : TeleResponse where T : CIdentParams, new()
    {
        #region Public properties

        public T Content
        {
            get { return m_xmlContent; }
        }

        #endregion Public properties

        #region Constructor

        public TeleIdentParameterRes()
            : base((ushort)eTeleCmdCommon.IdentParamsRes)
        { }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        /// <summary>
        /// Passes the whole telegram to the inherited DeserializeCompressedXmlData&lt;T&gt;.
        /// Content stays null until this runs.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = DeserializeCompressedXmlData<T>(data);
        }

        #endregion Explicit Telegram interface implementation

        private T m_xmlContent;
    }
}
