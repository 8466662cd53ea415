using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Telnelin.Common.Collection;

namespace Telnelin.Parameter.Serialized
{    
    /// <summary>
    /// Data constraint
    /// </summary>
    public class XmlConstraint
    {
        /// <summary>
        /// Match of this constraint
        /// </summary>
        [XmlAttribute("match", DataType = "string")]
        public string Match;

        /// <summary>
        /// Keeps track of imports
        /// </summary>

        [XmlIgnore]
        public readonly IList<XmlImport> Import;

        /// <summary>
        /// Serialized view of Import. The list itself is readonly, so the setter refills it rather
        /// than replacing it.
        /// </summary>
        [XmlElement("Import")]
        public XmlImport[] InternalImport
        {
            get { return Import.ToArray(); }
            set
            {
                Import.Clear();
                // A null array from the serializer leaves the list empty.
                if (value == null)
                {
                    return;
                }
                foreach (var import in value)
                {
                    Import.Add(import);
                }
            }        
        }

        public XmlConstraint()
        {
            Import = new List<XmlImport>();
        }        
    }

    /// <summary>
    /// Specifies an import for a constraint
    /// </summary>
    public class XmlImport
    {        
        /// <summary>
        /// Specifies behaviour
        /// </summary>
        [XmlAttribute("type")]
        public XmlImportType ImportType;

        /// <summary>
        /// Refers to an parameter, the actions are applied to
        /// </summary>
        [XmlAttribute("refID", DataType = "string")]
        public string RefID;

        /// <summary>
        /// Maximum value
        /// </summary>
        [XmlAttribute("maxOccurs", DataType = "long")]
        public long MaxOccurs;

        /// <summary>
        /// Minimum value
        /// </summary>
        [XmlAttribute("minOccurs", DataType = "long")]
        public long MinOccurs;
    }

    /// <summary>
    /// Help for a parameter set/parameter/enum
    /// </summary>
    public class XmlHelpAccess
    {
	    /// <summary>
        /// If provided, this id is used to look for html based help in the resources
	    /// </summary>
        [XmlAttribute("helpID", DataType = "string")]
        public string HelpID;

        /// <summary>
        /// If provided, this id is used to look for a short help-tip in the resources
        /// </summary>
        [XmlAttribute("quickHelpID", DataType = "string")]
        public string QuickHelpID;
    }

    /// <summary>
    /// Describes a matching for id prefixed resources.
    /// </summary>
    public class XmlMatch
    {
        /// <summary>
        /// Value is valid for no one
        /// </summary>
        public const string Nothing = null;
        /// <summary>
        /// Value is valid for any
        /// </summary>
        public const string Any = "*";
    }
}
