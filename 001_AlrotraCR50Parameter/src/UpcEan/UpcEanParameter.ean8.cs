using System;
using Alrotra.CR50.Parameter;
using Telnelin.Services;
using System.Collections.Generic;


namespace Alrotra.CR50.Parameter.UpcEan
{
	/*********************************************************************************
	|*
	|*	Enable/Disable EAN-8
	|*	Get/Set flag for deciding if scanning for EAN-8 codes is enabled or not.
	|* Command to enable/disable: <code>\QC28E\QC28D</code>
	|*
	\********************************************************************************/

    /// <summary>
    /// Activates or deactivates the scanning for EAN-8 barcodes
    /// </summary>
    [System.Serializable()]
    public class Ean8Enabled : BoolParameterType
    {
        public Ean8Enabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean8Enabled", register)
        {
            // Only the disable value carries a code; enabling sends an empty command string.
            commands = new Dictionary<long, string>
            {
                { 0, "QC28" }, { 1, "" }
            };

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
    
	/*********************************************************************************
	|*
	|*	EAN-13 Enable/Disable
	|*	Get/Set flag for deciding if scanning for EAN-13 codes is enabled or not.
	|* Command to enable/disable: <code>\QC27E\QC27D</code>
	|*
	\********************************************************************************/

    /// <summary>
    /// Activates or deactivates the scanning for EAN-13 barcodes
    /// </summary>
    [System.Serializable()]
    public class Ean13Enabled : BoolParameterType
    {
        public Ean13Enabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean13Enabled", register)
        {
            // As for EAN-8, only disabling has a code.
            commands = new Dictionary<long, string>
            {
                { 0, "QC27" }, { 1, "" }
            };

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }

	/********************************************************************************/
	/*                                                                              */
	/*  Ean8 - Data Redundant Check                                                 */
	/*  Get/Set flag for deciding the redundancy that is required in order           */
	/*  to accept a code.                                                           */
	/*                                                                              */
	/*  Decoding applications requiring a greater degree of security from misreads  */
	/*  and substitutions may use these laser scanners to read the same code more   */
	/*  than once.                                                                  */
    /********************************************************************************/
    [Serializable()]
    public class Ean8DataRedundantCheck : DataRedundantCheck
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; the lookup and register are empty until
        /// set.
        /// </summary>
        public Ean8DataRedundantCheck()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        public Ean8DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean8DataRedundantCheck", register)
        {
            // One code per redundancy level 0 to 3; a new level needs a new entry here or it has
            // no command.
            commands = new Dictionary<long, string>
			{
				{ 0, "CB24" }, { 1, "CB25" }, { 2, "CB26" }, { 3, "CB27" }
			};

            // default ist 0
            this.initData(typeof(EDataRedundantCheck), 0);
        }
    }

	/********************************************************************************/
	/*                                                                              */
	/*  Ean13 - Data Redundant Check                                                */
	/*  Get/Set flag for deciding the redundancy that is required in order           */
	/*  to accept a code.                                                           */
	/*                                                                              */
	/*  Decoding applications requiring a greater degree of security from misreads  */
	/*  and substitutions may use these laser scanners to read the same code more   */
	/*  than once.                                                                  */
    /********************************************************************************/
    [Serializable()]
    public class Ean13DataRedundantCheck : DataRedundantCheck
    {
        public Ean13DataRedundantCheck()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }
        public Ean13DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean13DataRedundantCheck", register)
        {
            commands = new Dictionary<long, string>
			{
				{ 0, "CB20" }, { 1, "CB21" }, { 2, "CB22" }, { 3, "CB23" }
			};
            // default ist 0
            this.initData(typeof(EDataRedundantCheck), 0);
        }
    }
    
	/*******************************************************************************/
	/*                                                                             */
	/*  Enable/Disable UPC-A                                                       */
	/*  Get/Set flag for deciding if scanning for UPC-A codes is enabled or not.   */
	/*                                                                             */
	/*  The command string to enable/disable it:                                   */
	/*   "<code>\QC29E\QC29D</code>"                                               */
	/*                                                                             */
	/*******************************************************************************/
    [Serializable()]
    public class UpcAEnabled : BoolParameterType
    {
        public UpcAEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcAEnabled", register)
        {
            // Only disabling has a code; enabled sends an empty command.
            commands = new Dictionary<long, string>
			{
				{ 0,  "QC29" }, { 1,  "" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
    
	/*******************************************************************************/
	/*                                                                             */
	/*  Enable/Disable UPC-E                                                       */
	/*  Get/Set flag for deciding if scanning for UPC-E codes is enabled or not.   */
	/*                                                                             */
	/*  The command string to enable/disable it:                                   */
	/*   "<code>\QC26E\QC26D</code>"                                               */
	/*                                                                             */
	/*******************************************************************************/
    [Serializable()]
    public class UpcEEnabled : BoolParameterType
    {
        public UpcEEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcEEnabled", register)
        {
            commands = new Dictionary<long, string>
			{
				{ 0, "QC26" }, { 1, "" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
    
	/*********************************************************************************/
	/*                                                                               */
	/*  Enable/Disable UPC-E or EAN-8                                                */
	/*  Get/Set flag for deciding if scanning for UPC-E or EAN-8 codes is enabled    */
	/*  or not.                                                                      */
	/*  In order to reach the enabled state, this and the general                    */
	/*  "Enable/Disable UPC/EAN Codes" have to be set to ENABLED.                    */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>\QC03E\QC03D</code>"                                                 */
	/*   enable/disable decoding of all UPC-A/E and EAN 8/13 codes                   */
	/*                                                                               */
    /*  for decoding UPC-E long addendum 3 and addendum 5 have to be enabled         */
    /*    "<code>\QC31E\QC32E\QC33E</code>"                                          */
	/*********************************************************************************/
    [Serializable()]
    public class UpcEanEnabled : BoolParameterType
    {
        public UpcEanEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcEanEnabled", register)
        {
            // Unlike the single-symbology switches, both states have their own code here.
            commands = new Dictionary<long, string>
			{
				{ 0, "QC03" }, { 1, "QB03" }
			};

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }

        /// <summary>
        /// A mapped flag is on when any bit of the mask is set; a mask of 0 means the setting has
        /// no register bits and the value is left alone.
        /// </summary>
        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null && this.BitMask > 0)
            {
                this.TempValue = Convert.ToInt64((this.DataRegister.Data[this.ByteOffset] & this.BitMask) != 0);
            }
        }
    }
}
