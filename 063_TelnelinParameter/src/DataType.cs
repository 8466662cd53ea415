using System.Xml.Serialization;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Storage type of a parameter value; DataFactory picks the Data class from it.
	/// </summary>
	public enum DataType
	{
		[XmlEnum("Text")]
		Text,
		[XmlEnum("Long")]
		Long,
		[XmlEnum("Double")]
		Double,
		[XmlEnum("Base64")]
		Base64,
		[XmlEnum("LongMatrix")]
		LongMatrix
	}

	/// <summary>
	/// What a model version asks of a parameter value when a configuration is checked.
	/// </summary>
	public enum EChangeChoice
	{
		AlwaysOk,
		MustBeChanged
	}
}
