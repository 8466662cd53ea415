using System;

namespace Alrotra.PT.Parameter.DataModel
{
	/// <summary>
	/// A single bit, chosen by BitPosition, inside the byte at Address.
	/// </summary>
	[System.Xml.Serialization.XmlType("BIT")]
	public class BitParameter : BaseParameter
	{
		#region DataMember

		int bitPosition;

		#endregion

		#region Constructor

		public BitParameter()
			: this(string.Empty, 0, 0)
		{
		}

		[System.CLSCompliant(false)]
		public BitParameter(string name, uint address, int bitPosition)
			: base(name, address)
		{
			this.bitPosition = bitPosition;
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets the bit position (0-7) as string value.
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("bitposition")]
		public string BitPositionString
		{
			get { return ConfigItem.ConvertValueToString(this.BitPosition); }
			set
			{
				try
				{
					// Parsed as hexadecimal, so "7" gives bit 7.
					this.BitPosition = System.Convert.ToUInt16(value, 16);
				}
				catch (System.FormatException)
				{
				}
			}
		}

        /// <summary>
        /// Gets or sets the bit position (0-7).
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int BitPosition
		{
			get { return this.bitPosition; }
			set { this.bitPosition = value; }
		}

        /// <summary>
        /// Gets or sets the temporary value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool TempValue
		{
			get { return base.DataService.TempData.GetBitValue((int)Address, bitPosition) == 1; }
			// The bit is written as 0xFF or 0x00 together with the bit position. Like the other
			// parameter types, this setter sets IsDirty.
			set
			{
				base.DataService.TempData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition);
				base.DataService.IsDirty = true;
			}
		}

        /// <summary>
        /// Gets or sets the value as current value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool CurrentValue
		{
			get { return base.DataService.CurrentData.GetBitValue((int)Address, bitPosition) == 1; }
			set { base.DataService.CurrentData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition); }
		}

        /// <summary>
        /// Gets or sets the value as default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public bool DefaultValue
		{
			get { return base.DataService.DefaultData.GetBitValue((int)Address, bitPosition) == 1; }
			set { base.DataService.DefaultData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition); }
		}

		#endregion

		#region Service methods

		[System.Xml.Serialization.XmlIgnore]
		public override bool IsModified
		{
			get { return !(this.TempValue == this.CurrentValue); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public override bool IsDefault
		{
			get { return this.TempValue == this.DefaultValue; }
		}

		/// <summary>
		/// Sets the parameter register value.
		/// </summary>
		/// <param name="valueString"></param>
		public override void SetRegisterValue(string valueString)
		{
			int val = System.Convert.ToInt32(valueString, 16);
			// For bit position 3 the mask is 0x08; an input of "0C" sets the bit and "04" clears
			// it.
			int bmask = 1 << this.bitPosition;
			this.TempValue = ((val & bmask) == bmask) ? true : false;
		}

		/// <summary>
		/// Gets the parameter register value.
		/// </summary>
		/// <param name="valueString"></param>
		public override void GetRegisterValue(ref string valueString)
		{
			int val = 0;
			if (valueString.Length > 0)
			{
				try
				{
					val = System.Convert.ToInt32(valueString, 16);
				}
				catch
				{
					val = 0;
				}
			}

			//  set bit in value 
			val += (TempValue) ? (1 << this.bitPosition) : 0;

			valueString = string.Format("{0:X}", val);
		}

		public override string TypeString()
		{
			return "BIT";
		}

		#endregion
	}
}
