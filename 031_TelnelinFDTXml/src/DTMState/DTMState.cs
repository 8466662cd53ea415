/*
 * Describes a DTM state change: the FDT root nests one DtmStateTransition holding a previous
 * state, a current state and an optional communication error. PreviousState and CurrentState share
 * one shape, a nodeId plus a state-machine enum, and differ only in element name. The using
 * directive lets CommunicationError and EnumDtmStateMachine resolve without the FDTDataTypes
 * prefix that the other files spell out.
 */
using System.Xml.Serialization;
using Telnelin.FDT.Xml.FDTDataTypes;

namespace Telnelin.FDT.Xml.DTMState
{
    [XmlRoot("PreviousState", Namespace = "x-schema:DTMStateSchema.xml")]
	public class PreviousState
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Unlike the unqualified enum attributes elsewhere, this one is qualified with the
        /// data-types namespace; as a value type it is written even when unset.
        /// </summary>
        [XmlAttribute("dtmStateMachine", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public EnumDtmStateMachine DtmStateMachine;
	}

    [XmlRoot("CurrentState", Namespace = "x-schema:DTMStateSchema.xml")]
	public class CurrentState
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlAttribute("dtmStateMachine", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public EnumDtmStateMachine DtmStateMachine;
	}

    [XmlRoot("DtmStateTransition", Namespace = "x-schema:DTMStateSchema.xml")]
	public class DtmStateTransition
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("PreviousState")]
		public PreviousState PreviousState;

        [XmlElement("CurrentState")]
		public CurrentState CurrentState;

        /// <summary>
        /// Optional: written only when non-null, and left null on read when the element is absent.
        /// </summary>
        [XmlElement("CommunicationError", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public CommunicationError CommunicationError;
	}

    [XmlRoot("FDT", Namespace = "x-schema:DTMStateSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("DtmStateTransition")]
		public DtmStateTransition DtmStateTransition;
	}
}
