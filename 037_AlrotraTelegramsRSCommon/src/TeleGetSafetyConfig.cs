using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// public request 'get safety configuration'
    /// </summary>
    public class TeleGetSafetyConfigReq : TeleRequest
    {
        /// <summary>
        /// Request carries only the command code; the reply arrives as TeleGetSafetyConfigRes.
        /// </summary>
        public TeleGetSafetyConfigReq()
            : base((ushort)eTeleCmdCommon.GetSafetyConfigReq)
        { }
    }

    /// <summary>
    /// public response 'get safety configuration'
    /// </summary>
    public class TeleGetSafetyConfigRes : TeleGetConfigRes
    {
        #region Constructor

        /// <summary>
        /// Reuses the shared compressed-config parsing, checked against the safety-config response
        /// code.
        /// </summary>
        public TeleGetSafetyConfigRes()
            : base(eTeleCmdCommon.GetSafetyConfigRes)
        { }

        #endregion Constructor
    }
}
