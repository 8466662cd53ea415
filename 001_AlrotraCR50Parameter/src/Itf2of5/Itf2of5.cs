/*
 * Defines the Itf2of5 reader parameters: a redundancy-check level, a check-digit mode and an
 * enable flag. Each constructor fills commands per enum value and then calls initData with the
 * default, and Itf2of5CheckDigit also maps a masked register byte back to its enum value.
 */
using System;
using System.Collections.Generic;

using Telnelin.Services;
using Alrotra.StdProtocol;
using System.Xml.Serialization;

namespace Alrotra.CR50.Parameter.Itf2of5
{

	#region 2 of 5 Data Redundant Check

	[Serializable()]
	public class Itf2of5DataRedundantCheck : DataRedundantCheck
	{
		public Itf2of5DataRedundantCheck() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		/// <summary>
		/// The base receives the name string Itf2of5DataRedundanceCheck, which is spelled
		/// differently from the class name.
		/// </summary>
		public Itf2of5DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register)
			: base(lookup, "Itf2of5DataRedundanceCheck", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) EDataRedundantCheck.off, "CB80"},
				{(long) EDataRedundantCheck.one, "CB81"},
				{(long) EDataRedundantCheck.two, "CB82"},
				{(long) EDataRedundantCheck.three, "CB83"},
			};
			// The default is one, where the Code 39 and Code 93 redundancy checks default to off.
			initData(typeof(EDataRedundantCheck), (long)EDataRedundantCheck.one);
		}
	}
	#endregion

	#region 2 of 5 Check Digit

	[Serializable()]
	public class Itf2of5CheckDigit : EnumerationType
	{
		/// <summary>
		/// The values are 0 to 2 in declaration order. Because commands is keyed by value,
		/// calculateButNotTransmit (1) takes HS05 and calculateAndTransmit (2) takes HS04.
		/// </summary>
		public enum EItf2of5CheckDigit : long
		{
			[XmlEnum("noCheckCharacter")]
			noCheckCharacter,

			[XmlEnum("calculateButNotTransmit")]
			calculateButNotTransmit,

			[XmlEnum("calculateAndTransmit")]
			calculateAndTransmit,
		}
		public Itf2of5CheckDigit() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public Itf2of5CheckDigit(Lookup lookup, ParameterRegisterInfo register)
			: base(lookup, "Itf2of5CheckDigit", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) EItf2of5CheckDigit.noCheckCharacter, "HS03"},
				{(long) EItf2of5CheckDigit.calculateButNotTransmit, "HS05"},
				{(long) EItf2of5CheckDigit.calculateAndTransmit, "HS04"},
			};
			initData(typeof(EItf2of5CheckDigit), (long)EItf2of5CheckDigit.noCheckCharacter);
		}
		/// <summary>
		///  decodes one grid of data and determines the corresponding value in this instance of interface
		/// </summary>
		public override void updateFromDevice(ref byte[] settings)
		{
			// A masked 0x10 gives noCheckCharacter, the same as 0x00. The default branch and a
			// null DataRegister both leave TempValue unchanged.
			if (DataRegister != null)
				switch (DataRegister.Data[ByteOffset] & BitMask)
				{
					case 0x00:  //04: (X0)_2 == 000
						TempValue = (long)EItf2of5CheckDigit.noCheckCharacter;
						break;
					case 0x01:  //05: (X0)_2 == 001
						TempValue = (long)EItf2of5CheckDigit.calculateButNotTransmit;
						break;
					case 0x10:
						TempValue = (long)EItf2of5CheckDigit.noCheckCharacter;
						break;
					case 0x09:  //09: ('0X')_2 == 1001 
						TempValue = (long)EItf2of5CheckDigit.calculateAndTransmit;
						break;
					default:
						break;
				}
		}
	}

	#endregion

	#region 2 of 5 Enabled

	[Serializable()]
	public class Itf2of5Enabled : BoolParameterType
	{

		public Itf2of5Enabled(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Itf2of5Enabled", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "QC04"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "QB04"}				
			};
			// The default is True, so this symbology starts enabled.
			this.initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.True);
		}
	}

	#endregion
}
