/*
 * Holds a device type and a device version as plain strings, serialized as the XML attributes
 * device_type and device_version.
 */
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    public class DeviceInfo
    {
        #region DataMembers

        string deviceType;

        string deviceVersion;

        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; both fields stay null until
        /// they are set.
        /// </summary>
        public DeviceInfo()
        {
        }

        #region Properties

        [XmlAttribute("device_type")]
        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        [XmlAttribute("device_version")]
        public string DeviceVersion
        {
            get { return deviceVersion; }
            set { deviceVersion = value; }
        }

        #endregion
    }
}
