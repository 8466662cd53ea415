/*
 * Boolean parameter for CodabarEnabled that binds its two option values to command strings.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Codabar
{
    /// <summary>
    /// Contains the data for the parameter CodabarEnabled
    /// </summary>
    [Serializable]
    public class CodabarEnabled: BoolParameterType
    {
        #region [--- Constructors ---]

        public CodabarEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodabarEnabled", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "QC02" },
                { 1, "QB02" }
            };


            // initData gets 1 here, where CodabarConcatenation passes 0.
            initData(typeof(eBool), 1);
        }

        #endregion
    }
}
