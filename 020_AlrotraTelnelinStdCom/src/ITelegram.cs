using System.Collections.Generic;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Interface des TELNELIN TelegrammParser.
	/// </summary>
	public interface ITelegram
	{
		/// <summary>
		/// Liefert den Telegrammkopf zurück.
		/// </summary>
		IHeader Header { get; }

		/// <summary>
		/// Liefert die Telegrammblöcke zurück.
		/// Ein Bock besteht dabei aus Länge + Daten.
		/// Der Key ergibt sich aus BlockID und Reihenfolge
		/// </summary>
		IDictionary<int, IList<IData>> Blocks { get; }

		/// <summary>
		/// Liefert die eingelesenen Rohbytes des Telegramms zurück.
		/// Nur gültig, nachdem UpdateData das letzte mal erfolgreich aufgerufen wurde.
		/// </summary>
		byte[] RawData { get; }
	}
}
