/*
 * Maps the DTM function tree. The FDT root holds one Functions element, and Functions nests
 * Function, Document, StandardFunction, further Functions and StandardFunctions. StandardFunctions
 * in turn holds Function and Functions, so the two container classes recurse into each other to
 * any depth the input has. Leaf entries describe a function by functionId, a document by path,
 * MIME type and program, or a standard function, and most can carry an Icon and a Status. Most
 * attributes are unqualified; nodeId and name are qualified into the FDTDataTypesSchema namespace.
 */
namespace Telnelin.FDT.Xml.DTMFunctions
{
	[System.Xml.Serialization.XmlRootAttribute("MimeType", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class MimeType {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		/// <summary>
		/// A hyphen is not legal in a C# identifier, so the field is named Mime_type while the
		/// mapping keeps the XML name mime-type.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("mime-type", DataType="string")]
		public string Mime_type;
	}

	[System.Xml.Serialization.XmlRootAttribute("OpenWith", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class OpenWith {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("programName", DataType="string")]
		public string ProgramName;
	}

	[System.Xml.Serialization.XmlRootAttribute("Status", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class Status {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// All five flags are plain ints with no Specified companion. Each is written on every
		/// serialization, as 0 when unset, and an absent attribute reads back as 0. Nothing here
		/// bounds the values to 0 or 1.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("toggle", DataType="int")]
		public int Toggle;
		[System.Xml.Serialization.XmlAttribute("checked", DataType="int")]
		public int Checked;
		[System.Xml.Serialization.XmlAttribute("enabled", DataType="int")]
		public int Enabled;
		[System.Xml.Serialization.XmlAttribute("hidden", DataType="int")]
		public int Hidden;
		[System.Xml.Serialization.XmlAttribute("separator", DataType="int")]
		public int Separator;
	}

	[System.Xml.Serialization.XmlRootAttribute("Icon", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class Icon {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("path", DataType="anyURI")]
		public string Path;
	}

	[System.Xml.Serialization.XmlRootAttribute("Function", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class Function {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("label", DataType="string")]
		public string Label;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("help", DataType="string")]
		public string Help;
		/// <summary>
		/// HasGUI, Printable and Resizable are ints rather than bool. They round-trip numeric text
		/// such as 1 and are always written, as 0 when unset; the text true fails to parse.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("hasGUI", DataType="int")]
		public int HasGUI;
		[System.Xml.Serialization.XmlAttribute("printable", DataType="int")]
		public int Printable;
		[System.Xml.Serialization.XmlAttribute("resizable", DataType="int")]
		public int Resizable;
		/// <summary>
		/// This attribute is unqualified here, whereas FDTFunctionCall writes its functionId
		/// qualified into this DTMFunctionsSchema namespace. Both are int, and 0 is written when
		/// unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("functionId", DataType="int")]
		public int FunctionId;
		[System.Xml.Serialization.XmlElement("Icon")]
		public Icon Icon;
		[System.Xml.Serialization.XmlElement("Status")]
		public Status Status;
		/// <summary>
		/// Unlike StandardFunction, which holds one ApplicationId, a Function carries an
		/// FDTApplicationIds container element from the application-id schema.
		/// </summary>
		[System.Xml.Serialization.XmlElement("FDTApplicationIds", Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public FDTApplicationId.FDTApplicationIds FDTApplicationIds;

	}

	[System.Xml.Serialization.XmlRootAttribute("Document", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class Document {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("label", DataType="string")]
		public string Label;
		[System.Xml.Serialization.XmlAttribute("help", DataType="string")]
		public string Help;
		/// <summary>
		/// A Document entry points at content by Path plus optional MimeType and OpenWith children,
		/// not by a function id. Each child is omitted on writing when null.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("path", DataType="anyURI")]
		public string Path;
		[System.Xml.Serialization.XmlElement("Icon")]
		public Icon Icon;
		[System.Xml.Serialization.XmlElement("MimeType")]
		public MimeType MimeType;
		[System.Xml.Serialization.XmlElement("OpenWith")]
		public OpenWith OpenWith;
	}

	[System.Xml.Serialization.XmlRootAttribute("StandardFunction", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class StandardFunction {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("help", DataType="string")]
		public string Help;
		/// <summary>
		/// These flags use their own attribute names, printableStandardFunction and
		/// resizableStandardFunction, so they do not read the printable or resizable attributes
		/// used by Function.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("printableStandardFunction", DataType="int")]
		public int PrintableStandardFunction;
		[System.Xml.Serialization.XmlAttribute("resizableStandardFunction", DataType="int")]
		public int ResizableStandardFunction;
		[System.Xml.Serialization.XmlAttribute("functionId", DataType="int")]
		public int FunctionId;
		[System.Xml.Serialization.XmlElement("Icon")]
		public Icon Icon;
		[System.Xml.Serialization.XmlElement("Status")]
		public Status Status;
		[System.Xml.Serialization.XmlElement("ApplicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public FDTApplicationId.ApplicationId ApplicationId;
	}

	[System.Xml.Serialization.XmlRootAttribute("StandardFunctions", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class StandardFunctions {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("help", DataType="string")]
		public string Help;
		/// <summary>
		/// ModuleId maps to unsignedInt, so negative or non-numeric text fails to parse on reading,
		/// and 0 is written when unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("moduleId", DataType="unsignedInt")]
		public uint ModuleId;
		[System.Xml.Serialization.XmlElement("ApplicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public FDTApplicationId.ApplicationId ApplicationId;
		[System.Xml.Serialization.XmlElement("Status")]
		public Status Status;
		/// <summary>
		/// On writing, all Function elements come before any nested Functions. A Functions element
		/// here links back into the Functions class, which closes the mutual recursion.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Function")]
		public Function[] Function;
		[System.Xml.Serialization.XmlElement("Functions")]
		public Functions[] Functions;
	}

	[System.Xml.Serialization.XmlRootAttribute("Functions", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class Functions {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("label", DataType="string")]
		public string Label;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("help", DataType="string")]
		public string Help;
		[System.Xml.Serialization.XmlAttribute("moduleId", DataType="unsignedInt")]
		public uint ModuleId;
		[System.Xml.Serialization.XmlElement("Status")]
		public Status Status;
		[System.Xml.Serialization.XmlElement("Function")]
		public Function[] Function;
		/// <summary>
		/// Each of the five arrays holds repeated elements with no wrapper, and on writing they
		/// come out grouped by kind in field order. For example, an input of Function, Document,
		/// Function is written back as both Function elements followed by the Document.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Document")]
		public Document[] Document;
		[System.Xml.Serialization.XmlElement("StandardFunction")]
		public StandardFunction[] StandardFunction;
		/// <summary>
		/// C# does not allow a member to share its enclosing class's name, so this field is
		/// Functions1 while the element stays Functions.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Functions")]
		public Functions[] Functions1;
		[System.Xml.Serialization.XmlElement("StandardFunctions")]
		public StandardFunctions[] StandardFunctions;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMFunctionsSchema.xml")]
	public class FDT {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// DefaultFunctionId is an int attribute on the root, written as 0 when unset. No code here
		/// checks that it matches a functionId in the tree.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("defaultFunctionId", DataType="int")]
		public int DefaultFunctionId;
		[System.Xml.Serialization.XmlElement("Functions")]
		public Functions Functions;
	}
}
