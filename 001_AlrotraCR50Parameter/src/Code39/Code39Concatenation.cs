/*
 * Boolean parameter for Code39Concatenation that ties its two option values to command strings.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code39
{
    /// <summary>
    /// Contains the data for the parameter Code39Concatenation
    /// </summary>
    [Serializable]
    public class Code39Concatenation : BoolParameterType
    {
        #region [--- Constructors ---]

        public Code39Concatenation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code39Concatenation", register)
        {
            // Key 0 carries the higher-numbered command, so each entry must be changed by key, not
            // by position.
            commands = new Dictionary<long, string>
            {
                { 0, "2811" },
                { 1, "2810" }
            };


            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
