/*
 * Describes where a DTM sits among tagged neighbours: the FDT root can hold a DtmParentList, made
 * of a primary parent tag plus a tag list, and a DtmChildList with its own tag list. Both lists
 * reuse DtmSystemTagList, which repeats DtmSystemTag elements inline. DtmSystemTag and
 * DtmPrimaryParentSystemTag have the same fields and differ only in element name, so the element a
 * tag is read from tells a primary parent apart from a listed tag.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.DTMSystemTagList
{
    [XmlRoot("DtmSystemTag", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class DtmSystemTag
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// systemTag is unqualified, unlike nodeId, and is untyped text, so the serializer does not
        /// reject duplicate tags.
        /// </summary>
        [XmlAttribute("systemTag", DataType = "string")]
		public string SystemTag;
	}

    [XmlRoot("DtmPrimaryParentSystemTag", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class DtmPrimaryParentSystemTag
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlAttribute("systemTag", DataType = "string")]
		public string SystemTag;
	}

    [XmlRoot("DtmSystemTagList", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class DtmSystemTagList
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Repeated inline with no wrapper; a null array writes no DtmSystemTag elements.
        /// </summary>
        [XmlElement("DtmSystemTag")]
		public DtmSystemTag[] DtmSystemTag;
	}

    [XmlRoot("DtmParentList", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class DtmParentList
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("DtmPrimaryParentSystemTag")]
		public DtmPrimaryParentSystemTag DtmPrimaryParentSystemTag;

        [XmlElement("DtmSystemTagList")]
		public DtmSystemTagList DtmSystemTagList;
	}

    [XmlRoot("DtmChildList", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class DtmChildList
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("DtmSystemTagList")]
		public DtmSystemTagList DtmSystemTagList;
	}

    [XmlRoot("FDT", Namespace = "x-schema:DTMSystemTagListSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Both lists are optional references, written only when non-null, parent list before child
        /// list.
        /// </summary>
        [XmlElement("DtmParentList")]
		public DtmParentList DtmParentList;

        [XmlElement("DtmChildList")]
		public DtmChildList DtmChildList;
	}
}
