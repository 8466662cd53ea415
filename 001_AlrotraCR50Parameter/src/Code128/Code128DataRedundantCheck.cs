/*
 * Code128 variant of DataRedundantCheck that supplies its own commands for values 0 to 3 and
 * leaves the rest to the base class.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter Code128DataRedundantCheck
    /// </summary>
    [Serializable]
    public class Code128DataRedundantCheck : DataRedundantCheck
    {
        #region [--- Constructors ---]

        public Code128DataRedundantCheck()
            : this(null, new ParameterRegisterInfo(0, 0, 0))
        {
        }

        public Code128DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code128DataRedundantCheck", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "CB40" },
                { 1, "CB41" },
                { 2, "CB42" },
                { 3, "CB43" }
            };


            // initData gets 0 here, while the Codabar variant passes 1.
            initData(typeof(EDataRedundantCheck), 0);
        }

        #endregion
    }
}
