/*
 * Boolean parameter for CodabarConcatenation whose two option values each map to a command string;
 * initData is given 0.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Codabar
{
    /// <summary>
    /// Contains the data for the parameter CodabarConcatenation
    /// </summary>
    [Serializable]
    public class CodabarConcatenation : BoolParameterType
    {
        #region [--- Constructors ---]

        public CodabarConcatenation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodabarConcatenation", register)
        {
            // Keys are the option values, and the string under each key is the command bound to
            // that value.
            commands = new Dictionary<long, string>
            {
                { 0, "BA11" },
                { 1, "BA12" }
            };


            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
