using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter BeepOnBEL
    /// </summary>
    [Serializable]
    public class BeepOnBEL : BoolParameterType
    {
        #region [--- Constructors ---]

        /// <summary>
        /// Registers under its own key "BeepOnBEL", so a lookup by that id finds this parameter.
        /// </summary>
        public BeepOnBEL(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "BeepOnBEL", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "KA08" },
                { 1, "KA07" }
            };

            // Default is 0, which sends KA08.
            initData(typeof(eBool), 0);
        }

        #endregion
    }
}
