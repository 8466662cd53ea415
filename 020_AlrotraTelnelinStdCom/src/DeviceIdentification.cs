using System;
using System.ComponentModel;
using Telnelin.Common.Collection;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Identifikationsklasse für TELNELIN Standardprotokoll v1.3
	/// </summary>
	public class DeviceIdentification
	{
		/// <summary>
		/// Ermittelt den Gerätenamen auf Basis der Nummer, die den Sensor im Device ID Block identifiziert.
		/// </summary>
		/// <param name="id">Nummer, die den Sensor im Device ID Block identifiziert.</param>
		/// <returns>Gerätename des Sensors. Wenn der Sensor unbekannt ist, werden der Name "Unknown Device" und die Nummer in HEX, z.B. 0x12 ausgegeben.</returns>
		public virtual string GetDeviceName(int id)
		{
			// Enum.GetName returns null for any value not declared in DeviceID, so unknown IDs are
			// caught here before the cast below.
			string name = Enum.GetName(typeof(DeviceID), id);
			if (string.IsNullOrEmpty(name))
			{
				// Unknown IDs keep their number in two-digit hex, e.g. 0x12 gives "Unknown Device
				// (0x12)".
				return string.Format("Unknown Device (0x{0:X2})", id);
			}
			
			// ToName comes from Telnelin.Common.Collection; if it yields nothing, the enum member name
			// is used instead.
			string desc = ((DeviceID)id).ToName();
			if (string.IsNullOrEmpty(desc) == true)
			{
				return string.Format("{0} (0x{1:X2})", name, id);
			}

			// Example: id 5 gives the description text followed by " (0x05)".
			return string.Format("{0} (0x{1:X2})", desc, id);
		}

		/// <summary>
		/// Device ID Aufzählung.
		/// </summary>
		public enum DeviceID
		{
			/// <summary>
			/// PC.
			/// </summary>
			[Description("Computer (Master)")]
			Computer = 0x01,

			/// <summary>
			/// Easy-Download Interface (MLD).
			/// </summary>
			[Description("MLD")]
			MLD = 0x02,

			/// <summary>
			/// Easy-Check Interface (MLC).
			/// </summary>
			[Description("MLC")]
			MLC = 0x03,

			/// <summary>
			/// Lecker-M (MSI-MD-FB).
			/// </summary>
			[Description("MSI-MD-FB")]
			MSI_MD_FB = 0x04,

			/// <summary>
			/// Lecker-E (ELC100).
			/// </summary>
			[Description("ELC100")]
			ELC100 = 0x05,
		}
	}
}
