/*
 * Decodes a binary response. After base.Deserialize, DataContent reads a 16-byte fixed block at
 * CmdSize + StatusSize, holding two 32-bit state words, the protection set, start, stop and
 * resolution. It then reads an array of six-byte FpVal records, each tagged with a beam index
 * computed from its position. A buffer shorter than the fixed block raises
 * ResponseIncompleteException. If the record count does not match the count derived from the range
 * and resolution, ResponseInconsistentNumberFpValuesException is raised.
 */
using System;
using Telnelin.Interop;

using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams
{
	public class  TeleMonitoredFieldpairRes : TeleResponse
	{
		private DataContent	m_Content;

		//--------------------------------------------------------------------------
		public TeleMonitoredFieldpairRes()
			: base((ushort)eTeleCmd.MeaMonitoredFieldpairRes)
		{
			m_Content = new DataContent();
		}


		public DataContent Content						{ get { return m_Content;  } }

		//--------------------------------------------------------------------------
		public override void Deserialize(byte[] data)
		{
			base.Deserialize(data);

			// The content block starts right after the command code and status fields handled by
			// the base class.
			int idx = TeleBase.CmdSize + TeleResponse.StatusSize;

			if (m_Content != null)
				m_Content.Deserialize(data, idx);
		}

		

		public class DataContent
		{
			private uint						m_opState1;
			private uint						m_opState2;
			private TeleMeasurementDefs.eProtSetIdent m_protSet								= TeleMeasurementDefs.eProtSetIdent.ProtSetA;
			private ushort						m_startIdx;
			private ushort						m_stopIdx;
			private ushort						m_resolution						= 1;
			private FpVal[]						m_fpValues;

			public uint OpState1												{ get { return m_opState1;  } }
			public uint OpState2												{ get { return m_opState2; } }
			public TeleMeasurementDefs.eProtSetIdent ProtSet					{ get { return m_protSet;  } }
			public ushort StartIdx												{ get { return m_startIdx; } }
			public ushort StopIdx												{ get { return m_stopIdx; } }
			public ushort Resolution											{ get { return m_resolution; } }

			/// <summary>
			/// OpState1 bit layout: bits 28–31 bank, 24–27, 20–23 and 16–19 the three Fp numbers,
			/// 8–15 the monitored counter, bit 7 dynamic, bit 6 WfAsPf; e.g. 0x12340380 gives bank
			/// 1, Fp 2/3/4, counter 3, IsFpDynamic true, IsWfAsPf false.
			/// </summary>
			public ushort GetBank												{ get { return (ushort)((OpState1 >> 28) & 0x0F); } }
			public ushort GetFp1												{ get { return (ushort)((OpState1 >> 24) & 0x0F); } }
			public ushort GetFp2												{ get { return (ushort)((OpState1 >> 20) & 0x0F); } }
			public ushort GetFp3												{ get { return (ushort)((OpState1 >> 16) & 0x0F); } }
			public ushort GetMonitoredFpCounter									{ get { return (ushort)((OpState1 >>  8) & 0xFF); } }

			public bool IsFpDynamic												{ get { unchecked { return (((OpState1 >> 7) & 0x01) == 1u) ? true : false; } } }
			public bool IsWfAsPf												{ get { unchecked { return (((OpState1 >> 6) & 0x01) == 1u) ? true : false; } } }

			public FpVal[] FpValues												{ get { return m_fpValues; }}

			

			public void Deserialize(byte[] data, int offsetData)
			{
				// Null or empty input throws NullReferenceException explicitly.
				if (data == null || data.Length < 1)
					throw new System.NullReferenceException();

				// Fixed block after offsetData: 4 + 4 bytes of state words, then 2 bytes each for
				// protection set, start, stop and resolution.
				int minReqLength = offsetData + 4 + 4 + 2 + 2 + 2 + 2;

				if (data.Length < minReqLength)
					throw new ResponseIncompleteException(data);


				int idx = offsetData;

				m_opState1 = BitConverter.ToUInt32(data, idx);
				idx += 4;

				m_opState2 = BitConverter.ToUInt32(data, idx);
				idx += 4;

				m_protSet = (TeleMeasurementDefs.eProtSetIdent)BitConverter.ToUInt16(data, idx);
				idx += 2;

				m_startIdx = BitConverter.ToUInt16(data, idx);
				idx += 2;

				m_stopIdx = BitConverter.ToUInt16(data, idx);
				idx += 2;

				m_resolution = BitConverter.ToUInt16(data, idx);
				idx += 2;


				int totalBytesPayload	= 0;
				int totalBytesDeclared	= 0;

				try
				{
					// Only the bytes after the fixed block hold FpVal records.
					totalBytesPayload = data.Length - minReqLength;

					// Throwing here skips the declared-count calculation and leaves
					// totalBytesDeclared at 0, so the finally block reports the telegram as
					// inconsistent.
					if (m_stopIdx < m_startIdx || m_stopIdx > TeleMeasurementDefs.BEAM_INDEX_MAX)
						throw new Exception();

					if (m_startIdx == 0 && m_stopIdx == 0 && m_resolution == 0)
						throw new Exception();	// nothing to do
					
					// One value for startIdx plus one per resolution step, rounded up: start 10,
					// stop 20, resolution 3 gives 1 + ceil(3.33) = 5 values, or 30 bytes.
					totalBytesDeclared = 6 * (1 + (int)Math.Ceiling((m_stopIdx - m_startIdx) / (double)m_resolution));
				}
				catch (Exception)
				{
					// nothing to do
				}
				finally
				{
					// Runs in every case: an empty payload or any size mismatch throws, and both
					// byte counts are divided by six to give value counts.
					if (totalBytesPayload == 0 || totalBytesPayload != totalBytesDeclared)
						throw new ResponseInconsistentNumberFpValuesException(m_startIdx, m_stopIdx, m_resolution, totalBytesPayload/6, totalBytesDeclared/6);
				}

				int nValues = totalBytesDeclared / 6;

				// Here the payload and declared sizes match and are non-zero multiples of six, so
				// nValues is at least 1 and every record fits in data.
				m_fpValues = new FpVal[nValues];

				for (int i = 0; i < nValues; i++)
				{
					// With a non-divisible step the last computed index can pass stopIdx, so it is
					// clamped to stopIdx.
					ushort beamIdx = (ushort)Math.Min(m_startIdx + i * m_resolution, m_stopIdx);
					
					if (beamIdx > TeleMeasurementDefs.BEAM_INDEX_MAX)
						beamIdx = TeleMeasurementDefs.BEAM_INDEX_MAX;
					
					// Record layout: distPf and distWf as 16-bit values, then attrPf and attrWf as
					// single bytes; the beam index comes last, although it is not read from the
					// record.
					m_fpValues[i] = new FpVal(BitConverter.ToUInt16(data, idx), BitConverter.ToUInt16(data, idx+2), data[idx+4], data[idx+5], beamIdx);
					idx += 6;
				}


			}

			//----------------------------------------------------------------------
			public class FpVal
			{
				private ushort						m_index;
				private ushort						m_distPf;
				private ushort						m_distWf;
				private byte						m_attrPf;
				private byte						m_attrWf;

				//--------------------------------------------------------------------------
				public FpVal(ushort distPf, ushort distWf, byte attrPf, byte attrWf, ushort index)
				{
					m_distPf					= distPf;
					m_distWf					= distWf;
					m_attrPf					= attrPf;
					m_attrWf					= attrWf;
					m_index						= index;
				}

				public ushort Index				{ get {  return m_index;}}
				public ushort DistPf			{ get {  return m_distPf;}}
				public ushort DistWf			{ get {  return m_distWf;}}
				public byte AttrPf				{ get {  return m_attrPf;}}
				public byte AttrWf				{ get {  return m_attrWf;}}

				/// <summary>
				/// Only bit 0 of each attribute byte is decoded; the other bits remain available
				/// through AttrPf and AttrWf.
				/// </summary>
				public bool IsPfRefCon			{ get { unchecked { return ((m_attrPf & 0x01) == 1) ? true : false; } } }
				public bool IsWfRefCon			{ get { unchecked { return ((m_attrWf & 0x01) == 1) ? true : false; } } }

			}
			//----------------------------------------------------------------------

		}

		

		

	}

}
