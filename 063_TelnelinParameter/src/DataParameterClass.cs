/*
 * Parameter class for raw data values: it accepts only templates of class type Data and checks
 * that text or binary data fits within the template's maximum size.
 */
using System;
using System.Text;
using Telnelin.Services;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Exceptions;

namespace Telnelin.Parameter
{
    public class DataParameterClass : ParameterClass
    {
        readonly Lookup m_Lookup;

        public DataParameterClass(XmlValueTemplate valueTemplate) : base(valueTemplate)
        {
            m_Lookup = Lookups.Singleton(this);
            UpdateValueTemplate(valueTemplate);
        }

        /// <summary>
        /// Runs at construction and, through OnChangingValueTemplate, before a new template is
        /// stored, so a template of another class type is rejected and the old one is kept.
        /// </summary>
        private void UpdateValueTemplate(XmlValueTemplate valueTemplate)
        {
            if (!valueTemplate.ClassType.Equals(XmlParameterClassType.Data))
                throw new UnsupportedParameterClassException();
        }

        public override void OnChangingValueTemplate(XmlValueTemplate valueTemplate)
        {
            UpdateValueTemplate(valueTemplate);
        }

        /// <summary>
        /// Text is measured in UTF-8 bytes, so the one-character string é counts as 2 and fails
        /// when MaxSize is 1; binary data is measured by its decoded buffer length. Data that is
        /// neither kind passes without any check.
        /// </summary>
        public override void ValidateData(Data data)
        {
            var textData = data.GetLookup().LookFor<TextData>();
            if (textData != null)
            {
                int p = Encoding.UTF8.GetBytes(textData.StringValue).Length;
                if (p > MaxSize)
                    throw new Exception(string.Format("Validation failed: Text ({0} bytes) exceeded maximum buffer size ({1} bytes).", p, MaxSize));
                return;
            }

            var base64 = data.GetLookup().LookFor<Base64Data>();
            if (base64 != null)
            {
                int length = base64.GetValueBuffer().Length;
                if (length > MaxSize)
                    throw new Exception(string.Format("Validation failed: Data ({0} bytes) exceeded maximum size ({1} bytes).", length, MaxSize));
                return;
            }
        }

        public long MaxSize
        {
            get { return ValueTemplate.Data.MaxSize; }
        }

        public override Lookup GetLookup()
        {
            return m_Lookup;
        }
    }
}
