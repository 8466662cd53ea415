using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Parameter identifiers of the RS4 domain pnim model
    /// </summary>
    public static class PnImDescrModel
    {
        /// <summary>
        /// tag for environment XML configuration file, for parameter identification
        /// </summary>
        public const string Tag = "PnIm";

        /// <summary>
        /// The root parameter
        /// </summary>
        public const string IdRoot = "PnIm:1";

        /// <summary>
        /// The function of the sensor
        /// </summary>
        public const string IM1_Function = "IM1_Function";

        /// <summary>
        /// The installation location
        /// </summary>
        public const string IM1_Location = "IM1_Location";

        /// <summary>
        /// The date of installation
        /// </summary>
        public const string IM2_InstDate = "IM2_InstDate";

        /// <summary>
        /// A reserved date parameter
        /// </summary>
        public const string IM2_Reserved = "IM2_Reserved";

        /// <summary>
        /// The i&amp;m descriptor
        /// </summary>
        public const string IM3_Descriptor = "IM3_Descriptor";
    }
}
