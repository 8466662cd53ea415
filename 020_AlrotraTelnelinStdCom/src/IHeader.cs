using System;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Interface des Kopfteils eines TELNELIN Telegramms.
	/// </summary>
	public interface IHeader
	{
		/// <summary>
		/// Start-String
		/// </summary>
		byte Start { get; set; }

		/// <summary>
		/// Protokoll-Version
		/// </summary>
		byte Version { get; set; }

		/// <summary>
		/// Anzahl der folgenden Blöcke
		/// </summary>
		byte BlockCount { get; set; }

		/// <summary>
		/// Checksumme über die ersten 3 Bytes des Headers
		/// </summary>
		byte Checksum { get; set; }

		/// <summary>
		/// Device ID als Integer. Die Identifikation auf Basis des TELNELIN Standardprotokoll.
		/// </summary>
		int SafeDeviceID { get; set; }
	}
}
