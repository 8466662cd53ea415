/*
 * Describes a 32-bit parameter kept at one address in the data service's temporary, current and
 * default data, optionally limited to the bits of a mask. Reads return only the masked bits in
 * place, and writes merge the value into the stored word so that bits outside the mask are kept.
 * Values are cast to int when written to the store, and SetRegisterValue and GetRegisterValue
 * convert the temporary value to and from hex text.
 */
using System;

namespace Alrotra.PT.Parameter.DataModel
{
	[System.Xml.Serialization.XmlType("DWORD")]
	public class DWordParameter : BaseParameter
	{
		#region DataMember

		uint minimum;

		uint maximum;

		uint bitMask;

		#endregion

        #region Constructor

        public DWordParameter()
            : this(string.Empty, 0, 0, 0)
        {
        }

        /// <summary>
        /// The constructors take ushort arguments, so they can set only 16-bit addresses, limits
        /// and masks; the properties accept full 32-bit values.
        /// </summary>
        [System.CLSCompliant(false)]
        public DWordParameter(string name, ushort addr, ushort min, ushort max)
            : this(name, addr, min, max, 0)
        {
        }

        [System.CLSCompliant(false)]
        public DWordParameter(string name, ushort addr, ushort min, ushort max, ushort bitmask)
            : base(name, addr)
        {
            this.minimum = min;
            this.maximum = max;
            this.bitMask = bitmask;
        }

		#endregion

		#region Properties

        [System.Xml.Serialization.XmlIgnore]
        public override int Minimum
        {
            // A stored limit above int.MaxValue comes back negative, for example 0xFFFFFFFF as -1.
            get { return (int)this.minimum; }
            set { this.minimum = (uint)value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override int Maximum
        {
            get { return (int)this.maximum; }
            set { this.maximum = (uint)value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override int Bitmask
        {
			get { return (int) this.bitMask; }
			// The int is reinterpreted as a uint, so -1 becomes the mask 0xFFFFFFFF.
			set { this.bitMask = 0xFFFFFFFF & (uint)value; }
		}

        [System.Xml.Serialization.XmlIgnore]
        [System.CLSCompliant(false)]
        public uint TempValue
		{
			get
			{
				if (bitMask == 0)
					return (uint)(base.DataService.TempData.GetDWordValue((int)Address));
				return (uint)(bitMask & base.DataService.TempData.GetDWordValue((int)Address));
			}
			set
			{
				if (bitMask == 0)
				{
					base.DataService.TempData.SetDWordValue((int)Address, (int)value);
				}
				else
				{
					// With mask 0x0000FF00, stored word 0x12345678 and value 0xAB00, the kept bits
					// are 0x12340078 and the result is 0x1234AB78.
					uint rData = (uint)(~bitMask & base.DataService.TempData.GetDWordValue((int)Address));
					rData |= (bitMask & value);
					base.DataService.TempData.SetDWordValue((int)Address, (int)rData);
				}
				base.DataService.IsDirty = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public uint DefaultValue
		{
			get
			{
				if (bitMask == 0)
					return (uint)base.DataService.DefaultData.GetDWordValue((int)Address);
				return (uint)(bitMask & base.DataService.DefaultData.GetDWordValue((int)Address));
			}
			// Merges the value in the same way as TempValue but does not set IsDirty.
			set
			{
				if (bitMask == 0)
				{
					base.DataService.DefaultData.SetDWordValue((int)Address, (int)value);
				}
				else
				{
					uint rData = (uint)(~bitMask & base.DataService.DefaultData.GetDWordValue((int)Address));
					rData |= (bitMask & value);
					base.DataService.DefaultData.SetDWordValue((int)Address, (int)rData);
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore]
        [System.CLSCompliant(false)]
        public uint CurrentValue
		{
			get
			{
				if (bitMask == 0)
					return (uint)base.DataService.CurrentData.GetDWordValue((int)Address);
				return (uint)(bitMask & base.DataService.CurrentData.GetDWordValue((int)Address));
			}
			set
			{
				if (bitMask == 0)
				{
					base.DataService.CurrentData.SetDWordValue((int)Address, (int)value);
				}
				else
				{
					uint rData = (uint)(~bitMask & base.DataService.CurrentData.GetDWordValue((int)Address));
					rData |= (bitMask & value);
					base.DataService.CurrentData.SetDWordValue((int)Address, (int)rData);
				}
				// Writing the current value marks the data service dirty, as TempValue does.
				base.DataService.IsDirty = true;
			}
		}

		#endregion

		#region Service methods

		[System.Xml.Serialization.XmlIgnore]
		public override bool IsModified
		{
			// When a mask is set, only the bits under the mask are compared.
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
			// Hex text of up to 8 digits parses; "FFFFFFFF" gives -1, which becomes 0xFFFFFFFF as
			// a uint.
			int val = System.Convert.ToInt32(valueString, 16);
			this.TempValue = (uint)val;
		}

		/// <summary>
		/// Gets the parameter register value.
		/// </summary>
		/// <param name="valueString"></param>
		public override void GetRegisterValue(ref string valueString)
		{
			// Treats the incoming text as hex, using 0 when it is empty or fails to parse, adds
			// the temporary value, and writes the sum back as uppercase hex without padding.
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

            val += (int)this.TempValue;

			valueString = string.Format("{0:X}", val);
		}

        public override string TypeString()
        {
            return "DWORD";
        }

        #endregion
    }
}
