/*
 * Describes an 8-bit parameter stored at one byte address in the data service's temporary, current
 * and default data, with an optional mask so that several parameters can share one byte. Every
 * value accessor goes through DataService, which Register or the property setter must provide
 * before any value is read or written. With a zero mask the whole byte is used; otherwise only the
 * masked bits are read and written, and they stay in place without being shifted.
 */
using System;

namespace Alrotra.PT.Parameter.DataModel
{
	[System.Xml.Serialization.XmlType("BYTE")]
	public class ByteParameter : BaseParameter
	{
		#region DataMember

		byte minimum;

		byte maximum;

		byte bitMask;

		#endregion

		#region Constructor

		public ByteParameter()
			: this(string.Empty, 0, 0, 0)
		{
		}

		public ByteParameter(string name, byte address, byte min, byte max)
			: this(name, address, min, max, 0)
		{
		}

		public ByteParameter(string name, byte address, byte min, byte max, byte bitmask)
			: base(name, address)
		{
			this.minimum = min;
			this.maximum = max;
			this.bitMask = bitmask;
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
			// The cast keeps only the low 8 bits, so 300 (0x12C) is stored as 44 (0x2C).
			set { this.minimum = (byte)value; }
		}

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public override int Maximum
		{
			get { return this.maximum; }
			set { this.maximum = (byte)value; }
		}

        /// <summary>
        /// Gets or sets the bitmask.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public override int Bitmask
		{
			get { return this.bitMask; }
			// Only the low byte survives, so setting 0x1F0 stores 0xF0.
			set { bitMask = (byte)(0xFF & (byte)value); }
		}

        /// <summary>
        /// Gets or sets the temporary value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public byte TempValue
		{
			get
			{
				if (Bitmask == 0)
					return base.DataService.TempData.GetByteValue((int)Address);
				// Masked bits keep their position: with mask 0x0C and stored byte 0xAF the result
				// is 0x0C, not 3.
				return (byte)(Bitmask & base.DataService.TempData.GetByteValue((int)Address));
			}
			set
			{
				if (Bitmask == 0)
				{
					base.DataService.TempData.SetByteValue((int)Address, value);
				}
				else
				{
					// Keeps the bits outside the mask and then ORs in the masked part of value;
					// with mask 0x0C, stored 0xAF and value 0x04 this gives 0xA3 | 0x04 = 0xA7.
					byte rData = (byte)(~Bitmask & base.DataService.TempData.GetByteValue((int)Address));
					rData |= (byte)(Bitmask & value);
					base.DataService.TempData.SetByteValue((int)Address, rData);
				}
			    // Every temporary write marks the data service dirty, whether or not a mask is
			    // set.
			    base.DataService.IsDirty = true;
			}
		}

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public byte DefaultValue
		{
			get
			{
				if (Bitmask == 0)
					return base.DataService.DefaultData.GetByteValue((int)Address);
				return (byte)(Bitmask & base.DataService.DefaultData.GetByteValue((int)Address));
			}
			// Uses the same read-modify-write as TempValue but leaves IsDirty untouched.
			set
			{
				if (Bitmask == 0)
				{
					base.DataService.DefaultData.SetByteValue((int)Address, value);
				}
				else
				{
					byte rData = (byte)(~Bitmask & base.DataService.DefaultData.GetByteValue((int)Address));
					rData |= (byte)(bitMask & value);
					base.DataService.DefaultData.SetByteValue((int)Address, rData);
				}
			}
		}

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public byte CurrentValue
		{
			get
			{
				if (Bitmask == 0)
					return base.DataService.CurrentData.GetByteValue((int)Address);
				return (byte)(Bitmask & base.DataService.CurrentData.GetByteValue((int)Address));
			}
			set
			{
				if (Bitmask == 0)
				{
					base.DataService.CurrentData.SetByteValue((int)Address, value);
				}
				else
				{
					byte rData = (byte)(~Bitmask & base.DataService.CurrentData.GetByteValue((int)Address));
					rData |= (byte)(Bitmask & value);
					base.DataService.CurrentData.SetByteValue((int)Address, rData);
				}
				// Unlike DefaultValue, writing the current value also sets IsDirty.
				base.DataService.IsDirty = true;
			}
		}

		#endregion

		#region Service methods

        /// <summary>
        /// Gets if the parameter is modified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public override bool IsModified
		{
			// Only the masked bits are compared, so changes elsewhere in a shared byte do not
			// count as a modification.
			get { return !(TempValue == CurrentValue); }
		}

        /// <summary>
        /// Gets if value is default.
        /// </summary>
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
			// Throws on text that is not hex; the int is cut to its low byte before masking.
			int val = System.Convert.ToInt32(valueString, 16);
			this.TempValue = (byte)val;
		}

		/// <summary>
		/// Gets the parameter register value.
		/// </summary>
		/// <param name="valueString"></param>
		public override void GetRegisterValue(ref string valueString)
		{
			// Reads the hex text already in valueString (empty or unparseable text counts as 0),
			// adds the temporary value, and returns the sum as uppercase hex without padding; "30"
			// with a temporary value of 0x05 gives "35".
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

			//  set value 
			val += this.TempValue;
		
			valueString = string.Format("{0:X}", val);
		}

		public override string TypeString()
		{
			return "BYTE";
		}

		#endregion
	}
}
