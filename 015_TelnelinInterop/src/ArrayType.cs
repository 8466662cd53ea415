/*
 * Defines two array layouts, constant and dynamic size; the other members alias one of them.
 */
namespace Telnelin.Interop
{
	public enum ArrayType
	{
		ConstSize,
		DynamicSize,
		FixedSize = ConstSize,
		Static = ConstSize,
		WordArray = ConstSize,
		Embedded = ConstSize,
		BlockArray = DynamicSize,
		Var = DynamicSize,
		AutoSize = DynamicSize,
		FillBuffer = DynamicSize
	}
}
