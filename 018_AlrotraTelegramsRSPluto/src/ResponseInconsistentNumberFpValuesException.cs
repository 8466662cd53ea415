/*
 * Carries the details of a monitored field-pair response whose declared beam count disagrees with
 * the beam values actually received, and turns them into a readable message. The constructor
 * stores the header range and both counts, read-only properties expose them, and Message puts the
 * formatted text in front of the base exception text.
 */
using System;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class ResponseInconsistentNumberFpValuesException : Exception
    {
        /// <summary>
        /// Counts are in beams, not bytes. The callers in this document pass the received and
        /// declared byte totals divided by eight.
        /// </summary>
        float m_numberTransmitted;
        float m_numberDeclared;

        ushort m_startIdx;
        ushort m_stopIdx;
        ushort m_resolution;



        public float NumberTransmitted
        {
            get { return m_numberTransmitted; }
        }

        public float NumberDeclared
        {
            get { return m_numberDeclared; }
        }

        public ushort StartIndex
        {
            get { return m_startIdx; }
        }

        public ushort StopIndex
        {
            get { return m_stopIdx; }
        }

        public ushort Resolution
        {
            get { return m_resolution; }
        }


        public ResponseInconsistentNumberFpValuesException(ushort startIdx, ushort stopIdx, ushort res, float nrTransmitted, float nrDeclared)
        {
            m_startIdx      = startIdx;
            m_stopIdx       = stopIdx;
            m_resolution    = res;

            m_numberTransmitted = nrTransmitted;
            m_numberDeclared = nrDeclared;
        }


        public string FormattedMessage
        {
            get
            { 
                return 
                    "Inconsistent Telegramm 'MonitoredFieldpairRes' received " 
                    + " (StartIdx:"     + StartIndex.ToString()
                    + " StopIdx:"       + StopIndex.ToString()
                    + " Resolution:"    + Resolution.ToString()
                    + " Values declared:"     + NumberDeclared.ToString()
                    + " Values transmitted:"     + NumberTransmitted.ToString()
                    + ")";
            }
        }

        /// <summary>
        /// No message reaches the base constructor, so the bracketed part is the framework's
        /// default exception text.
        /// </summary>
        public override string Message
        {
            get { return FormattedMessage + "  [" + base.Message + "]"; }
        }
    }
}
