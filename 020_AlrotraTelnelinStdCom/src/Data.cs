using System;
using Telnelin.Interop;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// Datenblock TELNELIN Standardprotokoll v1.3
	/// </summary>
	[StructAttribute(Pack = 1)]
	public class DataV1 : IData
	{
		/// <summary>
		/// Identifikation des Datenblocks
		/// </summary>
		[StructField(Order=0)]
		public Byte BlockID { get; set; }

		/// <summary>
		/// Identifikation des Datenblocks (integer Darstellung)
		/// </summary>
		public int SafeBlockID
		{
			// BlockID is one byte in v1, so the int view stays in 0..255.
			get { return BlockID; }
			// Higher bits are dropped, e.g. 300 is stored as 44.
			set { BlockID = (byte)(value & 0xff); }
		}

		/// <summary>
		/// Anzahl der folgenden Datenbyte
		/// </summary>
		[StructField(Order=1)]
		public byte DataCount { get; set; }

		/// <summary>
		/// Anzahl der folgenden Datenbyte (integer Darstellung)
		/// </summary>
		public int SafeDataCount
		{
			// In v1 a block carries at most 255 data bytes, so the block takes at most 257 bytes
			// with its ID and length.
			get { return DataCount; }
			// Higher bits are dropped, so a count above 255 wraps instead of failing.
			set { DataCount = (byte)(value & 0xff); }
		}

		/// <summary>
		/// Daten
		/// </summary>
		[StructField(Order=2)]
		[StructArray(Telnelin.Interop.ArrayType.FillBuffer, size: 256)]
		public byte[] Data { get; set; }		
	}

	/// <summary>
	/// Datenblock TELNELIN TelegrammHeader v2.0
	/// </summary>
	[StructAttribute(Pack = 1)]
	public class DataV2 : IData
	{
		/// <summary>
		/// Identifikation des Datenblocks
		/// </summary>
		[StructField(Order=0)]
		public UInt16 BlockID { get; set; }

		/// <summary>
		/// Identifikation des Datenblocks (integer Darstellung)
		/// </summary>
		public int SafeBlockID
		{
			// BlockID is 16 bits in v2 and is read by the serializer, not by BitConverter.
			get { return BlockID; }
			set { BlockID = (UInt16)(value & 0xffff); }
		}

		/// <summary>
		/// Anzahl der folgenden Datenbyte
		/// </summary>
		[StructField(Order=1)]
		public UInt16 DataCount { get; set; }

		/// <summary>
		/// Anzahl der folgenden Datenbyte (integer Darstellung)
		/// </summary>
		public int SafeDataCount
		{
			// In v2 the length field is 16 bits, so a block holds up to 65535 data bytes plus 4
			// header bytes.
			get { return DataCount; }
			set { DataCount = (UInt16)(value & 0xffff); }
		}

		/// <summary>
		/// Daten
		/// </summary>
		[StructField(Order=2)]
		[StructArray(Telnelin.Interop.ArrayType.FillBuffer, size: 65536)]
		public byte[] Data { get; set; }		
	}
}
