using System;
using Telnelin.Common.Checksum;
using System.IO;
using System.Security.Cryptography;

namespace Alrotra.TelnelinStdCom
{
	/// <summary>
	/// TELNELIN TelegrammParser.
	/// </summary>
	public class StreamParser
	{
		/// <summary>
		/// -1 means no start has been found yet; after syncing it counts bytes from the telegram
		/// start, not from the buffer start.
		/// </summary>
		private int m_StreamPosition;
		private int m_ProtocolVersion;
		private int m_TotalBlocks;
		private int m_CollectedBlocks;
		private int m_DeviceID;

		/// <summary>
		/// GetBuffer is used, so the stream must be a MemoryStream whose buffer is visible, and
		/// Length limits the valid bytes.
		/// </summary>
		private MemoryStream m_Stream;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="stream">Parserinput.</param>
		public StreamParser(MemoryStream stream)
		{
			m_Stream = stream;
			// Sets every counter to -1 so the Is... checks report false until the matching step
			// succeeds.
			Reset();
		}

		/// <summary>
		/// Liefert eine Aussage, ob bereits der Telegrammstart erkannt wurde.
		/// </summary>
		/// <returns>True, wenn das Telegram bereits synchronisiert wurde.</returns>
		public bool IsStartSynced()
		{
			return (m_StreamPosition >= 0);
		}

		/// <summary>
		/// Liefert eine Aussage, ob bereits die Geräte-ID erkannt wurde.
		/// </summary>
		/// <returns>True, wenn die Geräte-ID erkannt wurde.</returns>
		public bool IsDeviceIDParsed()
		{
			return (m_DeviceID >= 0);
		}

		/// <summary>
		/// Liefert eine Aussage darüber, ob das Telegramm komplett ist.
		/// </summary>
		/// <returns>True, wenn das gesamte telegram empfangen wurde.</returns>
		public bool AllBlocksCollected()
		{
			// Both counters start at -1, so this is also true before syncing.
			return (m_TotalBlocks == m_CollectedBlocks);
		}

		/// <summary>
		/// Liefert die Telegrammgröße.
		/// </summary>
		public int  TelegramSize 
		{
			get { return m_StreamPosition; } 
		}

		/// <summary>
		/// Sucht im Streaminput nach der Telegrammkennung.
		/// </summary>
		/// <returns>Index der Telegrammkennung. -1 bei Nicht gefunden.</returns>
		public int SyncTelegramStart()
		{
			long length = m_Stream.Length;

			//Prüfe, ob minimale Länge (Startbyte, Protokollversion, Block-Anzahl, Checksumme) vorhanden
			if (length < 4) return -1;

			byte[] buffer = m_Stream.GetBuffer();

			// The condition length - 4 means a start in the last four bytes is never tried, even
			// if a full header would fit there.
			for(int i = 0; i < length - 4; i++)
			{
                HashAlgorithm crc8 = new Crc8(Crc8.Polynom_9B, 0x00);

				if (buffer[i] == Constants.StartID)
				{
					//Salopper Algorithmus zur Überprüfung der Checksumme
					byte checkSum = crc8.ComputeHash(buffer, i, 3)[0];
					// The header checksum sits at offset 3, the byte after start, version and
					// block count.
					if (buffer[i+Constants.HeaderSize-1] == checkSum)
					{
						m_ProtocolVersion = buffer[i + 1];
						m_TotalBlocks = buffer[i + 2];
						m_CollectedBlocks = 0;
						// This position is relative to the found start i, while later reads index
						// the buffer directly, so they only line up when i is 0.
						m_StreamPosition = Constants.HeaderSize;
						return i;
					}
				}
			}

			return - 1;
		}

		/// <summary>
		/// Parsed die Geräte ID. Bei der Version 1 ist das ein Byte.
		/// </summary>
		/// <returns>Aussage, ob die Geräte-ID erkannt wurde.</returns>
		public bool ParseDeviceID()
		{
			long length = m_Stream.Length;
			byte[] buffer = m_Stream.GetBuffer();

			switch(m_ProtocolVersion)
			{
				case 1:
				{
					if (length - m_StreamPosition < 1) return false;
			
					m_DeviceID = buffer[m_StreamPosition];
					m_StreamPosition += 1;
					return true;
				}
			
				case 2:
				{
					if (length - m_StreamPosition < 2) return false;
			
					// The two v2 device ID bytes are read in the machine's byte order
					// (little-endian on the usual .NET platforms).
					m_DeviceID = BitConverter.ToUInt16(buffer, m_StreamPosition);
					m_StreamPosition += 2;
					return true;
				}
			}

			// Any version other than 1 or 2 reports the ID as not parsed, so callers keep waiting.
			return false;
		}

		/// <summary>
		/// Parsed die Telegrammblöcke incl. Block-Länge und Block-ID.
		/// </summary>
		/// <returns>True, wenn alle Blöcke ermittelt wurden. False, wenn das telegramm unvollständig ist.</returns>
		public bool ParseBlocks()
		{
			long length = m_Stream.Length;
			byte[] buffer = m_Stream.GetBuffer();

			switch(m_ProtocolVersion)
			{
				case 1:
				{
					int index = m_StreamPosition;
					int totalBlocks = m_CollectedBlocks;

					for(; totalBlocks < m_TotalBlocks;  totalBlocks++)
					{
						//Prüfe, ob alle Datenbyte vorhanden
						if (length - index < 2) return false;
						// The v1 length sits one byte after the block ID, and the block takes 2 +
						// length bytes.
						int expectedLength = buffer[index + 1];

						//Prüfe, ob alle Datenbyte vorhanden
						if (length - index - 2 < expectedLength) return false;

						index = index + 2 + expectedLength;
					}

					// State is stored only after every block fits; an early return keeps the old
					// counters, so the next call rescans from the same place.
					m_CollectedBlocks = totalBlocks;
					m_StreamPosition = index;
					return true;
				}

				case 2: 
				{
					int index = m_StreamPosition;
					int totalBlocks = m_CollectedBlocks;

					while(totalBlocks < m_TotalBlocks)
					{
						//Prüfe, ob alle Datenbyte vorhanden
						if (length - index < 4) return false;
						// In v2 the ID and the length are both two bytes, and the length is at
						// offset 2 of the block.
						int expectedLength = BitConverter.ToUInt16(buffer, index + 2);

						//Prüfe, ob alle Datenbyte vorhanden
						if (length - index - 4 < expectedLength) 
						{
							return false;
						}

						index = index + 4 + expectedLength;

						totalBlocks++;

						// Each v2 call takes in one block and returns true, so callers must check
						// AllBlocksCollected and call again.
						m_CollectedBlocks = totalBlocks;
						m_StreamPosition = index;
						return true;
					}
					break;
				}
			}

			return false;
		}

		/// <summary>
		/// Reset Parser.
		/// </summary>
		public void Reset()
		{
			m_StreamPosition = -1;
			m_ProtocolVersion = 0;
			m_TotalBlocks = -1;
			m_CollectedBlocks = -1;
			m_DeviceID = -1;
		}
	}
}
