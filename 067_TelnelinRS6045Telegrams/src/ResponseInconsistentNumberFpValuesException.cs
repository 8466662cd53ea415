/*
 * Reports a field-pair response whose number of six-byte values differs from the number its header
 * declares. TeleMonitoredFieldpairRes passes in the start index, the stop index, the resolution
 * and both counts, already divided by six. The exception only stores these values and formats them
 * into its message.
 */
using System;

namespace Telnelin.RS6045.Telegrams
{
	public class ResponseInconsistentNumberFpValuesException : Exception
	{
		private float		m_numberTransmitted;
		private float		m_numberDeclared;
		private ushort		m_startIdx;
		private ushort		m_stopIdx;
		private ushort		m_resolution;

		public float NumberTransmitted					{ get { return m_numberTransmitted; } }
		public float NumberDeclared						{ get { return m_numberDeclared; } }
		public ushort StartIndex						{ get { return m_startIdx; } }
		public ushort StopIndex							{ get { return m_stopIdx; } }
		public ushort Resolution						{ get { return m_resolution; } }

		//--------------------------------------------------------------------------
		public ResponseInconsistentNumberFpValuesException(ushort startIdx, ushort stopIdx, ushort res, float nrTransmitted, float nrDeclared)
		{
			m_startIdx			= startIdx;
			m_stopIdx			= stopIdx;
			m_resolution		= res;
			m_numberTransmitted	= nrTransmitted;
			m_numberDeclared	= nrDeclared;
		}

		public string FormattedMessage
		{
			get
			{
				// Builds the report from the stored values; the counts are floats made from whole
				// numbers, so they print without fractions, e.g. 'Values declared:5'.
				return "Inconsistent Telegramm 'MonitoredFieldpairRes' received  (StartIdx:" + StartIndex.ToString()
					+ " StopIdx:" + StopIndex.ToString()
					+ " Resolution:" + Resolution.ToString()
					+ " Values declared:" + NumberDeclared.ToString()
					+ " Values transmitted:" + NumberTransmitted.ToString() + ")";
			}
		}

		public override string Message
		{
			// The constructor passes no message to Exception, so the bracketed part is the default
			// text that Exception supplies.
			get { return FormattedMessage + "  [" + base.Message + "]"; }
		}
	}
}
