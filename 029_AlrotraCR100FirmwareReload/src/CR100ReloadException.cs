/*
 * Carries an EReloadResult code alongside the usual exception message and inner exception. Each
 * constructor stores a code, NO_DEFINED_ERROR when none is given, and GetExceptionNumber returns
 * it.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;


namespace Alrotra.CR100.FirmwareReload
{
    [ComVisible(true)]
    [Serializable]
    public class CR100ReloadException : System.ApplicationException
    {
        private EReloadResult exceptionNumber;

        public CR100ReloadException()
        {
            this.exceptionNumber = EReloadResult.NO_DEFINED_ERROR;
        }

        public CR100ReloadException(EReloadResult exepionId)
        {
            this.exceptionNumber = exepionId;
        }

        public CR100ReloadException(EReloadResult exepionId, string message)
            : base(message)
        {
            this.exceptionNumber = exepionId;
        }

        /// <summary>
        /// The result code comes from the exepionId argument, not from anything stored in info.
        /// </summary>
        protected CR100ReloadException(
            EReloadResult exepionId,
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            this.exceptionNumber = exepionId;
        }

        public CR100ReloadException(EReloadResult exepionId, string message, System.Exception inner)
            : base(message, inner)
        {
            this.exceptionNumber = exepionId;
        }

        /// <summary>
        /// The code is only set in the constructors, so it stays fixed for the exception's
        /// lifetime.
        /// </summary>
        public EReloadResult GetExceptionNumber()
        {
            return this.exceptionNumber;
        }
    }
}
