using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// see rsnetztelshort.h STATE_IMAGE_TYPE3
/// </summary>
[StructAttribute (Pack = 1)] // pack specifies the byte alignment of the struct members.
public class StateImageType3 : StateImageType1
{
	[StructAttribute (Pack = 1)] // pack specifies the byte alignment of the struct members.
	public class FieldViolation
	{
		[StructFieldAttribute (Order = 0)]
		public ushort FirstBeam;

		[StructFieldAttribute (Order = 1)]
		public ushort FirstDist;

		[StructFieldAttribute (Order = 2)]
		public ushort MinBeam;

		[StructFieldAttribute (Order = 3)]
		public ushort MinDist;

		[StructFieldAttribute (Order = 4)]
		public ushort LastBeam;

		[StructFieldAttribute (Order = 5)]
		public ushort LastDist;
	}

	/// <summary>
	/// Four entries of six ushorts each take 48 bytes, which is what SizeOf adds. The entries are
	/// addressed through the IDX constants below.
	/// </summary>
	[StructFieldAttribute (Order = 6), StructArray (ArrayType.Static, 4)]
	public FieldViolation [] FieldViolations;

	/// <summary>
	/// Entry order is set A protection field, set A warning field, set B protection field, set B
	/// warning field.
	/// </summary>
	public const int IDX_A_PF = 0;
	public const int IDX_A_WF = 1;
	public const int IDX_B_PF = 2;
	public const int IDX_B_WF = 3;
	public const int FV_NUMBER = 4;

	public StateImageType3 ()
	{
		TypeID = 3;
	}

	/// <summary>
	/// <see cref="StateImageType1._Bits"/>
	/// </summary>
	public static new int SizeOf
	{
		// This hides StateImageType1.SizeOf. Code using the base type's size reads only the first
		// 20 bytes.
		get { return StateImageType1.SizeOf + 48; }
	}

}
}
