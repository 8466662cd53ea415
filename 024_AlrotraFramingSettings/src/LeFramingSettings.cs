using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Alrotra.FramingSettings
{
    /// <summary>
    /// Serializable only marks the type; the XML shape comes from the Xml attributes on the public
    /// members, and the byte views are excluded by XmlIgnore.
    /// </summary>
    [Serializable]
    public class LeFramingSettings
    {
        public const int VERSION = 1;

        /// <summary>
        /// Both lists stay null until set or deserialized, so the byte views throw on a fresh
        /// instance.
        /// </summary>
        Collection<string> prefixList;
        Collection<string> postfixList;
        int bccMode;

        public LeFramingSettings()
        {

        }

        #region Public Properties

        /// <summary>
        /// version information - always serialized since we use a constant
        /// </summary>
        [XmlAttribute("version", DataType = "int")]
        public int Version
        {
            // Always returns the constant, so a read version attribute is never stored and reading
            // never reports an older value.
            get { return VERSION; }
        }

        /// <summary>
        /// List of prefixes that are supported. Need the array here for XML
        /// serialization.
        /// </summary>
        [XmlArray("PrefixList"), XmlArrayItem(typeof(string), ElementName="Prefix")]
        public Collection<string> PrefixList
        {
            get
            {
                return prefixList;
            }
            
            set
            {
                prefixList = value;
            }
        }

        /// <summary>
        /// List of postfix values that are supported. Need the array here for XML serialization.
        /// </summary>
        [XmlArray("PostfixList"), XmlArrayItem(typeof(string), ElementName="Postfix")]
        public Collection<string> PostfixList
        {
            get
            {
                return postfixList;
            }
            
            set
            {
                postfixList = value;
            }
        }

        /// <summary>
        /// Gets or sets the BCC mode
        /// </summary>
        [XmlElement("BCCMode", typeof(int))]
        public int BccMode
        {
            get
            {
                return bccMode;
            }

            set
            {
                bccMode = value;
            }
        }

        /// <summary>
        /// byte representation of the available prefix hex values 
        /// </summary>
        [XmlIgnore]
        public Collection<Byte> PrefixValues
        {
            get
            {
                // Returns a new collection each call, so adding to the result never changes the
                // stored hex text.
                return ToByteArray(prefixList);
            }

            set
            {
                // Replaces the hex text with two-digit uppercase strings, e.g. byte 10 becomes
                // "0A".
                prefixList = ToStringArray(value);
            }
        }

        /// <summary>
        /// byte representation of the available postfix hex values
        /// </summary>
        [XmlIgnore]
        public Collection<Byte> PostfixValues
        {
            get
            {
                return ToByteArray(postfixList);
            }

            set
            {
                postfixList = ToStringArray(value);
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Convert string array to byte array
        /// </summary>
        /// <param name="itemList"></param>
        /// <returns></returns>
        private Collection<Byte> ToByteArray(Collection<string> itemList)
        {
            Collection<Byte> byteArray = new Collection<byte>();
            // A null list throws here.
            foreach (string item in itemList)
            {
                // Parses base 16 without a prefix; "0A" and "a" both give 10, while empty text,
                // "0x" prefixes beyond the byte range like "100", or non-hex text throw.
                byteArray.Add(Convert.ToByte(item, 16));
            }

            return byteArray;
        }

        /// <summary>
        /// Convert byte array to string array
        /// </summary>
        /// <param name="itemList"></param>
        /// <returns></returns>
        private Collection<string> ToStringArray(Collection<Byte> itemList)
        {
            Collection<string> strArray = new Collection<string>();
            foreach (Byte item in itemList)
            {
                // X2 pads to two uppercase digits, so 5 becomes "05" and the text round-trips
                // through ToByteArray.
                strArray.Add(string.Format("{0:X2}", item));
            }

            return strArray;
        }

        #endregion Private Methods

    }
}
