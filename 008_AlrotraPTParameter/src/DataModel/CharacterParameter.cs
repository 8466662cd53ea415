using System;


namespace Alrotra.PT.Parameter.DataModel
{
	/// <summary>
	/// A single character stored at Address.
	/// </summary>
	public class CharacterParameter : BaseParameter
	{
		#region DataMember

		char minimum;

		char maximum;

		#endregion

        #region Constructor

		public CharacterParameter()
			: this(string.Empty, 0, '\x00', '\x00')
		{
		}

		[System.CLSCompliant(false)]
		public CharacterParameter(string name, uint address, char min, char max)
			: base(name, address)
		{
			this.minimum = min;
			this.maximum = max;
		}
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override int Minimum
		{
			get { return this.minimum; }
			set { this.minimum = (char)value; }
		}

        /// <summary>
        /// Gets aor sets the maximum value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override int Maximum
		{
			get { return this.maximum; }
			set { this.maximum = (char)value; }
		}

        /// <summary>
        /// Gets or sets the temporary value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public char TempValue
		{
			get { return base.DataService.TempData.GetCharacterValue((int)Address); }
			set
			{
				base.DataService.TempData.SetCharacterValue((int)Address, value);
				base.DataService.IsDirty = true;
			}
		}

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public char DefaultValue
		{
			get { return base.DataService.DefaultData.GetCharacterValue((int)Address); }
			set { base.DataService.DefaultData.SetCharacterValue((int)Address, value); }
		}

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public char CurrentValue
		{
			get { return base.DataService.CurrentData.GetCharacterValue((int)Address); }
			set 
			{ 
				base.DataService.CurrentData.SetCharacterValue((int)Address, value);
				base.DataService.IsDirty = true;
			}
		}

        #endregion

        #region Service methods

        [System.Xml.Serialization.XmlIgnore]
		public override bool IsModified
		{
			get { return !(TempValue == CurrentValue); }
		}

        [System.Xml.Serialization.XmlIgnore]
		public override bool IsDefault
		{
			get { return TempValue == DefaultValue; }
		}

        /// <summary>
        /// Sets the parameter register value.
        /// </summary>
        /// <param name="valueString"></param>
        public override void SetRegisterValue(string valueString)
        {
            // Only the first character of the string is stored; an empty string throws.
            this.TempValue = valueString[0];
        }

		/// <summary>
		/// Gets the parameter register value.
		/// </summary>
		/// <param name="valueString"></param>
		public override void GetRegisterValue(ref string valueString)
		{
			// The character is written as its code in hexadecimal, so 'A' gives "41". Unlike the
			// numeric types, any text passed in is replaced, not added to.
			valueString = string.Format("{0:X}", this.TempValue);
		}

		public override string TypeString()
		{
			return "CHARACTER";
		}

		#endregion
	}
}
