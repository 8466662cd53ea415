/*
 * 16-bit parameter stored at Address in the data service's data sets, optionally limited to the
 * bits of a mask. Reads return only the masked bits, left in their original positions. Writes do a
 * read-modify-write so bits outside the mask keep their values. Register text is parsed as hex on
 * input and merged by addition on output, which lets several masked parameters build one register
 * word.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("WORD")]
    public class WordParameter : BaseParameter
    {
        #region Fields

        private ushort  minimum;
        private ushort  maximum;
        /// <summary>
        /// A mask of 0 means the parameter covers the whole word, and every accessor checks for
        /// this case first.
        /// </summary>
        private ushort  bitMask;

        #endregion

        #region Construction

        public WordParameter():this(string.Empty, 0, 0, 0)
        {
        }

        [CLSCompliant(false)]
        public WordParameter(string name, ushort addr, ushort min, ushort max):this(name,addr,min,max,0)
        {
        }

        [CLSCompliant(false)]
        public WordParameter(string name, ushort addr, ushort min, ushort max, ushort bitmask):base(name, addr)
        {
            minimum = min;
            maximum = max;
            bitMask = bitmask;
        } 

        #endregion

        #region Properties

        [XmlIgnore]
        public override int Minimum
        {
            get { return minimum; }
            // The cast keeps only the low 16 bits, for example 70000 becomes 4464.
            set { minimum = (ushort)value; }
        }

        [XmlIgnore]
        public override int Maximum
        {
            get { return maximum; }
            set { maximum = (ushort)value; }
        }

        [XmlIgnore]
        public override int Bitmask
        {
            get { return bitMask; }
            // Only the low 16 bits of the mask are kept.
            set { bitMask = (ushort)(value & 0xffff); }
        }

        [XmlIgnore]
        [CLSCompliant(false)]
        public ushort TempValue
        {
            get 
            { 
                // Masked bits are returned in place, not shifted down. For example, with mask
                // 0x00F0 and a stored word of 0x1234, the result is 0x0030.
                if (bitMask == 0)
			    {
				    return (ushort) DataService.TempData.GetWordValue((int) Address);
				    }
			    ushort val = (ushort)DataService.TempData.GetWordValue((int)Address);
			    return (ushort)(bitMask & val);	// mask value
            }
            set 
            {
                if (bitMask == 0)
                {
                    DataService.TempData.SetWordValue((int)Address, (short)value);
                }
                else
                {
                    // The masked bits are cleared and then filled from the value in the same
                    // positions. With mask 0x00F0, a stored word of 0x1234 and a value of 0x0050,
                    // the result is 0x1254. The value must already be at the masked bit positions.
                    ushort val = (ushort)(~bitMask & DataService.TempData.GetWordValue((int)Address)); // clear bits
                    val |= (ushort)(bitMask & value);	// fill bits
                    DataService.TempData.SetWordValue((int)Address, (short)val);
                }
                // The dirty flag is raised after both the whole-word write and the masked write.
                DataService.IsDirty = true;
            }
        }

        [XmlIgnore]
        [CLSCompliant(false)]
        public ushort DefaultValue
        {
            get
            {
                if (bitMask == 0)
                {
                    return (ushort)DataService.DefaultData.GetWordValue((int)Address);
                }
                ushort val = (ushort)DataService.DefaultData.GetWordValue((int)Address);
                return (ushort)(bitMask & val);	// mask value
            }
            set
            {
                // The default setter follows the same masking rule as the temporary setter, but it
                // does not raise the dirty flag.
                if (bitMask == 0)
                {
                    DataService.DefaultData.SetWordValue((int)Address, (short)value);
                    return;
                }
                ushort val = (ushort)(~bitMask & DataService.DefaultData.GetWordValue((int)Address)); // clear bits
                val |= (ushort)(bitMask & value);	// fill bits
                DataService.DefaultData.SetWordValue((int)Address, (short)val);
            }
        }

        [XmlIgnore]
        [CLSCompliant(false)]
        public ushort CurrentValue
        {
            get
            {
                if (bitMask == 0)
                {
                    return (ushort)DataService.CurrentData.GetWordValue((int)Address);
                }
                ushort val = (ushort)DataService.CurrentData.GetWordValue((int)Address);
                return (ushort)(bitMask & val);	// mask value
            }
            set
            {
                if (bitMask == 0)
                {
                    DataService.CurrentData.SetWordValue((int)Address, (short)value);
                }
                else
                {
                    ushort val = (ushort)(~bitMask & DataService.CurrentData.GetWordValue((int)Address)); // clear bits
                    val |= (ushort)(bitMask & value);	// fill bits
                    DataService.CurrentData.SetWordValue((int)Address, (short)val);
                }
                // Writes to the current set also mark the data as dirty.
                DataService.IsDirty = true;
            }
        }

        [XmlIgnore]
        public override bool IsModified
        {
            // Both sides are masked, so bits outside the mask never count as a modification.
            get { return !(TempValue == CurrentValue); }
        }

        [XmlIgnore]
        public override bool IsDefault
        {
            get { return TempValue == DefaultValue; }
        }

        #endregion

        #region Methods

        public override void SetRegisterValue(string valueString)
        {

			// A string that is not hex throws a FormatException, because nothing is caught here.
			int val = Convert.ToInt32(valueString, 16);			// hex value taken from telegram

            // The cast keeps the low 16 bits, and the TempValue setter then applies the mask.
            TempValue = (ushort)(val);
        }

        public override void GetRegisterValue(ref string valueString)
        {
			int val = 0;
			if (valueString.Length > 0)
			{
				try
				{
					val = Convert.ToInt32(valueString, 16);
				}
				catch (Exception)
				{
					val = 0;
				}
			}
	        // An incoming value that is empty or cannot be parsed counts as 0. Adding behaves like
	        // OR when the masks do not overlap. For example, an incoming "30" with a masked value
	        // of 0x0200 gives "230".
	        val += TempValue;		// get parameter's bitmasked value only
	        // The result is uppercase hex with no padding.
	        valueString = string.Format("{0:X}", val);
        }

        public override string TypeString()
        {
            return "WORD";
        }

        #endregion
    }
}
