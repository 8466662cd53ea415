/*
 * Defines XmlSerializer layouts for an MC6040 configuration file: a base with version, display
 * time, raw time and Crc, a Configuration root holding named Parameter values, and a name comparer
 * for sorting them.
 */
using System;
using System.Xml.Serialization;

using Telnelin.Interop;

namespace Alrotra.MC6040.Serialized
{
    public abstract class XmlMC6040BaseConfigLayout
    {
        [XmlAttribute("version", typeof(string))]
        public string Version;

        [XmlElement("ConfigTimeDisplay", typeof(string))]
        public string ConfigTimeDisplay;

        [XmlElement("ConfigTime", typeof(long))]
        public Int64 RawConfigTime;

        /// <summary>
        /// Excluded from serialization, so only the tick count in RawConfigTime is written; reading
        /// back yields a DateTime with Kind Unspecified.
        /// </summary>
        [XmlIgnore]
        public DateTime ConfigTime
        {
            get
            {
                return new DateTime(this.RawConfigTime);
            }
            set
            {
                this.RawConfigTime = value.Ticks;
            }
        }

        [XmlElement("Crc", typeof(string))]
        public String Crc = "";

        public abstract bool IsSignatureUsed();
    }

    [XmlRoot("Configuration")]
    public class XmlMC6040ConfigLayout: XmlMC6040BaseConfigLayout
    {
        /// <summary>
        /// Items are typed as XmlMC6040Parameter, so each Parameter element is read with its name
        /// and Value.
        /// </summary>
        [XmlElement("Parameter")]
        public XmlMC6040Parameter[] Parameter;

        public override bool IsSignatureUsed()
        {
            return false;
        }
    }


    public class XmlMC6040Parameter
    {
        [XmlAttribute("name", typeof(string))]
        public string Name;

        [XmlElement("Value", typeof(string))]
        public string Value;

        /// <summary>
        /// Static with two arguments so it fits Comparison&lt;T&gt;, for example for Array.Sort;
        /// the comparison is culture-sensitive and a null Name on p1 throws.
        /// </summary>
        public static int CompareTo(XmlMC6040Parameter p1, XmlMC6040Parameter p2)
        {
            return p1.Name.CompareTo(p2.Name);
        }
    }
}
