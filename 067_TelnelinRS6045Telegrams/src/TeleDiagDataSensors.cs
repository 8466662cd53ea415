/*
 * Defines the sensor diagnostics request and its response. The response's base unpacks compressed
 * XML into a Sensors tree of temperatures, acceleration, angles, orientation, axis selection and
 * calibration. Content stays null until Deserialize runs, and each call replaces it with the newly
 * read tree. Orientation has a hand-written reader that accepts either a bare text element or one
 * with view, H and V children.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    #region Request

    public class TeleDiagDataSensorsReq : Alrotra.Telegrams.RS.Base.TeleRequest
    {
        public TeleDiagDataSensorsReq() : base((ushort)Alrotra.Telegrams.RS.Common.eTeleCmdCommon.DiagDataSensorsReq)
        {
        }
    }

    #endregion

    #region Response

    public class TeleDiagDataSensorsRes : Alrotra.Telegrams.RS.Base.TeleResponse
    {
        public TeleDiagDataSensorsRes() : base((ushort)Alrotra.Telegrams.RS.Common.eTeleCmdCommon.DiagDataSensorsRes)
        {
        }

        private XmlDataContent m_xmlContent;
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        public override void Deserialize(byte[] data)
        {
            m_xmlContent = DeserializeCompressedXmlData<XmlDataContent>(data);
        }

        [XmlRoot(ElementName = "Sensors")]
        public class XmlDataContent
        {
            /// <summary>
            /// Pre-creates the nested objects except Calibration, so absent Temp, Acceleration,
            /// Angles or Orientation elements read as zeros, while a missing Calibration leaves
            /// that property null.
            /// </summary>
            public XmlDataContent()
            {
                Temp = new CTemp();
                Acceleration = new CXyz();
                Angles = new CXyz();
                Orientation = new CSafeOrientation();
            }

            [XmlElement("Temp")]
            public CTemp Temp { get; set; }

            [XmlElement("Acceleration")]
            public CXyz Acceleration { get; set; }

            [XmlElement("Angles")]
            public CXyz Angles { get; set; }

            [XmlElement("Orientation")]
            public CSafeOrientation Orientation { get; set; }
 
            [XmlElement("UseAcc", DataType = "string")]
            public string UseAcc { get; set; }
 
            [XmlElement("UseAxis", DataType = "string")]
            public string UseAxis { get; set; }

            [XmlElement("Calibration")]
            public CCalibration Calibration { get; set; }

            /// <summary>
            /// Prefers UseAcc and falls back to UseAxis, so documents using either element name
            /// give the same value; it is null only when both are missing.
            /// </summary>
            public string SafeUseAcc
            {
                get { return UseAcc ?? UseAxis; }
            }
        }

        public class CTemp
        {
            [XmlElement("intern", DataType = "int")]
            public int Intern { get; set; }

            [XmlElement("extern", DataType = "int")]
            public int Extern { get; set; }
        }

        public class CXyz
        {
            [XmlElement("x", DataType = "double")]
            public double X { get; set; }

            [XmlElement("y", DataType = "double")]
            public double Y { get; set; }

            [XmlElement("z", DataType = "double")]
            public double Z { get; set; }
        }

        public class CSafeOrientation : IXmlSerializable
        {
            public string View { get; set; }
            public double H { get; set; }
            public double V { get; set; }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                // Tries the simple form first, e.g. <Orientation>front</Orientation> gives View
                // front with H and V left at 0; that read consumes the whole element, so the end
                // tag must not be read again.
                if (UpdateOrientationV1(reader))
                    return;

                // Reached when the element has child elements, which must appear in the order
                // view, H, V. For example, view front, H 1.5 and V -2 fill all three properties,
                // and the Orientation end tag is consumed afterwards.
                UpdateOrientationV2(reader);
                reader.ReadEndElement();
            }

            private bool UpdateOrientationV1(XmlReader reader)
            {
                try
                {
                    // Throws when the element contains child elements, which the caller takes as
                    // the sign of the newer layout.
                    View = reader.ReadElementContentAsString();
                    return true;
                }
                catch (Exception)
                {
                }
                return false;
            }

            private bool UpdateOrientationV2(XmlReader reader)
            {
                try
                {
                    View = reader.ReadElementContentAsString("view", "");
                    H = reader.ReadElementContentAsDouble("H", "");
                    V = reader.ReadElementContentAsDouble("V", "");
                    return true;
                }
                catch (Exception)
                {
                }
                return false;
            }

            public void WriteXml(XmlWriter writer)
            {
            }
        }

        public class CCalibration
        {
            [XmlElement("Offset")]
            public CXyz Offset { get; set; }

            [XmlElement("Gain")]
            public CXyz Gain { get; set; }
        }
    }

    #endregion
}
