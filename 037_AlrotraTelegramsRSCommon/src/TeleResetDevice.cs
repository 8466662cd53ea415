/*
 * Request and response classes for resetting the device. Both only bind their command code,
 * ResetDeviceReq 0x0146 and ResetDeviceRes 0x0147, and add no content or serialization of their
 * own.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// public request 'reset device'
    /// </summary>
    public class TeleResetDeviceReq : TeleRequest
    {
        #region Constructor

        public TeleResetDeviceReq()
            : base((ushort)eTeleCmdCommon.ResetDeviceReq)
        {
        }

        #endregion Constructor
    }

    /// <summary>
    /// public response 'reset device'
    /// </summary>
    public class TeleResetDeviceRes : TeleResponse
    {
        #region Constructor

        public TeleResetDeviceRes()
            : base((ushort)eTeleCmdCommon.ResetDeviceRes)
        {
        }

        #endregion Constructor
    }
}
