/*
 * Turns an XML value template into the matching parameter class and implements the range class.
 * The range class exposes the template's Min, Max, Step and Unit, builds an array of accelerator
 * steps from the template, and checks incoming Data against the range and the step grid. The
 * accelerators are computed at creation and again whenever OnChangingValueTemplate is called,
 * while the range bounds are read from the template on every access.
 */
using System;
using Telnelin.Services;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Exceptions;

namespace Telnelin.Parameter
{
    public static class ParameterClassFactory
    {
        /// <summary>
        /// Picks the parameter class by ClassType; only the enumeration class receives the lookup.
        /// </summary>
        public static IParameterClass Create(XmlValueTemplate valuetemplate, Lookup lookup)
        {
            // The types are tested one by one; any other ClassType value ends in
            // UnsupportedParameterClassException.
            if (valuetemplate.ClassType.Equals(XmlParameterClassType.Data))
                return new DataParameterClass(valuetemplate);
            if (valuetemplate.ClassType.Equals(XmlParameterClassType.Enumeration))
                return new EnumParameterClass(valuetemplate, lookup);
            if (valuetemplate.ClassType.Equals(XmlParameterClassType.Range))
                return new RangeParameterClass(valuetemplate);
            if (valuetemplate.ClassType.Equals(XmlParameterClassType.Matrix))
                return new MatrixParameterClass(valuetemplate);
            if (valuetemplate.ClassType.Equals(XmlParameterClassType.DateTime))
                return new DateTimeParameterClass(valuetemplate);
            throw new UnsupportedParameterClassException();
        }
    }

    /// <summary>
    /// Sec is an integer count and Inc a step increment; the double constructor converts through
    /// Convert.ToDecimal.
    /// </summary>
    public class RangeAccelerator
    {
        public readonly int     Sec;
        public readonly decimal Inc;
        /// <summary>
        /// Convert.ToDecimal of a double keeps at most 15 significant digits, so an increment such
        /// as 0.1 becomes exactly 0.1 and not its binary approximation.
        /// </summary>
        public RangeAccelerator(int sec, double inc) : this(sec, Convert.ToDecimal(inc)) {}
        public RangeAccelerator(int sec, decimal inc)
        {
            Sec = sec;
            Inc = inc;
        }
    }

    public class RangeParameterClass : ParameterClass
    {
        readonly Lookup m_Lookup;
        public RangeParameterClass(XmlValueTemplate valueTemplate) : base(valueTemplate)
        {
            // The lookup holds only this instance, so GetLookup lets callers find the range class
            // itself.
            m_Lookup = Lookups.Singleton(this);
            UpdateValueTemplate(valueTemplate);
        }

        private void UpdateValueTemplate(XmlValueTemplate valueTemplate)
        {
            // A template of another class type is rejected both at construction and on a template
            // change.
            if (!valueTemplate.ClassType.Equals(XmlParameterClassType.Range))
                throw new UnsupportedParameterClassException();

            UpdateRangeAccelerator(valueTemplate);
        }

        private void UpdateRangeAccelerator(XmlValueTemplate valueTemplate)
        {
            var rangeAccelerator = new System.Collections.Generic.List<RangeAccelerator>();
            // Without an accelerator definition the defaults are 2, 5, 10 and 20 steps at 1, 2, 4
            // and 6; for Step 0.5 that gives increments 1, 2.5, 5 and 10.
            if (String.IsNullOrEmpty(valueTemplate.Range.Accelerator))
            {
                rangeAccelerator.Add(new RangeAccelerator(1, valueTemplate.Range.Step * 2.0));
                rangeAccelerator.Add(new RangeAccelerator(2, valueTemplate.Range.Step * 5.0));
                rangeAccelerator.Add(new RangeAccelerator(4, valueTemplate.Range.Step * 10.0));
                rangeAccelerator.Add(new RangeAccelerator(6, valueTemplate.Range.Step * 20.0));
            }
            else
            {
                foreach (var accelerator in Common.Utils.Conversion.TextToDoubleMatrix(valueTemplate.Range.Accelerator))
                {
                    // Each row must be exactly "sec, increment"; sec is rounded by
                    // Convert.ToInt32.
                    if (accelerator.Length != 2)
                        throw new Exception("Range accelerator definition invalid.");
                    // Convert.ToInt32 rounds half to even, so a sec of 2.5 becomes 2 and 3.5
                    // becomes 4.
                    rangeAccelerator.Add(new RangeAccelerator(Convert.ToInt32(accelerator[0]), accelerator[1]));
                }
            }
            // The list is built completely before it replaces the field, so a bad definition that
            // throws leaves the earlier accelerators in place.
            m_RangeAccelerator = rangeAccelerator.ToArray();
        }

        public override void OnChangingValueTemplate(XmlValueTemplate valueTemplate)
        {
        UpdateValueTemplate(valueTemplate);
        }

        public override Lookup GetLookup()
        {
            return m_Lookup;
        }

        /// <summary>
        /// DoubleData is preferred over LongData; either is widened to double before checking.
        /// </summary>
        public override void ValidateData(Data data)
        {
           // Example with Min 0 and Step 0.1: a value of 0.3 gives 0.3 % 0.1 = 0 in decimal and
           // passes, while the same remainder in double is not zero. A Step of 0 makes the decimal
           // remainder throw DivideByZeroException.
           double value;
           var doubleData = data.GetLookup().LookFor<DoubleData>();
           if (doubleData != null)
               value = doubleData.Value;
           else
           {
               // A Data that offers neither DoubleData nor LongData is rejected before any range
               // check.
               var longData = data.GetLookup().LookFor<LongData>();
               if (longData != null)
                   value = longData.Value;
               else
                   throw new Exception("Validation failed: Data type couldn't be determined.");
           }

            // Written with negations so a NaN value also fails.
            if (!(value >= Min) || !(value <= Max))
                throw new Exception("Validation failed: Value out of range.");

            // Remainder check in decimal so fractional steps such as 0.1 are matched exactly.
            if (((Convert.ToDecimal(value) - Convert.ToDecimal(Min))%Convert.ToDecimal(Step)) != 0)
                throw new Exception("Validation failed: Value not a multiple of step.");
        }

        public double Min
        {
            // Read through ValueTemplate on each call, so a changed template takes effect at once,
            // unlike the cached accelerators.
            get { return ValueTemplate.Range.Min; }
        }

        public double Max
        {
            get { return ValueTemplate.Range.Max; }
        }

        public double Step
        {
            get { return ValueTemplate.Range.Step; }
        }

        public string Unit
        {
            get { return ValueTemplate.Range.Unit; }
        }

        private RangeAccelerator[] m_RangeAccelerator;
        public RangeAccelerator[] RangeAccelerator
        {
            // Returns the stored array itself, not a copy.
            get { return m_RangeAccelerator; }
        }
    }
}
