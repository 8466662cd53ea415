using System;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;
using Telnelin.Compress;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Profinet config response
/// </summary>
public abstract class TeleGetConfigRes : TeleResponse
{
	/// <summary>
	/// Constructor
	/// </summary>
	public TeleGetConfigRes (eTeleCmd cmdExpected)
		: base ((ushort) cmdExpected)
	{
		m_Content = new DataContent ();
	}

	/// <summary>
	/// Response content
	/// </summary>
	public DataContent Content
	{
		get { return m_Content; }
	}

	/// <summary>
	/// Deserialize
	/// </summary>
	public override	void Deserialize (byte [] data)
	{
		base.Deserialize (data);
		int offsetResContent = CmdSize + StatusSize;

		if (m_Content != null)
		{
			// Everything after the command and status is taken as compressed data.
			m_Content.Deserialize (data, offsetResContent);
		}

	}

	/// <summary>
	/// Response content
	/// </summary>
	public class DataContent
	{
		private byte[] m_compressedConfigData;

		/// <summary>
		/// compressed XML string
		/// </summary>
		public byte [] CompressedConfigData
		{
			get { return m_compressedConfigData; }
		}

		/// <summary>
		/// decompress the <see cref="m_compressedConfigData"/> and return the XML string
		/// </summary>
		public string XmlConfigData
		{
			get
			{
				// Decompression happens on every read. The raw bytes stay available in
				// CompressedConfigData.
				return SharpZip.DecompressData (m_compressedConfigData, "<ARCHIVE_PASSWORD>");
			}
		}

		/// <summary>
		/// Deserialize
		/// </summary>
		public void Deserialize (byte[] data, int offsetData)
		{
			// If offsetData equals the data length, the result is an empty array.
			int dataLength = data.Length - offsetData;
			m_compressedConfigData = new byte [dataLength];
			System.Buffer.BlockCopy (data, offsetData, m_compressedConfigData, 0, dataLength);
		}

	}


	private	DataContent m_Content;
} }
