/*
 * Codabar variant of DataRedundantCheck. It supplies its own commands for the EDataRedundantCheck
 * values 0 to 3 and gives initData 1, while the shared behaviour sits in the base class.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Codabar
{
    /// <summary>
    /// Contains the data for the parameter CodabarDataRedundantCheck
    /// </summary>
    [Serializable]
    public class CodabarDataRedundantCheck : DataRedundantCheck
    {
        #region [--- Constructors ---]

        /// <summary>
        /// The parameterless form chains with no lookup and a ParameterRegisterInfo built from
        /// three zeros.
        /// </summary>
        public CodabarDataRedundantCheck()
            : this(null, new ParameterRegisterInfo(0, 0, 0))
         {
        }

        public CodabarDataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodabarDataRedundantCheck", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "CB50" },
                { 1, "CB51" },
                { 2, "CB52" },
                { 3, "CB53" }
            };


            initData(typeof(EDataRedundantCheck), 1);
        }

        #endregion
    }
}
