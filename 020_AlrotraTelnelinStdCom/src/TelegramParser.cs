using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Telnelin.Common.Checksum;
using Telnelin.Interop;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// TELNELIN Telegrammparser-Klasse.
	/// </summary>
	public class TelegramParser : ITelegram
	{
		private IHeader m_Header;
		private readonly IDictionary<int, IList<IData>> m_Blocks = new Dictionary<int, IList<IData>>();

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="startId">Startbyte des Telegramms (z.B. 0xA9).</param>
		public TelegramParser(byte startId)
		{
			StartID = startId;
		}

		/// <summary>
		/// Ruft das StartByte ab. De Standardwert ist 0xA9
		/// </summary>
		public byte StartID { get; set; }

		/// <summary>
		/// Liefert den Telegrammkopf zurück.
		/// </summary>
		public IHeader Header { get { return m_Header; } }

		/// <summary>
		/// Liefert die Telegrammblöcke zurück.
		/// Ein Bock besteht dabei aus Länge + Daten.
		/// Der Key ergibt sich aus BlockID und Reihenfolge
		/// </summary>
		public IDictionary<int, IList<IData>> Blocks { get { return m_Blocks; } }

		/// <summary>
		/// Liefert die eingelesenen Rohbytes des Telegramms zurück.
		/// Nur gültig, nachdem UpdateData das letzte mal erfolgreich aufgerufen wurde.
		/// </summary>
		public byte[] RawData { get; private set; }

		/// <summary>
		/// Parst das Telegramm.
		/// </summary>
		/// <param name="data">Binäre Telegrammdaten.</param>
		/// <returns>True, wenn das Telegrammparsen erfolgreich war.</returns>
		public bool UpdateData(byte[] data)
		{
			// Clearing first means an earlier telegram's blocks never mix with this one's, even
			// when parsing then throws.
			m_Blocks.Clear();
			int offset = ParseHeader(data);

			// ParseHeader throws for anything other than version 1 or 2, so one of these branches
			// always runs.
			if (m_Header.Version == 1)
			{
				offset = ParseBlocksV1(data, offset);
			}
			else if (m_Header.Version == 2)
			{
				offset = ParseBlocksV2(data, offset);
			}

			// Success needs the blocks to end exactly at the end of data; trailing bytes give
			// false, and RawData keeps its earlier value.
			if (offset == data.Length)
			{
				RawData = data;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Parst den Header und setzt das Property Header.
		/// </summary>
		/// <param name="data">Datenbuffer.</param>
		/// <returns>Offset auf den 1. Datenblock.</returns>
		private int ParseHeader(byte[] data)
		{
			// The minimum of 5 is the v1 header: start, version, count, CRC and a one-byte device
			// ID; v2 needs 6, checked below.
			if (data.Length < 5)
			{
				throw new Exception(String.Format("Too few data. Need at least {0} bytes of data.", 5));
			}

			if (data[0] != StartID)
			{
				throw new Exception(String.Format("A telegram with start 0x{0:x} isn's supported", data[0]));
			}

			#region Check CRC

            HashAlgorithm crcAlgo = new Crc8(Crc8.Polynom_9B, 0x00);
            // CRC-8 with polynomial 0x9B and init 0 covers the start, version and block-count
            // bytes.
            byte calcCrc = crcAlgo.ComputeHash(data, 0, 3)[0];

			if (calcCrc != data[3])
			{
				throw new Exception(String.Format("Wrong CRC. Expected: 0x{0:x}, Calculated: 0x{1:x}", data[3], calcCrc));
			}

			#endregion

			if (data[1] == 1)
			{
				m_Header = Telnelin.Interop.BufferSerialization.Deserialize(data, 0, 5, typeof(ExtHeaderV1)) as ExtHeaderV1;
				return 5;
			}
			
			// Length is checked here because v2 needs one more device ID byte than the 5-byte
			// minimum.
			if (data[1] == 2 && data.Length >= 6)
			{
				m_Header = Telnelin.Interop.BufferSerialization.Deserialize(data, 0, 6, typeof(ExtHeaderV2)) as ExtHeaderV2;
				return 6;
			}

			throw new Exception(String.Format("Protocol version V{0} is unsupported.", data[1]));
		}

		/// <summary>
		/// Parst die Blocks.
		/// </summary>
		/// <param name="data">Datenbuffer.</param>
		/// <param name="offset">Offset im Datenbuffer.</param>
		/// <returns>Offset hinter das letzte gefundene Byte. data.Length, wenn das Telegramm komplett war.</returns>
		private int ParseBlocksV1(byte[] data, int offset)
		{
			for(int i = 0; i < m_Header.BlockCount; i++)
			{
				//Ohne: BlockID(1), Länge(1)
				if (data.Length - offset < 2) throw new Exception(String.Format("Too few data. Need at least {0} bytes more of data.", 2));

				//Ohne BlockID(1)
				int dataLength = data[offset + 1];
				// dataLength is at most 255 here, which fits the 256-byte buffer in DataV1.
				if (data.Length - offset - 2 < dataLength) throw new Exception(String.Format("Too few data. Need at least {0} bytes more of data.", dataLength));

				int blockLength = dataLength + 2;
				DataV1 block = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, blockLength, typeof(DataV1)) as DataV1;

				IList<IData> multiData;
				// Blocks that share an ID are kept in one list in order of arrival, so repeated
				// IDs never overwrite each other.
				if (!m_Blocks.TryGetValue(block.BlockID, out multiData))
				{
					multiData = new List<IData>();
					m_Blocks.Add(block.BlockID, multiData);
				}
				multiData.Add(block);

				offset += blockLength;
			}

			return offset;
		}

		/// <summary>
		/// Parst die Blocks.
		/// </summary>
		/// <param name="data">Datenbuffer.</param>
		/// <param name="offset">Offset im Datenbuffer.</param>
		/// <returns>Offset hinter das letzte gefundene Byte. data.Length, wenn das Telegramm komplett war.</returns>
		private int ParseBlocksV2(byte[] data, int offset)
		{
			for (int i = 0; i < m_Header.BlockCount; i++)
			{
				//Ohne BlockID(2), Länge(2)
				if (data.Length - offset < 4) throw new Exception(String.Format("Too few data. Need at least {0} bytes more of data.", 2));
			
				//Ohne BlockID(2)
				int dataLength = BitConverter.ToUInt16(data, offset + 2);
				if (data.Length - offset - 4 < dataLength) throw new Exception(String.Format("Too few data. Need at least {0} bytes more of data.", dataLength));

				// The block size passed is 4 + dataLength, up to 65539 bytes.
				DataV2 block = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, dataLength + 4, typeof(DataV2)) as DataV2; 

				IList<IData> multiData;
				if (!m_Blocks.TryGetValue(block.BlockID, out multiData))
				{
					multiData = new List<IData>();
					m_Blocks.Add(block.BlockID, multiData);
				}
				multiData.Add(block);

				offset = offset + 4 + dataLength;
			}

			return offset;
		}
	}
}
