/*
 * Builds the request for measured values of one protection set: DataContent holds the set
 * identifier, beam range and step, and Serialize appends its eight bytes after the base command
 * header. The default constructor asks for set A over every beam, from 0 to BEAM_INDEX_MAX at
 * resolution 1; the other constructor stores all four values unchecked.
 */
using System;
using System.IO;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{

/// <summary>
/// Request to get the values of the protection sets, see also <see cref="TeleMeaStd1Res"/>
/// </summary>
public class TeleMonitoredFieldpairReq : TeleRequest
{
	/// <summary>
	/// Default constructor related to protection set 'A'
	/// </summary>
	public TeleMonitoredFieldpairReq ()
		: base ((ushort) eTeleCmd.MeaMonitoredFieldpairReq)
	{
		m_content = new DataContent ();
		m_content.ProtSet = TeleMeasurementDefs.eProtSetIdent.ProtSetA;
		m_content.StartIdx = 0;
		// Uses the static BEAM_INDEX_MAX as read at construction time, which is 2699 unless the
		// public static fields have been changed.
		m_content.StopIdx = TeleMeasurementDefs.BEAM_INDEX_MAX;
		m_content.Resolution = 1;
	}


	/// <summary>
	/// Constructor to request a specific protection set
	/// </summary>
	public TeleMonitoredFieldpairReq(
		TeleMeasurementDefs.eProtSetIdent protSet, ushort start, ushort stop, ushort resolution)
		: base ((ushort) eTeleCmd.MeaMonitoredFieldpairReq)
	{
		m_content = new DataContent ();
		m_content.ProtSet = protSet;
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
		// The capacity is only a hint; the output is the header bytes followed by the 8-byte body.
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
		public TeleMeasurementDefs.eProtSetIdent ProtSet
		{
			get { return m_protSet; }
			set { m_protSet = value; }
		}

		public ushort StartIdx
		{
			get { return m_startIdx; }
			set { m_startIdx = value; }
		}

		public	ushort StopIdx
		{
			get { return m_stopIdx; }
			set { m_stopIdx = value; }
		}

		public	ushort Resolution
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
				sizeof (ushort) +		
				sizeof (ushort);			

			byte [] data = new byte [bytesPerMeaVal];
			// The enum is written as its ushort code, the character value of 'A' (65) or 'B' (66),
			// followed by start, stop and resolution, each in host byte order via BitConverter.
			byte[] intData = BitConverter.GetBytes ((ushort) m_protSet);
			data [0] = intData [0];
			data [1] = intData [1];
			intData = BitConverter.GetBytes (m_startIdx);
			data [2] = intData [0];
			data [3] = intData [1];
			intData = BitConverter.GetBytes (m_stopIdx);		
			data [4] = intData [0];
			data [5] = intData [1];
			intData = BitConverter.GetBytes (m_resolution);
			data [6] = intData [0];
			data [7] = intData [1];
			return data;
		}
            
		/// <summary>
		/// These defaults make a bare DataContent ask for set A at resolution 1 over beams 0..0.
		/// </summary>
		private TeleMeasurementDefs.eProtSetIdent m_protSet = TeleMeasurementDefs.eProtSetIdent.ProtSetA;
		private	ushort m_resolution = 1;
		private ushort m_startIdx;
		private ushort m_stopIdx;

	}
	private DataContent m_content;
}}
