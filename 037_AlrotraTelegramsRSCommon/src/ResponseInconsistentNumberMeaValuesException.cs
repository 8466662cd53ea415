/*
 * Describes a 'MeaStd1Res' response in which the count of transmitted measurement values disagrees
 * with the count it declares. It keeps the index range and the resolution for diagnosis.
 */
using System;

namespace Alrotra.Telegrams.RS.Common
{
    #region TELE MODE

    /// <summary>
    /// exception
    /// </summary>
    public class ResponseInconsistentNumberMeaValuesException : Exception
    {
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

        /// <summary>
        /// Stores the five values and nothing else; no message goes to the Exception constructor,
        /// so base.Message is the default text the runtime supplies.
        /// </summary>
        public ResponseInconsistentNumberMeaValuesException(ushort startIdx
                                                            , ushort stopIdx
                                                            , ushort res
                                                            , float nrTransmitted
                                                            , float nrDeclared)
        {
            m_startIdx = startIdx;
            m_stopIdx = stopIdx;
            m_resolution = res;
            m_numberTransmitted = nrTransmitted;
            m_numberDeclared = nrDeclared;
        }

        /// <summary>
        /// Builds the diagnostic text from the five properties in a fixed order. For example, start
        /// 0, stop 99, resolution 1, declared 100 and transmitted 98 all appear, labelled, in one
        /// line.
        /// </summary>
        public string FormattedMessage
        {
            get
            {
                return "Inconsistent Telegramm 'MeaStd1Res' received "
                   + " (StartIdx:" + StartIndex.ToString()
                   + " StopIdx:" + StopIndex.ToString()
                   + " Resolution:" + Resolution.ToString()
                   + " Values declared:" + NumberDeclared.ToString()
                   + " Values transmitted:" + NumberTransmitted.ToString()
                   + ")";
            }
        }


        #region Exception Implementation

        /// <summary>
        /// Overrides Message so that anything reading Message sees the formatted detail, with the
        /// base text added in brackets.
        /// </summary>
        override public string Message
        {
            get
            {
                return FormattedMessage + "  [" + base.Message + "]";
            }
        }
        #endregion
    }
    #endregion    
}
