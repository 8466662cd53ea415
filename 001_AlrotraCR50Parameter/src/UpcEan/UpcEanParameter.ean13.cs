using System;
using Alrotra.CR50.Parameter;
using Telnelin.Services;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrotra.CR50.Parameter.UpcEan
{
    /// <summary>
    /// Activates or deactivates that the scanner converts UPC-E bar codes into UPC-A
    /// bar codes.
    /// </summary>
    [Serializable()]
    public class ForceUpcEtoUpcA : BoolParameterType
    {
        public ForceUpcEtoUpcA(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "ForceUpcEtoUpcA", register)
        {
            // Value 0 maps to the first code and 1 to the second, so the order of the pair decides
            // which command disables.
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD14"
                },
                {
                    1, "TD13"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  Force UPC-A To EAN-13 Format                                                 */
	/*                                                                               */
	/*  Transmits UPC-A bar code data as EAN-13 data. A leading zero will be putted.  */
	/*                                                                               */
	/*  To be usable UPC-A has to be enabled.                                        */
	/*   "<code>\QC29E\QC29D</code>"                                                 */
	/*                                                                               */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>\TD160\TD151</code>"                                                 */
	/*                                                                               */
    /*  EAN-13 with first digit 0 (CC-A/B) may be transmitted instead of this        */
	/*                                                                               */
	/*********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner converts UPC-A bar codes into EAN-13
    /// bar codes (transmission format is Interleaved 2 of 5).
    /// </summary>
    [Serializable()]
    public class ForceUpcAtoEan13 : BoolParameterType
    {
        public ForceUpcAtoEan13(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "ForceUpcAtoEan13", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD16"
                },
                {
                    1, "TD15"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  UPC/EAN-8 Convert To Bookland                                                */
	/*  Get/Set flag for deciding if scanner shall convert UPC/EAN-8 to              */
	/*  Bookland. So, UPC/EAN-8 starting with "978" will be Bookland transmitted.    */
	/*                                                                               */
	/*  To be usable UPC/EAN-8 has to be enabled.                                    */
	/*   "<code>\QC03E\QC03D" and "<code>\QC28E\QC28D"<code>                        */
	/*                                                                               */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>\QC11E\QC11D"<code>                                                  */
	/*                                                                               */
	/*********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner converts EAN-8 bar codes into bookland codes
    /// </summary>
    [Serializable()]
    public class EanConvertToBookland : BoolParameterType
    {
        public EanConvertToBookland(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "EanConvertToBookland", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "QC11"
                },
                {
                    1, "QB11"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  Convert UPC/EAN-8 to EAN-13 Format                                           */
	/*  Get/Set flag for deciding if scanner shall convert UPC/EAN-8 to EAN-13       */
	/*  Format. So, a leading zero will be putted in that case.                      */
	/*  For UPC/EAN-8 value is also abled to set in                                  */
	/*                                                                               */
	/*  The command string to enable/disable it:                                     */
	/*   <code>\TD45E\TD44D</code>                                                   */
	/*                                                                               */
	/*********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner converts EAN-8 bar codes into EAN-13 codes
    /// </summary>
    [Serializable()]
    public class Ean8ToEan13Format : BoolParameterType
    {
        public Ean8ToEan13Format(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean8ToEan13Format", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD45"
                },
                {
                    1, "TD44"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/********************************************************************************/
	/*                                                                              */
	/*  Transmit EAN-13 w/first digit 0 as UPC-A Value                              */
	/*  Get/Set flag for deciding that EAN-13 bar codes with a first digit 0 shall  */
    /*  be transmitted as UPC-A or as EAN-13 with leading 0.                        */
	/*                                                                              */
	/*  The command string to set it:                                               */
	/*   <code>\TD66\TD67</code> (0=UPC-A, 1=EAN-13 with leading 0)                 */
	/*                                                                              */
	/********************************************************************************/

    /// <summary>
    /// Sets the scan behavior that the scanner reads CC-A and CC-B and if these codes
    /// shall be transmitted as EAN-13 (prefix 0) or UPC-A (no prefix 0).
    /// </summary>
    [Serializable()]
    public class Ean13WithFirstNullId : EnumerationType
    {
        public enum EEan13WithFirstNullId : long
        {
            [XmlEnum(Name = "off")]
            sameAsUpcA = 0,
            [XmlEnum(Name = "one")]
            sameAsEan13 = 1
        };

        public Ean13WithFirstNullId()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }
        public Ean13WithFirstNullId(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Ean13WithFirstNullId", register)
        {
            // Enumeration index 0 sends TD66 and 1 sends TD67.
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD66"
                },
                {
                    1, "TD67"
                }
            };

            // default ist false
            this.initData(typeof(EEan13WithFirstNullId), (long)EEan13WithFirstNullId.sameAsUpcA);
        }
    }

    /// <summary>
    /// Get/Set flag for deciding if scanning for EAN-13 (CC-A/CC-B) bar codes is enabled or not.
    /// </summary>
    [Serializable()]
    public class TransmitEan13FirstNullCC : BoolParameterType
    {
        public TransmitEan13FirstNullCC(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitEan13FirstNullCC", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD61"
                },
                {
                    1, "TD60"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  UPC/EAN-8 Addendum mandatory                                                 */
	/*  Get/Set flag for deciding if scanning for UPC/EAN-8 codes without addendums  */
	/*  is enabled or not. So, parameter "enableUpcEan"                              */
	/*  In order to reach the enabled state "Enable/Disable UPC/EAN Codes"           */
	/*  has to be set to ENABLED. This also forces Enable/Disable UPC/EAN-8 Codes    */
	/*  parameter to be enabled.                                                     */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>TD32E\TD33D</code>"                                                  */
	/*                                                                               */
	/*********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner transmits UPC and EAN bar codes with addendum only.
    /// </summary>
    [Serializable()]
    public class UpcEanAddendumMandatory : BoolParameterType
    {
        public UpcEanAddendumMandatory(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcEanAddendumMandatory", register)
        {
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD32"
                },
                {
                    1, "TD33"
                }
            };

            // default ist false
            this.initData(typeof(eBool), (long)eBool.False);
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  UPC/EAN Addendum Format                                                      */
	/*                                                                               */
	/*  This will select the handling of two or five digit addendum bar codes.       */
	/*  Two options will be available                                                */
	/*   - transmission without preceeding space between main bar code and addendum  */
	/*   - transmission with preceeding space between main bar code and addendum     */
	/*                                                                               */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>TD30\TD31</code>"                                                    */
	/*                                                                               */
	/*********************************************************************************/

    /// <summary>
    /// Adapts scanning of addendum bar codes to via/gggit specifications "with space".
    /// </summary>
    [Serializable()]
    public class UpcEanAddendumFormat : EnumerationType
    {
        public enum EUpcEanAddendumFormat : long
        {
            [XmlEnum(Name = "withoutSeparator")]
            withoutSeparator = 0,
            [XmlEnum(Name = "withSeparator")]
            withSeparator = 1
        };

        public UpcEanAddendumFormat()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }

        public UpcEanAddendumFormat(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "UpcEanAddendumFormat", register)
        {
            // Entry order differs from the others but keys decide: value 1 sends TD30 and 0 sends
            // TD31.
            commands = new Dictionary<long, string>
			{
				{ 1, "TD30" }, { 0, "TD31" }
			};
            this.initData(typeof(EUpcEanAddendumFormat), (long)EUpcEanAddendumFormat.withoutSeparator);
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null && this.BitMask > 0)
            {
                // Unlike the boolean check above, all bits of the mask must be set for
                // withSeparator; a partly set mask reads as withoutSeparator.
                this.TempValue = Convert.ToInt64((this.DataRegister.Data[this.ByteOffset] & this.BitMask) == this.BitMask);
            }
        }
    }

	/*********************************************************************************/
	/*                                                                               */
	/*  EAN-13 Addendum                                                              */
	/*  Get/Set info how UPC-E bar codes with 2 or 5 digit addendum are              */
	/*  treated by the scanner. As options available are                             */
	/*   - no addendum                                                               */
	/*   - 5 digit or 2 and 5 digit addendum                                         */
	/*   - 2 or 5 digit addendum                                                     */
	/*   - only 2 digit and 5 digit addendum bar codes                               */
	/*                                                                               */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>TD09</code>, <code>TD10</code>, <code>TD11</code> and <code>TD12\    */
	/*                                                                               */
	/*********************************************************************************/
    /// <summary>
    /// Decides if 2and5 digit addendum are required or not
    /// </summary>
    [Serializable()]
    public class UpcEanAddendum : EnumerationType
    {
        public enum EUpcEanAddendum : long
        {
            [XmlEnum (Name = "off")]
            off = 0,
            [XmlEnum(Name = "fiveOnly")]
            fiveOnly = 1,
            [XmlEnum(Name = "twoOnly")]
            twoOnly = 2,
            [XmlEnum(Name = "twoOrFive")]
            twoOrFive = 3
        };

        public UpcEanAddendum()
            :this(null, default(ParameterRegisterInfo))
        {
            
        }

        public UpcEanAddendum(Lookup lookup , ParameterRegisterInfo register)
            : base(lookup , "UpcEanAddendum", register)
        {
            commands = new Dictionary<long, string>
			{
				{ 0, "TD09" }, { 1, "TD10" }, { 2, "TD11" }, { 3, "TD12" }
			};
            
            this.initData(typeof(EUpcEanAddendum), (long)EUpcEanAddendum.off);
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null)
            {
                // Assumes the mask covers bit 0 and bit 4; any other masked value matches no case
                // and leaves TempValue unchanged.
                switch (this.DataRegister.Data[this.ByteOffset] & this.BitMask)
                {
                    case 0:
                        this.TempValue = (long)EUpcEanAddendum.off;
                        break;
                    case 1:
                        this.TempValue = (long)EUpcEanAddendum.fiveOnly;
                        break;
                    // Bit 4 alone reads as twoOnly; bits 4 and 0 together (value 17) read as
                    // twoOrFive.
                    case (1 << 4):
                        this.TempValue = (long)EUpcEanAddendum.twoOnly;
                        break;
                    case (1 << 4) + 1:
                        this.TempValue = (long)EUpcEanAddendum.twoOrFive;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Activates or deactivates that the scanner transmits check digit of EAN-8.
    /// </summary>
    [Serializable()]
    public class TransmitEan8CheckDigit : BoolParameterType
    {
        public TransmitEan8CheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitEan8CheckDigit", register)
        {
            // Value 0 disables with TD24 and 1 enables with TD23.
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD24"
                },
                {
                    1, "TD23"
                }
            };

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
    
	/*********************************************************************************/
	/*                                                                               */
	/*  Enable/Disable Transmit Check Digit of EAN-13                                */
	/*                                                                               */
	/*  Get/Set flag for deciding that the check digit is transmitted together with  */
	/*  the data of the bar code                                                     */
	/*  The command string to enable/disable it:                                     */
	/*   "<code>TD26E\TD25D</code>"                                                  */
	/*                                                                               */
	/********************************************************************************/

    /// <summary>
    /// Activates or deactivates that the scanner transmits check digit of EAN-13.
    /// </summary>
    [Serializable()]
    public class TransmitEan13CheckDigit : BoolParameterType
    {
        public TransmitEan13CheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitEan13CheckDigit", register)
        {
            // Value 0 disables with TD26 and 1 enables with TD25.
            commands = new Dictionary<long, string>
            {
                {
                    0, "TD26"
                },
                {
                    1, "TD25"
                }
            };

            // default ist true
            this.initData(typeof(eBool), (long)eBool.True);
        }
    }
}
