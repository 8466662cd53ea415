using System;
using Telnelin.Services;
using System.Xml.Serialization;
using System.Text;

namespace Alrotra.CR50.Parameter
{

    /// <summary>
    /// Represents a string ParameterType
    /// </summary>
    [Serializable()]
    public class StringParameterType : ParameterType
    {
        /// <summary>
        /// the string which should be sent with the correct command
        /// </summary>
        private string m_commandString = string.Empty;

        /// <summary>
        /// contructor for serialization
        /// </summary>
        public StringParameterType()
            : base()
        {
        }

        public StringParameterType(Lookup lookup, string name, ParameterRegisterInfo register)
            : base(name, lookup, register)
        {
        }

        /// <summary>
        /// Constructor of the StringParameterType
        /// </summary>
        /// <param name="lookup">ProxyLookup</param>
        public StringParameterType(Lookup lookup, string name, String command, string defaultString, int minLength, int maxLength, ParameterRegisterInfo register)
            : base(name, lookup, register)
        {
            // m_minValue and m_maxValue are written directly because the MinValue and MaxValue
            // setters run ValidateData(long), which always throws here and would drop the values.
            this.m_commandString = command;
            
            this.m_maxValue = maxLength;
            this.m_minValue = minLength;
            // The range must be set before these lines, since CurrentString and TempString
            // validate the default against it and keep the empty or previous value if it fails.
            this.DefaultString = defaultString;
            this.CurrentString = defaultString;
            this.TempString = defaultString;
        }

        /// <summary>
        /// Returns the command for serial communication
        /// </summary>
        /// <returns>command</returns>
        public override string commandString()
        {
            // Any byte above 127, for example from a UTF-8 multi-byte character, comes out as "?"
            // after ASCII decoding.
            return System.Text.Encoding.ASCII.GetString(this.serialCommand());
        }

        /// <summary>
        /// Returns the command string depending on the given index
        /// </summary>
        /// <param name="value">index-value</param>
        /// <returns>command</returns>
        public override string commandString(long value)
        {
            return System.Text.Encoding.ASCII.GetString(this.serialCommand(value));
        }

        /// <summary>
        /// Returns the command for serial communication as byte array
        /// </summary>
        /// <returns>in byte array</returns>
        public override byte[] serialCommand()
        {
            // Sends the temporary string, not the current one.
            return this.serialCommand(this.m_tempString);
        }

        /// <summary>
        /// Not supported for string parameters
        /// </summary>
        /// <param name="value">index-value</param>
        /// <returns>in byte array</returns>
        public override byte[] serialCommand(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the command string
        /// </summary>
        /// <param name="stringValue">value as string</param>
        /// <returns>in byte array</returns>
        public override byte[] serialCommand(string stringValue)
        {
            // The array is sized from character counts plus one trailing byte that stays 0; UTF-8
            // bytes beyond the character count are cut off rather than resized.
            byte[] ret = new byte[m_commandString.Length + stringValue.Length + 1];
            
            System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(m_commandString), 0, ret, 0, m_commandString.Length);
            // Copies at most MaxValue bytes; with MaxValue 4 and "ABCDEF" only "ABCD" is copied
            // and the rest of the array stays zero, so the terminator is followed by padding.
            System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(stringValue), 0, ret, m_commandString.Length, Math.Min((int)this.MaxValue, stringValue.Length));
            
            return ret;
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null)
            {
                // The first byte at ByteOffset holds the stored length, capped at MaxValue; the
                // characters follow from the next byte.
                int length = (int)Math.Min(this.DataRegister.Data[this.ByteOffset], this.MaxValue);
                
                // Construct a char-array construct a string from there
                char[] charArr = new char[this.MaxValue];
                for(int i=0; i <length; i++)
                {
                    // Each byte becomes one char directly, so only single-byte text survives
                    // unchanged.
                    charArr[i] = (char)this.DataRegister.Data[this.ByteOffset + (i+1)];
                }

                // Assigned through TempString, so a length below the minimum is rejected and the
                // old value kept.
                this.TempString = new string(charArr).Substring(0, length);
            }
        }

        #region Validation
        /// <summary>
        /// Validation for given index-value, not supported for string parameters
        /// </summary>
        /// <param name="value">given index-value</param>
        /// <exception cref="NotSupportedException">always</exception>
        public override void ValidateData(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Validation for passed value
        /// </summary>
        /// <param name="stringValue">given value</param>
        /// <exception cref="Exception">Exception shown if not valid value</exception>
        public override void ValidateData(string stringValue)
        {
            // Both bounds inclusive: with a range of 2 to 5, lengths 2 through 5 pass. A null
            // string throws here.
            if (stringValue.Length < this.m_minValue || stringValue.Length > this.m_maxValue)
            {
                throw new Exception(stringValue + " is out of range ");
            }
        }
        #endregion

    }

}
