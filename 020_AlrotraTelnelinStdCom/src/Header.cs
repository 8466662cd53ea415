using System;
using Telnelin.Interop;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Protokollkopf.
	/// </summary>
	[StructAttribute(Pack = 1)]
	public abstract class Header : IHeader
	{
		/// <summary>
		/// Start-String: $A9
		/// </summary>
		[StructField(Order=0)]
		public byte Start { get; set; }

		/// <summary>
		/// Protokoll-Version: 1
		/// </summary>
		[StructField(Order=1)]
		public byte Version { get; set; }

		/// <summary>
		/// Anzahl der folgenden Blöcke
		/// </summary>
		[StructField(Order=2)]
		public byte BlockCount { get; set; }

		/// <summary>
		/// Checksumme über die ersten 3 Bytes des Headers
		/// </summary>
		[StructField(Order=3)]
		public byte Checksum { get; set; }

		/// <summary>
		/// Device ID als Integer. Die Identifikation auf Basis des TELNELIN Standardprotokoll.
		/// </summary>
		public abstract int SafeDeviceID { get; set; }
	}

	/// <summary>
	/// TELNELIN Standardprotokoll v1.3
	/// </summary>
	[StructAttribute(Pack = 1)]
	public class ExtHeaderV1 : Header
	{
		/// <summary>
		/// Gerätekennung
		/// </summary>
		[StructField(Order=4)]
		public byte DeviceID { get; set; }

		/// <summary>
		/// Device ID als Integer. Die Identifikation auf Basis des TELNELIN Standardprotokoll.
		/// </summary>
		public override int SafeDeviceID
		{
			// The v1 device ID is one byte on the wire, so the int view always lies in 0..255.
			get { return DeviceID; }
			// Only the low 8 bits are kept, e.g. 0x1234 is stored as 0x34.
			set { DeviceID = (byte)(value & 0xff); }
		}
	}

	/// <summary>
	/// TELNELIN Standardprotokoll v2.0
	/// </summary>
	[StructAttribute(Pack = 1)]
	public class ExtHeaderV2 : Header
	{
		/// <summary>
		/// Gerätekennung
		/// </summary>
		[StructField(Order=4)]
		public UInt16 DeviceID { get; set; }

		/// <summary>
		/// Device ID als Integer. Die Identifikation auf Basis des TELNELIN Standardprotokoll.
		/// </summary>
		public override int SafeDeviceID
		{
			// The v2 device ID is a 16-bit field at header order 4, which makes the v2 header six
			// bytes instead of five.
			get { return DeviceID; }
			// Only the low 16 bits are kept, e.g. 0x12345 is stored as 0x2345.
			set { DeviceID = (UInt16)(value & UInt16.MaxValue); }
		}
	}
}
