/*
 * Request that asks for text on a display. Each constructor ends in the six-argument one, which
 * fills an XmlDataContent. Serialize passes that object to the base class's generic XML
 * serializer, which gives a ShowDisplaytext root with elements for the sequence count, display
 * time, blink times, mode and text. The shorter constructors set both blink times to 0. The
 * three-argument constructor also picks scroll mode.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using System.Xml.Serialization;
using System.Xml;

namespace Telnelin.RS6045.Telegrams
{
    public partial class TeleShowTextOnDisplayReq : TeleRequest
    {
        /// <summary>
        /// The blindOffTime parameter feeds BlinkOffTime. Every argument is copied as given, with
        /// no range checks, so a null text is stored as null.
        /// </summary>
        public TeleShowTextOnDisplayReq(uint nrOfSequences,
                                        uint displayTime,
                                        uint blinkOnTime,
                                        uint blindOffTime,
                                        XmlDataContent.eDisplayMode displayMode, 
                                        string text)
            : base((ushort)eTeleReqCmd.ShowTextOnDisplay)
        {
            m_xmlContent = new XmlDataContent();
            m_xmlContent.NofSequences = nrOfSequences;
            m_xmlContent.DisplayTime = displayTime;
            m_xmlContent.BlinkOnTime = blinkOnTime;
            m_xmlContent.BlinkOffTime = blindOffTime;
            m_xmlContent.DisplayMode = displayMode;
            m_xmlContent.Text = text;
        }
        /// <summary>
        /// For callers that want no blinking: the on and off times are passed as 0.
        /// </summary>
        public TeleShowTextOnDisplayReq(uint nrOfSequences,
                                        uint displayTime,
                                        XmlDataContent.eDisplayMode displayMode, 
                                        string text)                                        
            : this(nrOfSequences, displayTime, 0, 0, displayMode, text)
        {
        }

        /// <summary>
        /// Same as the four-argument form with the mode fixed to modeScroll. For example, (2, 5,
        /// "Hi") becomes (2, 5, 0, 0, modeScroll, "Hi").
        /// </summary>
        public TeleShowTextOnDisplayReq(uint nrOfSequences,
                                        uint displayTime,
                                        string text)
            : this(nrOfSequences, 
            displayTime,                           
            0,
            0,
            XmlDataContent.eDisplayMode.modeScroll, 
            text)
        {
        }

        #region private members

        /// <summary>
        /// Only the constructors assign it, so it is never null once the request exists. Content
        /// returns this same object, so changes made through Content before Serialize end up in the
        /// telegram.
        /// </summary>
        XmlDataContent m_xmlContent;

        [XmlRoot("ShowDisplaytext")]
        public class XmlDataContent
        {
            private UInt32 m_nOfSequences;
            [XmlElement("NofSequences")]
            public UInt32 NofSequences
            {
                get { return m_nOfSequences; }
                set { m_nOfSequences = value; }
            }

            private UInt32 m_displayTime;
            [XmlElement("DisplayTime")]
            public UInt32 DisplayTime
            {
                get { return m_displayTime; }
                set { m_displayTime = value; }
            }

            private UInt32 m_blinkOnTime;
            [XmlElement("BlinkOnTime")]
            public UInt32 BlinkOnTime
            {
                get { return m_blinkOnTime; }
                set { m_blinkOnTime = value; }
            }

            private UInt32 m_blinkOffTime;
            [XmlElement("BlinkOffTime")]
            public UInt32 BlinkOffTime
            {
                get { return m_blinkOffTime; }
                set { m_blinkOffTime = value; }
            }

            /// <summary>
            /// XmlEnum makes the XML carry the words center, left, right or scroll, not the numbers
            /// 0 to 3. Changing a Name changes the wire text; renaming a member does not.
            /// </summary>
            public enum eDisplayMode
            {
                [XmlEnum(Name = "center")]
                modeCenter = 0,
                [XmlEnum(Name = "left")]
                modeLeft = 1,
                [XmlEnum(Name = "right")]
                modeRight = 2,
                [XmlEnum(Name = "scroll")]
                modeScroll = 3,
            };

            /// <summary>
            /// Constructors always overwrite this default. It only takes effect when an
            /// XmlDataContent is created some other way, such as by the XML deserializer when
            /// DisplayMode is absent.
            /// </summary>
            private eDisplayMode m_displayMode = eDisplayMode.modeScroll;
            [XmlElement("DisplayMode")]
            public eDisplayMode DisplayMode
            {
                get { return m_displayMode; }
                set { m_displayMode = value; }
            }


            /// <summary>
            /// S: Text
            /// </summary>
            private string m_text = string.Empty;
            [XmlElement("Text")]
            public string Text
            {
                get { return m_text; }
                set { m_text = value; }
            }
        }
        #endregion

        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        /// <summary>
        /// Serializes the current state of m_xmlContent at call time, so values edited through
        /// Content after construction are included.
        /// </summary>
        public override byte[] Serialize()
        {
            return base.Serialize<XmlDataContent>(m_xmlContent);
        }
    }
}
