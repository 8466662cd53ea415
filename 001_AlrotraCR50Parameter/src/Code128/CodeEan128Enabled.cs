/*
 * Boolean parameter for CodeEan128Enabled that binds its two option values to command strings.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter CodeEan128Enabled
    /// </summary>
    [Serializable]
    public class CodeEan128Enabled: BoolParameterType
    {
        #region [--- Constructors ---]

        public CodeEan128Enabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodeEan128Enabled", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "QC10" },
                { 1, "QB10" }
            };


            // initData is given 0, unlike Code128Enabled, which passes 1.
            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
