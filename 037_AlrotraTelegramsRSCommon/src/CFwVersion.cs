/*
 * Holds a firmware version read from XML as numeric major and minor parts, a textual build and a
 * free version string.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    public class CFwVersion
    {
        public CFwVersion()
        {
            VersionString = string.Empty;
            BuildVersion = "0";
            MinorVersion = 0;
            MajorVersion = 0;
        }

        [XmlElement("Major")]
        public uint MajorVersion { get; set; }
        [XmlElement("Minor")]
        public uint MinorVersion { get; set; }
        [XmlElement("Build")]
        public string BuildVersion { get; set; }
        [XmlElement("String")]
        public string VersionString { get; set; }

        /// <summary>
        /// Not serialized; gives only major and minor, e.g. 3 and 12 give "3.12", and the build is
        /// left out.
        /// </summary>
        [XmlIgnore]
        public string MajorMinorVersion 
        {
            get { return this.MajorVersion.ToString() + "." + this.MinorVersion.ToString(); }
        }
    }
}
