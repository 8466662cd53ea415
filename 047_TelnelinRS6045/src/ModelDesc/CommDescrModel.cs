using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Parameter identifiers of the RS4 domain communication model
    /// </summary>
    public static class CommDescrModel
    {
        /// <summary>
        /// tag for environment XML configuration file, for parameter identification
        /// </summary>
        public const string Tag = "Comm";

        /// <summary>
        /// The root parameter set
        /// </summary>
        public const string IdRoot = "C:1";

        /// <summary>
        /// The bluetooth mod set
        /// </summary>
        public const string IdBTModASet = "C:1.BTModASet:1";

        /// <summary>
        /// The tcp mod set
        /// </summary>
        public const string IdTCPModASet = "C:1.TCPModASet:1";

        /// <summary>
        /// Setting parameter to a value of 0
        /// </summary>
        public const string Inactive = "inactive";

        /// <summary>
        /// The device name parameter
        /// </summary>
        public const string DevName = "DevName";

        /// <summary>
        /// The device description parameter
        /// </summary>
        public const string DevDesc = "DevDesc";

        /// <summary>
        /// The bluetooth mod parameter
        /// </summary>
        public const string BTMod = "BTMod";

        /// <summary>
        /// The bluetooth mod active set
        /// </summary>
        public const string BTModA = "BTModA";

        /// <summary>
        /// The bluetooth visibility parameter
        /// </summary>
        public const string BTVisibility = "BTVisibility";

        /// <summary>
        /// Setting the value of BTModA to 3
        /// </summary>
        public const string Inquiry = "inquiry";

        /// <summary>
        /// The tcp mod paremeter
        /// </summary>
        public const string TCPMod = "TCPMod";

        /// <summary>
        /// The ip address parameter
        /// </summary>
        public const string IPSource = "IPSource";

        /// <summary>
        /// Setting the value of IPSource to 0
        /// </summary>
        public const string DHCP = "DHCP";

        /// <summary>
        /// Setting the value of IPSource to 1
        /// </summary>
        public const string FixIPAddress = "fixIPAddress";

        /// <summary>
        /// The IPV4-Data set
        /// </summary>
        public const string IPv4Set = "IPv4Set";

        /// <summary>
        /// The ip addres of the IPV4-Data set
        /// </summary>
        public const string IPAddress = "IPAddress";

        /// <summary>
        /// The ip subnet mask of the IPV4-Data set
        /// </summary>
        public const string IPSubnetMask = "IPSubnetMask";

        /// <summary>
        /// The ip gateway address of the IPV4-Data set
        /// </summary>
        public const string IPGateWayAdr = "IPGateWayAdr";

        /// <summary>
        /// The usb mod set
        /// </summary>
        public const string IdUSBModASet = "C:1.USBModASet:1";

        /// <summary>
        /// The usb mod parameter
        /// </summary>
        public const string USBMod = "USBMod";
    }
}
