/*
 * Parameter class for matrix values: it accepts only templates of class type Matrix and requires a
 * matrix's dimensions to equal the template's DimX and DimY.
 */
using System;
using Telnelin.Services;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Exceptions;
namespace Telnelin.Parameter
{
    public class MatrixParameterClass : ParameterClass
    {
        readonly Lookup m_Lookup;
        public MatrixParameterClass(XmlValueTemplate valueTemplate) : base(valueTemplate)
        {
            m_Lookup = Lookups.Singleton(this);
            UpdateValueTemplate(valueTemplate);
        }

        /// <summary>
        /// Called at construction and before a replacement template is stored, so a non-matrix
        /// template is rejected.
        /// </summary>
        private void UpdateValueTemplate(XmlValueTemplate valueTemplate)
        {
            if (!valueTemplate.ClassType.Equals(XmlParameterClassType.Matrix))
                throw new UnsupportedParameterClassException();
        }

        public override void OnChangingValueTemplate(XmlValueTemplate valueTemplate)
        {
            UpdateValueTemplate(valueTemplate);
        }

        /// <summary>
        /// Both dimensions must match exactly and in order, so a 4 by 3 matrix fails against a 3 by
        /// 4 template. The data's lookup is expected to supply a Matrix.
        /// </summary>
        public override void ValidateData(Data data)
        {
            var matrix = data.GetLookup().LookFor<Matrix>();
            if (matrix.XDimension != XDimension || matrix.YDimension != YDimension)
                throw new Exception(string.Format("Validation failed: Matrix dimension [{0},{1}] not as expected.", matrix.XDimension, matrix.YDimension));
        }

        public override Lookup GetLookup()
        {
            return m_Lookup;
        }

        public long XDimension
        {
            get { return ValueTemplate.Matrix.DimX; }
        }

        public long YDimension
        {
            get { return ValueTemplate.Matrix.DimY; }
        }
    }
}
