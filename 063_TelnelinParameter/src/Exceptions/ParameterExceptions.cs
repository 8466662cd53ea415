using System;

namespace Telnelin.Parameter.Exceptions
{
	/// <summary>
	/// A value template names a parameter class the engine does not know or that does not fit.
	/// </summary>
	public class UnsupportedParameterClassException : Exception
	{
		public UnsupportedParameterClassException() : base("Unsupported parameter class.") { }
		public UnsupportedParameterClassException(string message) : base(message) { }
	}

	/// <summary>
	/// A value template names a data type that has no Data class.
	/// </summary>
	public class UnsupportedDataTypeException : Exception
	{
		public UnsupportedDataTypeException() : base("Unsupported data type.") { }
		public UnsupportedDataTypeException(string message) : base(message) { }
	}

	/// <summary>
	/// A value does not pass its parameter class.
	/// </summary>
	public class ParameterValueInvalidException : Exception
	{
		public ParameterValueInvalidException() : base("Parameter value invalid.") { }
		public ParameterValueInvalidException(string message) : base(message) { }
		public ParameterValueInvalidException(string message, Exception innerException) : base(message, innerException) { }
	}
}
