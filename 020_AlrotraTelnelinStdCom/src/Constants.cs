namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Konstanten TELNELIN Standardprotokoll v1.3
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Start-String: $A9
		/// </summary>
		public const byte StartID = 0xA9;

		/// <summary>
		/// Gibt an, wie viele Header-Bytes es gibt (A9 01 00 44)
		/// </summary>
		public const byte HeaderSize = 4;
	}
}
