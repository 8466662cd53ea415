namespace Telnelin.Interop
{
	/// <summary>
	/// Whether an array member has a fixed element count or one worked out from the buffer size.
	/// </summary>
	public enum ArrayType
	{
		ConstSize,
		DynamicSize
	}
}
