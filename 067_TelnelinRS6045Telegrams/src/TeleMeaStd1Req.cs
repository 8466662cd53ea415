/*
 * Builds the standard measured-values request: a beam index range and step are held in
 * DataContent, and Serialize appends their six bytes after the base command header. The default
 * constructor leaves start and stop at 0 and resolution at 1.
 */
using System;
using System.IO;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Standard measured values request
/// </summary>
public class TeleMeaStd1Req : TeleRequest
{
	public TeleMeaStd1Req ()
		: base ((ushort) eTeleCmd.MeaStd1Req)
	{
		m_content = new DataContent ();
	}


	public TeleMeaStd1Req (ushort start, ushort stop, ushort resolution)
		: base ((ushort) eTeleCmd.MeaStd1Req)
	{
		m_content = new DataContent ();

		m_content.StartIdx = start;
		m_content.StopIdx = stop;
		m_content.Resolution = resolution;
	}

    
	public DataContent Content
	{
		get { return m_content; }
	}


	/// <summary>
	/// <see cref="TeleBase.Serialize()"/>
	/// </summary>
	public override	byte [] Serialize ()
	{
		
		byte [] requestData = Content.Serialize ();
		// The stream size is only an initial capacity; the body is written after the base header
		// bytes, so the order on the wire is header, then start, stop, resolution.
		using (MemoryStream stream = new MemoryStream (CmdSize + ResSize + requestData.Length))
		{
			byte [] cmdRes = base.Serialize ();
			stream.Write (cmdRes, 0, cmdRes.Length);
			stream.Write (requestData, 0, requestData.Length);

			return stream.ToArray ();
		}
	}


	/// <summary>
	/// Request body
	/// </summary>
	public class DataContent
	{
		private ushort m_startIdx;
		private ushort m_stopIdx;
		private	ushort m_resolution = 1;


		public ushort StartIdx
		{
			get { return m_startIdx; }
			set { m_startIdx = value; }
		}

		public ushort StopIdx
		{
			get { return m_stopIdx; }
			set { m_stopIdx = value; }
		}
        

		public ushort Resolution
		{
			get { return m_resolution; }
			set { m_resolution = value; }
		}

		/// <summary>
		/// serialize data into byte  buffer
		/// </summary>
		public byte[] Serialize ()
		{
			const int bytesPerMeaVal = sizeof (ushort) +			
				sizeof (ushort) +			
				sizeof (ushort);			

			byte [] data = new byte [bytesPerMeaVal];
			// Each ushort is split by BitConverter, so its bytes follow the host's byte order; on
			// a little-endian host a start of 300 becomes 0x2C, 0x01.
			byte [] intData = BitConverter.GetBytes (m_startIdx);
			data [0] = intData [0];
			data [1] = intData [1];
			intData = BitConverter.GetBytes (m_stopIdx);		
			data [2] = intData [0];
			data [3] = intData [1];
			intData = BitConverter.GetBytes (m_resolution);
			data [4] = intData [0];
			data [5] = intData [1];
			return data;
		}
	}
	private DataContent m_content;
}
}
