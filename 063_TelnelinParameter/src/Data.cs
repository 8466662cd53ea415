/*
 * Holds a parameter value as its string form and offers typed views of it, with one sealed
 * subclass per data type. Reads come from the stored string. Writes do not touch this object's
 * string directly: after a read-only check they go to the owning parameter's container as a new
 * Data built by DataFactory. Checksum and encoded-value operations likewise forward to the
 * container or to SafeParameter, keyed by the parameter ID.
 */
using System;
using System.Data;
using System.Text;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Base for all value types; m_Parameter supplies the container, ID, read-only flag and
	/// formatting that every member uses.
	/// </summary>
	public abstract class Data :  ICloneable, Lookup.IProvider
	{
	    protected readonly IBaseParameter m_Parameter;

		public readonly DataType DataType;

		public abstract Lookup GetLookup();
		public abstract object Clone();

        /// <summary>
        /// The constructor stores the string directly, without the read-only check or container
        /// call that the public setters make.
        /// </summary>
        protected Data(IBaseParameter parameter, DataType dataType, string stringValue)
		{
			this.m_Parameter = parameter;
			this.DataType = dataType;

			this.InternalSetStringValue(stringValue);
		}

		public override string ToString()
		{
			return this.m_Parameter.ParameterClass.DataToString(this, this.m_Parameter.ParameterContainer.Language);
		}

		/// <summary>
		/// By default the raw bytes are the UTF-8 encoding of the string form; Base64Data overrides
		/// this to return the decoded bytes instead.
		/// </summary>
		public virtual byte[] GetValueBuffer()
		{
			return System.Text.Encoding.UTF8.GetBytes(this.StringValue);
		}

        private string m_StringValue;

        /// <exception cref="System.Data.ReadOnlyException"/>
        /// <exception cref="Telnelin.Parameter.Exceptions.ParameterValueInvalidException"/>
		public string StringValue
		{
		    get { return m_StringValue; }
			set
			{
				CheckNotReadOnly();
                // The setter does not write m_StringValue; it builds a fresh Data of the
                // parameter's type from the new string and hands it to the container under the
                // parameter ID.
                this.m_Parameter.ParameterContainer.SetValue(m_Parameter.ID.ToString(), DataFactory.CreateData(m_Parameter, value));
			}
		}

		private void CheckNotReadOnly()
		{
			if (IsReadOnly())
			{
				throw new ReadOnlyException(string.Format("Cannot modify read only value of Parameter '{0}'.", this.m_Parameter.ID));
			}
		}

		/// <exception cref="System.Data.ReadOnlyException"/>
		/// <exception cref="Telnelin.Parameter.Exceptions.ParameterValueInvalidException"/>
		public void StoreValue(string stringValue)
		{
			this.StoreValue(stringValue, new byte[0]);
		}

		/// <exception cref="System.UnauthorizedAccessException"/>
		public void StoreValue(string stringValue, byte[] encodedValue)
	    {
			// The read-only check runs first, so nothing reaches the container for a read-only
			// parameter.
			CheckNotReadOnly();
            this.m_Parameter.ParameterContainer.SetValue(m_Parameter.ID.ToString(), DataFactory.CreateData(m_Parameter, stringValue), encodedValue);
		}

		public void VerifyChecksum(string stringValue)
		{
            // Unlike CalculateChecksum, verification makes no read-only check.
            this.m_Parameter.ParameterContainer.VerifyChecksum(m_Parameter.ID.ToString(), DataFactory.CreateData(m_Parameter, stringValue));
		}

		/// <exception cref="System.Data.ReadOnlyException"/>
		/// <exception cref="Telnelin.Parameter.ChecksumComputationEmptyException"/>
		public void CalculateChecksum(string stringValue)
		{
			CheckNotReadOnly();
            this.m_Parameter.ParameterContainer.CalculateChecksum(m_Parameter.ID.ToString(), DataFactory.CreateData(m_Parameter, stringValue));
		}

		public bool IsReadOnly()
		{
		    return m_Parameter.ReadOnly;
		}

        internal void InternalSetStringValue(string stringValue)
        {
            m_StringValue = stringValue;
        }

		public byte[] ComputeEncodedValue(string stringValue)
		{
			// This only computes a result: the temporary Data built for stringValue is passed to
			// SafeParameter and never stored.
			return SafeParameter.ComputeEncodedValue(m_Parameter, DataFactory.CreateData(m_Parameter, stringValue));
		}

		public byte[] EncodedValue
		{
			get
			{
                // Requires the container to implement ISafetyParameterAccess; otherwise the cast
                // throws InvalidCastException.
                return ((ISafetyParameterAccess)m_Parameter.ParameterContainer).GetEncodedValue(m_Parameter.ID.ToString());
			}
		}

        public override bool Equals(object obj)
        {
			// Equality is decided by hash code alone; for two Data objects that means the hashes
			// of their string values, whatever their DataType.
			return (obj != null) && (this.GetHashCode() == obj.GetHashCode());
        }

        public override int GetHashCode()
        {
            // A null stored string makes this throw NullReferenceException.
            return m_StringValue.GetHashCode();
        }
	}

	public sealed class TextData : Data
	{
		internal TextData(IBaseParameter parameter, string stringValue) : base(parameter, DataType.Text, stringValue)
		{
		}

        public override Services.Lookup GetLookup()
        {
            return Services.Lookups.Singleton(this);
        }

		public override object Clone()
		{
			// The copy shares the same parameter reference and takes the current string value.
			return new TextData(this.m_Parameter, this.StringValue);
		}
	}

	public sealed class LongData : Data
	{
		internal LongData(IBaseParameter parameter, string stringValue) : base(parameter, DataType.Long, stringValue)
		{
		}

		public long Value
		{
			get
			{
				// The string is parsed on each read with the current culture; a non-numeric string
				// throws FormatException.
				return Convert.ToInt64(this.StringValue);
			}
			set
			{
				this.StringValue = value.ToString();
			}
		}

        public override Services.Lookup GetLookup()
        {
                        return Services.Lookups.Singleton(this);
        }

		public override object Clone()
		{
			return new LongData(m_Parameter, this.StringValue);
		}
	}

	public sealed class DoubleData : Data
	{
		internal DoubleData(IBaseParameter parameter, string stringValue) : base(parameter, DataType.Double, stringValue)
		{
		}

		public double Value
		{
			get
			{
				// Using the invariant culture in both directions keeps the stored text independent
				// of culture: 1.5 is always stored as "1.5", never as "1,5".
				return Convert.ToDouble(this.StringValue, System.Globalization.CultureInfo.InvariantCulture);
			}
			set
			{
				this.StringValue = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

	    public override string ToString()
        {
                        // The display text formats the parsed number with the container's
                        // Language, instead of going through the parameter class as the base
                        // ToString does.
                        return this.Value.ToString(m_Parameter.ParameterContainer.Language);
                }

        public override Services.Lookup GetLookup()
        {
                        return Services.Lookups.Singleton(this);
        }

		public override object Clone()
		{
			return new DoubleData(m_Parameter, this.StringValue);
		}
	}

	public sealed class Base64Data : Data
	{
		internal Base64Data(IBaseParameter parameter, string stringValue) : base(parameter, DataType.Base64, stringValue)
		{
		}

		public byte[] Value
		{
			get
			{
                                // The string is decoded on each read; for example, "AQI=" yields
                                // the bytes 1 and 2.
                                return Convert.FromBase64String(this.StringValue);
			}
			set
			{
                this.StringValue = Convert.ToBase64String(value);
			}
		}

        public override Services.Lookup GetLookup()
        {
                        return Services.Lookups.Singleton(this);
        }

		public override byte[] GetValueBuffer()
		{
			// Returns the decoded bytes rather than the UTF-8 bytes of the Base64 text.
			return this.Value;
		}

		public override object Clone()
		{
			return new Base64Data(m_Parameter, this.StringValue);
		}
	}

	public abstract class Matrix : Data
	{
        public abstract int XDimension { get; }

        public abstract int YDimension { get; }

	    public abstract bool IsEmpty();

        internal Matrix(IBaseParameter parameter, DataType dataType, string data) : base(parameter, dataType, data)
		{
		}
	}

	public sealed class LongMatrix : Matrix
	{
        internal LongMatrix(IBaseParameter parameter, string stringValue)
            : base(parameter, DataType.LongMatrix, stringValue)
		{
		}

		public long[][] Value
		{
			get
			{
                                // Each access reparses StringValue, so XDimension, YDimension and
                                // IsEmpty each parse the text again.
                                return Common.Utils.Conversion.TextToLongMatrix(StringValue);
			}
			set
			{
                StringValue = Common.Utils.Conversion.MatrixToText(value);
			}
		}

        public override Services.Lookup GetLookup()
        {
                        return Services.Lookups.Singleton(this);
        }

        public override int XDimension
		{
			get
			{
                // The column count is taken from the first row only, and is 0 when there are no
                // rows.
                if (this.YDimension <= 0)
                    return 0;
                return this.Value[0].Length;
			}
		}

        public override int YDimension
		{
			get
			{
                return this.Value.Length;
			}
		}

        public override bool IsEmpty()
        {
            long[][] value = this.Value;
            // Empty means a null result or zero rows; a matrix whose rows have length zero is not
            // empty.
            return value == null || value.Length == 0;
        }

		public override object Clone()
		{
			return new LongMatrix(this.m_Parameter, this.StringValue);
		}
	}
}
