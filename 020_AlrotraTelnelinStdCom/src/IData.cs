namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Interface des Datenblocks eines TELNELIN Telegramms.
	/// </summary>
	public interface IData
	{
		/// <summary>
		/// Block ID als Integer. Die Identifikation auf Basis des TELNELIN Standardprotokoll.
		/// </summary>
		int SafeBlockID { get; set; }

		/// <summary>
		/// Block Datenlänge als Integer.
		/// </summary>
		int SafeDataCount { get; set; }

		/// <summary>
		/// Die eigentlichen Daten.
		/// </summary>
		byte[] Data { get; set; }
	}
}
