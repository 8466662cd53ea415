using Aga.Controls.Tree;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
	/// <summary>
	/// A row of the diagnostic data tree: an XML element's name, its value (text and attributes) and,
	/// for root rows only, the diagnostic command that produced it (the columns bind these by name).
	/// </summary>
	public class XmlItemTreeNode : Node
	{
		public XmlItemTreeNode(string name, string value)
			: this(name, value, string.Empty)
		{
		}

		public XmlItemTreeNode(string name, string value, string diagCommand)
			: base(name)
		{
			Name = name;
			Value = value;
			DiagCommand = diagCommand;
		}

		public string Name { get; private set; }

		public string Value { get; private set; }

		public string DiagCommand { get; private set; }
	}
}
