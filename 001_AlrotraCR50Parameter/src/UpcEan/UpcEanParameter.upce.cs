using System;
using Alrotra.CR50.Parameter;
using Telnelin.Services;
using System.Collections.Generic;

namespace Alrotra.CR50.Parameter.UpcEan
{
	/********************************************************************************/
	/*                                                                              */
	/*  Transmit UPC-A Check Digit                                                  */
	/*  Get/Set flag for deciding that required the check digit is transmitted      */
    /*  with the other data. Operates for UPC-E                                     */
	/*                                                                              */
	/*  The command string to enable/disable it:                                    */
	/*   <code>\TD21E\TD22D</code>                                                  */
	/*                                                                              */
	/********************************************************************************/
    /// <summary>
    /// Activates or deactivates that the scanner transmits check digit of UPC-E bar codes.
    /// </summary>
    [Serializable()]
    public class TransmitUpcECheckDigit : BoolParameterType
    {
        public TransmitUpcECheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitUpcECheckDigit", register)
        {
            // Value 0 disables with TD22 and 1 enables with TD21.
            commands = new Dictionary<long, string>
			{
				{ 0, "TD22" }, { 1, "TD21" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }

    }

	/********************************************************************************/
	/*                                                                              */
	/*  Transmit UPC-E Leading Character Enabled                                    */
	/*  Get/Set flag for deciding UPC-E codes number system digit character         */
	/*  shall be transmitted together with the other data.                          */
	/*                                                                              */
	/*  The command string to enable/disable it:                                    */
	/*   <code>\TD19E\TD20D</code>                                                  */
	/*                                                                              */
	/********************************************************************************/
    /// <summary>
    /// Activates or deactivates that the first character of the UPC-E bar codes is transmitted.
    /// </summary>
    [Serializable()]
    public class TransmitUpcELeadingCharacter : BoolParameterType
    {
        public TransmitUpcELeadingCharacter(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitUpcELeadingCharacter", register)
        {
            // Value 0 disables with TD20 and 1 enables with TD19.
            commands = new Dictionary<long, string>
			{
				{ 0, "TD20" }, { 1, "TD19" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }

    }

	/********************************************************************************/
	/*                                                                              */
	/*  Decoded UPC-E Data Redundant Check                                          */
	/*  Get/Set flag for deciding the redundancy that is required in order          */
    /*  to accept a UPC-E code                                                      */
	/*  The command string to set it:                                               */
	/*   <code>CB140\CB150\CB160\CB170</code>                                       */
	/*                                                                              */
	/*  Decoding applications requiring a greater degree of security from           */
    /*  misreads and substitutions may use these laser scanners to read             */
    /*  the same code more than once.                                               */
	/********************************************************************************/
    [Serializable()]
    public class UpcEDataRedundantCheck : DataRedundantCheck
    {
        public UpcEDataRedundantCheck()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }
        public UpcEDataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcEDataRedundantCheck", register)
        {
            // One code per redundancy level 0 to 3.
            commands = new Dictionary<long, string>
			{
				{ 0, "CB14" }, { 1, "CB15" }, { 2, "CB16" }, { 3, "CB17" }
			};

            // default ist 0
            this.initData(typeof(EDataRedundantCheck), 0L);
        }
    }
}
