using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// A value definition of a parameter, chosen by Match; it matches any unless set otherwise.
    /// </summary>
    public class XmlValueReference
    {
        [XmlAttribute("match",DataType="string")]
        public string Match = XmlMatch.Any;

        /// <summary>
        /// Template query by this reference
        /// </summary>
        [XmlAttribute("template",DataType="string")]
        public string Template;

        /// <summary>
        /// Conditional contraints for a specific value
        /// </summary>
        [XmlElement("Value")]
        public XmlMatchValue[] MatchValue;
        #region Raw checksum handling
        /// <summary>
        /// Serialized view of Checksums keyed by provider id; null when no checksums are set.
        /// </summary>
        [XmlArray("ChecksumProviders")]
        [XmlArrayItem("Checksum")]
        public XmlChecksumClass[] RawChecksumClass
        {
            get
            {
                if (this.Checksums != null)
                {
                    return Dictionaries.ToArray<XmlChecksumClass>(this.Checksums.Values);
                }
                return null;
            }
            set
            {
                this.Checksums = Dictionaries.ToDictionary(value);
            }
        }

        [XmlIgnore]
        public IDictionary<string, XmlChecksumClass> Checksums;
        #endregion 

        /// <summary>
        /// Default value for the parameter
        /// </summary>
        [XmlElement("Default",DataType="string")]
        public string DefaultValue;

        /// <summary>
        /// Encoded default value; empty when the value needs no encoding.
        /// </summary>
        [XmlElement("EncodedDefault", DataType = "base64Binary")]
        public byte[] EncodedDefault;
        
        /// <summary>
        /// The encoded calling name for this entry
        /// This name is used to identify the base64 encoded access to resource strings.
        /// </summary>
        [XmlElement("EncodedName", DataType = "base64Binary")]
        public byte[] EncodedName;
    }

    /// <summary>
    /// Contiditional value for a constraint
    /// </summary>
    public class XmlMatchValue
    {
        /// <summary>
        /// Match which this value is valid on
        /// </summary>
        [XmlAttribute("match", DataType = "string")]
        public string Match = XmlMatch.Any;

        /// <summary>
        /// Constaint for a value
        /// </summary>
        [XmlElement("Constraint")]
        public XmlConstraint[] Constraints;                 
    }

    /// <summary>
    /// Selects value references whose Match equals the given string exactly; a null Match matches
    /// only references with a null Match.
    /// </summary>
    public class MatchValueReference : ICriteria<XmlValueReference>
    {
        #region Constructor
        public readonly string Match;

        public static MatchValueReference Create(string match)
        {
            return new MatchValueReference(match);
        }

        private MatchValueReference(string match)
        {
            this.Match = match;
        }
        #endregion Constructor

        #region ICriteria<IValueReference> Members
        public bool Matches(XmlValueReference item)
        {
            return item.Match == this.Match;
        }
        #endregion        
    }
    /// <summary>
    /// Selects identified items by exact, case-sensitive id equality.
    /// </summary>
    public class LookForID<T> : ICriteria<T> where T : XmlIdentity
    {
        private readonly string m_ID;

		public LookForID(string id)
		{
			m_ID = id;
		}

		protected bool Compare(string id)
		{
			return (id == m_ID);
		}

		#region ICriteria<T> Members
        public bool Matches(T item)
		{
			return Compare(item.ID);
		}
        #endregion
    }
}
