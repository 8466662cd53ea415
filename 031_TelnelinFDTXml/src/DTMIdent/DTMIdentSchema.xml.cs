/*
 * Maps a RegExpr element of the DTM identification schema with two unqualified string attributes,
 * match and nomatch, each omitted on writing when null.
 */
namespace Telnelin.FDT.Xml.DTMIdent
{
	[System.Xml.Serialization.XmlRootAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
	public class RegExpr {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("match", DataType="string")]
		public string Match;
		[System.Xml.Serialization.XmlAttribute("nomatch", DataType="string")]
		public string Nomatch;
	}
}
