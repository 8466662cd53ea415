/*
 * Parameter type for an integer value limited to an inclusive range. The full constructor stores
 * the command text and builds a LongData default carrying the range as validation bounds and the
 * default as text. It clones that default into stored and temporary data, then copies the range
 * into the min, max, default, current and temporary values through InitData. A serial command is
 * the UTF-8 command text followed by one value byte and a zero byte. updateFromDevice reads the
 * value from register data rather than from its argument.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alrotra.CR50.Parameter
{

	public class NumericParameterType : ParameterType 
    {
		/// <summary>
		/// The three-argument constructor sets Increment to 1. Increment is only exposed through
		/// the Increment property; the range checks in this class do not use it.
		/// </summary>
		public struct NumericRange {
			public long MinValue;
			public long MaxValue;
			public long DefaultValue;
			public long Increment; 
			public NumericRange(long min, long max, long def, long step) {
				MinValue = min;
				MaxValue = max;
				DefaultValue = def;
				Increment = step;
			}

			public NumericRange(long min, long max, long def)
				: this(min, max, def, 1) {
			}
		}

		private NumericRange m_range;
        private string m_commandString = string.Empty;

		public NumericParameterType() {
		}

        public NumericParameterType(string name)
            : base(name, null, default(ParameterRegisterInfo)) {
		}

        /// <summary>
        /// The default range 0 to 255 covers exactly the values that Convert.ToByte in
        /// serialCommand accepts.
        /// </summary>
        public NumericParameterType(Telnelin.Services.Lookup lookup)
            : this(lookup, string.Empty, string.Empty, new NumericRange(0, 255, 0), default(ParameterRegisterInfo))
        {
        }

        public NumericParameterType(Telnelin.Services.Lookup lookup, string name, string command, NumericRange range, ParameterRegisterInfo register)
            : base(name, lookup, register)
        {
			CommandString = command;
			m_defaultData = new LongData();
			Data.ValidationStruct validation = m_defaultData.ValidationData;
			// LongData's validation bounds are int, so the long range is narrowed here. InitData
			// keeps the full long bounds that ValidateData compares against.
			validation.MaxValue = (int)range.MaxValue;
			validation.MinValue = (int)range.MinValue;
			m_defaultData.ValidationData = validation;
			m_defaultData.StringValue = range.DefaultValue.ToString();

			m_storedData = (LongData)m_defaultData.Clone();
			m_tempData = (LongData)m_defaultData.Clone();
            InitData(range);
        }


        public string CommandString
        {
            get
            {
                return m_commandString;
            }
            set
            {
                m_commandString = value;
            }
        }

        public long Increment
        {
            get
            {
                return m_range.Increment;
            }
        }

        public void InitData(NumericRange range)
        {
            // Resets the current and temporary values to the default, so a later call discards any
            // edited value. It does not touch the LongData objects built by the constructor.
            m_range = range;
            m_minValue   = range.MinValue;
            m_maxValue   = range.MaxValue;
            m_defaultValue = range.DefaultValue;
            m_currentValue = m_defaultValue;
            m_tempValue = m_defaultValue;
        }

        public override void ValidateData(long value)
        {
            // Bounds are inclusive: with range 0..255, 255 passes and 256 throws.
            if (value < m_minValue || value > m_maxValue)
            {
                throw new Exception(value.ToString() + " is out of range ");
            }
        }

        public override void ValidateData(string stringValue)
        {
            try
            {
                long index = Convert.ToInt64(stringValue);
                if (index < m_minValue || index > m_maxValue)
                {
                    throw new Exception(index.ToString() + " is out of range ");
                }
            }
            catch (Exception)
            {
                throw new Exception(stringValue + " is not valid value");
            }
        }


        public override string commandString()
        {
            return CommandString;
        }

        public override string commandString(long value)
        {
            // The value does not change the text; only the byte appended by serialCommand carries
            // it.
            return CommandString;
        }

        public override byte[] serialCommand()
        {
            // Command "S" with temp value 12 gives the UTF-8 bytes of "S", then 12, then 0. Values
            // outside 0..255 make Convert.ToByte throw OverflowException.
            return new List<byte>(System.Text.Encoding.UTF8.GetBytes(commandString())) { Convert.ToByte(m_tempValue), 0 }.ToArray();
        }

        public override byte[] serialCommand(long value)
        {
            return new List<byte>(System.Text.Encoding.UTF8.GetBytes(commandString(value))) { Convert.ToByte(value), 0 }.ToArray();
        }

        /// <summary>
        /// The string is the value as decimal text, as ValidateData(string) reads it.
        /// </summary>
        public override byte[] serialCommand(string stringValue)
        {
            return serialCommand(Convert.ToInt64(stringValue));
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            // Nothing is updated unless a register is attached and the mask is positive. The
            // settings argument is not read. Byte 0xB6 with mask 0x0F gives 6, but mask 0xF0 gives
            // 176, because the result is not shifted down.
            if (DataRegister != null && BitMask > 0)
            {
                TempValue = Convert.ToInt64(DataRegister.Data[ByteOffset] & BitMask);
            }
        }
    }

}
