using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// public request 'get misc configuration'
    /// </summary>
    public class TeleGetMiscConfigReq : TeleRequest
    {
        /// <summary>
        /// Request carries only the command code; the reply arrives as TeleGetMiscConfigRes.
        /// </summary>
        public TeleGetMiscConfigReq()
            : base((ushort)eTeleCmdCommon.GetMiscConfigReq)
        { }
    }

    /// <summary>
    /// public response 'get misc configuration'
    /// </summary>
    public class TeleGetMiscConfigRes : TeleGetConfigRes
    {
        #region Constructor

        /// <summary>
        /// Reuses the shared compressed-config parsing, checked against the misc-config response
        /// code.
        /// </summary>
        public TeleGetMiscConfigRes()
            : base(eTeleCmdCommon.GetMiscConfigRes)
        { }

        #endregion Constructor
    }
}
