/*
 * Holds the scanner's settings as registers: each SettingsRegister describes one slice of a
 * settings byte array by offset and size and keeps its own copy of those bytes.
 * SettingsRegisterContainer is loaded from XML under RegisterRoot, and its UpdateSettings copies a
 * freshly read settings array into every register. Parameter types then read their bits from a
 * register's Data at their byte offset.
 */
using System.Xml.Serialization;

namespace Alrotra.CR50.Parameter
{
    public class SettingsRegister
    {
        private int m_registerIndex;
        private int m_registerOffset;
        private int m_registerSize;
        private byte[] m_registerData;

        /// <summary>
        /// Used by XmlSerializer; Data stays null until Update allocates it.
        /// </summary>
        public SettingsRegister()
        {

        }

        public SettingsRegister(int offset, int size, int index)
        {
            m_registerOffset = offset;
            m_registerSize = size;
            m_registerIndex = index;

            m_registerData = new byte[m_registerSize];
        }

        /// <summary>
        /// Ignored by XML, so a deserialized register starts with no buffer.
        /// </summary>
        [XmlIgnore]
        public byte[] Data
        {
            get
            {
                return m_registerData;
            }

            set
            {
                m_registerData = value;
            }
        }

        [XmlAttribute("index")]
        public int Index
        {
            get
            {
                return m_registerIndex;
            }
            set
            {
                m_registerIndex = value;
            }
        }

        [XmlAttribute("offset")]
        public int Offset
        {
            get
            {
                return m_registerOffset;
            }

            set
            {
                m_registerOffset = value;
            }
        }

        [XmlAttribute("size")]
        public int Size
        {
            get
            {
                return m_registerSize;
            }
            set
            {
                m_registerSize = value;
            }
        }
        /// <summary>
        /// Copies Size bytes starting at Offset; for example, offset 4 and size 3 copy
        /// settings[4..6] into Data[0..2]. BlockCopy throws if settings is shorter than Offset +
        /// Size. The array itself is only read.
        /// </summary>
        public void Update(ref byte[] settings)
        {
            // The buffer is allocated only when missing, so changing Size afterwards does not
            // resize it.
            if (m_registerData == null)
            {
                m_registerData = new byte[m_registerSize];
            }

            System.Buffer.BlockCopy(settings, m_registerOffset, m_registerData, 0, m_registerSize);
        }


    }

    [XmlRoot("RegisterRoot")]
    public class SettingsRegisterContainer
    {
        private System.Collections.ArrayList m_registerList;

        public SettingsRegisterContainer()
        {

        }

        [XmlArray("RegisterList")]
        [XmlArrayItem("Register", typeof(SettingsRegister))]
        public System.Collections.ArrayList RegisterList
        {
            get
            {
                return m_registerList;
            }
            set
            {
                m_registerList = value;
            }
        }

        public void UpdateSettings(ref byte[] settings)
        {
            // Each element is cast to SettingsRegister, so any other object in the list raises
            // InvalidCastException.
            foreach (SettingsRegister register in m_registerList)
            {
                register.Update(ref settings);
            }
        }

        public SettingsRegister GetRegisterById(int registerID)
        {
            SettingsRegister register = null;

            foreach (object registerObject in m_registerList)
            {
                SettingsRegister tmpRegister = registerObject as SettingsRegister;

                if (tmpRegister != null)
                {
                    if(tmpRegister.Index == registerID)
                    {
                        register = tmpRegister;
                        break;
                    }
                }
            }

            return register;
        }
    }
}
