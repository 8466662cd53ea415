/*
 * Exception raised for a measurement-value telegram whose transmitted value count differs from the
 * count it declares. The constructor stores the start index, stop index, resolution and both
 * counts once, and the read-only properties expose them. FormattedMessage builds a readable text
 * from these values, and Message puts that text in front of the base exception text.
 */
using System;

namespace Telnelin.RS6045.Telegrams
{
    public class ResponseInconsistentNumberMeaValuesException : Exception
    {
        private float m_numberTransmitted;
        private float m_numberDeclared;
        private ushort m_startIdx;
        private ushort m_stopIdx;
        private ushort m_resolution;




        public float NumberTransmitted
        {
            get
            {
                return m_numberTransmitted;
            }
        }

        public float NumberDeclared
        {
            get
            {
                return m_numberDeclared;
            }
        }

        public UInt16 StartIndex
        {
            get
            {
                return m_startIdx;
            }
        }

        public UInt16 StopIndex
        {
            get
            {
                return m_stopIdx;
            }
        }

        public UInt16 Resolution
        {
            get
            {
                return m_resolution;
            }
        }




        /// <summary>
        /// Nothing is checked here, so equal counts are accepted too. No message is passed to the
        /// base class, so base.Message is the default text of Exception.
        /// </summary>
        public ResponseInconsistentNumberMeaValuesException(UInt16 startIdx, UInt16 stopIdx, UInt16 res, float nrTransmitted, float nrDeclared)
        {
            m_startIdx = startIdx;
            m_stopIdx = stopIdx;
            m_resolution = res;
            m_numberTransmitted = nrTransmitted;
            m_numberDeclared = nrDeclared;
        }


        public string FormattedMessage
        {
            get
            {
                return "Inconsistent Telegramm 'MeaStd1Res' received " +
                    " (StartIdx:" + StartIndex.ToString() +
                    " StopIdx:" + StopIndex.ToString() +
                    " Resolution:" + Resolution.ToString() +
                    " Values declared:" + NumberDeclared.ToString() +
                    " Values transmitted:" + NumberTransmitted.ToString() +
                    ")";
            }
        }


        public override string Message
        {
            get
            {
                // The formatted details come first, then two spaces and the base text in square
                // brackets.
                return FormattedMessage + "  [" + base.Message + "]";
            }
        }

    }
}
