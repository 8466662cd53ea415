/*
 * Boolean parameter for Code128TransEan128FNC1Char that pairs its two option values with command
 * strings.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter Code128TransEan128FNC1Char
    /// </summary>
    [Serializable]
    public class Code128TransEan128FNC1Char : BoolParameterType
    {
        #region [--- Constructors ---]

        public Code128TransEan128FNC1Char(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code128TransEan128FNC1Char", register)
        {
            // As in the FNC2 parameter, key 0 takes the higher-numbered code, so swapping entries
            // would invert the setting.
            commands = new Dictionary<long, string>
            {
                { 0, "0711" },
                { 1, "0710" }
            };


            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
