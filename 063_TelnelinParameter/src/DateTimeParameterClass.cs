/*
 * Parameter class for date-time values held in LongData as a count of ticks, which it validates
 * and formats.
 */
using System;
using Telnelin.Services;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Exceptions;
namespace Telnelin.Parameter
{
    public class DateTimeParameterClass : ParameterClass
    {
        readonly Lookup m_Lookup;
        public DateTimeParameterClass(XmlValueTemplate valueTemplate)
            : base(valueTemplate)
        {
            m_Lookup = Lookups.Singleton(this);
        }

        public override Lookup GetLookup()
        {
            return m_Lookup;
        }

        public override void ValidateData(Data data)
        {
            if (data.GetLookup().LookFor<LongData>() == null)
                throw new Exception(string.Format("Unexpected data type. Was looking for '{0}'.", typeof(LongData).Name));
        }

        /// <summary>
        /// Reads the long as DateTime ticks; the DateTime constructor throws when the value lies
        /// outside that type's range, and formatting uses the given provider.
        /// </summary>
        public override string DataToString(Data data, IFormatProvider formatProvider)
        {
            return new DateTime(data.GetLookup().LookFor<LongData>().Value).ToString(formatProvider);
        }
    }
}
