/*
 * Carries the DataType reported by native code and the received bytes decoded as ANSI text.
 */
using System;
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
	public class ReceiveDataHandlerArgs : EventArgs
	{
		public ReceiveDataHandlerArgs(DataType dataType, string data)
		{
			DataType = dataType;
			Data = data;
		}

		public DataType DataType { get; private set; }
		public string Data { get; private set; }
	}
}
