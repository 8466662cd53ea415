/*
 * Models the I&M zero parameter XML: the ImParameter root holds one Im0PnBox element with eight
 * children, each carrying a text value. CreateByDefaults fills four of them with fixed values and
 * leaves the other four as empty strings.
 */
using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    [XmlRoot("ImParameter")]
	public class XmlIMZeroConfigData 
	{
        public XmlIMZeroConfigData()
        {
            // Every XmlValue is created here, so nested initializers and serializing a fresh
            // object never meet a null child.
            Im0Scanner = new XmlIm0()
            {
                ManufacturerId = new XmlValue(),
                OrderId = new XmlValue(),
                SerialNumber = new XmlValue(),
                HardwareRevision = new XmlValue(),
                ProfileId = new XmlValue(),
                ProfileSpecificType = new XmlValue(),
                ImVersion = new XmlValue(),
                ImSupported = new XmlValue()
            };
        }

        /// <summary>
        /// Creates an I&amp;M parameter object with predefined contents
        /// </summary>
        /// <returns>I&amp;M parameter object</returns>
        public static XmlIMZeroConfigData CreateByDefaults()
        {
            // The nested initializer sets Value on the objects the constructor created instead of
            // replacing them. ManufacturerId, OrderId, SerialNumber and HardwareRevision keep
            // their empty strings.
            return new XmlIMZeroConfigData()
            {
                Im0Scanner =
                {
                    ProfileId = {Value="0"},
                    ProfileSpecificType = {Value="0"},
                    ImVersion = {Value="258"},
                    ImSupported = {Value="30"}
                }
            };            
        }

        /// <summary>
        /// The field name and the element name differ: the serializer reads and writes this field
        /// as Im0PnBox.
        /// </summary>
        [XmlElement("Im0PnBox")]
        public XmlIm0 Im0Scanner;
	}

    public class XmlIm0
    {
        [XmlElement("ManufacturerId")]
        public XmlValue ManufacturerId { get; set; }
        [XmlElement("OrderId")]
        public XmlValue OrderId { get; set; }
        [XmlElement("SerialNumber")]
        public XmlValue SerialNumber { get; set; }
        [XmlElement("HardwareRevision")]
        public XmlValue HardwareRevision { get; set; }
        [XmlElement("ProfileId")]
        public XmlValue ProfileId { get; set; }
        [XmlElement("ProfileSpecificType")]
        public XmlValue ProfileSpecificType { get; set; }
        [XmlElement("ImVersion")]
        public XmlValue ImVersion { get; set; }
        [XmlElement("ImSupported")]
        public XmlValue ImSupported { get; set; }
     }

    public class XmlValue
    {
        public XmlValue()
        {
            Value = String.Empty;
        }

        /// <summary>
        /// XmlText makes the value the element's own text content, with no child element around it.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
