/*
 * Boolean parameter for PowerUpBeeper that binds its two option values to command strings and
 * gives initData 1.
 */
using System;
using System.Collections.Generic;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter PowerUpBeeper
    /// </summary>
    [Serializable]
    public class PowerUpBeeper : BoolParameterType
    {
        #region [--- Constructors ---]

        public PowerUpBeeper(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "PowerUpBeeper", register)
        {
            // As with the other boolean parameters here, key 0 takes the higher-numbered code.
            commands = new Dictionary<long, string>
            {
                { 0, "KA04" },
                { 1, "KA03" }
            };

            initData(typeof(eBool), 1);
        }

        #endregion
    }
}
