/*
 * Boolean parameter for Code128Enabled that binds each of its two option values to a command
 * string.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter Code128Enabled
    /// </summary>
    [Serializable]
    public class Code128Enabled: BoolParameterType
    {
        #region [--- Constructors ---]

        public Code128Enabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code128Enabled", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "QC06" },
                { 1, "QB06" }
            };


            // initData receives 1 for this parameter.
            initData(typeof(eBool), 1);
        }

        #endregion
    }
}
