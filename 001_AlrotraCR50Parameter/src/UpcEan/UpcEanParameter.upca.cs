using System;
using Alrotra.CR50.Parameter;
using Telnelin.Services;
using System.Collections.Generic;

namespace Alrotra.CR50.Parameter.UpcEan
{
	/********************************************************************************/
	/*                                                                              */
	/*  Transmit Check Digit                                                        */
	/*  Get/Set flag for deciding that required the check digit is transmitted      */
    /*  with the other data. Operates for UPC-A                                     */
	/*                                                                              */
	/*  The command string to enable/disable it:                                    */
	/*   <code>\TD17E\TD18D</code>                                                  */
	/*                                                                              */
	/********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner transmits check digit of UPC-A bar codes.
    /// </summary>
    [Serializable()]
    public class TransmitUpcACheckDigit : BoolParameterType
    {
        public TransmitUpcACheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitUpcACheckDigit", register)
        {
            // Value 0 disables with TD18 and 1 enables with TD17.
            commands = new Dictionary<long, string>
			{
				{ 0, "TD18" }, { 1, "TD17" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
    
	/********************************************************************************/
	/*                                                                              */
	/*  Transmit Leading Character                                                  */
	/*  Get/Set flag for deciding UPC-A codes' number system digit character        */
	/*  shall be transmitted together with the other data.                          */
	/*                                                                              */
	/*  The command string to enable/disable it:                                    */
	/*   <code>\TD27E\TD28D</code>                                                  */
	/*                                                                              */
	/********************************************************************************/
    /// <summary>
    /// Activates or deactivates that the leading character of UPC-A bar codes is transmitted.
    /// </summary>
    [Serializable()]
    public class TransmitUpcALeadingCharacter : BoolParameterType
    {
        public TransmitUpcALeadingCharacter(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitUpcALeadingCharacter", register)
        {
            // Value 0 disables with TD28 and 1 enables with TD27.
            commands = new Dictionary<long, string>
			{
				{ 0, "TD28" }, { 1, "TD27" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }

	/********************************************************************************/
	/*                                                                              */
	/*  Deiced UPC-A - Data Redundant Check                                         */
	/*  Get/Set flag for deciding the redundancy that is required in order          */
    /*  to accept a UPC-A code                                                      */
	/*                                                                              */
	/*  Decoding applications requiring a greater degree of security from           */
    /*  misreads and substitutions may use these laser scanners to read             */
    /*  the same code more than once.                                               */
	/********************************************************************************/
    [Serializable()]
    public class UpcADataRedundantCheck : DataRedundantCheck
    {
        public UpcADataRedundantCheck()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }
        public UpcADataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcADataRedundantCheck", register)
        {
            // One code per redundancy level 0 to 3; the default level is 0.
            commands = new Dictionary<long, string>
			{
				{ 0, "CB10" }, { 1, "CB11" }, { 2, "CB12" }, { 3, "CB13" }
			};

            // default ist 0
            this.initData(typeof(EDataRedundantCheck), 0L);
        }

    }

}
