/*
 * Text parameter whose value lives at Address in the data service's temporary, default and current
 * data sets, with a length bound by Maximum. Comparing the temporary value with the current and
 * default values tells whether it has been modified or is at its default. Register values are
 * passed through as plain strings.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("STRING")]
    public class StringParameter : BaseParameter
    {
        #region Fields

        private int minimumLength;
        private int maximumLength;

        #endregion

        #region Construction

        /// <summary>
        /// With the default constructor, both the minimum and maximum length are 0 until the XML
        /// size attribute or a setter changes them.
        /// </summary>
        public StringParameter() : this(string.Empty, 0, 0, 0)
        {
        }

        [CLSCompliant(false)]
        public StringParameter(string name, uint address, int max) : this(name, address, 0, max)
        {
        }

        [CLSCompliant(false)]
        public StringParameter(string name, uint address, int min, int max) : base(name, address)
        {
            minimumLength = min;
            maximumLength = max;
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public override int Minimum
        {
            get { return minimumLength; }
            set { minimumLength = value; }
        }

        [XmlIgnore]
        public override int Maximum
        {
            get { return maximumLength; }
            set { maximumLength = value; }
        }

		[XmlAttribute("size")]
		public string SizeString
		{
			// The XML size attribute is routed through MaximumString, so the serialized size and
			// the maximum length are one and the same value.
			get { return MaximumString; }
			set	{ MaximumString = value; }
		}

		[XmlIgnore]
		public int Size
		{
			get
			{
				// Size is an alias of Maximum and is used as the length argument of every data-set
				// read and write below.
				return Maximum;
			}
			set	{ Maximum = value; }
		}

        [XmlIgnore]
        public string TempValue
        {
            // Reads and writes the text at Address in the temporary set, limited to Size. The
            // DataService must be assigned before this is used.
            get { return DataService.TempData.GetStringValue((int)Address, Size); }
            set { DataService.TempData.SetStringValue((int)Address, value, Size); }
        }

        [XmlIgnore]
        public string DefaultValue
        {
            get { return DataService.DefaultData.GetStringValue((int)Address, Size); }
            set { DataService.DefaultData.SetStringValue((int)Address, value, Size); }
        }

        [XmlIgnore]
        public string CurrentValue
        {
            get { return DataService.CurrentData.GetStringValue((int)Address, Size); }
            set { DataService.CurrentData.SetStringValue((int)Address, value, Size); }
        }

        [XmlIgnore]
        public override bool IsModified
        {
            // Ordinary string equality compares the temporary text with the current text.
            get { return TempValue != CurrentValue; }
        }

        [XmlIgnore]
        public override bool IsDefault
        {
            get { return TempValue == DefaultValue; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Unlike the numeric parameters, the register text is stored as it is, with no hex
        /// parsing.
        /// </summary>
        public override void SetRegisterValue(string valueString)
        {
            TempValue = valueString;
        }

        public override void GetRegisterValue(ref string valueString)
        {
            valueString = TempValue;
        }

        public override string TypeString()
        {
            return "STRING";
        }

        #endregion
    }
}
