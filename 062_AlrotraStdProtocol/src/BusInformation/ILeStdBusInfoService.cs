using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Interface for device profile services.
    /// </summary>
    public interface ILeStdBusInfoService
    {
        /// <summary>
        /// Dirty bit of a profile to detect changes.
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// The LeStdComConfig part of the bus profile.
        /// </summary>
        LeStdComConfig LeStdComConfig { get; set; }

        /// <summary>
        /// The TypeIdentificaiton part of the bus profile.
        /// </summary>
        TypeIdentification TypeIdentification { get; set; }

        /// <summary>
        /// The DeviceInformation part of the bus profile.
        /// </summary>
        DeviceInformation DeviceInformation { get; set; }
    }
}
