using System;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	/// <summary>
	/// The kind of a parameter (range, enumeration, data, matrix, date/time) taken from its value
	/// template; the concrete class is reached through GetLookup.
	/// </summary>
	public interface IParameterClass : Lookup.IProvider
	{
		XmlValueTemplate ValueTemplate { get; }
		bool ReadOnly { get; }
		bool UseEncValue { get; }
		bool Inactive { get; }
		DataType DataType { get; }
		XmlParameterClassType ClassType { get; }
		void ValidateData(Data data);
		string DataToString(Data data, IFormatProvider formatProvider);
	}
}
