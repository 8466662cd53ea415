using System;
namespace Alrotra.CR50.Parameter
{
    /// <summary>
    /// Typed value holder whose setValue silently keeps the old value when validation fails, so
    /// callers cannot tell a rejected write from an accepted one.
    /// </summary>
    public abstract class Data : ICloneable
    {
        /// <summary>
        /// Setzen des in den Datentypen beinhalteten Wertes
        /// </summary>
        /// <param name="valueString"> Wert als String </param>
        public abstract void setValue(string valueString);

        /// <summary>
        /// Gibt den String-Wert des Datentyps zurück
        /// </summary>
        public abstract string getValue();

        /// <summary>
        /// Der Wert des Datentyps als String
        /// </summary>
        protected string m_stringValue;
        /// <summary>
        /// Der Typ des Datentyps
        /// </summary>
        public readonly DataType DataType;

        protected Data(DataType dataType)
        {
            this.DataType = dataType;
            // ValidationStruct is a value type, so the defaults here are all zero until
            // ValidationData is replaced.
            this.validationData = new ValidationStruct();
        }

        public virtual string StringValue
        {
            get { return m_stringValue; }
            set { m_stringValue = value; }
        }

        /// <summary>
        /// The validation rules for the DataType
        /// </summary>
        private ValidationStruct validationData;

        /// <summary>
        /// property to get/set the <see cref="ValidationStruct">ValidationStruct</see>
        /// </summary>
        public Data.ValidationStruct ValidationData
        {
            get { return validationData; }
            set { validationData = value; }
        }

        /// <summary>
        /// Represents the validation rules for the DataType
        /// </summary>
        public struct ValidationStruct
        {
            private int minValue;
            private int maxValue;
            private uint length;

            /// <summary>
            /// property to get/set the minimum value 
            /// </summary>
            public int MinValue {
                get { return minValue; }
                set { minValue = value; }
            }
            /// <summary>
            /// property to get/set the maximum value
            /// </summary>
            public int MaxValue
            {
                get { return maxValue; }
                set { maxValue = value; }
            }
            /// <summary>
            /// property to get/set the length 
            /// </summary>
            public uint Length
            {
                get { return length; }
                set { length = value; }
            }
        };

        #region ICloneable Member

        public abstract object Clone();
        
        #endregion
    }

    /// <summary>
    /// Integer value with an inclusive range check against ValidationData.
    /// </summary>
    public class LongData : Data
    {
        /// <summary>
        /// der Wert um Instanz, der diese Data zugeordnet sind
        /// </summary>
        private long m_value;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public LongData()
            : base(DataType.Long)
        {
            // With the default ValidationData of MinValue 0 and MaxValue 0, only 0 passes
            // validate, so every other value is dropped until the range is set.
            this.m_value = 0;
        }

        public long Value
        {
            get 
            {
                // Goes through StringValue and getValue, so it returns the stored m_value, not the
                // last requested value; StringValue's base field is never used here.
                return Convert.ToInt64(this.StringValue);
            }
            set 
            {
                this.StringValue = value.ToString();
            }
        }

        /// <summary>
        /// Overridden so that the text and numeric views both read and write m_value; the protected
        /// m_stringValue field stays unused for this type.
        /// </summary>
        public override string StringValue
        {
            get
            {
                return getValue();
            }
            set
            {
                this.setValue(value);
            }
        }

        /// <summary>
        /// Überprüft ob der übergebene Wert innerhalb der 
        /// Gültigkeitsgrenzen liegt.
        /// </summary>
        /// <param name="value">Der zu prüfende Wert</param>
        /// <returns>true wenn der Wert gültig ist, sonst false</returns>
        private bool validate(long value)
        {
            // check if in boundaries
            return this.ValidationData.MinValue <= value
                      && value <= this.ValidationData.MaxValue;

        }

        public override void setValue(string valueString)
        {
            

            // Convert.ToInt64 throws FormatException or OverflowException on non-numeric or
            // out-of-range text, and returns 0 for null; those cases are not caught here.
            long value = Convert.ToInt64(valueString);
            // Bounds are inclusive on both ends, for example MinValue 1 and MaxValue 3 accept 1, 2
            // and 3 and ignore 4.
            if (this.validate(value))
            {
                m_value = value;
            }
        }

        public override string getValue()
        {
            return this.m_value.ToString();
        }

        #region ICloneable Member

        public override object Clone()
        {
            LongData newData = new LongData();
            // The validation rules are copied before the value, because setValue on the new
            // instance would reject the value against the default zero range.
            newData.ValidationData = new ValidationStruct()
            {
                MinValue = ValidationData.MinValue,
                MaxValue = ValidationData.MaxValue,
                Length = ValidationData.Length
            };

            newData.setValue(this.getValue());

            return newData;
        }

        #endregion
    }

    /// <summary>
    /// Text value whose only check is a minimum length taken from ValidationData.Length.
    /// </summary>
    public class TextData : Data
    {
        /// <summary>
        /// der Wert um Instanz, der diese Data zugeordnet sind
        /// </summary>
        private string m_value;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public TextData()
            : base(DataType.Text)
        {
            // Starts empty; a new instance reports an empty string until a value passes
            // validation.
            this.m_value = string.Empty;
        }

        public string Value
        {
            get 
            {
                // Reads getValue, so it returns the validated m_value and not the base field
                // behind StringValue.
                return this.getValue();
            }
            set 
            {
                this.setValue(value);
            }
        }


        /// <summary>
        /// Überprüft ob der übergebene Wert innerhalb der 
        /// Gültigkeitsgrenzen liegt.
        /// </summary>
        /// <param name="value">Der zu prüfende Wert</param>
        /// <returns>true wenn der Wert gültig ist, sonst false</returns>
        private bool validate(string value)
        {
            // check if in boundaries
            return this.ValidationData.Length <= value.Length;
        }

        public override void setValue(string valueString)
        {
            if (this.validate(valueString))
            {
                m_value = valueString;
            }
        }

        public override string getValue()
        {
            return this.m_value;
        }

        #region ICloneable Member

        public override object Clone()
        {
            TextData newData = new TextData();
            // Rules copied first so the cloned value is validated against the same minimum length.
            newData.ValidationData = new ValidationStruct()
            {
                MinValue = ValidationData.MinValue,
                MaxValue = ValidationData.MaxValue,
                Length = ValidationData.Length
            };
            newData.setValue(this.getValue());

            return newData;
        }

        #endregion
    }
}
