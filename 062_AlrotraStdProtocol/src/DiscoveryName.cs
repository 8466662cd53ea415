using System.Linq;

namespace Alrotra.StdProtocol
{
    /// <summary>
    /// This class contains the names which are used from a device that implements the Alrotra.StdProt protocol
    /// </summary>
    public static class DiscoveryName
    {
        /// <summary>
        /// This is the name which is used for discovery. It has to be set as service name during the service registry.
        /// </summary>
        /// <remarks>The resolve of this name has to be initialized with PTR.</remarks>
        public static readonly string SERVICE_NAME = "_le_std_prot";

        /// <summary>
        /// This name is used for the bluetooth service discovery. It has to be set as service name.
        /// </summary>
        public static readonly string BT_SERVICE_NAME = "_le_std";
    }
}
