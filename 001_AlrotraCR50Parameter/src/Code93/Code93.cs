/*
 * Defines the Code 93 reader parameters in the same pattern as the other symbologies: each
 * constructor fills commands with a command string per enum value before calling initData with a
 * default. Code93CheckDigit also reads its setting back from the device by masking one register
 * byte.
 */
using System;
using System.Collections.Generic;


using Telnelin.Common;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.StdProtocol;

namespace Alrotra.CR50.Parameter.Code93
{
	#region Code 93 Enabled

	[Serializable()]
	public class Code93Enabled : BoolParameterType
	{

		public Code93Enabled(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code93Enabled", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.False, "QC08"},
				{(long) Alrotra.CR50.Parameter.BoolParameterType.eBool.True, "QB08"}
			};
			this.initData(typeof(Alrotra.CR50.Parameter.BoolParameterType.eBool), (long)eBool.True);
		}
	}
	#endregion

	#region Code 93 Check Digit

	[Serializable()]
	public class Code93CheckDigit : EnumerationType
	{
		/// <summary>
		/// The values run 0 to 2 in declaration order. The commands entries below are listed out of
		/// that order, which is harmless because lookups go by key.
		/// </summary>
		public enum ECode93CheckDigit : long
		{
			[XmlEnum("noCheckCharacter")]
			noCheckCharacter,

			[XmlEnum("calculateButNotTransmit")]
			calculateButNotTransmit,

			[XmlEnum("calculateAndTransmit")]
			calculateAndTransmit,
		}

		public Code93CheckDigit() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		public Code93CheckDigit(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code93CheckDigit", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) ECode93CheckDigit.calculateButNotTransmit, "8203"},
				{(long) ECode93CheckDigit.noCheckCharacter, "8204"},
				{(long) ECode93CheckDigit.calculateAndTransmit, "8205"},
			};
			// The default is calculateButNotTransmit (1), where Code39CheckDigit defaults to
			// noCheckCharacter.
			initData(typeof(ECode93CheckDigit), (long) ECode93CheckDigit.calculateButNotTransmit);
		}
		/// <summary>
		/// The decimal cases 0, 1, 16 and 9 equal 0x00, 0x01, 0x10 and 0x09. For example, a masked
		/// 16 gives noCheckCharacter. With no default branch, an unlisted value or a null
		/// DataRegister leaves TempValue unchanged.
		/// </summary>
		public override void updateFromDevice(ref byte[] settings)
		{
			if(DataRegister != null)
				switch (DataRegister.Data[ByteOffset] & BitMask)
				{
					case 0:
						TempValue = (long) ECode93CheckDigit.noCheckCharacter;
						break;
					case 1:
						TempValue = (long) ECode93CheckDigit.calculateButNotTransmit;
						break;
					case 16:
						TempValue = (long) ECode93CheckDigit.noCheckCharacter;
						break;
					case 9:
						TempValue = (long) ECode93CheckDigit.calculateAndTransmit;
						break;
				}
		}
	}

	#endregion

	#region Code 93 Data Redundant Check

	[Serializable()]
	public class Code93DataRedundantCheck : DataRedundantCheck
	{
		public Code93DataRedundantCheck() : this(null, new ParameterRegisterInfo(0, 0, 0)) { }

		/// <summary>
		/// Four redundancy levels map to their own command strings, and the default is off.
		/// </summary>
		public Code93DataRedundantCheck(Lookup lookup, ParameterRegisterInfo register) : base(lookup, "Code93DataRedundantCheck", register)
		{
			commands = new Dictionary<long, string>
			{
				{(long) EDataRedundantCheck.off, "CB30"},
				{(long) EDataRedundantCheck.one, "CB31"},
				{(long) EDataRedundantCheck.two, "CB32"},
				{(long) EDataRedundantCheck.three, "CB33"},
			};
			initData(typeof(EDataRedundantCheck), (long)EDataRedundantCheck.off);
		}
	}
	#endregion
}
