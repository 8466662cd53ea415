using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Parameter identifiers of the RS4 domain pncomm model
    /// </summary>
    public static class PnCommDescrModel
    {
        /// <summary>
        /// tag for environment XML configuration file, for parameter identification
        /// </summary>
        public const string Tag = "PnComm";

        /// <summary>
        /// The root parameter sit instance 1
        /// </summary>
        public const string IdRoot = "PnC:1";

        /// <summary>
        /// The profinet alarm module set instance 1
        /// </summary>
        public const string IdPnAlarmModASet = "PnC:1.PnAlarmModASet:1";

        /// <summary>
        /// The device name
        /// </summary>
        public const string PnDevName = "PnDevName";

        /// <summary>
        /// The device ip address
        /// </summary>
        public const string PnFAddress = "PnFAddress";

        /// <summary>
        /// The profinet alarm module
        /// </summary>
        public const string PnAlarmMod = "PnAlarmMod";

        /// <summary>
        /// The active setting
        /// </summary>
        public const string Active = "active";

        /// <summary>
        /// The inactive setting
        /// </summary>
        public const string Inactive = "inactive";
    }
}
