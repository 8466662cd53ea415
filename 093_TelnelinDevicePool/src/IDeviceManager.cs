/*
 * Contracts for finding managed devices by an alias device, by an oem, family and type triple, or
 * by an id with a byte value. The second manager adds plural and version-aware lookups. A managed
 * device can reject an id and value pair and build descriptions by id.
 */
using System.Collections.Generic;

namespace Telnelin.DevicePool
{
    public interface IDeviceManager
    {
        /// <summary>
        ///   File name of the xml device content.
        /// </summary>
        string DeviceFile { get; set; }

        IManagedDevice GetDevice(XmlDevice xmlDevice);

        IManagedDevice GetDevice(string oemId, string deviceFamily, string deviceType);

        IManagedDevice GetDevice(string id, byte[] value);


    }

    public interface IDeviceManager2 : IDeviceManager
    {    
        IManagedDevice2[] GetDevices();

        IManagedDevice2[] GetDevices(XmlDevice xmlDevice);

        IManagedDevice2[] GetDevices(string oemId, string deviceFamily, string deviceType);

        IManagedDevice2[] GetDevices(string id, byte[] value);

        /// <summary>
        /// Adds an explicit version string to the lookups; XmlManagedDevice defaults its version to
        /// "1.0".
        /// </summary>
        IManagedDevice2 GetDevice(XmlDevice xmlDevice, string deviceVersion);

        IManagedDevice2 GetDevice(string oemId, string deviceFamily, string deviceType, string deviceVersion);

        IManagedDevice2 GetDevice(string id, byte[] value, string deviceVersion);

        /// <summary>
        /// The caller names no version here; implementers decide which one counts as latest.
        /// </summary>
        IManagedDevice2 GetLatestDevice(XmlDevice xmlDevice);

        IManagedDevice2 GetLatestDevice(string oemId, string deviceFamily, string deviceType);

        IManagedDevice2 GetLatestDevice(string id, byte[] value);

    }

    public interface IManagedDevice
    {
        string OemId { get; }

        string DeviceFamily { get; }

        string DeviceType { get; }

        bool IsRejected(string id, byte[] value);

        IDescription CreateDescription(string id);
    }

    public interface IManagedDevice2 : IManagedDevice
    {
        string DeviceVersion { get; }

        /// <summary>
        /// Gives the description names that HasDescription can be tested against.
        /// </summary>
        IEnumerable<string> GetDescriptions();

        bool HasDescription(string description);
    }
}
