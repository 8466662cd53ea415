using System;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    /// <summary>
    /// A parameter stored at an address in register memory. Its XML attributes hold numbers as
    /// hexadecimal text.
    /// </summary>
    public abstract class BaseParameter : ParameterItem
    {
        #region DataMember

        uint _parameterAddress;

        uint _parameterRegisterId;

        string _parameterIdentifier;

        #endregion

        #region Constructor

        [System.CLSCompliant(false)]
        protected BaseParameter(string name, uint address)
            : this(name, address, UInt32.MaxValue)
        {
        }

        [System.CLSCompliant(false)]
        protected BaseParameter(string name, uint address, uint register)
            : base(name)
        {
            this._parameterAddress = address;
            this._parameterRegisterId = register;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the parameter address as string.
        /// </summary>
        [XmlAttribute("address")]
        public string AddressString
        {
            // The cast to int means addresses above Int32.MaxValue print as negative values.
            get { return ConfigItem.ConvertValueToString((int)this.Address); }
            // Parsed as hexadecimal, so "1A" gives 26. Bad text throws here, while the minimum and
            // maximum setters ignore bad text.
            set { this.Address = System.Convert.ToUInt32(value, 16); }
        }

        /// <summary>
        /// Gets or sets the parameter address.
        /// </summary>
        [XmlIgnore]
        [System.CLSCompliant(false)]
        public uint Address
        {
            get { return this._parameterAddress; }
            set 
            {
                this._parameterAddress = value;

                // The register id follows the address only while it still holds the
                // UInt32.MaxValue marker; once set, it stays.
                if (this._parameterRegisterId == UInt32.MaxValue)
                {
                    this._parameterRegisterId = this._parameterAddress;
                }
            }
        }

        /// <summary>
        /// Gets or sets the parameter register id as string.
        /// </summary>
        [XmlAttribute("register")]
        public string RegisterIdString
        {
            get { return ConfigItem.ConvertValueToString((int)this.RegisterID); }
            set 
            {
                this.RegisterID = System.Convert.ToUInt32(value, 16); 
            }
        }

        /// <summary>
        /// Gets or sets the parameter register id.
        /// </summary>
        [XmlIgnore]
        [System.CLSCompliant(false)]
        public uint RegisterID
        {
            get { return this._parameterRegisterId; }
            set { this._parameterRegisterId = value; }
        }

        /// <summary>
        /// Gets or sets the minumum string.
        /// </summary>
        [XmlAttribute("minimum")]
        public string MinimumString
        {
            get { return ConfigItem.ConvertValueToString(this.Minimum); /* as hex */  }
            set
            {
                try
                {
                    // Text that is not hexadecimal keeps the previous minimum.
                    this.Minimum = System.Convert.ToInt32(value, 16);
                }
                catch (System.FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        [XmlIgnore]
        public virtual int Minimum { get; set; }

        /// <summary>
        /// Gets or sets the maximum string.
        /// </summary>
        [XmlAttribute("maximum")]
        public string MaximumString
        {
            get { return ConfigItem.ConvertValueToString(this.Maximum); /* as hex */ }
            set
            {
                try
                {
                    this.Maximum = System.Convert.ToInt32(value, 16);
                }
                catch (System.FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the parameter.
        /// </summary>
        [XmlIgnore]
        public virtual int Maximum { get; set; }

        /// <summary>
        /// Get or sets the bitmask string.
        /// </summary>
        [XmlAttribute("bitmask")]
        public string BitmaskString
        {
            get
            {
                // A zero bitmask returns null, so the XML serializer leaves the attribute out.
                if ( this.Bitmask != 0 )
                {
                    return ConfigItem.ConvertValueToString(this.Bitmask); /* as hex */
                }
                return null;
            }
            set
            {
                try
                {
                    this.Bitmask = System.Convert.ToInt32(value, 16);
                }
                catch (System.FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Gets or sets the bit mask.
        /// </summary>
        [XmlIgnore]
        public virtual int Bitmask { get; set; }

        [XmlAttribute("pid")]
        public string ParameterId
        {
            get { return _parameterIdentifier; }
            set { _parameterIdentifier = value; }
        }

        /// <summary>
        /// The id is the parent's id string, then the mode string, then this parameter's pid. With
        /// no structure parent, the parent part is empty.
        /// </summary>
        public void GetIdString(ref string idString, string modeString)
        {
            string pidString = string.Empty;

            ParameterStructure parent = this.Parent as ParameterStructure;
            if (parent != null)
            {
                parent.GetIdString(ref pidString);
            }

            idString = string.Format("{0}{1}{2}", pidString, modeString, ParameterId);

        }
        #endregion

        #region Service methods

        /// <summary>
        /// Determines if the parameter is modified with a value different from the current value.
        /// </summary>
        [XmlIgnore]
        public abstract bool IsModified { get; }

        /// <summary>
        /// Determines if the parameter value is default.
        /// </summary>
        [XmlIgnore]
        public abstract bool IsDefault { get; }

        /// <summary>
        /// Sets the parameter register value by hex value string.
        /// </summary>
        /// <param name="value"></param>
        public abstract void SetRegisterValue(string value);

        /// <summary>
        /// Gets the parameter register value.
        /// </summary>
        /// <param name="valueString"></param>
        public abstract void GetRegisterValue(ref string valueString);

        public override string TypeString()
        {
            return "BaseParameter";
        }

        #endregion
    }
}
