namespace Telnelin.Interop
{
	/// <summary>
	/// Implemented by types that can hand back their raw byte representation.
	/// </summary>
	public interface IRawDataAccess
	{
		/// <summary>
		/// Gets the byte array.
		/// </summary>
		byte[] GetBytes();
	}
}
