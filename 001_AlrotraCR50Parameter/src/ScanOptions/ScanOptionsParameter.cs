/*
 * Defines two scanner options as parameter types. Each constructor fills the commands table, which
 * maps a value to its command string, and calls initData with the enum type and the default value,
 * so each value selects exactly one command.
 */
using System;
using Alrotra.CR50.Parameter;
using Telnelin.Services;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrotra.CR50.Parameter.ScanOptions
{
    [Serializable()]
    public class FastModeEnabled : BoolParameterType
    {
        public FastModeEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "FastModeEnabled", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "3D00"
                    },
                {
                    1, "3D01" 
                    }
            };

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Activates or deactivates the scanning of inverse codes
    /// </summary>
    [Serializable()]
    public class InverseCodeEnabled : EnumerationType
    {
        /// <summary>
        /// The backing values 0 to 2 are the keys of the commands table, and the XmlEnum names are
        /// what XML files contain instead of the numbers.
        /// </summary>
        public enum EInverseCodeEnabled : long
        {
            [XmlEnum(Name = "directionRegular")]
            directionRegular = 0,
            [XmlEnum(Name = "directionIinverse")]
            directionIinverse = 1,
            [XmlEnum(Name = "directionRegularAndInverse")]
            directionRegularAndInverse = 2
        };

        /// <summary>
        /// Parameterless constructor for XML serialization; it passes a null Lookup and a default
        /// register info.
        /// </summary>
        public InverseCodeEnabled()
            :this(null , default(ParameterRegisterInfo))
        {
            
        }

        public InverseCodeEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "ScanOperation", register)
        {
            // Keys must match the enum values; for example directionRegularAndInverse (2) selects
            // "TDR2".
            commands = new Dictionary<long, string>
            {
                {
                    0, "TDR0"        
                    },
                {
                    1, "TDR1"        
                    },
                {
                    2, "TDR2"
                    }
            };

            // default ist directionRegular
            this.initData(typeof(EInverseCodeEnabled), (long)EInverseCodeEnabled.directionRegular);
        }
    }
}
