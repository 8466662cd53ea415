using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// see rsnetztelshort.h STATE_IMAGE_TYPE2
/// </summary>
[StructAttribute (Pack = 1)] // pack specifies the byte alignment of the struct members.
public class StateImageType2 : StateImageType1
{
	[StructAttribute (Pack = 1)] // pack specifies the byte alignment of the struct members.
	public class FieldViolation
	{
		[StructFieldAttribute (Order = 0)]
		public ushort Beam;

		[StructFieldAttribute (Order = 1)]
		public ushort Distance;
	}

	/// <summary>
	/// 15 entries of two ushorts each take 60 bytes, which is the amount SizeOf adds to the base
	/// size.
	/// </summary>
	[StructFieldAttribute (Order = 3), StructArray (ArrayType.Static, 15)]
	public FieldViolation [] FieldViolations;

	public StateImageType2 ()
	{
		TypeID = 2;
	}
	/// <summary>
	/// <see cref="StateImageType1._Bits"/>
	/// </summary>
	public static new int SizeOf
	{
		// This hides the base SizeOf. Callers must name this type to get the larger size.
		get { return StateImageType1.SizeOf + 60; }
	}
}
}
