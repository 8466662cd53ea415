using System;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams
{
	/// <summary>
	/// TypeID is the first byte of every state image and picks the concrete type when parsing.
	/// </summary>
	[Struct(Pack = 1)]
	public class StateImageType
	{
		/// <summary>
		/// Type to call the right specialized instance after dynamic cast.
		/// StateImageType1:1, StateImageType2:2, StateImageType3:3.
		/// </summary>
		[StructField(Order = 0)]
		public Byte TypeID;

		/// <summary>
		/// Size of the type identifier.
		/// </summary>
		public static Int32 SizeOf
		{
			get
			{
				return 1;
			}
		}
	}
}
