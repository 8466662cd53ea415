using System;
using System.Text;
using System.Xml.Serialization;
using Telnelin.Common.Collection;

namespace Telnelin.DevicePool
{
    /// <summary>
    ///    Represents a value system for identificating
    /// </summary>
    public class XmlEntry : IIdentifyable
    {
        #region Implementation of IIdentifyable

        /// <summary>
        ///   Key
        /// </summary>
        public string ID
        {
            get
            {
                return Id;
            }
        }

        #endregion

        /// <summary>
        ///   Id
        /// </summary>
        [XmlAttribute("id", DataType = "string")]
        public string Id;

        /// <summary>
        ///   Data Type of the value
        /// </summary>
        [XmlAttribute("dataType")]
        public XmlEntryType DataType;

        /// <summary>
        ///   String of the IdentifyValue.
        /// </summary>
        [XmlText(DataType = "string")]
        public string Value;
    }

    /// <summary>
    ///    Represents the different entry data types.
    ///    <remarks>
    ///       The data must be converted in a byte array, see the xml content file.
    /// </remarks>
    /// </summary>
    public enum XmlEntryType
    {
        /// <summary>
        ///   Text in the Unicode (UTF8) format.
        /// </summary>
        [XmlEnum("Text")] Text,

        /// <summary>
        ///   Binary representation of an integer number.
        /// </summary>
        [XmlEnum("Integer")] Integer,

        /// <summary>
        ///   Binary representation of an base64 string.
        /// </summary>
        [XmlEnum("Base64")] Base64,
    }


    /// <summary>
    ///    Extends the XmlDeviceIdentifyEntry
    /// </summary>
    public static class XmlEntries
    {
        /// <summary>
        /// Returns null for an entry type not covered below; bad Base64 or integer text throws.
        /// </summary>
        public static byte[] ConvertToByteArray(this string data, XmlEntryType entryType)
        {
            byte[] dataArray = null;
            switch (entryType)
            {
                case XmlEntryType.Text:
                    dataArray = Encoding.UTF8.GetBytes(data);
                    break;
                case XmlEntryType.Base64:
                    dataArray = Convert.FromBase64String(data);
                    break;
                case XmlEntryType.Integer:
                    // Integers become 8 bytes in machine byte order, so 1 gives 01 00 00 00 00 00
                    // 00 00 on little-endian hardware.
                    dataArray = BitConverter.GetBytes(Convert.ToInt64(data));
                    break;
            }
            return dataArray;
        }
    }
}
