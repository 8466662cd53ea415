/*
 * Maps a parameter's declared DataType to the matching Data subclass, built around the given
 * string; Data's setters and its checksum and encoding methods use it. A DataType outside the five
 * handled ones throws UnsupportedDataTypeException.
 */
using System;
using Telnelin.Parameter.Exceptions;

namespace Telnelin.Parameter
{
	internal static class DataFactory
	{
		internal static Data CreateData(IBaseParameter parameter, string value)
		{
			if (parameter.ParameterClass.DataType.Equals(DataType.Base64))
			{
				return new Base64Data(parameter, value);
			}
			if (parameter.ParameterClass.DataType.Equals(DataType.Double))
			{
				return new DoubleData(parameter, value);
			}
			if (parameter.ParameterClass.DataType.Equals(DataType.Long))
			{
				return new LongData(parameter, value);
			}
			if (parameter.ParameterClass.DataType.Equals(DataType.Text))
			{
				return new TextData(parameter, value);
			}
			if (parameter.ParameterClass.DataType.Equals(DataType.LongMatrix))
			{
				return new LongMatrix(parameter, value);
			}
			throw new UnsupportedDataTypeException();
		}
	}
}
