using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;
using Telnelin.Xml;
using Telnelin.Xml.Resources;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// This contains the actual parameter type for a specific parameterset.
    /// </summary>
    public class XmlParameter : XmlIdentity
    {
        /// <summary>
        /// Holds an optional reference to a template
        /// </summary>
        [XmlAttribute("template", DataType = "string")]
        public string Template;

        /// <summary>
        /// Whether this parameter is a decision parameter.
        /// </summary>
        [XmlAttribute("decisionParameter", DataType = "boolean")]
        public bool DecisionParameter;

        /// <summary>
        /// Display order
        /// </summary>
        [XmlAttribute("displayOrder", DataType = "int")]
        public int DisplayOrder;

        /// <summary>
        /// Conditional value references
        /// </summary>
        [XmlArray("ValueReferences")]
        [XmlArrayItem("ValueReference")]
        public XmlValueReference[] ValueReferences;
    }

    /// <summary>
    /// Parameter Layout XmlFormat. It contain all information needed for parameter setup.
    /// </summary>
    [XmlRoot("ParameterLayout")]
    public class XmlParameterLayout : IXIncludeable, IProtectableXml, IResourceAccess
    {
        #region Fast Find

        /// <summary>
        /// Index of templates, sets and parameters by id, filled from the layout on Initialize. All
        /// kinds share one key space, so ids must be unique across them.
        /// </summary>
        private class FastFindObject : FastFind<string, XmlIdentity>
        {
            readonly XmlParameterLayout m_Layout;

            public FastFindObject(XmlParameterLayout layout)
            {
                m_Layout = layout;
            }

            /// <summary>
            /// Assumes ParameterTemplates, ValueTemplates, ParameterSets and each set's Parameters
            /// are non-null.
            /// </summary>
            public override void Initialize()
            {
                foreach (XmlParameterTemplate template in m_Layout.ParameterTemplates)
                {
                    Put(template.ID, template);
                }

                foreach (XmlValueTemplate template in m_Layout.ValueTemplates)
                {
                    Put(template.ID, template);
                }

                foreach (XmlParameterSet set in m_Layout.ParameterSets)
                {
                    Put(set.ID, set);
                    foreach (XmlParameter parameter in set.Parameters)
                    {
                        Put(parameter.ID, parameter);
                    }
                }
            }
        }

        private readonly FastFindObject m_FastFind;
        #endregion

        /// <summary>
        /// Version of the layout
        /// </summary>
        [XmlAttribute("version", DataType = "string")]
        public string Version;

        /// <summary>
        /// Checksum to validate an XML file
        /// </summary>
        [XmlAttribute("checksum", DataType = "hexBinary")]
        public byte[] Checksum;

        [XmlAttribute("guid", DataType = "string")]
        public string GUID;

        #region Raw metadata
        /// <summary>
        /// Serialized view of Metadata keyed by entry id; assigning replaces the whole dictionary.
        /// </summary>
        [XmlArray("Metadata")]
        [XmlArrayItem("Entry")]
        public XmlMetadata[] RawMetadata
        {
            get
            {
                return Metadata.Values.ToArray();
            }
            set
            {
                Metadata = Dictionaries.ToDictionary(value);
            }
        }

        [XmlIgnore]
        public IDictionary<string, XmlMetadata> Metadata = new Dictionary<string, XmlMetadata>();
        #endregion

        /// <summary>
        /// Xml resources reference
        /// </summary>
        [XmlElement("Resources", Type = typeof(XmlResource))]
        public XmlResource Resources;

        /// <summary>
        /// Holds the encoded copy of Resources produced when a checksum is applied; null until
        /// then.
        /// </summary>
        [XmlElement("EncodedResources", Type = typeof(XmlResource))]
        public XmlResource EncodedResources;

        [XmlArray("ChecksumProviders")]
        [XmlArrayItem("ChecksumProvider")]
        public XmlChecksumProvider[] ChecksumProviders;

        /// <summary>
        /// Parameter templates
        /// </summary>
        [XmlArray("ParameterTemplates")]
        [XmlArrayItem("ParameterTemplate")]
        public XmlParameterTemplate[] ParameterTemplates;

        /// <summary>
        /// Value Templates
        /// </summary>
        [XmlArray("ValueTemplates")]
        [XmlArrayItem("ValueTemplate")]
        public XmlValueTemplate[] ValueTemplates;

        /// <summary>
        /// Parameter sets
        /// </summary>
        [XmlArray("ParameterSets")]
        [XmlArrayItem("ParameterSet")]
        public XmlParameterSet[] ParameterSets;

        public XmlParameterLayout()
        {
            m_FastFind = new FastFindObject(this);
        }

        /// <summary>
        /// Lookup by id across templates, sets and parameters, cast to the requested type.
        /// </summary>
        public TFind FastFind<TFind>(string key)
        {
            return m_FastFind.Find<TFind>(key);
        }

        #region IProtectableXml Members

        byte[] IProtectableXml.Checksum
        {
            get { return this.Checksum; }
            set { this.Checksum = value; }
        }

        #endregion

        #region IXIncludeable Members

        /// <summary>
        /// Apply a base URI for XML resources
        /// </summary>
        /// <param name="mainPath"></param>
        public void ApplyBaseUri(string mainPath)
        {
            XmlResources.ApplyBaseUri(Resources, mainPath);

            // Encoded resources are optional; their files get the ".Enc" suffix so they do not
            // clash with the plain resource files.
            if (EncodedResources != null)
                XmlResources.ApplyBaseUri(EncodedResources, mainPath, ".Enc");
        }

        public XIncludeItem[] TransformToXInclude()
        {
            List<XIncludeItem> items = new List<XIncludeItem>();

            items.AddRange(XmlResources.TransformToXInclude(this.Resources));

            if (EncodedResources != null)
                items.AddRange(XmlResources.TransformToXInclude(this.EncodedResources));

            return items.ToArray();
        }
        #endregion

        /// <summary>
        /// Look up string with current culture.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetString(string id)
        {
            return this.GetString(id, System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// Look up string with current culture
        /// This lookup is fast use-find based
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public string GetString(string id, System.Globalization.CultureInfo cultureInfo)
        {
           
            // Falls back to the default culture when the key or culture is missing; a key missing
            // there too propagates.
            try
            {
                return Resources.FastFind(cultureInfo).FastFind(id);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                return Resources.FastFind(Resources.DefaultCulture).FastFind(id);
            }
        }
    }

    /// <summary>
    /// A named group of parameters with display order, help and constraints.
    /// </summary>
    public class XmlParameterSet : XmlIdentity
    {
        /// <summary>
        /// What to use to display an active instance of this set.
        /// </summary>
        [XmlAttribute("instanceDisplay")]
        public string InstanceDisplay;

        /// <summary>
        /// Order in which to display the parameter set
        /// </summary>
        [XmlAttribute("displayOrder", DataType = "int")]
        public int DisplayOrder;

        /// <summary>
        /// Help on the parameter set.
        /// </summary>
        [XmlElement("HelpAccess")]
        public XmlHelpAccess HelpAccess;

        /// <summary>
        /// Constraints
        /// </summary>
        [XmlArray("Constraints")]
        [XmlArrayItem("Constraint")]
        public XmlConstraint[] Constraints;

        /// <summary>
        /// Actual parameters
        /// </summary>
        [XmlArray("Parameters")]
        [XmlArrayItem("Parameter")]
        public XmlParameter[] Parameters;
    }
}
