#region Using Directives

using System;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Collections.Generic;
using Telnelin.Xml;
using Telnelin.Xml.Resources;

#endregion

namespace Telnelin.DevicePool
{
    /// <summary>
    ///   Represents the data type of an alias tag.
    /// </summary>
    [Flags]
    public enum XmlAliasDataType : uint
    {
        /// <summary>
        ///   Unknown format.
        ///   <para>Is rendered as string.</para>
        /// </summary>
        Unknown = 0x00000000,

        /// <summary>
        ///   Value contains a resource id.
        /// </summary>
        Resource = 0x00000002,

        /// <summary>
        ///   Tag value contains a normal text.
        /// </summary>
        [XmlEnum("Text")] Text = 0x00000004,

        /// <summary>
        ///   Tag value contains a number.
        /// </summary>
        [XmlEnum("Number")] Number = 0x00000008,

        /// <summary>
        ///   Tag value contains a boolean. (True/False)
        /// </summary>
        [XmlEnum("Bool")] Bool = 0x00000010,

        /// <summary>
        ///   Selects the text by resource id.
        /// </summary>
        [XmlEnum("TextResource")] TextResource = Resource | Text,

        /// <summary>
        ///   Selects the number by resource id.
        /// </summary>
        [XmlEnum("NumberResource")] NumberResource = Resource | Number
    }

    /// <summary>
    ///   Alias - a name for a number by OemId and Tag.
    /// </summary>
    public abstract class XmlAliasBase : Common.Collection.IIdentifyable
    {
        /// <summary>
        ///   Builds a unique key of an alias entry.
        /// </summary>
        /// <param name = "oemId">OemId</param>
        /// <param name = "valueId">Id</param>
        /// <returns>Unique key</returns>
        public static string CreateId(string oemId, string valueId)
        {
            // The key is the hash of the plain concatenation, so ("ab","c") and ("a","bc") map to
            // the same key, and distinct pairs may also collide on the hash.
            return (oemId + valueId).GetHashCode().ToString();
        }
        /// <summary>
        ///   Oem ID
        /// </summary>
        [XmlAttribute("oemId", DataType = "string")]
        public string OemId { get; set; }

        /// <summary>
        ///   Tag or aliasId.
        /// </summary>
        [XmlAttribute("valueId", DataType = "string")]
        public string ValueId { get; set; }

        /// <summary>
        ///   Returns a unique identifier.
        /// </summary>
        public string ID
        {
            // Computed on every read from the current OemId and ValueId, so the key changes
            // whenever either property is reassigned.
            get
            {
                return CreateId(OemId, ValueId);
            }
        }
    }

    /// <summary>
    ///   Alias - a name for a number by OemId and Tag.
    /// </summary>
    public class XmlAlias : XmlAliasBase
    {
        /// <summary>
        ///   Tag or aliasId text resource id.
        /// </summary>
        [XmlAttribute("textId", DataType = "string")]
        public string TextId { get; set; }

        /// <summary>
        ///   Defines the data type of a tag.
        /// </summary>
        [XmlAttribute("dataType")]
        public XmlAliasDataType DataType { get; set; }

        /// <summary>
        ///   String format of a tag value.
        /// </summary>
        [XmlAttribute("format", DataType = "string")]
        public string Format { get; set; }

        /// <summary>
        ///   Serialized access to the Tags list.
        /// </summary>
        [XmlAttribute("tags", DataType = "string")]
        public string RawTags
        {
            get
            {
                // Tags is joined with commas, so a tag that itself contains a comma splits into
                // two tags when read back.
                return string.Join(",", Tags.ToArray());
            }
            set
            {
                // The old list is cleared first so that setting the attribute replaces the tags
                // instead of appending to them; a null value throws on Split after the clear.
                Tags.Clear();
                Tags.AddRange(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        /// <summary>
        ///   List of tags.
        /// </summary>
        [XmlIgnore]
        public List<string> Tags = new List<string>();
    }

    /// <summary>
    ///   Device - contains a list of alias entries.
    /// </summary>
    [XmlRoot("Device")]
    public class XmlDevice
    {
        /// <summary>
        /// Built lazily on the first FastFind and never rebuilt, so changes to Alias made after
        /// that first call are not seen by the lookup.
        /// </summary>
        private IDictionary<string, XmlAliasValue> m_FastFind;

        /// <summary>
        ///   Device family name. (e.g. board name)
        /// </summary>
        [XmlAttribute("deviceFamily", DataType = "string")]
        public string DeviceFamily { get; set; }

        /// <summary>
        ///   Device type of a specific device.
        /// </summary>
        [XmlAttribute("deviceType", DataType = "string")]
        public string DeviceType { get; set; }

        /// <summary>
        ///   Aliases of a device.
        /// </summary>
        [XmlElement("Alias")]
        public XmlAliasValue[] Alias{ get; set; }

        /// <summary>
        /// Returns null when no alias matches the oem and tag key.
        /// </summary>
        public XmlAliasValue FastFind(string oemId, string tag)
        {
            if (m_FastFind == null)
                m_FastFind = Common.Collection.Dictionaries.ToDictionary(Alias);

            XmlAliasValue value;
            if (m_FastFind.TryGetValue(XmlAliasBase.CreateId(oemId, tag), out value))
                return value;
            return null;
        }

        public IEnumerable<XmlAliasValue> FindAll(string tag)
        {
            // Compares ValueId only, across all oems; a null ValueId on any alias throws here.
            return Alias.Where(alias => alias.ValueId.Equals(tag)).ToArray();
        }
    }

    /// <summary>
    ///   Key/Value list. Represents a list of tag values.
    /// </summary>
    public class XmlAliasValue : XmlAliasBase
    {
        /// <summary>
        ///   Tag value.
        /// </summary>
        [XmlText(DataType = "string")]
        public string Value{ get; set; }
    }

    /// <summary>
    ///   AliasManager
    /// </summary>
    [XmlRoot("AliasManager")]
    public class XmlAliasManager : IXIncludeable
    {
        /// <summary>
        /// Built lazily from Alias on the first lookup and kept afterwards, so the alias
        /// definitions must be complete before the first formatting call.
        /// </summary>
        private IDictionary<string, XmlAlias> m_FastFind;
        public XmlAliasManager()
        {
            ContentVersion = "0.1";
        }

        /// <summary>
        ///   Version of the root element.
        /// </summary>
        [XmlAttribute("version", DataType = "string")]
        public string Version;

        /// <summary>
        ///   Version of the content.
        /// </summary>
        [XmlElement("ContentVersion", DataType = "string")]
        public string ContentVersion { get; set; }

        /// <summary>
        ///   Managed resources.
        /// </summary>
        [XmlElement("Resources", typeof(XmlResource))]
        public XmlResource Resources;

        /// <summary>
        /// Device list of the alias content, each holding the per-oem alias values.
        /// </summary>
        [XmlArray("Devices"), XmlArrayItem("Device")]
        public XmlDevice[] Device;

        /// <summary>
        ///   List of alias definitions.
        /// </summary>
        [XmlArray("Aliases"), XmlArrayItem("Alias")]
        public XmlAlias[] Alias;

        /// <summary>
        /// Formats a stored alias value using its own oem and value id.
        /// </summary>
        public object GetFormattedValue(CultureInfo culture, XmlAliasValue xmlAliasValue)
        {
            return GetFormattedValue(culture, xmlAliasValue.OemId, xmlAliasValue.ValueId, xmlAliasValue.Value);
        }

        /// <summary>
        ///   Returns the render string of a tag.
        /// </summary>
        /// <param name = "culture">Client language</param>
        /// <param name = "oemId">Oem</param>
        /// <param name = "valueId">Value</param>
        /// <param name = "value">Value</param>
        /// <returns>Formatted tag value.</returns>
        public object GetFormattedValue(CultureInfo culture, string oemId, string valueId, string value)
        {
            // Alias call to decode Tag for OemId
            object o = null;
            // Holds the raw value, or for resource types the text the value names in the culture's
            // resources.
            string focusedValue;
            // Find the alias definition
            var alias = FastFind(oemId, valueId);
            if (alias == null)
                return o;
                
            // Test, if it is a resource tag
            if ((alias.DataType&XmlAliasDataType.Resource) == XmlAliasDataType.Resource)
            {
                // Look up the resource text
                focusedValue = Resources.FastFind(culture).FastFind(value);
            }
            else
                focusedValue = value;

            // Test, if it is a text
            if ((alias.DataType&XmlAliasDataType.Text) == XmlAliasDataType.Text)
            {
                // Format receives the text as argument {0}; without a format the text is returned
                // unchanged.
                o = string.IsNullOrEmpty(alias.Format) ? focusedValue : string.Format(alias.Format, focusedValue);
            }
            else
                // Test, if it is a number
                if ((alias.DataType&XmlAliasDataType.Number) == XmlAliasDataType.Number)
                {
                    // The value is always parsed with the invariant culture, so "1.5" reads the
                    // same on every machine; only the output uses the client culture.
                    try
                    {
                        o = string.IsNullOrEmpty(alias.Format)
                                ? focusedValue
                                : string.Format(culture, alias.Format,
                                                Convert.ToDouble(focusedValue, CultureInfo.InvariantCulture));
                    }
                    catch (NotSupportedException)
                    {
                        // If this exception occured, we have to fallback to the invariant culture.
                        // The invariant culture has the proper formatter to support all numeric formats.
                        o = string.IsNullOrEmpty(alias.Format)
                                ? focusedValue
                                : string.Format(CultureInfo.InvariantCulture, alias.Format,
                                                Convert.ToDouble(focusedValue, CultureInfo.InvariantCulture));
                    }
                }
            else
                if ((alias.DataType&XmlAliasDataType.Bool) == XmlAliasDataType.Bool)
                {
                    // Uses the raw value, not the resource lookup, so Bool is read from the stored
                    // text itself.
                    o = Convert.ToBoolean(value);
                }

            // Stays null when the data type has none of the Text, Number or Bool bits, for example
            // Unknown or Resource alone.
            return o;
        }

        /// <summary>
        /// Returns null for an unknown oem and tag pair.
        /// </summary>
        public XmlAlias FastFind(string oemId, string tag)
        {
            if (m_FastFind == null)
                m_FastFind = Common.Collection.Dictionaries.ToDictionary(Alias);

            XmlAlias xmlAlias;
            if (!m_FastFind.TryGetValue(XmlAliasBase.CreateId(oemId, tag), out xmlAlias))
                return null;
            return xmlAlias;
        }

        #region Implementation of IXIncludeable

        /// <summary>
        /// Resolves the resource references against the path of the main file.
        /// </summary>
        public void ApplyBaseUri(string mainPath)
        {
            XmlResources.ApplyBaseUri(Resources, mainPath);
        }

        public XIncludeItem[] TransformToXInclude()
        {
            return XmlResources.TransformToXInclude(Resources);
        }

        #endregion
    }

    /// <summary>
    ///   Selects a subset of device tags.
    /// </summary>
    public interface IAliasSelector
    {
        /// <summary>
        ///   The UICulture for formatting tag values.
        /// </summary>
        CultureInfo Language { get; set; }

        /// <summary>
        ///   File name of the xml alias content.
        /// </summary>
        string AliasFile { get; set; }

        /// <summary>
        ///   Returns a subset of supported oems in the system.
        /// </summary>
        string[] Oems { get; }

        /// <summary>
        ///   Selected Oem
        /// </summary>
        string Oem { get; }

        /// <summary>
        ///   Returns all devices for the preselected <see cref = "Oem" />.
        /// </summary>
        /// <returns>List of devices from the preselected device type.</returns>
        IEnumerable<XmlDevice> All();

        /// <summary>
        /// Filters the devices by a single tag and value pair.
        /// </summary>
        IEnumerable<XmlDevice> Filter(IEnumerable<XmlDevice> devices, string valueId, string value);

        /// <summary>
        /// Filters the devices by several tag and value pairs.
        /// </summary>
        IEnumerable<XmlDevice> Filter(IEnumerable<XmlDevice> devices,
                                      IEnumerable<KeyValuePair<string, string>> filters);

        /// <param name="devices">Сonsidered devices</param>
        /// <param name="table">The table to fill the data.</param>
        System.Data.DataRow[] GetRows(IEnumerable<XmlDevice> devices, Common.Data.CustomRowDataTable table);

        /// <param name="valueId">Tag or Alias</param>
        I18N.NamedObject GetNamedObject(IEnumerable<XmlDevice> devices, string valueId);

        /// <param name="valueId">Tag or Alias</param>
        I18N.NamedObject GetNamedObject(XmlDevice device, string valueId);

        /// <summary>
        /// Builds one named object per tag for the given devices.
        /// </summary>
        I18N.NamedObject[] GetNamedObjects(IEnumerable<XmlDevice> devices, string[] tags);

        /// <summary>
        /// Builds named objects for the values of valueId, restricted to the given tags.
        /// </summary>
        I18N.NamedObject[] GetNamedObjectValues(IEnumerable<XmlDevice> devices, string valueId, string[] tags);

        /// <summary>
        /// Looks up one device by its family and type.
        /// </summary>
        XmlDevice GetDevice(string deviceFamily, string deviceType);

        /// <param name="valueId">Tag or Alias</param>
        object GetFormattedValue(XmlDevice xmlDevice, string valueId);
    }
}
