/*
 * Maps a parameter name to a newly built ParameterType, passing it the inherited Lookup and a
 * ParameterRegisterInfo that places its value in device register data. Flag options get a
 * register, byte offset and bit mask. String and numeric options also get a "$C" serial command
 * plus a default string or a NumericRange, and many options get an all-zero register info. Names
 * match by exact, case-sensitive comparison, and a name with no case, null included, ends in an
 * ApplicationException.
 */
namespace Alrotra.CR50.Parameter
{
    using Telnelin.Services;
    using System;

    public class ParameterTypeFactory : TypeFactory
    {
        /// <summary>
        /// Every case constructs with new, so two calls with the same name return two separate
        /// objects.
        /// </summary>
        public override ParameterType GetParameterType(string typeName)
        {
            // Every case returns, so control reaches the throw at the end only when no case
            // matches.
            switch (typeName)
            {
                // These General, ScanOptions and RS232 entries pass a default
                // ParameterRegisterInfo, with register, offset and mask all 0, so the factory
                // gives them no register location.
                case "LedSleepTime":
                    return new General.LedSleepTime(base.Lookup, new ParameterRegisterInfo());
                case "PowerSaveTime":
                    return new General.PowerSaveTime(base.Lookup, new ParameterRegisterInfo());
                case "GoodReadBeeperTone":
                    return new General.GoodReadBeeperTone(base.Lookup, new ParameterRegisterInfo());
                case "BeeperSoundDuration":
                    return new General.BeeperSoundDuration(base.Lookup, new ParameterRegisterInfo());
                case "BeeperVolume":
                    return new General.BeeperVolume(base.Lookup, new ParameterRegisterInfo());
                case "TransmissionSignal":
                    return new General.TransmissionSignal(base.Lookup, new ParameterRegisterInfo());
                case "PowerUpBeeper":
                    return new General.PowerUpBeeper(base.Lookup, new ParameterRegisterInfo());
                case "BeepOnBEL":
                    return new General.BeepOnBEL(base.Lookup, new ParameterRegisterInfo());
                case "InterCharacterDelay":
                    return new General.InterCharacterDelay(base.Lookup, new ParameterRegisterInfo());
                case "InterMessageDelay":
                    return new General.InterMessageDelay(base.Lookup, new ParameterRegisterInfo());
                // The key "CodeIdEnabled" differs from the class name EnableCodeIdentifier, so
                // callers must ask for the key, not the class name.
                case "CodeIdEnabled":
                    return new General.EnableCodeIdentifier(base.Lookup, new ParameterRegisterInfo());
                case "AckNakResponseTime":
                    return new General.AckNakResponseTime(base.Lookup, new ParameterRegisterInfo());
                case "ScanOperation":
                    return new ScanOptions.ScanOperation(base.Lookup, new ParameterRegisterInfo());
                case "SameCodeDelay":
                    return new ScanOptions.SameCodeDelay(base.Lookup, new ParameterRegisterInfo());
                case "TransmitCodeLengthAsPrefix":
                    return new ScanOptions.TransmitCodeLengthAsPrefix(base.Lookup, new ParameterRegisterInfo());
                case "TransmitLengthFirstNull":
                    return new ScanOptions.TransmitLengthFirstNull(base.Lookup, new ParameterRegisterInfo());
                case "FastModeEnabled":
                    return new ScanOptions.FastModeEnabled(base.Lookup, new ParameterRegisterInfo());
                case "InverseCodeEnabled":
                    return new ScanOptions.InverseCodeEnabled(base.Lookup, new ParameterRegisterInfo());
                case "CompleteMode":
                    return new ScanOptions.CompleteMode(base.Lookup, new ParameterRegisterInfo());
                case "PrefixCharacter":
                {
                    // Prefix and postfix share register 0x18, starting at byte offsets 0 and 11.
                    // Mask 0xff takes whole bytes rather than single bits.
                    ParameterRegisterInfo info33 = new ParameterRegisterInfo(0x18, 0, 0xff);
                    // The empty string is the default value. The 0 and 10 sit in the positions
                    // where CodeIdParameterType passes 1 and 2 to this same constructor.
                    return new StringParameterType(base.Lookup, typeName, "$CPA", "", 0, 10, info33);
                }
                case "PostfixCharacter":
                {
                    ParameterRegisterInfo info34 = new ParameterRegisterInfo(0x18, 11, 0xff);
                    return new StringParameterType(base.Lookup, typeName, "$CPB", "", 0, 10, info34);
                }
                case "NoReadStringEnabled":
                    return new ScanOptions.NoReadStringEnabled(base.Lookup, new ParameterRegisterInfo());
                case "NoReadString":
                    // Unlike prefix and postfix, the no-read string gets the zero register info,
                    // and it passes 20 where they pass 10.
                    return new StringParameterType(base.Lookup, typeName, "$CPE", "", 0, 20, new ParameterRegisterInfo());
                case "BaudRate":
                    return new RS232.BaudRateType(base.Lookup, new ParameterRegisterInfo());
                case "DataBit":
                    return new RS232.DataBit(base.Lookup, new ParameterRegisterInfo());
                case "ParityBit":
                    return new RS232.ParityBit(base.Lookup, new ParameterRegisterInfo());
                case "StopBit":
                    return new RS232.StopBit(base.Lookup, new ParameterRegisterInfo());
                case "Handshaking":
                    return new RS232.Handshaking(base.Lookup, new ParameterRegisterInfo());
                case "MessageTerminator":
                    return new RS232.MessageTerminator(base.Lookup, new ParameterRegisterInfo());
                case "UpcEanEnabled":
                {
                    // Byte 3 of register 1 holds one enable bit per family: 8, 4, 2 and 1 for
                    // UpcE, UpcA, Ean8 and Ean13, then 0x10, 0x20, 0x40 and 0x80 for Code39,
                    // Code128, Codabar and Code93 further down. Mask 15 is 8|4|2|1, covering all
                    // four UPC/EAN bits at once.
                    ParameterRegisterInfo info35 = new ParameterRegisterInfo(1, 3, 15);
                    return new UpcEan.UpcEanEnabled(base.Lookup, info35);
                }
                case "UpcEEnabled":
                {
                    ParameterRegisterInfo info36 = new ParameterRegisterInfo(1, 3, 8);
                    return new UpcEan.UpcEEnabled(base.Lookup, info36);
                }
                case "UpcAEnabled":
                {
                    ParameterRegisterInfo info37 = new ParameterRegisterInfo(1, 3, 4);
                    return new UpcEan.UpcAEnabled(base.Lookup, info37);
                }
                case "Ean8Enabled":
                {
                    ParameterRegisterInfo info38 = new ParameterRegisterInfo(1, 3, 2);
                    return new UpcEan.Ean8Enabled(base.Lookup, info38);
                }
                case "Ean13Enabled":
                {
                    ParameterRegisterInfo info39 = new ParameterRegisterInfo(1, 3, 1);
                    return new UpcEan.Ean13Enabled(base.Lookup, info39);
                }
                case "Ean13DataRedundantCheck":
                {
                    // Registers 3, 4, 5 and 6 hold the Ean13, Ean8, UpcA and UpcE options. Mask
                    // 0x60 at offset 1 selects the two bits whose values 0x00, 0x20, 0x40 and 0x60
                    // are the four cases DataRedundantCheck.updateFromDevice decodes. The other
                    // symbologies use the same mask and offset in their own registers.
                    ParameterRegisterInfo info40 = new ParameterRegisterInfo(3, 1, 0x60);
                    return new UpcEan.Ean13DataRedundantCheck(base.Lookup, info40);
                }
                case "Ean8DataRedundantCheck":
                {
                    ParameterRegisterInfo info41 = new ParameterRegisterInfo(4, 1, 0x60);
                    return new UpcEan.Ean8DataRedundantCheck(base.Lookup, info41);
                }
                case "UpcADataRedundantCheck":
                {
                    ParameterRegisterInfo info42 = new ParameterRegisterInfo(5, 1, 0x60);
                    return new UpcEan.UpcADataRedundantCheck(base.Lookup, info42);
                }
                case "UpcEDataRedundantCheck":
                {
                    ParameterRegisterInfo info43 = new ParameterRegisterInfo(6, 1, 0x60);
                    return new UpcEan.UpcEDataRedundantCheck(base.Lookup, info43);
                }
                case "ForceUpcEtoUpcA":
                {
                    // Offset 0 of each UPC/EAN register holds format flags as single bits: 1 and 2
                    // in registers 5 and 6, 1, 2 and 4 in register 3, and 1 in register 4.
                    ParameterRegisterInfo info44 = new ParameterRegisterInfo(6, 0, 1);
                    return new UpcEan.ForceUpcEtoUpcA(base.Lookup, info44);
                }
                case "ForceUpcAtoEan13":
                {
                    ParameterRegisterInfo info45 = new ParameterRegisterInfo(5, 0, 1);
                    return new UpcEan.ForceUpcAtoEan13(base.Lookup, info45);
                }
                case "TransmitUpcACheckDigit":
                {
                    // Mask 8 at offset 1 shares its byte with the 0x60 field but has no bit in
                    // common with it (8 & 0x60 = 0), so the two values are masked apart.
                    ParameterRegisterInfo info46 = new ParameterRegisterInfo(5, 1, 8);
                    return new UpcEan.TransmitUpcACheckDigit(base.Lookup, info46);
                }
                case "TransmitUpcELeadingCharacter":
                {
                    ParameterRegisterInfo info47 = new ParameterRegisterInfo(6, 0, 2);
                    return new UpcEan.TransmitUpcELeadingCharacter(base.Lookup, info47);
                }
                case "TransmitUpcECheckDigit":
                {
                    ParameterRegisterInfo info48 = new ParameterRegisterInfo(6, 1, 8);
                    return new UpcEan.TransmitUpcECheckDigit(base.Lookup, info48);
                }
                case "TransmitEan8CheckDigit":
                {
                    ParameterRegisterInfo info49 = new ParameterRegisterInfo(4, 1, 8);
                    return new UpcEan.TransmitEan8CheckDigit(base.Lookup, info49);
                }
                case "TransmitEan13CheckDigit":
                {
                    ParameterRegisterInfo info50 = new ParameterRegisterInfo(3, 1, 8);
                    return new UpcEan.TransmitEan13CheckDigit(base.Lookup, info50);
                }
                case "TransmitUpcALeadingCharacter":
                {
                    ParameterRegisterInfo info51 = new ParameterRegisterInfo(5, 0, 2);
                    return new UpcEan.TransmitUpcALeadingCharacter(base.Lookup, info51);
                }
                case "UpcEanAddendum":
                {
                    // Register 2 holds the addendum settings. Here 0x11 joins two separate bits,
                    // 0x10 and 0x01, as one mask at offset 1, while format and mandatory use bits
                    // 2 and 1 of offset 0.
                    ParameterRegisterInfo info52 = new ParameterRegisterInfo(2, 1, 0x11);
                    return new UpcEan.UpcEanAddendum(base.Lookup, info52);
                }
                case "UpcEanAddendumFormat":
                {
                    ParameterRegisterInfo info53 = new ParameterRegisterInfo(2, 0, 2);
                    return new UpcEan.UpcEanAddendumFormat(base.Lookup, info53);
                }
                case "UpcEanAddendumMandatory":
                {
                    ParameterRegisterInfo info54 = new ParameterRegisterInfo(2, 0, 1);
                    return new UpcEan.UpcEanAddendumMandatory(base.Lookup, info54);
                }
                case "Ean8ToEan13Format":
                {
                    ParameterRegisterInfo info55 = new ParameterRegisterInfo(4, 0, 1);
                    return new UpcEan.Ean8ToEan13Format(base.Lookup, info55);
                }
                case "TransmitEan13FirstNullCC":
                {
                    ParameterRegisterInfo info56 = new ParameterRegisterInfo(3, 0, 2);
                    return new UpcEan.TransmitEan13FirstNullCC(base.Lookup, info56);
                }
                case "Ean13WithFirstNullId":
                {
                    ParameterRegisterInfo info57 = new ParameterRegisterInfo(3, 0, 1);
                    return new UpcEan.Ean13WithFirstNullId(base.Lookup, info57);
                }
                case "EanConvertToBookland":
                {
                    ParameterRegisterInfo info58 = new ParameterRegisterInfo(3, 0, 4);
                    return new UpcEan.EanConvertToBookland(base.Lookup, info58);
                }
                case "Ean13Identifier":
                {
                    // Identifier strings live in register 0x17 at offsets three bytes apart. Each
                    // offset is 3 times the distance of the command's last letter from A: $CDA at
                    // 0, $CDB at 3, and so on up to $CDO at 42 and $CDU at 60.
                    ParameterRegisterInfo info59 = new ParameterRegisterInfo(0x17, 0, 0xff);
                    // "7" is the default string here. Ean13 and Ean8 share it, just as UpcA and
                    // UpcE share "6" and Code128 and Ean128 share "8".
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDA", "7", info59);
                }
                case "Ean8Identifier":
                {
                    ParameterRegisterInfo info60 = new ParameterRegisterInfo(0x17, 3, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDB", "7", info60);
                }
                case "UpcAIdentifier":
                {
                    ParameterRegisterInfo info61 = new ParameterRegisterInfo(0x17, 6, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDC", "6", info61);
                }
                case "UpcEIdentifier":
                {
                    ParameterRegisterInfo info62 = new ParameterRegisterInfo(0x17, 9, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDD", "6", info62);
                }
                case "Code39Enabled":
                {
                    ParameterRegisterInfo info63 = new ParameterRegisterInfo(1, 3, 0x10);
                    return new Code39.Code39Enabled(base.Lookup, info63);
                }
                case "Code39CheckDigit":
                {
                    // Check-digit mask 9 is 0x08|0x01 and, like mask 8, shares no bit with the
                    // 0x60 read-check field in the same byte. The same mask 9 recurs for Code93,
                    // Code128, Codabar and Itf2of5.
                    ParameterRegisterInfo info64 = new ParameterRegisterInfo(7, 1, 9);
                    return new Code39.Code39CheckDigit(base.Lookup, info64);
                }
                case "Code39DataRedundantCheck":
                {
                    ParameterRegisterInfo info65 = new ParameterRegisterInfo(7, 1, 0x60);
                    return new Code39.Code39DataRedundantCheck(base.Lookup, info65);
                }
                case "Code39ConversionMethod":
                {
                    ParameterRegisterInfo info66 = new ParameterRegisterInfo(7, 0, 1);
                    // Offset 0 of register 7 is split into the single bits 1, 2, 8, 0x10 and 0x20
                    // for the Code39 and Code32 options, so no two of these masks overlap.
                    return new Code39.Code39ConversionMethod(base.Lookup, info66);
                }
                case "Code39TransmitStartStop":
                {
                    ParameterRegisterInfo info67 = new ParameterRegisterInfo(7, 0, 2);
                    return new Code39.Code39TransmitStartStop(base.Lookup, info67);
                }
                case "Code39Concatenation":
                {
                    ParameterRegisterInfo info68 = new ParameterRegisterInfo(7, 0, 8);
                    return new Code39.Code39Concatenation(base.Lookup, info68);
                }
                case "Code32Enabled":
                {
                    ParameterRegisterInfo info69 = new ParameterRegisterInfo(7, 0, 0x10);
                    // The Code32 options sit inside the Code39 register 7, on bits 0x10 and 0x20
                    // of offset 0, next to the Code39 flags.
                    return new Code39.Code32Enabled(base.Lookup, info69);
                }
                case "Code32TransmitAChar":
                {
                    ParameterRegisterInfo info70 = new ParameterRegisterInfo(7, 0, 0x20);
                    return new Code39.Code32TransmitAChar(base.Lookup, info70);
                }
                case "Code39MinimumLength":
                {
                    // Minimum lengths sit in register 0x16 at the offset given by the command's
                    // last letter counted from A: $CME at 4, $CMF 5, $CMG 6, $CMH 7, $CMI 8, $CMO
                    // 14. Each matching maximum sits 22 bytes later; for example, $CXE is at 0x1a
                    // = 26 = 4 + 22.
                    ParameterRegisterInfo info71 = new ParameterRegisterInfo(0x16, 4, 0xff);
                    // All the length ranges share the first, second and fourth arguments 1, 0xff
                    // and 1, and differ only in the third. That is 4 here, 30 for most maxima, 6
                    // for the Codabar and MsiPlessey minima, and 10 for both Itf2of5 lengths.
                    NumericParameterType.NumericRange range7 = new NumericParameterType.NumericRange(1L, 0xffL, 4L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CME", range7, info71);
                }
                case "Code39MaximumLength":
                {
                    ParameterRegisterInfo info72 = new ParameterRegisterInfo(0x16, 0x1a, 0xff);
                    NumericParameterType.NumericRange range8 = new NumericParameterType.NumericRange(1L, 0xffL, 30L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXE", range8, info72);
                }
                case "Code39Identifier":
                {
                    ParameterRegisterInfo info73 = new ParameterRegisterInfo(0x17, 12, 0xff);
                    // "2" is the default string, and offset 12 is 3 × 4, since E is four letters
                    // after A.
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDE", "2", info73);
                }
                case "Code93Enabled":
                {
                    ParameterRegisterInfo info74 = new ParameterRegisterInfo(1, 3, 0x80);
                    return new Code93.Code93Enabled(base.Lookup, info74);
                }
                case "Code93CheckDigit":
                {
                    // Register 10 holds the Code93 options, and only check digit and read check
                    // are mapped, both at offset 1.
                    ParameterRegisterInfo info75 = new ParameterRegisterInfo(10, 1, 9);
                    return new Code93.Code93CheckDigit(base.Lookup, info75);
                }
                case "Code93DataRedundantCheck":
                {
                    ParameterRegisterInfo info76 = new ParameterRegisterInfo(10, 1, 0x60);
                    return new Code93.Code93DataRedundantCheck(base.Lookup, info76);
                }
                case "Code93MinimumLength":
                {
                    ParameterRegisterInfo info77 = new ParameterRegisterInfo(0x16, 7, 0xff);
                    NumericParameterType.NumericRange range9 = new NumericParameterType.NumericRange(1L, 0xffL, 4L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CMH", range9, info77);
                }
                case "Code93MaximumLength":
                {
                    ParameterRegisterInfo info78 = new ParameterRegisterInfo(0x16, 0x1d, 0xff);
                    NumericParameterType.NumericRange range10 = new NumericParameterType.NumericRange(1L, 0xffL, 30L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXH", range10, info78);
                }
                case "Code93Identifier":
                {
                    ParameterRegisterInfo info79 = new ParameterRegisterInfo(0x17, 0x15, 0xff);
                    // Code93's identifier offset 0x15 = 21 is 3 × 7, since H is seven letters
                    // after A, and its default string is "12".
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDH", "12", info79);
                }
                case "Code128Enabled":
                {
                    ParameterRegisterInfo info80 = new ParameterRegisterInfo(1, 3, 0x20);
                    return new Code128.Code128Enabled(base.Lookup, info80);
                }
                case "Code128FNC2Concatenation":
                {
                    // Offset 0 of register 8 carries the Code128 bits 8, 4 and 2;
                    // CodeEan128Enabled, further down, takes bit 2.
                    ParameterRegisterInfo info81 = new ParameterRegisterInfo(8, 0, 8);
                    return new Code128.Code128FNC2Concatenation(base.Lookup, info81);
                }
                case "Code128CheckDigit":
                {
                    ParameterRegisterInfo info82 = new ParameterRegisterInfo(8, 1, 9);
                    return new Code128.Code128CheckDigit(base.Lookup, info82);
                }
                case "Code128TransEan128FNC1Char":
                {
                    ParameterRegisterInfo info83 = new ParameterRegisterInfo(8, 0, 4);
                    return new Code128.Code128TransEan128FNC1Char(base.Lookup, info83);
                }
                case "Code128DataRedundantCheck":
                {
                    ParameterRegisterInfo info84 = new ParameterRegisterInfo(8, 1, 0x60);
                    return new Code128.Code128DataRedundantCheck(base.Lookup, info84);
                }
                case "Code128MinimumLength":
                {
                    ParameterRegisterInfo info85 = new ParameterRegisterInfo(0x16, 5, 0xff);
                    // The Code128 minimum at offset 5 pairs with the maximum at 0x1b = 27 = 5 + 22
                    // on the following case.
                    NumericParameterType.NumericRange range11 = new NumericParameterType.NumericRange(1L, 0xffL, 4L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CMF", range11, info85);
                }
                case "Code128MaximumLength":
                {
                    ParameterRegisterInfo info86 = new ParameterRegisterInfo(0x16, 0x1b, 0xff);
                    NumericParameterType.NumericRange range12 = new NumericParameterType.NumericRange(1L, 0xffL, 30L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXF", range12, info86);
                }
                case "Code128Identifier":
                {
                    ParameterRegisterInfo info87 = new ParameterRegisterInfo(0x17, 15, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDF", "8", info87);
                }
                case "Ean128Identifier":
                {
                    ParameterRegisterInfo info88 = new ParameterRegisterInfo(0x17, 60, 0xff);
                    // Ean128Identifier at offset 60 ($CDU) lies far beyond the others because U is
                    // twenty letters after A. It keeps Code128's default "8".
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDU", "8", info88);
                }
                case "CodeEan128Enabled":
                {
                    ParameterRegisterInfo info89 = new ParameterRegisterInfo(8, 0, 2);
                    return new Code128.CodeEan128Enabled(base.Lookup, info89);
                }
                case "CodabarEnabled":
                {
                    ParameterRegisterInfo info90 = new ParameterRegisterInfo(1, 3, 0x40);
                    return new Codabar.CodabarEnabled(base.Lookup, info90);
                }
                case "CodabarStartStopCharTrans":
                {
                    // Mask 3 joins bits 0x01 and 0x02 of register 9, offset 0, into one field,
                    // separate from the concatenation bit 8.
                    ParameterRegisterInfo info91 = new ParameterRegisterInfo(9, 0, 3);
                    return new Codabar.CodabarStartStopCharTrans(base.Lookup, info91);
                }
                case "CodabarConcatenation":
                {
                    ParameterRegisterInfo info92 = new ParameterRegisterInfo(9, 0, 8);
                    return new Codabar.CodabarConcatenation(base.Lookup, info92);
                }
                case "CodabarCheckDigit":
                {
                    ParameterRegisterInfo info93 = new ParameterRegisterInfo(9, 1, 9);
                    return new Codabar.CodabarCheckDigit(base.Lookup, info93);
                }
                case "CodabarDataRedundantCheck":
                {
                    ParameterRegisterInfo info94 = new ParameterRegisterInfo(9, 1, 0x60);
                    return new Codabar.CodabarDataRedundantCheck(base.Lookup, info94);
                }
                case "CodabarMinimumLength":
                {
                    ParameterRegisterInfo info95 = new ParameterRegisterInfo(0x16, 6, 0xff);
                    NumericParameterType.NumericRange range13 = new NumericParameterType.NumericRange(1L, 0xffL, 6L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CMG", range13, info95);
                }
                case "CodabarMaximumLength":
                {
                    ParameterRegisterInfo info96 = new ParameterRegisterInfo(0x16, 0x1c, 0xff);
                    NumericParameterType.NumericRange range14 = new NumericParameterType.NumericRange(1L, 0xffL, 30L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXG", range14, info96);
                }
                case "CodabarIdentifier":
                {
                    ParameterRegisterInfo info97 = new ParameterRegisterInfo(0x17, 0x12, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDG", "11", info97);
                }
                case "Itf2of5Enabled":
                {
                    // Itf2of5, MsiPlessey and the three RSS kinds enable in byte 2 of register 1
                    // instead of byte 3, with masks 0x40, 1, 2, 8 and 4.
                    ParameterRegisterInfo info98 = new ParameterRegisterInfo(1, 2, 0x40);
                    return new Itf2of5.Itf2of5Enabled(base.Lookup, info98);
                }
                case "Itf2of5CheckDigit":
                {
                    // Itf2of5 options use register 0x11, that is 17, with check digit and read
                    // check at offset 1 as in the other symbologies.
                    ParameterRegisterInfo info99 = new ParameterRegisterInfo(0x11, 1, 9);
                    return new Itf2of5.Itf2of5CheckDigit(base.Lookup, info99);
                }
                case "Itf2of5DataRedundantCheck":
                {
                    ParameterRegisterInfo info100 = new ParameterRegisterInfo(0x11, 1, 0x60);
                    return new Itf2of5.Itf2of5DataRedundantCheck(base.Lookup, info100);
                }
                case "Itf2of5MinimumLength":
                {
                    ParameterRegisterInfo info101 = new ParameterRegisterInfo(0x16, 14, 0xff);
                    NumericParameterType.NumericRange range15 = new NumericParameterType.NumericRange(1L, 0xffL, 10L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CMO", range15, info101);
                }
                case "Itf2of5MaximumLength":
                {
                    ParameterRegisterInfo info102 = new ParameterRegisterInfo(0x16, 0x24, 0xff);
                    NumericParameterType.NumericRange range16 = new NumericParameterType.NumericRange(1L, 0xffL, 10L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXO", range16, info102);
                }
                case "Itf2of5Identifier":
                {
                    ParameterRegisterInfo info103 = new ParameterRegisterInfo(0x17, 0x2a, 0xff);
                    // The identifier offset 0x2a = 42 is 3 × 14, since O is fourteen letters after
                    // A; "1" is the default string.
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDO", "1", info103);
                }
                case "MsiPlesseyEnabled":
                {
                    ParameterRegisterInfo info104 = new ParameterRegisterInfo(1, 2, 1);
                    return new MsiPlessey.MsiPlesseyEnabled(base.Lookup, info104);
                }
                case "MsiPlesseyCheckDigit":
                {
                    // Mask 0x1b stays clear of the 0x60 read-check field in the same byte, and
                    // this reads true only when all of 0x1b is set.
                    ParameterRegisterInfo info105 = new ParameterRegisterInfo(11, 1, 0x1b);
                    return new MsiPlessey.MsiPlesseyCheckDigit(base.Lookup, info105);
                }
                case "MsiPlesseyDataRedundantCheck":
                {
                    ParameterRegisterInfo info106 = new ParameterRegisterInfo(11, 1, 0x60);
                    return new MsiPlessey.MsiPlesseyDataRedundantCheck(base.Lookup, info106);
                }
                case "MsiPlesseyMinimumLength":
                {
                    ParameterRegisterInfo info107 = new ParameterRegisterInfo(0x16, 8, 0xff);
                    NumericParameterType.NumericRange range17 = new NumericParameterType.NumericRange(1L, 0xffL, 6L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CMI", range17, info107);
                }
                case "MsiPlesseyMaximumLength":
                {
                    // Here 30 is a byte offset (22 + 8 for I), not the range value 30 on the next
                    // line.
                    ParameterRegisterInfo info108 = new ParameterRegisterInfo(0x16, 30, 0xff);
                    NumericParameterType.NumericRange range18 = new NumericParameterType.NumericRange(1L, 0xffL, 30L, 1L);
                    return new NumericParameterType(base.Lookup, typeName, "$CXI", range18, info108);
                }
                case "MsiPlesseyIdentifier":
                {
                    ParameterRegisterInfo info109 = new ParameterRegisterInfo(0x17, 0x18, 0xff);
                    // The identifier offset 0x18 = 24 is 3 × 8 for $CDI, with "18" as the default
                    // string.
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDI", "18", info109);
                }
                case "Rss14Enabled":
                {
                    ParameterRegisterInfo info110 = new ParameterRegisterInfo(1, 2, 2);
                    return new RSS.Rss14Enabled(base.Lookup, info110);
                }
                case "TransmitRss14CheckDigit":
                {
                    // Registers 12, 13 and 14 hold the Rss14, RssExpanded and RssLimited options.
                    // Each has its check digit as bit 1 at offset 1, and at offset 0 uses bit 1
                    // for the application id, 2 for Ean128 emulation and 4 for stacked.
                    ParameterRegisterInfo info111 = new ParameterRegisterInfo(12, 1, 1);
                    return new RSS.TransmitRss14CheckDigit(base.Lookup, info111);
                }
                case "TransmitRss14AppId":
                {
                    ParameterRegisterInfo info112 = new ParameterRegisterInfo(12, 0, 1);
                    return new RSS.TransmitRss14AppId(base.Lookup, info112);
                }
                case "Rss14Ean128Emulation":
                {
                    ParameterRegisterInfo info113 = new ParameterRegisterInfo(12, 0, 2);
                    return new RSS.Rss14Ean128Emulation(base.Lookup, info113);
                }
                case "RssStandardStacked":
                {
                    ParameterRegisterInfo info114 = new ParameterRegisterInfo(12, 0, 4);
                    return new RSS.RssStandardStacked(base.Lookup, info114);
                }
                case "Rss14Identifier":
                {
                    ParameterRegisterInfo info115 = new ParameterRegisterInfo(0x17, 0x1b, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDJ", "13", info115);
                }
                case "RssLimitedEnabled":
                {
                    ParameterRegisterInfo info116 = new ParameterRegisterInfo(1, 2, 8);
                    // RssLimited maps only its check digit and application id in register 14, and
                    // has no emulation or stacked entries.
                    return new RSS.RssLimitedEnabled(base.Lookup, info116);
                }
                case "TransmitRssLimitedCheckDigit":
                {
                    ParameterRegisterInfo info117 = new ParameterRegisterInfo(14, 1, 1);
                    return new RSS.TransmitRssLimitedCheckDigit(base.Lookup, info117);
                }
                case "TransmitRssLimitedAppId":
                {
                    ParameterRegisterInfo info118 = new ParameterRegisterInfo(14, 0, 1);
                    return new RSS.TransmitRssLimitedAppId(base.Lookup, info118);
                }
                case "RssLimitedIdentifier":
                {
                    ParameterRegisterInfo info119 = new ParameterRegisterInfo(0x17, 0x21, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDL", "14", info119);
                }
                case "RssExpandedEnabled":
                {
                    ParameterRegisterInfo info120 = new ParameterRegisterInfo(1, 2, 4);
                    return new RSS.RssExpandedEnabled(base.Lookup, info120);
                }
                case "TransmitRssExpandedCheckDigit":
                {
                    ParameterRegisterInfo info121 = new ParameterRegisterInfo(13, 1, 1);
                    return new RSS.TransmitRssExpandedCheckDigit(base.Lookup, info121);
                }
                case "TransmitRssExpandedAppId":
                {
                    ParameterRegisterInfo info122 = new ParameterRegisterInfo(13, 0, 1);
                    return new RSS.TransmitRssExpandedAppId(base.Lookup, info122);
                }
                case "RssExpandedEan128Emulation":
                {
                    ParameterRegisterInfo info123 = new ParameterRegisterInfo(13, 0, 2);
                    return new RSS.RssExpandedEan128Emulation(base.Lookup, info123);
                }
                case "RssExpandedStacked":
                {
                    ParameterRegisterInfo info124 = new ParameterRegisterInfo(13, 0, 4);
                    return new RSS.RssExpandedStacked(base.Lookup, info124);
                }
                case "RssExpandedIdentifier":
                {
                    ParameterRegisterInfo info125 = new ParameterRegisterInfo(0x17, 30, 0xff);
                    return new CodeIdParameterType(base.Lookup, typeName, "$CDK", "15", info125);
                }
            }
            // Reached for any name without a case. A C# switch on a null string matches no case,
            // so null lands here too, and string.Format prints the null as an empty name in the
            // message.
            throw new ApplicationException(string.Format("ParameterType '{0}' cannot be created", typeName));
        }
    }
}
