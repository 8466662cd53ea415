/*
 * Receives a response describing how eight IO pins are assigned, as XML under the root IoUseInfo.
 * Deserialize delegates to the base class's generic XML deserialization into XmlDataContent, whose
 * IO1 to IO8 elements each hold an IoType with a signal and a direction. The enums map the XML
 * text to numeric values through their XmlEnum names.
 */
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleIoUseRes : TeleResponse
    {
        XmlDataContent m_xmlContent;

        public TeleIoUseRes()
            : base((ushort)eTeleCmd.IoUseRes)
        {}

        #region ACCESSORS
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }
        #endregion // ACCESSORS



        #region PUBLIC METHODS
        /// <summary>
        /// Content is null until this runs and is replaced by a fresh object on every call.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }
        #endregion // PUBLIC METHODS





        //----- NESTED TYPES -----

        [XmlRoot("IoUseInfo")]
        public class XmlDataContent
        {
            /// <summary>
            /// Every slot starts as its own IoType, so an IO property returns null only if
            /// something assigns null to it.
            /// </summary>
            IoType m_io1 = new IoType();
            IoType m_io2 = new IoType();
            IoType m_io3 = new IoType();
            IoType m_io4 = new IoType();
            IoType m_io5 = new IoType();
            IoType m_io6 = new IoType();
            IoType m_io7 = new IoType();
            IoType m_io8 = new IoType();

            /// <summary>
            /// The XML element names are IO1 to IO8 in upper case, while the properties are named
            /// Io1 to Io8.
            /// </summary>
            [XmlElement("IO1")]
            public IoType Io1
            {
                get { return m_io1; }
                set { m_io1 = value; }
            }
            [XmlElement("IO2")]
            public IoType Io2
            {
                get { return m_io2; }
                set { m_io2 = value; }
            }
            [XmlElement("IO3")]
            public IoType Io3
            {
                get { return m_io3; }
                set { m_io3 = value; }
            }
            [XmlElement("IO4")]
            public IoType Io4
            {
                get { return m_io4; }
                set { m_io4 = value; }
            }
            [XmlElement("IO5")]
            public IoType Io5
            {
                get { return m_io5; }
                set { m_io5 = value; }
            }
            [XmlElement("IO6")]
            public IoType Io6
            {
                get { return m_io6; }
                set { m_io6 = value; }
            }
            [XmlElement("IO7")]
            public IoType Io7
            {
                get { return m_io7; }
                set { m_io7 = value; }
            }
            [XmlElement("IO8")]
            public IoType Io8
            {
                get { return m_io8; }
                set { m_io8 = value; }
            }
        }



        /// <summary>
        /// Describes one pin. The same type is used for all eight slots, so a change here alters
        /// every IO element in the XML.
        /// </summary>
        public class IoType
        {
            /// <summary>
            /// XML text and member names match except for the input signals: IN_FR_SEL,
            /// IN_START_BUTTON and IN_EDM map to FR_SEL, START_BUTTON and EDM. The numbers run from
            /// 0 to 17 without gaps.
            /// </summary>
            public enum eSignalType
            {
                [XmlEnum(Name = "inactive")]    inactive = 0,
                [XmlEnum(Name = "PARK")]        PARK = 1,
                [XmlEnum(Name = "WF_VIO_1")]    WF_VIO_1 = 2,
                [XmlEnum(Name = "WF_VIO_2")]    WF_VIO_2 = 3,
                [XmlEnum(Name = "PF_VIO")]      PF_VIO = 4,
                [XmlEnum(Name = "OSSD")]        OSSD = 5,
                [XmlEnum(Name = "RES")]         RES = 6,
                [XmlEnum(Name = "CLEAR")]       CLEAR = 7,
                [XmlEnum(Name = "ERROR")]       ERROR = 8,
                [XmlEnum(Name = "WARNING")]     WARNING = 9,
                [XmlEnum(Name = "SCREEN_ERR_WARN")]     SCREEN_ERR_WARN = 10,
                [XmlEnum(Name = "EDM_ERROR")]     EDM_ERROR = 11,
                [XmlEnum(Name = "FIELD_SEL_ERROR")]     FIELD_SEL_ERROR = 12,
                [XmlEnum(Name = "SCREEN_ERROR")]        SCREEN_ERROR = 13,
                [XmlEnum(Name = "SCREEN_WARN")]         SCREEN_WARN = 14,
                [XmlEnum(Name = "IN_FR_SEL")]           FR_SEL = 15,
                [XmlEnum(Name = "IN_START_BUTTON")]     START_BUTTON = 16,
                [XmlEnum(Name = "IN_EDM")]              EDM = 17,
                
            }
            public enum eDirectionType
            {
                [XmlEnum(Name = "OUT")] Out = 0,
                [XmlEnum(Name = "IN")] In = 1,
            }

            /// <summary>
            /// Both zero members are the defaults, so a freshly created IoType reads as an inactive
            /// Out pin until values are assigned.
            /// </summary>
            eSignalType m_signal;
            eDirectionType m_direction;

            [XmlElement("Signal")]
            public eSignalType Signal
            {
                get { return m_signal; }
                set { m_signal = value; }
            }
            [XmlElement("Direction")]
            public eDirectionType Direction
            {
                get { return m_direction; }
                set { m_direction = value; }
            }
        }
    }
}
