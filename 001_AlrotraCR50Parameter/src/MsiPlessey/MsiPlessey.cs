/*
 * Defines the MSI Plessey reader parameters: a six-way check-digit mode, an enable flag and a
 * redundancy-check level. Each constructor fills commands with one command string per enum value
 * and then calls initData with a default. MsiPlesseyCheckDigit reads its setting back by masking
 * the register byte at ByteOffset with BitMask and mapping the result to an enum value in
 * TempValue.
 */
using System;
using System.Collections.Generic;


using Telnelin.Common;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.StdProtocol;

namespace Alrotra.CR50.Parameter.MsiPlessey
{

	#region MSI Plessey Check Digit

	[Serializable()]
	public class MsiPlesseyCheckDigit : EnumerationType
	{
		/// <summary>
		/// The values run 0 to 5 in declaration order; for example, calculateSingleButNotTransmit
		/// is 4. TempValue stores these values, not register bits.
		/// </summary>
		public enum EMsiPlesseyCheckDigit : long
		{
			[XmlEnum("noCheckCharacter")]
			noCheckCharacter,

			/// <summary>
			/// XmlSerializer writes and reads these exact strings, including the spelling Digt, so
			/// changing one changes the serialized form.
			/// </summary>
			[XmlEnum("calculateDoubleCheckDigtButNotTransmit")]
			calculateDoubleCheckDigtButNotTransmit,

			[XmlEnum("calculateDoubleCheckDigtTransmitOnlyFirst")]
			calculateDoubleCheckDigtTransmitOnlyFirst,

			[XmlEnum("calculateDoubleCheckDigtTransmitBoth")]
			calculateDoubleCheckDigtTransmitBoth,

			[XmlEnum("calculateSingleButNotTransmit")]
			calculateSingleButNotTransmit,

			[XmlEnum("calculateSingleAndTransmit")]
			calculateSingleAndTransmit,
		}
		public MsiPlesseyCheckDigit() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public MsiPlesseyCheckDigit(Lookup lookup, ParameterRegisterInfo register)
			: base(lookup, "MsiPlesseyCheckDigit", register)
		{
			// The entries are keyed by value, so noCheckCharacter (0) takes LR04 and
			// calculateDoubleCheckDigtButNotTransmit (1) takes LR03; insertion order does not
			// matter.
			commands = new Dictionary<long, string>
			{
				{(long) EMsiPlesseyCheckDigit.noCheckCharacter, "LR04"},
				{(long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtButNotTransmit, "LR03"},
				{(long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtTransmitOnlyFirst, "LR05"},
				{(long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtTransmitBoth, "LR06"},
				{(long) EMsiPlesseyCheckDigit.calculateSingleButNotTransmit, "LR07"},
				{(long) EMsiPlesseyCheckDigit.calculateSingleAndTransmit, "LR08"},
			};
			// The default is calculateDoubleCheckDigtButNotTransmit (1), not noCheckCharacter.
			initData(typeof(EMsiPlesseyCheckDigit), (long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtButNotTransmit);

		}
		public override void updateFromDevice(ref byte[] settings)
		{
			// Only a missing data register leaves TempValue untouched. Any masked value outside
			// the six cases falls to noCheckCharacter. For example, a masked value of 0x11
			// (010001) selects calculateSingleAndTransmit.
			if (DataRegister != null)
				switch (DataRegister.Data[ByteOffset] & BitMask)
				{
					// The double-digit patterns 0x02, 0x0A and 0x12 differ only in bits 3 and 4,
					// and the single-digit patterns 0x01 and 0x11 differ only in bit 4.
					case 0x02:
						TempValue = (long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtButNotTransmit;
						break;
					case 0x00:
						TempValue = (long) EMsiPlesseyCheckDigit.noCheckCharacter;
						break;
					case 0x0A:  //05: (XX)_2 == 001010
						TempValue = (long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtTransmitOnlyFirst;
						break;
					case 0x12:
						TempValue = (long) EMsiPlesseyCheckDigit.calculateDoubleCheckDigtTransmitBoth;
						break;
					case 0x01:
						TempValue = (long) EMsiPlesseyCheckDigit.calculateSingleButNotTransmit;
						break;
					case 0x11:
						TempValue = (long)EMsiPlesseyCheckDigit.calculateSingleAndTransmit;
						break;
					default:
						TempValue = (long) EMsiPlesseyCheckDigit.noCheckCharacter;
						break;
				}
		}
	}

	#endregion

	#region MsiPlessey Enabled
	[Serializable()]
	public class MsiPlesseyEnabled : BoolParameterType
	{

		public MsiPlesseyEnabled(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "MsiPlesseyEnabled", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "QC14"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "QB14"}
				
			};
			// The default is False, so this symbology starts disabled.
			this.initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.False);
		}
	}
	#endregion

	#region MsiPlessey Data Redundant Check
	[Serializable()]
	public class MsiPlesseyDataRedundantCheck : DataRedundantCheck
	{
		/// <summary>
		/// Chains to the main constructor with a null lookup and a zeroed register info, so
		/// commands and the default are still set.
		/// </summary>
		public MsiPlesseyDataRedundantCheck() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public MsiPlesseyDataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
			: base(lookup, "MsiPlesseyDataRedundantCheck", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) EDataRedundantCheck.off, "CB70"},
				{(long) EDataRedundantCheck.one, "CB71"},
				{(long) EDataRedundantCheck.two, "CB72"},
				{(long) EDataRedundantCheck.three, "CB73"},
			};
			// The default is one, the same as Itf2of5DataRedundantCheck and unlike the Code 39 and
			// Code 93 checks, which default to off.
			initData(typeof(EDataRedundantCheck), (long)EDataRedundantCheck.one);
		}
	}
	#endregion
}
