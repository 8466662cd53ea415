/*
 * Holds the reply to a DiagDataWincheckMeas request. The constructor tags the object with that
 * telegram type. Deserialize hands the received bytes to the base class helper
 * DeserializeCompressedXmlData, which returns an XmlDataContent object exposed read-only through
 * Content. XmlDataContent maps the root element DiagDataWincheckMeas to six unsigned scalar values
 * and a nested MeasValues element. CMeasValues maps that element to ten fixed slots, Val0 to Val9.
 * Content is null until Deserialize has run, and each run replaces the previous object instead of
 * merging into it.
 */
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataWincheckMeasRes : TeleResponse
    {
        public TeleDiagDataWincheckMeasRes() : base((ushort)TelegramTypes.DiagDataWincheckMeas)
        {
        }

        /// <summary>
        /// There is no setter, so callers read the parsed values but cannot swap the object.
        /// Reading before Deserialize yields null.
        /// </summary>
        public TeleDiagDataWincheckMeasRes.XmlDataContent Content
        {
            get
            {
                return this.m_xmlContent;
            }
        }

        /// <summary>
        /// Unlike the event log and MAC address responses, this override does not call
        /// base.Deserialize. It passes the whole byte array to DeserializeCompressedXmlData and
        /// stores whatever object that returns.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            this.m_xmlContent = base.DeserializeCompressedXmlData<TeleDiagDataWincheckMeasRes.XmlDataContent>(data);
        }

        private TeleDiagDataWincheckMeasRes.XmlDataContent m_xmlContent;

        /// <summary>
        /// Shaped for XmlSerializer, with a public parameterless constructor and read-write
        /// properties. Element names come from the attributes, not from the property names: RefVal
        /// is read from the Reference element and OffsetVal from the Offset element. A scalar whose
        /// element is missing keeps its default of 0.
        /// </summary>
        [XmlRoot("DiagDataWincheckMeas")]
        public class XmlDataContent
        {
            public XmlDataContent()
            {
            }

            [XmlElement("Reference")]
            public uint RefVal
            {
                get
                {
                    return this.m_reference;
                }
                set
                {
                    this.m_reference = value;
                }
            }

            [XmlElement("Offset")]
            public uint OffsetVal
            {
                get
                {
                    return this.m_offset;
                }
                set
                {
                    this.m_offset = value;
                }
            }

            [XmlElement("MinVal")]
            public uint MinVal
            {
                get
                {
                    return this.m_minVal;
                }
                set
                {
                    this.m_minVal = value;
                }
            }

            [XmlElement("MinIdx")]
            public uint MinIdx
            {
                get
                {
                    return this.m_minIdx;
                }
                set
                {
                    this.m_minIdx = value;
                }
            }

            [XmlElement("MaxVal")]
            public uint MaxVal
            {
                get
                {
                    return this.m_maxVal;
                }
                set
                {
                    this.m_maxVal = value;
                }
            }

            [XmlElement("MaxIdx")]
            public uint MaxIdx
            {
                get
                {
                    return this.m_maxIdx;
                }
                set
                {
                    this.m_maxIdx = value;
                }
            }

            [XmlElement("MeasValues")]
            public TeleDiagDataWincheckMeasRes.CMeasValues MeasValues
            {
                get
                {
                    return this.m_measValues;
                }
                set
                {
                    this.m_measValues = value;
                }
            }

            /// <summary>
            /// The backing fields are private, so the serializer reads and writes only through the
            /// properties above.
            /// </summary>
            private uint m_reference;

            private uint m_offset;

            private uint m_minVal;

            private uint m_maxVal;

            private uint m_minIdx;

            private uint m_maxIdx;

            /// <summary>
            /// Pre-created so that MeasValues is not null even when the XML has no MeasValues
            /// element. When the element is present, the setter receives the object read from it.
            /// </summary>
            private TeleDiagDataWincheckMeasRes.CMeasValues m_measValues = new TeleDiagDataWincheckMeasRes.CMeasValues();
        }

        /// <summary>
        /// Ten measurement slots, each a uint. A slot whose Val element is missing from the XML
        /// stays 0, because its setter is never called.
        /// </summary>
        public class CMeasValues
        {
            public CMeasValues()
            {
            }

            [XmlElement("Val0")]
            public uint Value0
            {
                get
                {
                    return this.m_value0;
                }
                set
                {
                    this.m_value0 = value;
                }
            }

            [XmlElement("Val1")]
            public uint Value1
            {
                get
                {
                    return this.m_value1;
                }
                set
                {
                    this.m_value1 = value;
                }
            }

            [XmlElement("Val2")]
            public uint Value2
            {
                get
                {
                    return this.m_value2;
                }
                set
                {
                    this.m_value2 = value;
                }
            }

            [XmlElement("Val3")]
            public uint Value3
            {
                get
                {
                    return this.m_value3;
                }
                set
                {
                    this.m_value3 = value;
                }
            }

            [XmlElement("Val4")]
            public uint Value4
            {
                get
                {
                    return this.m_value4;
                }
                set
                {
                    this.m_value4 = value;
                }
            }

            [XmlElement("Val5")]
            public uint Value5
            {
                get
                {
                    return this.m_value5;
                }
                set
                {
                    this.m_value5 = value;
                }
            }

            [XmlElement("Val6")]
            public uint Value6
            {
                get
                {
                    return this.m_value6;
                }
                set
                {
                    this.m_value6 = value;
                }
            }

            [XmlElement("Val7")]
            public uint Value7
            {
                get
                {
                    return this.m_value7;
                }
                set
                {
                    this.m_value7 = value;
                }
            }

            [XmlElement("Val8")]
            public uint Value8
            {
                get
                {
                    return this.m_value8;
                }
                set
                {
                    this.m_value8 = value;
                }
            }

            [XmlElement("Val9")]
            public uint Value9
            {
                get
                {
                    return this.m_value9;
                }
                set
                {
                    this.m_value9 = value;
                }
            }

            private uint m_value0;

            private uint m_value1;

            private uint m_value2;

            private uint m_value3;

            private uint m_value4;

            private uint m_value5;

            private uint m_value6;

            private uint m_value7;

            private uint m_value8;

            private uint m_value9;
        }
    }
}
