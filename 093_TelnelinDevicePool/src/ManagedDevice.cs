/*
 * Wraps one managed-device record from the device list and exposes its identity. Its reject
 * entries and description entries are turned into dictionaries once, in the constructor.
 * CreateDescription loads a description's layout file through the path cache supplied by
 * DeviceManager. For protectable layouts it checks a checksum before wrapping the layout in a
 * Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;
using Telnelin.Xml;

namespace Telnelin.DevicePool
{
    internal class ManagedDevice : IManagedDevice2, IManagedDevice
    {
        private readonly XmlManagedDevice m_ManagedDevice;
        private readonly IDescriptionPathCache m_DescriptionPathCache;
        /// <summary>
        /// Stays an empty dictionary when the record has no Reject list, so IsRejected then returns
        /// false.
        /// </summary>
        private readonly IDictionary<string, XmlEntry> m_Rejects = new Dictionary<string, XmlEntry>();
        private readonly IDictionary<string, XmlDeviceDescription> m_Descriptions = new Dictionary<string, XmlDeviceDescription>();

        protected internal ManagedDevice(IDescriptionPathCache descriptionPathCache, XmlManagedDevice managedDevice)
        {
            m_DescriptionPathCache = descriptionPathCache;
            m_ManagedDevice = managedDevice;

            if (m_ManagedDevice.Reject != null)
            {
                m_Rejects = Dictionaries.ToDictionary(m_ManagedDevice.Reject);
            }

            m_Descriptions = Dictionaries.ToDictionary(m_ManagedDevice.Description);
        }

        public string OemId
        {
            get { return m_ManagedDevice.OemId; }
        }

        public string DeviceFamily
        {
            get { return m_ManagedDevice.DeviceFamily; }
        }

        public string DeviceType
        {
            get { return m_ManagedDevice.DeviceType; }
        }

        public string DeviceVersion
        {
            get { return m_ManagedDevice.DeviceVersion; }
        }

        public IEnumerable<string> GetDescriptions()
        {
            return m_Descriptions.Keys;
        }

        public bool HasDescription(string description)
        {
            return m_Descriptions.ContainsKey(description);
        }

        /// <summary>
        /// True only when a reject entry exists for id and its value, converted according to its
        /// DataType, equals value byte for byte.
        /// </summary>
        public bool IsRejected(string id, byte[] value)
        {
            XmlEntry xmlEntry;
            if (m_Rejects != null && (m_Rejects.TryGetValue(id, out xmlEntry) && value.SequenceEqual(XmlEntries.ConvertToByteArray(xmlEntry.Value, xmlEntry.DataType))))
            {
                return true;
            }
            return false;
        }

        public IDescription CreateDescription(string id)
        {
            XmlDeviceDescription xmlDeviceDescription;
            if (m_Descriptions.TryGetValue(id, out xmlDeviceDescription))
            {
                // The layout class is named in the device entry, and the file is located by the
                // description guid through the path cache.
                Type type = AssemblyTool.GetTypeForClassName(xmlDeviceDescription.LayoutType);
                object layout = XmlSerialization.Deserialize(m_DescriptionPathCache.GetDescriptionPath(xmlDeviceDescription.Guid), type);

                // Protectable layouts require a checksum in the device entry that equals the
                // layout's own checksum; a missing or different checksum throws SecurityException.
                if (typeof(IProtectableXml).IsInstanceOfType(layout))
                {
                    if (Arrays.IsNullOrEmpty(xmlDeviceDescription.Checksum))
                    {
                        throw new SecurityException(string.Format("Missing checksum for description. Hint: {0}, {1}", DeviceType, id));
                    }

                    if (!((IProtectableXml)layout).Checksum.SequenceEqual(xmlDeviceDescription.Checksum))
                    {
                        throw new SecurityException(string.Format("Corrupted description. Hint: {0}, {1}", DeviceType, id));
                    }
                }

                return new Description(xmlDeviceDescription, layout);
            }

            // An id not listed among this device's descriptions yields null, not an exception.
            return null;
        }

        public override string ToString()
        {
            return "OEM: " + OemId + " | Family: " + DeviceFamily + " | Type: " + DeviceType + " | V: " + DeviceVersion;
        }
    }
}
