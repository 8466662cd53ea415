/*
 * Holds checksums as XML-serializable records. XmlChecksumClass groups one provider's named
 * checksums, kept in a dictionary and exposed to the serializer as the RawChecksum array.
 * XmlChecksum pairs a name with raw bytes written as hexBinary. Both expose an ID so Dictionaries
 * helpers can key them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Class containing checksums
    /// </summary>
    public class XmlChecksumClass : ICloneable,IIdentifyable
    {
        /// <summary>
        /// Id of checksum provider
        /// </summary>
        [XmlAttribute("providerID", DataType = "string")]
        public string ProviderID;

        /// <summary>
        /// Actual checksums
        /// </summary>
        [XmlIgnore]
        public IDictionary<string, XmlChecksum> ChecksumValues;

        /// <summary>
        /// On write, a null ChecksumValues returns null, so no ChecksumValue elements are emitted.
        /// On read, ChecksumValues is rebuilt from the array through Dictionaries.ToDictionary.
        /// </summary>
        [XmlElement("ChecksumValue")]
        public XmlChecksum[] RawChecksum
        {
            get
            {
                if (ChecksumValues != null)
                {
                    return Dictionaries.ToArray<XmlChecksum>(ChecksumValues.Values);
                }
                return null;
            }
            set
            {
                ChecksumValues = Dictionaries.ToDictionary(value);
            }
        }

        #region ICloneable Members
        /// <summary>
        /// The dictionary goes through Dictionaries.Clone, and ProviderID is shared because strings
        /// are immutable.
        /// </summary>
        public object Clone()
        {
            return new XmlChecksumClass()
            {
                ChecksumValues = Dictionaries.Clone(ChecksumValues),
                ProviderID = this.ProviderID
            };
        }
        #endregion

        #region IIdentifyable Members
        /// <summary>
        /// A get-only property, so XmlSerializer does not write it; the providerID attribute
        /// carries the value.
        /// </summary>
        public string ID
        {
            get { return ProviderID; }
        }

        #endregion
    }

    /// <summary>
    /// Generic Checksum data
    /// </summary>
    public class XmlChecksum : ICloneable, IIdentifyable
    {
        /// <summary>
        /// Name or identifier of the checksum
        /// </summary>
        [XmlAttribute("name",DataType="string")]
        public string Name;
        
        /// <summary>
        /// The raw data
        /// </summary>
        [XmlText(DataType = "hexBinary")]
        public byte[] Checksum;

        #region ICloneable Members

        /// <summary>
        /// Array.Clone gives a new byte array, so the copy's bytes are independent. A null Checksum
        /// makes this call throw NullReferenceException.
        /// </summary>
        public object Clone()
        {
            return new XmlChecksum()
            {
                Checksum = Checksum.Clone() as byte[],
                Name = Name
            };
        }

        #endregion

        #region IIdentifyable Members

        /// <summary>
        /// Mirrors Name for dictionary keying and is kept out of the XML so name is not written
        /// twice.
        /// </summary>
        [XmlIgnore]
        public string ID { get { return Name; } }

        #endregion

    }

    
}
