/*
 * Base for parameter classes: each wraps a value template, exposes its read-only, encoding,
 * data-type and class-type settings, and lets subclasses validate and format data.
 */
using System;
using Telnelin.Parameter.Exceptions;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	public abstract class ParameterClass : IParameterClass, Lookup.IProvider
	{
		private XmlValueTemplate m_ValueTemplate;

		public ParameterClass(XmlValueTemplate valueTemplate)
		{
			this.m_ValueTemplate = valueTemplate;
		}

		public XmlValueTemplate ValueTemplate
		{
			get
			{
				return this.m_ValueTemplate;
			}
			// OnChangingValueTemplate runs before the field is assigned, so a subclass that throws
			// there keeps the previous template; OnChangedValueTemplate runs after the assignment.
			set
			{
                OnChangingValueTemplate(value);
				this.m_ValueTemplate = value;
                OnChangedValueTemplate(value);
			}
		}

		/// <exception cref="Telnelin.Parameter.Exceptions.ParameterValueInvalidException"/>
		public virtual void ValidateData(Data data)
		{
			// Subclasses that do not override validation reject every value here.
			throw new UnsupportedParameterClassException("Don't know how to validate!");
		}

		public bool ReadOnly
		{
			get
			{
                return m_ValueTemplate.ReadOnly;
			}
		}

	    public bool UseEncValue
	    {
	        get { return m_ValueTemplate.UseEncValue; }
	    }

		/// <summary>
		/// Defaults to false; EnumParameterClass overrides it.
		/// </summary>
		public virtual bool Inactive
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The default formatting ignores the format provider and returns the raw string value.
		/// </summary>
		public virtual string DataToString(Data data, IFormatProvider formatProvider)
		{
			return data.StringValue;
		}

        public DataType DataType
		{
			get
			{
                return m_ValueTemplate.DataType;
			}
		}

        public XmlParameterClassType ClassType
		{
			get
			{
                return m_ValueTemplate.ClassType;
			}
		}

        public virtual void OnChangingValueTemplate(XmlValueTemplate valueTemplate)
        {
        }

        public virtual void OnChangedValueTemplate(XmlValueTemplate valueTemplate)
        {
        }

        public abstract Lookup GetLookup();
	}
}
