namespace Telnelin.RS6045.DeviceIdentityService
{
    using System;
    using Telnelin.RS6045.DataModel;

    /// <summary>RS6000 device identity service message topics</summary>
    public class MsgIds
    {
        /// <summary>Helper class specifies CONNECT MetaData MessageId</summary>
        public class Connect
        {
            /// <summary>receive DeviceIdentityCmd</summary>
            public static UInt16 GetDeviceInfo = MessageIds.ConnectDeviceIdentityCmplgd;

            /// <summary>extract DeviceIdentityCmds</summary>
            public static UInt16 GetDeviceInfoCmd = MessageIds.ConnectDeviceIdentityCmd;

            /// <summary>receive DeviceIdentityCmplgdRsp</summary>
            public static UInt16 IdentifyRsp = MessageIds.ConnectDeviceIdentityCmplgdRsp;
        }
    }
}
