/*
 * Holds the string constants for the Comm parameter model. These are the C:1 root ID, the dotted
 * set IDs built from name:instance segments below it, and the item names and values for the BT,
 * TCP and USB settings. Every member is a compile-time constant, so its text is copied into the
 * code that uses it.
 */
using System.Xml.Serialization;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.ModelDesc
{
    public static class CommDescrModel
    {
        public const string Tag = "Comm";

        //ROOT
        public const string IdRoot = "C:1";
        //
        public const string IdBTModASet = "C:1.BTModASet:1";
        public const string IdTCPModASet = "C:1.TCPModASet:1";

        public const string Inactive = "inactive";

        public const string DevName = "DevName";
        public const string DevDesc = "DevDesc";

        #region BTMod

        public const string BTMod = "BTMod";
        public const string BTModA = "BTModA";
        public const string BTVisibility = "BTVisibility";
        /// <summary>
        /// Inquiry and FixIPAddress have values that start lowercase, unlike their constant names,
        /// so any exact-text match needs the lowercase form.
        /// </summary>
        public const string Inquiry = "inquiry";

        #endregion

        #region TCPMod

        public const string TCPMod = "TCPMod";
        //PN#M000453
        public const string IPSource = "IPSource";
        public const string DHCP = "DHCP";
        //PN#M000455
        public const string FixIPAddress = "fixIPAddress";

        public const string IPv4Set = "IPv4Set";
        public const string IPAddress = "IPAddress";
        public const string IPSubnetMask = "IPSubnetMask";
        //PN#M000451
        public const string IPGateWayAdr = "IPGateWayAdr";

        #endregion

        #region USB

        public const string IdUSBModASet = "C:1.USBModASet:1";
        public const string USBMod = "USBMod";

        #endregion 
    }
}
