/*
 * Indexes device description files by their guid attribute and loads the managed-device list from
 * DeviceFile. It then answers lookups of managed devices by OEM, family and type, by an
 * identifying byte value, or by an alias device. Initialize must run before any lookup, since it
 * fills m_DescriptionPaths and m_XmlDeviceManager. Lookups order matches by ascending version, so
 * the GetLatest variants take the last one and the versioned GetDevice overloads pick the newest
 * version not above the requested one. Every ManagedDevice created here receives this instance as
 * its description path cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Telnelin.Common.Utils;
using Telnelin.Xml;

namespace Telnelin.DevicePool
{
    public class DeviceManager : IDeviceManager2, IDeviceManager, IDescriptionPathCache
    {
        /// <summary>
        /// Maps a description guid to the file it was read from; filled in Initialize and read by
        /// ManagedDevice through GetDescriptionPath.
        /// </summary>
        private readonly Dictionary<string, string> m_DescriptionPaths = new Dictionary<string, string>();
        private string m_BaseDir;
        private XmlDeviceManager m_XmlDeviceManager;

        public DeviceManager()
        {
            DeviceFile = "DEVICES.XML";
        }

        public string DeviceFile { get; set; }

        public IManagedDevice GetDevice(XmlDevice xmlDevice)
        {
            return GetLatestDevice(xmlDevice);
        }

        public IManagedDevice2 GetLatestDevice(XmlDevice xmlDevice)
        {
            // GetDevices returns null when the alias device's aliases do not share exactly one
            // OEM. The empty array then makes the result null instead of throwing.
            return (GetDevices(xmlDevice) ?? new IManagedDevice2[0]).LastOrDefault();
        }

        public IManagedDevice GetDevice(string oemId, string deviceFamily, string deviceType)
        {
            return GetLatestDevice(oemId, deviceFamily, deviceType);
        }

        public IManagedDevice2 GetLatestDevice(string oemId, string deviceFamily, string deviceType)
        {
            return GetDevices(oemId, deviceFamily, deviceType).LastOrDefault();
        }

        public IManagedDevice GetDevice(string id, byte[] value)
        {
            return GetLatestDevice(id, value);
        }

        public IManagedDevice2 GetLatestDevice(string id, byte[] value)
        {
            return GetDevices(id, value).LastOrDefault();
        }

        public void Initialize(string baseDir)
        {
            m_BaseDir = baseDir;

            // Searches the Descriptions folder and all its subfolders; a file that fails to load
            // as XML is skipped.
            foreach (string file in Directory.GetFiles(Path.Combine(m_BaseDir, "Descriptions"), "*.xml", SearchOption.AllDirectories))
            {
                XDocument xDocument;
                try
                {
                    xDocument = XDocument.Load(file);
                }
                catch (Exception)
                {
                    continue;
                }

                // The explicit string cast yields null for a missing attribute, so files without a
                // guid are simply not indexed.
                string guid = (string)xDocument.Root.Attribute("guid");
                if (!string.IsNullOrEmpty(guid))
                {
                    // Dictionary.Add throws on a repeated guid; the rethrown exception names the
                    // second file that carries it.
                    try
                    {
                        m_DescriptionPaths.Add(guid, file);
                    }
                    catch (ArgumentException ex)
                    {
                        throw new ArgumentException(string.Format("Failed to add description ('{0}').", file), ex);
                    }
                }
            }

            m_XmlDeviceManager = XmlSerialization.Deserialize<XmlDeviceManager>(Path.Combine(m_BaseDir, DeviceFile));
            CheckDevices();
        }

        private void CheckDevices()
        {
            var hashCodes = new List<int>();
            foreach (var device in m_XmlDeviceManager.Device)
            {
                // The signature is the hash of the concatenated OEM, family, type and version. A
                // repeat stops initialization with an exception naming that device.
                int hashCode = (device.OemId + device.DeviceFamily + device.DeviceType + device.DeviceVersion).GetHashCode();
                if (hashCodes.Contains(hashCode))
                {
                    throw new Exception(string.Format("A device with the same signature was found (OemID: '{0}' | DeviceFamily: '{1}' | DeviceType: '{2}' | Version: '{3}').",
                        device.OemId, device.DeviceFamily, device.DeviceType, device.DeviceVersion));
                }
                hashCodes.Add(hashCode);
            }
        }

        public IManagedDevice2[] GetDevices()
        {
            IList<IManagedDevice2> result = new List<IManagedDevice2>();
            foreach (XmlManagedDevice managedDevice in m_XmlDeviceManager.Device)
            {
                result.Add(new ManagedDevice(this, managedDevice));
            }
            return result.ToArray();
        }

        public IManagedDevice2[] GetDevices(XmlDevice xmlDevice)
        {
            IEnumerable<string> oemIds = xmlDevice.Alias.Select(alias => alias.OemId).Distinct();
            // Only an alias device whose aliases all belong to one OEM can be mapped to managed
            // devices; otherwise the result is null.
            if (oemIds.Count() == 1)
            {
                return GetDevices(oemIds.First(), xmlDevice.DeviceFamily, xmlDevice.DeviceType);
            }
            return null;
        }

        public IManagedDevice2[] GetDevices(string oemId, string deviceFamily, string deviceType)
        {
            var managedDevices = m_XmlDeviceManager.Device
                .Where(device => device.OemId == oemId && device.DeviceFamily == deviceFamily && device.DeviceType == deviceType)
                .OrderBy(device => new Version(VersionTool.Rectify(device.DeviceVersion)))
                .Select(device => new ManagedDevice(this, device))
                .ToArray();

            return managedDevices;
        }

        public IManagedDevice2[] GetDevices(string id, byte[] value)
        {
            // A device matches when one of its Identify entries has this id and its value,
            // converted to bytes according to its DataType, equals value byte for byte. Devices
            // without Identify entries never match.
            var managedDevices = m_XmlDeviceManager.Device
                .Where(device => device.Identify != null && device.Identify.Any(entry => entry.Id == id && value.SequenceEqual(XmlEntries.ConvertToByteArray(entry.Value, entry.DataType))))
                .OrderBy(device => new Version(VersionTool.Rectify(device.DeviceVersion)))
                .Select(device => new ManagedDevice(this, device))
                .ToArray();

            return managedDevices;
        }

        public IManagedDevice2 GetDevice(XmlDevice xmlDevice, string deviceVersion)
        {
            return PrepareResult((GetDevices(xmlDevice) ?? new IManagedDevice2[0]).Select(device => device), deviceVersion, string.Format("(DeviceFamily: '{0}' | DeviceType: '{1}').", xmlDevice.DeviceFamily, xmlDevice.DeviceType));
        }

        public IManagedDevice2 GetDevice(string oemId, string deviceFamily, string deviceType, string deviceVersion)
        {
            return PrepareResult(GetDevices(oemId, deviceFamily, deviceType).Select(device => device), deviceVersion, string.Format("(OemID: '{0}' | DeviceFamily: '{1}' | DeviceType: '{2}').", oemId, deviceFamily, deviceType));
        }

        public IManagedDevice2 GetDevice(string id, byte[] value, string deviceVersion)
        {
            return PrepareResult(GetDevices(id, value).Select(device => device), deviceVersion, Conversion.BinaryToHexString(value));
        }

        /// <summary>
        /// Keeps versions at or below the requested one and returns the highest, or null. Example:
        /// with 1.0, 1.2 and 2.0 available, a request for 1.5 gives 1.2. A requested version with
        /// major 0 accepts all, giving 2.0.
        /// </summary>
        private IManagedDevice2 PrepareResult(IEnumerable<IManagedDevice2> managedDevices, string deviceVersion, string ident)
        {
            return managedDevices.Where(devices => new Version(VersionTool.Rectify(deviceVersion)) >= new Version(VersionTool.Rectify(devices.DeviceVersion))
                                                   || new Version(VersionTool.Rectify(deviceVersion)).Major == 0)
                .OrderBy(devices => new Version(VersionTool.Rectify(devices.DeviceVersion)))
                .LastOrDefault();
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for a guid that Initialize did not index.
        /// </summary>
        public string GetDescriptionPath(string guid)
        {
            return m_DescriptionPaths[guid];
        }
    }
}
