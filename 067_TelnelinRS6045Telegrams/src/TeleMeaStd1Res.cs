/*
 * Parses the standard measured-values response. After the base response fields, DataContent reads
 * a 20-byte state image, then a 12-byte header of range, resolution, reserve and four extra-info
 * bytes, then one 4-byte MeaVal per sampled beam. The number of values is recomputed from start,
 * stop and resolution and must match the remaining bytes exactly, or the parse throws. Each MeaVal
 * gets its beam index from that same arithmetic, not from the data.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045.Telegrams
{
/// <summary>
/// Response to meaStd1Req
/// </summary>
public class TeleMeaStd1Res : TeleResponse
{
	/// <summary>
	/// <see cref="TeleResponse(ushort)"/>
	/// </summary>
	public TeleMeaStd1Res ()
		: base ((ushort) eTeleCmd.MeaStd1Res)
	{
		m_Content = new DataContent ();
	}

	/// <summary>
	/// Data content container
	/// </summary>
	public DataContent Content
	{
		get { return m_Content; }
	}

	/// <summary>
	/// <see cref="TeleBase.Deserialize(byte[])"/>
	/// </summary>
	public override	void Deserialize (byte [] data)
	{
		base.Deserialize (data);
		// Content starts after the command and status fields that base.Deserialize has handled.
		int offsetResContent = CmdSize + StatusSize;

		if (m_Content != null)
		{
			m_Content.Deserialize (data, offsetResContent);
		}

	}

	public class DataContent
	{
		private StateImageType1 m_stateImage;
		private ushort m_startIdx;
		private ushort m_stopIdx;
		private ushort m_reserve;
		private byte m_extraInfo1;
		private byte m_extraInfo2;
		private byte m_extraInfo3;
		private byte m_extraInfo4;
		private MeaVal [] m_meaValues;

		public StateImageType1 StateImage
		{
			get { return m_stateImage; }
		}
		public	ushort StartIdx
		{
			get { return m_startIdx; }
		}

		public	ushort StopIdx
		{
			get { return m_stopIdx; }
		}

		public	ushort Resolution
		{
			get { return m_resolution; }
		}

		public	ushort Reserve
		{
			get { return m_reserve; }
		}

		/// <summary>
		/// Only bit 0 of the first extra-info byte is tested; the second byte is returned whole as
		/// the set-A counter, and bytes three and four do the same for set B.
		/// </summary>
		public bool IsProtSetAFpDynamic
		{
			get
			{
				if ((UInt16)(m_extraInfo1 & 0x1) != 1)
					return false;
				return true;
			}
		}

		public	ushort GetProtSetAMonitoredFpCounter
		{
			get { return m_extraInfo2; }
		}

		public bool IsProtSetBFpDynamic
		{
			get
			{
				if ((UInt16)(m_extraInfo3 & 0x1) != 1)
					return false;
				return true;
			}
		}

		public	ushort GetProtSetBMonitoredFpCounter
		{
			get { return m_extraInfo4; }
		}

		public MeaVal [] MeaValues
		{
			get { return m_meaValues; }
		}

		public void Deserialize (byte[] data, int offsetData)
		{

			if (data == null || data.Length < 1)
				throw new NullReferenceException ();


			// Offset of the first measured value: content offset + 20 state-image bytes + 12
			// header bytes. A shorter buffer throws ResponseIncompleteException, and the loop
			// below reuses this variable as its read cursor.
			int minTeleResLengthWithOneMeaVal = offsetData +
				StateImageType1.SizeOf + 4 + 8;

			if (data.Length < minTeleResLengthWithOneMeaVal)
			{
				throw new ResponseIncompleteException (data);
			}

			int dataOffset = offsetData;
			m_stateImage = BufferSerialization.Deserialize (data, offsetData, StateImageType1.SizeOf, typeof (StateImageType1)) as StateImageType1;
			dataOffset += StateImageType1.SizeOf;

			m_startIdx = BitConverter.ToUInt16 (data, dataOffset);
			dataOffset +=  2;

			m_stopIdx = BitConverter.ToUInt16 (data, dataOffset);
			dataOffset +=  2;

			m_resolution = BitConverter.ToUInt16 (data, dataOffset);
			dataOffset +=  2;

			m_reserve = BitConverter.ToUInt16 (data, dataOffset);
			dataOffset +=  2;

			m_extraInfo1 = data [dataOffset];
			dataOffset +=  1;

			m_extraInfo2 = data [dataOffset];
			dataOffset +=  1;

			m_extraInfo3 = data [dataOffset];
			dataOffset +=  1;

			m_extraInfo4 = data [dataOffset];
			dataOffset +=  1;

			int contentLength = 0;
			int calcExpectedContentLength = 0;

			try
			{
				// Any exception in this block is swallowed and leaves the expected length at 0. So
				// a stop below start, a stop above BEAM_INDEX_MAX, or an all-zero range and
				// resolution ends in the finally check as
				// ResponseInconsistentNumberMeaValuesException.
				contentLength = data.Length - minTeleResLengthWithOneMeaVal;

				if (m_stopIdx < m_startIdx || m_stopIdx > TeleMeasurementDefs.BEAM_INDEX_MAX)
				{
					throw new Exception ();
				}

				if (m_startIdx == 0 && m_stopIdx == 0 && m_resolution == 0)
				{
					throw new Exception ();
				}


				// One value for start plus one per step, with a partial last step rounded up; e.g.
				// start 0, stop 10, resolution 3 gives 4 * (1 + ceil(10/3)) = 20 bytes, five
				// values.
				calcExpectedContentLength = 4 *
					(1 + (int)
						Math.Ceiling ((m_stopIdx - m_startIdx) / (double)m_resolution));
			}
			catch (Exception)
			{
			}
			finally
			{
				// Also rejects a response with no bytes after the header; the counts passed to the
				// exception are in values, not bytes.
				if (contentLength == 0 || contentLength != calcExpectedContentLength)
				{
					throw new ResponseInconsistentNumberMeaValuesException (
						m_startIdx, m_stopIdx, m_resolution, contentLength / 4, calcExpectedContentLength / 4);
				}
			}

			int numMeaValues = calcExpectedContentLength / 4;
			m_meaValues = new MeaVal [numMeaValues];
			for (int idx = 0; idx < numMeaValues; idx++)
			{
				// Indices step by resolution and the last one is clamped to stop: for 0..10 step 3
				// they are 0, 3, 6, 9, 10.
				ushort calcIndex = (ushort) (m_startIdx + idx * m_resolution);
				if (calcIndex > m_stopIdx)
				{
					calcIndex = m_stopIdx;
				}
				// Each value is read as distance, then attribute, two bytes each.
				m_meaValues [idx] = new MeaVal (BitConverter.ToUInt16 (data, minTeleResLengthWithOneMeaVal),
					BitConverter.ToUInt16 (data, minTeleResLengthWithOneMeaVal + 2), calcIndex);
				minTeleResLengthWithOneMeaVal += 4;

			}
		}

		private	ushort m_resolution = 1;

		/// <summary>
		/// Single measured value of a beam
		/// </summary>
		public class MeaVal
		{
			private ushort m_index;
			private ushort m_distance;
			private ushort m_attribute;

			public MeaVal (ushort distance, ushort attribute, ushort index)
			{
				m_distance = distance;
				m_attribute = attribute;
				m_index = index;
			}

			public	ushort Index
			{
				get { return m_index; }
			}

			public	ushort Distance
			{
				get { return m_distance; }
			}

			public	ushort Attribute
			{
				get { return m_attribute; }
			}

			/// <summary>
			/// Attribute bits 0, 1, 3 and 4 feed the four set-A flags, and bits 6, 7, 9 and 10 feed
			/// the matching set-B flags, in property order; bit 12 feeds IsReflectorMarkIdent, and
			/// no property reads bits 2, 5, 8 or 11.
			/// </summary>
			public bool IsProtSetAPfViolated
			{
				get
				{
					if (((m_attribute >> 0) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetAPfRefConViolated
			{
				get
				{
					if (((m_attribute >> 1) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetAWfViolated
			{
				get
				{
					if (((m_attribute >> 3) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetAWfRefConViolated
			{
				get
				{
					if (((m_attribute >> 4) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetBPfViolated
			{
				get
				{
					if (((m_attribute >> 6) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetBPfRefConViolated
			{
				get
				{
					if (((m_attribute >> 7) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetBWfViolated
			{
				get
				{
					if (((m_attribute >> 9) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsProtSetBWfRefConViolated
			{
				get
				{
					if (((m_attribute >> 10) & 0x1) != 1)
						return false;
					return true;
				}
			}

			public bool IsReflectorMarkIdent
			{
				get
				{
					if (((m_attribute >> 12) & 0x1) != 1)
						return false;
					return true;
				}
			}
		}
	}

	private DataContent m_Content;
}
}
