using System;
using Telnelin.Services;
using System.Xml.Serialization;
using Telnelin.Xml;


namespace Alrotra.CR50.Parameter
{
    /// <summary>
    /// Base for one scanner setting: holds current, default and temporary values, their range, and
    /// where the setting sits in the device register layout.
    /// </summary>
    public abstract class ParameterType
    {
        //
        // base properties
        //
        #region Instance properties
        protected long m_currentValue;
        protected string m_currentString;
        protected long m_defaultValue;
        protected string m_defaultString;
        protected long m_minValue;
        protected long m_maxValue;
        protected long m_tempValue;
        protected string m_tempString;
        protected Lookup m_Lookup;

        protected Data m_storedData;
        protected Data m_defaultData;
        protected Data m_tempData; 

        #endregion

        //
        // additional properties
        //
        #region Own properties
        private String typeName;
        private ISettingsRegisterService m_registerService;
        private SettingsRegister m_dataRegister;
        private ParameterRegisterInfo m_registerInfo;
        #endregion

        #region Properties
        [XmlIgnore]
        public SettingsRegister DataRegister
        {
            // Resolves the register on first use, so the XmlIgnore'd value is rebuilt from the
            // register service after deserialization.
            get
            {
                return getRegisterSettings();
            }
            set
            {
                m_dataRegister = value;
            }
        }

        [XmlIgnore]
        public int RegisterIndex
        {
            get
            {
                // Register id as given at construction; the parameterless constructor yields id 0.
                return m_registerInfo.RegisterID;
            }
        }
        #endregion

        /// <summary>
        /// Default constructor for serialize
        /// </summary>
        public ParameterType()
            : this(string.Empty, null, new ParameterRegisterInfo(0, 0, 0))
        {
        }

        /// <summary>
        /// Constructor of ParameterType
        /// </summary>
        /// <param name="name">type name</param>
        /// <param name="lookup">ProxyLookup</param>
        public ParameterType(string name, Lookup lookup, ParameterRegisterInfo register)
        {
            // The ProxyLookup puts this instance first, so services resolved through Lookup can
            // find the owning parameter type before anything from the outer lookup.
            m_Lookup = new ProxyLookup(
                    Lookups.Singleton(this),
                    lookup
                );
            this.typeName = name;
            // The register info decides which SettingsRegister, byte and bits updateFromDevice
            // reads.
            m_registerInfo = register;
        }

        [XmlIgnore]
        public virtual Lookup Lookup
        {
            get
            {
                return m_Lookup;
            }
            set
            {
                m_Lookup = value;
            }
        }

        [XmlIgnore]
        public String TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        [XmlIgnore]
        public long MinValue
        {
            get
            {
                return m_minValue;
            }
            // Each numeric setter runs ValidateData first and silently keeps the previous value on
            // any exception, so an invalid or unsupported assignment leaves the field unchanged
            // without notice.
            set
            {
                try
                {
                    ValidateData(value);
                    m_minValue = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public long MaxValue
        {
            get
            {
                return m_maxValue;
            }
            set
            {
                try
                {
                    // MaxValue is checked against the current range, so raising the upper bound
                    // may be rejected by the old limit; the constructor of StringParameterType
                    // writes the fields directly for that reason.
                    ValidateData(value);
                    m_maxValue = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public long DefaultValue
        {
            get
            {
                return m_defaultValue;
            }
            set
            {
                try
                {
                    ValidateData(value);
                    m_defaultValue = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public string DefaultString
        {
            get
            {
                return m_defaultString;
            }
            set
            {
                // DefaultString is the only value setter without validation.
                m_defaultString = value;
            }
        }
        [XmlIgnore]
        public long CurrentValue
        {
            get
            {
                return m_currentValue;
            }
            set
            {
                try
                {
                    ValidateData(value);
                    m_currentValue = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public string CurrentString
        {
            get
            {
                return m_currentString;
            }
            set
            {
                // String values pass through ValidateData(string); an out-of-range length or a
                // null value is swallowed and the old string kept.
                try
                {
                    ValidateData(value);
                    m_currentString = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public long TempValue
        {
            get
            {
                return m_tempValue;
            }
            set
            {
                try
                {
                    ValidateData(value);
                    m_tempValue = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        [XmlIgnore]
        public string TempString
        {
            get
            {
                return m_tempString;
            }
            set
            {
                try
                {
                    ValidateData(value);
                    m_tempString = value;
                }
                catch
                {
                    // otherwise just throw it away
                }
            }
        }

        /// <summary>
        /// Bits within the byte at ByteOffset that hold this setting; a mask of 0 is treated by
        /// several subclasses as "not mapped".
        /// </summary>
        [XmlIgnore]
        protected byte BitMask
        {
            get
            {
                return m_registerInfo.BitMask;
            }
        }

        [XmlIgnore]
        protected int ByteOffset
        {
            get
            {
                return m_registerInfo.ByteOffset;
            }
        }

        #region Methods

        #region ReturnCommandString
        /// <summary>
        /// retunrs current command for Serial Communication
        /// </summary>
        /// <returns>the complete command for serial communication</returns>
        public abstract string commandString();

        /// <summary>
        /// returns the the commandstring with the choosen value
        /// </summary>
        /// <param name="value">valid value</param>
        /// <returns>the complete command for serial communication</returns>
        public abstract string commandString(long value);

        /// <summary>
        /// retunrs current command for Serial Communication
        /// </summary>
        /// <returns>the complete byte command for serial communication</returns>
        public abstract byte[] serialCommand();

        /// <summary>
        /// retunrs command for Serial Communication
        /// </summary>
        /// <returns>the complete byte command for serial communication</returns>
        public abstract byte[] serialCommand(long value);

        /// <summary>
        /// returns the the commandstring with the entered string value
        /// </summary>
        /// <param name="stringValue">the string which should be in the command</param>
        /// <returns>the complete byte command for serial communication</returns>
        public abstract byte[] serialCommand(string stringValue);
        #endregion

        /// <summary>
        /// Validierung des entsprechenden Parameter
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="ParameterArgumentException">wenn value außerhalb der Grenzen liegt</exception>
        public abstract void ValidateData(long value);

        /// <summary>
        /// Validierung des entsprechenden Parameter
        /// </summary>
        /// <param name="stringValue"></param>
        /// <exception cref="ParameterArgumentException">wenn value außerhalb der Grenzen liegt</exception>
        public abstract void ValidateData(string stringValue);

        /// <summary>
        /// Refreshes the temporary value from the device register data; the base does nothing, so
        /// types without an override are never updated from the device.
        /// </summary>
        public virtual void updateFromDevice(ref byte[] settings)
        {
            
        }

        #endregion


        /// <summary>
        /// Caches both the service and the register; once a register is found it is never looked up
        /// again, while a null result is retried on each call.
        /// </summary>
        private SettingsRegister getRegisterSettings()
        {
            if (m_registerService == null)
            {
                // Lookup is virtual and settable, so the service found depends on whichever lookup
                // is in place at the first access.
                m_registerService = Lookup.LookFor<ISettingsRegisterService>();
            }

            if (m_registerService != null && m_dataRegister == null)
            {
                m_dataRegister = m_registerService.GetRegister(m_registerInfo.RegisterID);
            }

            return m_dataRegister;
        }
    }
}
