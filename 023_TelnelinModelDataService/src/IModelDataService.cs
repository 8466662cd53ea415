/*
 * Declares what a model data service offers: a parameter container, lookups of parameters,
 * parameter sets and typed data by id, a settable Xml string and dirty flag, decoding of encoded
 * byte buffers through its DeEncoder, validation that yields message strings, and methods that set
 * values in, enable and bind the UI parameter controls.
 */
using Telnelin.Common.Crypt;
using Telnelin.Parameter;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;

namespace Telnelin.ModelDataService
{
    public interface IModelDataService
    {
        string Inactive
        {
            get;
        }

        string Xml
        {
            get;
            set;
        }

        bool IsDirty
        {
            get;
            set;
        }

        IParameterContainer ParamContainer
        {
            get;
        }

        /// <summary>
        /// T is limited to Data or its subclasses, so the caller picks the concrete data type at
        /// the call site.
        /// </summary>
        T GetValueById<T>(string id) where T : Data;

        IParameter GetParameterById(string Id);

        IParameterSet GetParameterSetById(string Id);

        /// <summary>
        /// Builds a path string from a parent path, one segment and a numeric instance given as a
        /// long.
        /// </summary>
        string CreateRawPath(string rawParentPath, string rawSegment, long instance);

        IDeEncoder DeEncoder
        {
            get;
        }

        string DecodeBuffer( byte[] encValue);

        string[] ValidateParameter();

        void EditCtrlSetValue(TextParamCtrl paramCtrl);

        void EditCtrlSetValue(NumericParamCtrl paramCtrl);

        void EditCtrlSetValue(IpParamCtrl paramCtrl);

        void EditCtrlSetValue(DivNumericParamCtrl paramCtrl, IParameter param);

        void EditCtrlSetValue(DivSelectParamCtrl paramCtrl, IParameter param);

        void SetParamCtrlEnabled(DivParamCtrlBase paramCtrl);

        void SetParamCtrlEnabled(ParamCtrlBase paramCtrl);

        IParameter BindParamCtrlBase(ParamCtrlBase paramCtrl);

        void BindParamCtrl(TextParamCtrl paramCtrl);

        void BindParamCtrl(NumericParamCtrl paramCtrl);

        IParameter BindParamCtrlWithoutWriteIfSelectedItemChanged(SelectParamCtrl paramCtrl);

        IParameter BindParamCtrl(SelectParamCtrl paramCtrl);

        void BindParamCtrl(IpParamCtrl paramCtrl);

        IParameter BindParamCtrl(DivSelectParamCtrl paramCtrl);

        IParameter BindParamCtrl(DivNumericParamCtrl paramCtrl);
    }
}
