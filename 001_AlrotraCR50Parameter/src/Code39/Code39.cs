/*
 * Defines the Code 39 and Code 32 reader parameters as small subclasses of shared parameter base
 * types. Each constructor passes a parameter name and a register description to its base, fills
 * commands with one command string per enum value, and then calls initData with the enum type and
 * a default value, always in that order. Code39CheckDigit also overrides updateFromDevice to turn
 * a masked register byte back into an enum value stored in TempValue.
 */
using System;
using System.Collections.Generic;


using Telnelin.Common;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.StdProtocol;

namespace Alrotra.CR50.Parameter.Code39
{
	#region Code39 Enabled
    
	[Serializable()]
	public class Code39Enabled : BoolParameterType
	{

		public Code39Enabled(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code39Enabled", register)
		{
			// Keys are the eBool values cast to long, the same form as the default passed to
			// initData below.
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "QC01"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "QB01"}
			};
			// The default is True, so this parameter starts enabled, while Code32Enabled and
			// Code32TransmitAChar start False.
			initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.True);
		}
		
	}

	#endregion

	#region Code32 Enabled

	[Serializable()]
	public class Code32Enabled : BoolParameterType
	{

		public Code32Enabled(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code32Enabled", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "QC13"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "QB13"}
			};
			initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.False);
		}
	}
	#endregion

	#region Code32 Transmit A Character

	[Serializable()]
	public class Code32TransmitAChar : BoolParameterType
	{

		public Code32TransmitAChar(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code32TransmitAChar", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "2813"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "2812"}
			};
			initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.False);
		}
	}

	#endregion

	#region Code39 Check Digit

	[Serializable()]
	public class Code39CheckDigit : EnumerationType
	{
		/// <summary>
		/// Member order fixes the values: noCheckCharacter is 0, calculateButNotTransmit 1 and
		/// calculateAndTransmit 2. These are the keys in commands and the values put in TempValue,
		/// not raw register bits.
		/// </summary>
		public enum ECode39CheckDigit : long
		{
			/// <summary>
			/// XmlEnum sets the text XmlSerializer writes and reads for each member, so renaming a
			/// string changes the serialized form.
			/// </summary>
			[XmlEnum("noCheckCharacter")]
			noCheckCharacter,

			[XmlEnum("calculateButNotTransmit")]
			calculateButNotTransmit,

			[XmlEnum("calculateAndTransmit")]
			calculateAndTransmit,
		}

		/// <summary>
		/// Chains to the main constructor with a null lookup and a register info built from three
		/// zeros, so commands and the default are still set up.
		/// </summary>
		public Code39CheckDigit() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public Code39CheckDigit(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code39CheckDigit", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) ECode39CheckDigit.noCheckCharacter, "2807"},
				{(long) ECode39CheckDigit.calculateButNotTransmit, "2806"},
				{(long) ECode39CheckDigit.calculateAndTransmit, "2805"},
			};
			initData(typeof(ECode39CheckDigit), (long) ECode39CheckDigit.noCheckCharacter);
		}
		/// <summary>
		/// The settings argument is not read here; the value comes from DataRegister.Data at
		/// ByteOffset, masked with BitMask. For example, a masked 0x09 gives calculateAndTransmit
		/// (2). A masked value not listed, such as 0x08, leaves TempValue as it was, and a null
		/// DataRegister skips the update.
		/// </summary>
		public override void updateFromDevice(ref byte[] settings)
		{
			if (DataRegister != null)
				switch (DataRegister.Data[ByteOffset] & BitMask)
				{
					case 0x00:  //(XX)_2 == 000
						TempValue = (long) ECode39CheckDigit.noCheckCharacter;
						break;
					case 0x01:  //(XX)_2 == 001
						TempValue = (long) ECode39CheckDigit.calculateButNotTransmit;
						break;
					// 0x10 also maps to noCheckCharacter, so two register patterns give the same
					// setting.
					case 0x10:
						TempValue = (long) ECode39CheckDigit.noCheckCharacter;
						break;
					case 0x09:  //(XX)_2 == 1001
						TempValue = (long) ECode39CheckDigit.calculateAndTransmit;
						break;
				}
		}
	}

	#endregion

	#region Code39 Transmit Start Stop

	[Serializable()]
	public class Code39TransmitStartStop : BoolParameterType
	{

		public Code39TransmitStartStop(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code39TransmitStartStop", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "2804"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "2803"}
			};
			initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.False);
		}
	}

	#endregion

	#region Code39 Conversion Method

	[Serializable()]
	public class Code39ConversionMethod : EnumerationType
	{
		/// <summary>
		/// standard is 0 and full_ascii is 1; these long values key the commands entries below.
		/// </summary>
		public enum ECode39ConversionMethod : long
		{
			[XmlEnum("standard")]
			standard,

			[XmlEnum("full_ascii")]
			full_ascii,
		}

		public Code39ConversionMethod() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public Code39ConversionMethod(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code39ConversionMethod", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) ECode39ConversionMethod.standard, "2801"},
				{(long) ECode39ConversionMethod.full_ascii, "2802"},
			};
			initData(typeof(ECode39ConversionMethod), (long) ECode39ConversionMethod.standard);
		}
	}

	#endregion

	#region Code39 Data Redundant Check

	[Serializable()]
	public class Code39DataRedundantCheck : DataRedundantCheck
	{
		public Code39DataRedundantCheck() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		/// <summary>
		/// commands holds one entry for each of the four EDataRedundantCheck members used here, and
		/// the default is off.
		/// </summary>
		public Code39DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code39DataRedundantCheck", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) EDataRedundantCheck.off, "CB00"},
				{(long) EDataRedundantCheck.one, "CB01"},
				{(long) EDataRedundantCheck.two, "CB02"},
				{(long) EDataRedundantCheck.three, "CB03"},
			};
			initData(typeof(EDataRedundantCheck), (long)EDataRedundantCheck.off);
		}
	}
	#endregion
}
