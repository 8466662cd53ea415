/*
 * Boolean parameter for Code128FNC2Concatenation that maps its two option values to command
 * strings.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter Code128FNC2Concatenation
    /// </summary>
    [Serializable]
    public class Code128FNC2Concatenation : BoolParameterType
    {
        #region [--- Constructors ---]

        public Code128FNC2Concatenation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code128FNC2Concatenation", register)
        {
            // Key 1 holds the lower-numbered command, so the pairing comes from the keys and
            // cannot be read off the command order.
            commands = new Dictionary<long, string>
            {
                { 0, "0702" },
                { 1, "0701" }
            };


            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
