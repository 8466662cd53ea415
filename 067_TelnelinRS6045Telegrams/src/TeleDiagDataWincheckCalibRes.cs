/*
 * Response telegram for the DiagDataWincheckCalibRes command. The constructor fixes the command
 * code, Deserialize hands the payload bytes to the inherited DeserializeCompressedXmlData helper
 * with XmlDataContent as the target type, and Content exposes the result, which is null until
 * Deserialize has run. XmlDataContent maps a WinCheckCalibData root holding four scalar UInt32
 * values and one corrFactorPosTable element. That element becomes a CCorrFactorPosTable, which
 * keeps its numbers in a single 207-entry Values array hidden from XML. Slot n is exposed as
 * property Vn, so the properties V0 to V206 are the only route between the XML and the array.
 */
using System;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataWincheckCalibRes : TeleResponse
    {
        /// <summary>
        /// The enum value is narrowed to ushort here, so the command code it carries must lie
        /// between 0 and 65535.
        /// </summary>
        public TeleDiagDataWincheckCalibRes()
            : base((ushort)eTeleCmdCommon.DiagDataWincheckCalibRes)
        {
        }

        /// <summary>
        /// Overwrites any content from an earlier call. The XmlRoot and XmlElement names in
        /// XmlDataContent, together with the V property names in CCorrFactorPosTable, decide which
        /// payload element fills which value.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = DeserializeCompressedXmlData<XmlDataContent>(data);
        }

        /// <summary>
        /// There is no setter and no copy: callers get the same object Deserialize stored, so
        /// writes through its setters, including writes to table slots, are seen by every other
        /// reader of Content.
        /// </summary>
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }
        private XmlDataContent m_xmlContent;

        /// <summary>
        /// Each scalar property takes the element named in its attribute, so
        /// &lt;corrFactorRef&gt;1000&lt;/corrFactorRef&gt; sets CorrFactorRef to 1000. Element text
        /// outside 0 to 4294967295 cannot fit a UInt32.
        /// </summary>
        [XmlRoot("WinCheckCalibData")]
        public class XmlDataContent
        {
            [XmlElement("crc")]
            public UInt32 Crc
            {
                get { return m_crc; }
                set { m_crc = value; }
            }
            private UInt32 m_crc;

            [XmlElement("version")]
            public UInt32 Version
            {
                get { return m_version; }
                set { m_version = value; }
            }
            private UInt32 m_version;

            [XmlElement("corrFactorRef")]
            public UInt32 CorrFactorRef
            {
                get { return m_corrFactorRef; }
                set { m_corrFactorRef = value; }
            }
            private UInt32 m_corrFactorRef;

            [XmlElement("sysTemperature")]
            public UInt32 SysTemperature
            {
                get { return m_sysTemperature; }
                set { m_sysTemperature = value; }
            }
            private UInt32 m_sysTemperature;

            /// <summary>
            /// The corrFactorPosTable element holds the V0 to V206 child elements. The backing
            /// field starts with a new table, so an XmlDataContent built in code already has 207
            /// zero slots instead of null.
            /// </summary>
            [XmlElement("corrFactorPosTable")]
            public CCorrFactorPosTable CorrFactorPosTable
            {
                get { return m_corrFactorPosTable; }
                set { m_corrFactorPosTable = value; }
            }
            private CCorrFactorPosTable m_corrFactorPosTable = new CCorrFactorPosTable();
        }

        /// <summary>
        /// Fixed-size table of 207 UInt32 slots. The numbers live in Values, and each property Vn
        /// passes straight through to Values[n] with no bounds check, conversion or scaling. The
        /// name suffix is therefore the index itself, and V0 through V206 together cover every slot
        /// exactly once.
        /// </summary>
        public class CCorrFactorPosTable
        {
            /// <summary>
            /// Sets the length of Values and therefore the number of slots, so valid indexes run
            /// from 0 to 206. The accessors are written out by hand: growing the table means
            /// raising this constant and adding V207 onward, and shrinking it would make the top
            /// accessors throw.
            /// </summary>
            public const UInt32 maxValues = 207;

            /// <summary>
            /// XmlIgnore keeps the array itself out of the XML, so slots appear only as the V0 to
            /// V206 elements. The field is public and writable, and every accessor reads it at call
            /// time. Assigning a new array therefore redirects all of them, and they require it to
            /// be non-null with at least 207 entries.
            /// </summary>
            [XmlIgnore()]
            public UInt32[] Values = new UInt32[maxValues];

            /// <summary>
            /// With no XmlElement attribute, the element name is the property name, so
            /// &lt;V0&gt;7&lt;/V0&gt; inside corrFactorPosTable ends up as Values[0] = 7. Renaming
            /// a V property changes which element fills its slot.
            /// </summary>
            public UInt32 V0
            {
                get { return Values[0]; }
                set { Values[0] = value; }
            }

            public UInt32 V1
            {
                get { return Values[1]; }
                set { Values[1] = value; }
            }

            public UInt32 V2
            {
                get { return Values[2]; }
                set { Values[2] = value; }
            }

            public UInt32 V3
            {
                get { return Values[3]; }
                set { Values[3] = value; }
            }

            public UInt32 V4
            {
                get { return Values[4]; }
                set { Values[4] = value; }
            }

            public UInt32 V5
            {
                get { return Values[5]; }
                set { Values[5] = value; }
            }

            /// <summary>
            /// XmlSerializer maps only properties that have both a public getter and a public
            /// setter, so dropping either accessor from V6 would leave Values[6] out of the XML.
            /// </summary>
            public UInt32 V6
            {
                get { return Values[6]; }
                set { Values[6] = value; }
            }

            public UInt32 V7
            {
                get { return Values[7]; }
                set { Values[7] = value; }
            }

            public UInt32 V8
            {
                get { return Values[8]; }
                set { Values[8] = value; }
            }

            public UInt32 V9
            {
                get { return Values[9]; }
                set { Values[9] = value; }
            }

            public UInt32 V10
            {
                get { return Values[10]; }
                set { Values[10] = value; }
            }

            public UInt32 V11
            {
                get { return Values[11]; }
                set { Values[11] = value; }
            }

            /// <summary>
            /// Every table starts from new UInt32[207], which is all zeros, so if the payload has
            /// no V12 element, both V12 and Values[12] read 0.
            /// </summary>
            public UInt32 V12
            {
                get { return Values[12]; }
                set { Values[12] = value; }
            }

            public UInt32 V13
            {
                get { return Values[13]; }
                set { Values[13] = value; }
            }

            public UInt32 V14
            {
                get { return Values[14]; }
                set { Values[14] = value; }
            }

            public UInt32 V15
            {
                get { return Values[15]; }
                set { Values[15] = value; }
            }

            public UInt32 V16
            {
                get { return Values[16]; }
                set { Values[16] = value; }
            }

            public UInt32 V17
            {
                get { return Values[17]; }
                set { Values[17] = value; }
            }

            /// <summary>
            /// Getter and setter touch the array element directly, with no copy in between. After
            /// V18 = 300, Values[18] is 300, and writing Values[18] = 5 makes V18 read 5.
            /// </summary>
            public UInt32 V18
            {
                get { return Values[18]; }
                set { Values[18] = value; }
            }

            public UInt32 V19
            {
                get { return Values[19]; }
                set { Values[19] = value; }
            }

            public UInt32 V20
            {
                get { return Values[20]; }
                set { Values[20] = value; }
            }

            public UInt32 V21
            {
                get { return Values[21]; }
                set { Values[21] = value; }
            }

            public UInt32 V22
            {
                get { return Values[22]; }
                set { Values[22] = value; }
            }

            public UInt32 V23
            {
                get { return Values[23]; }
                set { Values[23] = value; }
            }

            /// <summary>
            /// The slot type is UInt32, so only element text from 0 to 4294967295 fits; a value
            /// such as -3 or 4294967296 cannot be stored in this slot.
            /// </summary>
            public UInt32 V24
            {
                get { return Values[24]; }
                set { Values[24] = value; }
            }

            public UInt32 V25
            {
                get { return Values[25]; }
                set { Values[25] = value; }
            }

            public UInt32 V26
            {
                get { return Values[26]; }
                set { Values[26] = value; }
            }

            public UInt32 V27
            {
                get { return Values[27]; }
                set { Values[27] = value; }
            }

            public UInt32 V28
            {
                get { return Values[28]; }
                set { Values[28] = value; }
            }

            public UInt32 V29
            {
                get { return Values[29]; }
                set { Values[29] = value; }
            }

            /// <summary>
            /// Suffix and index coincide with no offset: counting slots from one, the 31st slot is
            /// V30 and Values[30]. Code that numbers slots from one must subtract one before
            /// picking an accessor.
            /// </summary>
            public UInt32 V30
            {
                get { return Values[30]; }
                set { Values[30] = value; }
            }

            public UInt32 V31
            {
                get { return Values[31]; }
                set { Values[31] = value; }
            }

            public UInt32 V32
            {
                get { return Values[32]; }
                set { Values[32] = value; }
            }

            public UInt32 V33
            {
                get { return Values[33]; }
                set { Values[33] = value; }
            }

            public UInt32 V34
            {
                get { return Values[34]; }
                set { Values[34] = value; }
            }

            public UInt32 V35
            {
                get { return Values[35]; }
                set { Values[35] = value; }
            }

            /// <summary>
            /// The setter stores whatever UInt32 it is given. No range, ordering or relation to
            /// neighbouring slots such as V35 or V37 is checked.
            /// </summary>
            public UInt32 V36
            {
                get { return Values[36]; }
                set { Values[36] = value; }
            }

            public UInt32 V37
            {
                get { return Values[37]; }
                set { Values[37] = value; }
            }

            public UInt32 V38
            {
                get { return Values[38]; }
                set { Values[38] = value; }
            }

            public UInt32 V39
            {
                get { return Values[39]; }
                set { Values[39] = value; }
            }

            public UInt32 V40
            {
                get { return Values[40]; }
                set { Values[40] = value; }
            }

            public UInt32 V41
            {
                get { return Values[41]; }
                set { Values[41] = value; }
            }

            /// <summary>
            /// The fixed index 42 means this accessor needs Values.Length to be at least 43. If the
            /// public field has been replaced by a shorter array, reading or writing V42 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public UInt32 V42
            {
                get { return Values[42]; }
                set { Values[42] = value; }
            }

            public UInt32 V43
            {
                get { return Values[43]; }
                set { Values[43] = value; }
            }

            public UInt32 V44
            {
                get { return Values[44]; }
                set { Values[44] = value; }
            }

            public UInt32 V45
            {
                get { return Values[45]; }
                set { Values[45] = value; }
            }

            public UInt32 V46
            {
                get { return Values[46]; }
                set { Values[46] = value; }
            }

            public UInt32 V47
            {
                get { return Values[47]; }
                set { Values[47] = value; }
            }

            /// <summary>
            /// A value round-trips unchanged: a table with V48 = 9 serializes a
            /// &lt;V48&gt;9&lt;/V48&gt; element, and reading that element back puts 9 into
            /// Values[48] again.
            /// </summary>
            public UInt32 V48
            {
                get { return Values[48]; }
                set { Values[48] = value; }
            }

            public UInt32 V49
            {
                get { return Values[49]; }
                set { Values[49] = value; }
            }

            public UInt32 V50
            {
                get { return Values[50]; }
                set { Values[50] = value; }
            }

            public UInt32 V51
            {
                get { return Values[51]; }
                set { Values[51] = value; }
            }

            public UInt32 V52
            {
                get { return Values[52]; }
                set { Values[52] = value; }
            }

            public UInt32 V53
            {
                get { return Values[53]; }
                set { Values[53] = value; }
            }

            /// <summary>
            /// Code that walks the table should loop over Values from 0 to maxValues - 1. The named
            /// accessors exist for the XML mapping, and V54 gives the same number as Values[54].
            /// </summary>
            public UInt32 V54
            {
                get { return Values[54]; }
                set { Values[54] = value; }
            }

            public UInt32 V55
            {
                get { return Values[55]; }
                set { Values[55] = value; }
            }

            public UInt32 V56
            {
                get { return Values[56]; }
                set { Values[56] = value; }
            }

            public UInt32 V57
            {
                get { return Values[57]; }
                set { Values[57] = value; }
            }

            public UInt32 V58
            {
                get { return Values[58]; }
                set { Values[58] = value; }
            }

            public UInt32 V59
            {
                get { return Values[59]; }
                set { Values[59] = value; }
            }

            /// <summary>
            /// Each call reads the Values field afresh, so after table.Values = other, V60 returns
            /// other[60]; the accessors never hold an array of their own.
            /// </summary>
            public UInt32 V60
            {
                get { return Values[60]; }
                set { Values[60] = value; }
            }

            public UInt32 V61
            {
                get { return Values[61]; }
                set { Values[61] = value; }
            }

            public UInt32 V62
            {
                get { return Values[62]; }
                set { Values[62] = value; }
            }

            public UInt32 V63
            {
                get { return Values[63]; }
                set { Values[63] = value; }
            }

            public UInt32 V64
            {
                get { return Values[64]; }
                set { Values[64] = value; }
            }

            public UInt32 V65
            {
                get { return Values[65]; }
                set { Values[65] = value; }
            }

            /// <summary>
            /// Each CCorrFactorPosTable allocates its own array in the field initializer. V66 on
            /// two tables therefore refers to different storage unless a caller assigns one table's
            /// Values to the other.
            /// </summary>
            public UInt32 V66
            {
                get { return Values[66]; }
                set { Values[66] = value; }
            }

            public UInt32 V67
            {
                get { return Values[67]; }
                set { Values[67] = value; }
            }

            public UInt32 V68
            {
                get { return Values[68]; }
                set { Values[68] = value; }
            }

            public UInt32 V69
            {
                get { return Values[69]; }
                set { Values[69] = value; }
            }

            public UInt32 V70
            {
                get { return Values[70]; }
                set { Values[70] = value; }
            }

            public UInt32 V71
            {
                get { return Values[71]; }
                set { Values[71] = value; }
            }

            /// <summary>
            /// Reaching a slot from a response goes through Content.CorrFactorPosTable.V72, which
            /// needs Deserialize to have run first because Content is null before that.
            /// </summary>
            public UInt32 V72
            {
                get { return Values[72]; }
                set { Values[72] = value; }
            }

            public UInt32 V73
            {
                get { return Values[73]; }
                set { Values[73] = value; }
            }

            public UInt32 V74
            {
                get { return Values[74]; }
                set { Values[74] = value; }
            }

            public UInt32 V75
            {
                get { return Values[75]; }
                set { Values[75] = value; }
            }

            public UInt32 V76
            {
                get { return Values[76]; }
                set { Values[76] = value; }
            }

            public UInt32 V77
            {
                get { return Values[77]; }
                set { Values[77] = value; }
            }

            /// <summary>
            /// Arithmetic on slot values follows UInt32 rules. In the default unchecked context,
            /// V78 = 0 followed by V78 -= 1 leaves 4294967295, not -1.
            /// </summary>
            public UInt32 V78
            {
                get { return Values[78]; }
                set { Values[78] = value; }
            }

            public UInt32 V79
            {
                get { return Values[79]; }
                set { Values[79] = value; }
            }

            public UInt32 V80
            {
                get { return Values[80]; }
                set { Values[80] = value; }
            }

            public UInt32 V81
            {
                get { return Values[81]; }
                set { Values[81] = value; }
            }

            public UInt32 V82
            {
                get { return Values[82]; }
                set { Values[82] = value; }
            }

            public UInt32 V83
            {
                get { return Values[83]; }
                set { Values[83] = value; }
            }

            /// <summary>
            /// Writing one slot leaves every other slot untouched: setting V84 changes only
            /// Values[84], and slots 83 and 85 keep their values.
            /// </summary>
            public UInt32 V84
            {
                get { return Values[84]; }
                set { Values[84] = value; }
            }

            public UInt32 V85
            {
                get { return Values[85]; }
                set { Values[85] = value; }
            }

            public UInt32 V86
            {
                get { return Values[86]; }
                set { Values[86] = value; }
            }

            public UInt32 V87
            {
                get { return Values[87]; }
                set { Values[87] = value; }
            }

            public UInt32 V88
            {
                get { return Values[88]; }
                set { Values[88] = value; }
            }

            public UInt32 V89
            {
                get { return Values[89]; }
                set { Values[89] = value; }
            }

            /// <summary>
            /// XML element names are case-sensitive, so a payload element spelled v90 instead of
            /// V90 does not reach this slot, which then keeps its initial 0.
            /// </summary>
            public UInt32 V90
            {
                get { return Values[90]; }
                set { Values[90] = value; }
            }

            public UInt32 V91
            {
                get { return Values[91]; }
                set { Values[91] = value; }
            }

            public UInt32 V92
            {
                get { return Values[92]; }
                set { Values[92] = value; }
            }

            public UInt32 V93
            {
                get { return Values[93]; }
                set { Values[93] = value; }
            }

            public UInt32 V94
            {
                get { return Values[94]; }
                set { Values[94] = value; }
            }

            public UInt32 V95
            {
                get { return Values[95]; }
                set { Values[95] = value; }
            }

            /// <summary>
            /// Because the array is public, callers can also fill slots in bulk, for example with
            /// Array.Copy into Values. V96 then reports Values[96] without any refresh step.
            /// </summary>
            public UInt32 V96
            {
                get { return Values[96]; }
                set { Values[96] = value; }
            }

            public UInt32 V97
            {
                get { return Values[97]; }
                set { Values[97] = value; }
            }

            public UInt32 V98
            {
                get { return Values[98]; }
                set { Values[98] = value; }
            }

            public UInt32 V99
            {
                get { return Values[99]; }
                set { Values[99] = value; }
            }

            public UInt32 V100
            {
                get { return Values[100]; }
                set { Values[100] = value; }
            }

            public UInt32 V101
            {
                get { return Values[101]; }
                set { Values[101] = value; }
            }

            /// <summary>
            /// Serializing a table writes all 207 V elements, zeros included, so the XML for an
            /// untouched table still carries &lt;V102&gt;0&lt;/V102&gt; and its 206 siblings.
            /// </summary>
            public UInt32 V102
            {
                get { return Values[102]; }
                set { Values[102] = value; }
            }

            public UInt32 V103
            {
                get { return Values[103]; }
                set { Values[103] = value; }
            }

            public UInt32 V104
            {
                get { return Values[104]; }
                set { Values[104] = value; }
            }

            public UInt32 V105
            {
                get { return Values[105]; }
                set { Values[105] = value; }
            }

            public UInt32 V106
            {
                get { return Values[106]; }
                set { Values[106] = value; }
            }

            public UInt32 V107
            {
                get { return Values[107]; }
                set { Values[107] = value; }
            }

            /// <summary>
            /// Values[108] and V108 are interchangeable for reads and writes, but only the property
            /// path is seen by the XML mapping. Any new public member added to this class would
            /// also become an element unless marked XmlIgnore.
            /// </summary>
            public UInt32 V108
            {
                get { return Values[108]; }
                set { Values[108] = value; }
            }

            public UInt32 V109
            {
                get { return Values[109]; }
                set { Values[109] = value; }
            }

            public UInt32 V110
            {
                get { return Values[110]; }
                set { Values[110] = value; }
            }

            public UInt32 V111
            {
                get { return Values[111]; }
                set { Values[111] = value; }
            }

            public UInt32 V112
            {
                get { return Values[112]; }
                set { Values[112] = value; }
            }

            public UInt32 V113
            {
                get { return Values[113]; }
                set { Values[113] = value; }
            }

            /// <summary>
            /// The accessors add no synchronisation, so code that writes slots such as V114 from
            /// several threads must coordinate those writes itself.
            /// </summary>
            public UInt32 V114
            {
                get { return Values[114]; }
                set { Values[114] = value; }
            }

            public UInt32 V115
            {
                get { return Values[115]; }
                set { Values[115] = value; }
            }

            public UInt32 V116
            {
                get { return Values[116]; }
                set { Values[116] = value; }
            }

            public UInt32 V117
            {
                get { return Values[117]; }
                set { Values[117] = value; }
            }

            public UInt32 V118
            {
                get { return Values[118]; }
                set { Values[118] = value; }
            }

            public UInt32 V119
            {
                get { return Values[119]; }
                set { Values[119] = value; }
            }

            /// <summary>
            /// The property type matches the array element type exactly, so V120 involves no
            /// widening, narrowing or sign change; the payload integer and Values[120] are the same
            /// number.
            /// </summary>
            public UInt32 V120
            {
                get { return Values[120]; }
                set { Values[120] = value; }
            }

            public UInt32 V121
            {
                get { return Values[121]; }
                set { Values[121] = value; }
            }

            public UInt32 V122
            {
                get { return Values[122]; }
                set { Values[122] = value; }
            }

            public UInt32 V123
            {
                get { return Values[123]; }
                set { Values[123] = value; }
            }

            public UInt32 V124
            {
                get { return Values[124]; }
                set { Values[124] = value; }
            }

            public UInt32 V125
            {
                get { return Values[125]; }
                set { Values[125] = value; }
            }

            /// <summary>
            /// Removing an accessor from the middle, such as V126, would leave Values[126] at 0
            /// after every deserialization while the array length stays 207.
            /// </summary>
            public UInt32 V126
            {
                get { return Values[126]; }
                set { Values[126] = value; }
            }

            public UInt32 V127
            {
                get { return Values[127]; }
                set { Values[127] = value; }
            }

            public UInt32 V128
            {
                get { return Values[128]; }
                set { Values[128] = value; }
            }

            public UInt32 V129
            {
                get { return Values[129]; }
                set { Values[129] = value; }
            }

            public UInt32 V130
            {
                get { return Values[130]; }
                set { Values[130] = value; }
            }

            public UInt32 V131
            {
                get { return Values[131]; }
                set { Values[131] = value; }
            }

            /// <summary>
            /// The table is reached only through XmlDataContent.CorrFactorPosTable, whose setter
            /// can replace the whole table. A replacement built with new CCorrFactorPosTable()
            /// starts with V132 and all other slots at 0.
            /// </summary>
            public UInt32 V132
            {
                get { return Values[132]; }
                set { Values[132] = value; }
            }

            public UInt32 V133
            {
                get { return Values[133]; }
                set { Values[133] = value; }
            }

            public UInt32 V134
            {
                get { return Values[134]; }
                set { Values[134] = value; }
            }

            public UInt32 V135
            {
                get { return Values[135]; }
                set { Values[135] = value; }
            }

            public UInt32 V136
            {
                get { return Values[136]; }
                set { Values[136] = value; }
            }

            public UInt32 V137
            {
                get { return Values[137]; }
                set { Values[137] = value; }
            }

            /// <summary>
            /// Serializing writes the number as decimal text, so V138 = 255 becomes
            /// &lt;V138&gt;255&lt;/V138&gt;.
            /// </summary>
            public UInt32 V138
            {
                get { return Values[138]; }
                set { Values[138] = value; }
            }

            public UInt32 V139
            {
                get { return Values[139]; }
                set { Values[139] = value; }
            }

            public UInt32 V140
            {
                get { return Values[140]; }
                set { Values[140] = value; }
            }

            public UInt32 V141
            {
                get { return Values[141]; }
                set { Values[141] = value; }
            }

            public UInt32 V142
            {
                get { return Values[142]; }
                set { Values[142] = value; }
            }

            public UInt32 V143
            {
                get { return Values[143]; }
                set { Values[143] = value; }
            }

            /// <summary>
            /// When checking a payload, the element &lt;V144&gt; maps to Values[144] and to nothing
            /// else. No two accessors share an index, so a value in the wrong slot points at the
            /// payload, not at overlapping properties.
            /// </summary>
            public UInt32 V144
            {
                get { return Values[144]; }
                set { Values[144] = value; }
            }

            public UInt32 V145
            {
                get { return Values[145]; }
                set { Values[145] = value; }
            }

            public UInt32 V146
            {
                get { return Values[146]; }
                set { Values[146] = value; }
            }

            public UInt32 V147
            {
                get { return Values[147]; }
                set { Values[147] = value; }
            }

            public UInt32 V148
            {
                get { return Values[148]; }
                set { Values[148] = value; }
            }

            public UInt32 V149
            {
                get { return Values[149]; }
                set { Values[149] = value; }
            }

            /// <summary>
            /// Empty element text, as in &lt;V150&gt;&lt;/V150&gt;, is not a valid UInt32 and does
            /// not yield 0; only an absent element leaves the slot at its initial 0.
            /// </summary>
            public UInt32 V150
            {
                get { return Values[150]; }
                set { Values[150] = value; }
            }

            public UInt32 V151
            {
                get { return Values[151]; }
                set { Values[151] = value; }
            }

            public UInt32 V152
            {
                get { return Values[152]; }
                set { Values[152] = value; }
            }

            public UInt32 V153
            {
                get { return Values[153]; }
                set { Values[153] = value; }
            }

            public UInt32 V154
            {
                get { return Values[154]; }
                set { Values[154] = value; }
            }

            public UInt32 V155
            {
                get { return Values[155]; }
                set { Values[155] = value; }
            }

            /// <summary>
            /// maxValues is a compile-time constant, so code elsewhere that sizes buffers with
            /// CCorrFactorPosTable.maxValues gets 207 built in when that code is compiled.
            /// </summary>
            public UInt32 V156
            {
                get { return Values[156]; }
                set { Values[156] = value; }
            }

            public UInt32 V157
            {
                get { return Values[157]; }
                set { Values[157] = value; }
            }

            public UInt32 V158
            {
                get { return Values[158]; }
                set { Values[158] = value; }
            }

            public UInt32 V159
            {
                get { return Values[159]; }
                set { Values[159] = value; }
            }

            public UInt32 V160
            {
                get { return Values[160]; }
                set { Values[160] = value; }
            }

            public UInt32 V161
            {
                get { return Values[161]; }
                set { Values[161] = value; }
            }

            /// <summary>
            /// Slots are plain storage with no change notification, so a cache holding an earlier
            /// reading of V162 does not learn that the setter ran.
            /// </summary>
            public UInt32 V162
            {
                get { return Values[162]; }
                set { Values[162] = value; }
            }

            public UInt32 V163
            {
                get { return Values[163]; }
                set { Values[163] = value; }
            }

            public UInt32 V164
            {
                get { return Values[164]; }
                set { Values[164] = value; }
            }

            public UInt32 V165
            {
                get { return Values[165]; }
                set { Values[165] = value; }
            }

            public UInt32 V166
            {
                get { return Values[166]; }
                set { Values[166] = value; }
            }

            public UInt32 V167
            {
                get { return Values[167]; }
                set { Values[167] = value; }
            }

            /// <summary>
            /// Because the setter never validates, XML carrying 4294967295 in V168 is accepted as
            /// UInt32.MaxValue like any other value.
            /// </summary>
            public UInt32 V168
            {
                get { return Values[168]; }
                set { Values[168] = value; }
            }

            public UInt32 V169
            {
                get { return Values[169]; }
                set { Values[169] = value; }
            }

            public UInt32 V170
            {
                get { return Values[170]; }
                set { Values[170] = value; }
            }

            public UInt32 V171
            {
                get { return Values[171]; }
                set { Values[171] = value; }
            }

            public UInt32 V172
            {
                get { return Values[172]; }
                set { Values[172] = value; }
            }

            public UInt32 V173
            {
                get { return Values[173]; }
                set { Values[173] = value; }
            }

            /// <summary>
            /// For the upper part of the table: V174 is 32 slots below the last index 206, so
            /// Values[maxValues - 33] is the same slot.
            /// </summary>
            public UInt32 V174
            {
                get { return Values[174]; }
                set { Values[174] = value; }
            }

            public UInt32 V175
            {
                get { return Values[175]; }
                set { Values[175] = value; }
            }

            public UInt32 V176
            {
                get { return Values[176]; }
                set { Values[176] = value; }
            }

            public UInt32 V177
            {
                get { return Values[177]; }
                set { Values[177] = value; }
            }

            public UInt32 V178
            {
                get { return Values[178]; }
                set { Values[178] = value; }
            }

            public UInt32 V179
            {
                get { return Values[179]; }
                set { Values[179] = value; }
            }

            /// <summary>
            /// Element names carry no padding: slot 180 is &lt;V180&gt;, and slot 5 is &lt;V5&gt;,
            /// not &lt;V005&gt;.
            /// </summary>
            public UInt32 V180
            {
                get { return Values[180]; }
                set { Values[180] = value; }
            }

            public UInt32 V181
            {
                get { return Values[181]; }
                set { Values[181] = value; }
            }

            public UInt32 V182
            {
                get { return Values[182]; }
                set { Values[182] = value; }
            }

            public UInt32 V183
            {
                get { return Values[183]; }
                set { Values[183] = value; }
            }

            public UInt32 V184
            {
                get { return Values[184]; }
                set { Values[184] = value; }
            }

            public UInt32 V185
            {
                get { return Values[185]; }
                set { Values[185] = value; }
            }

            /// <summary>
            /// Copying a table needs a new array. After b.Values = a.Values, later writes to a.V186
            /// show up in b.V186 as well, because both fields point at one array.
            /// </summary>
            public UInt32 V186
            {
                get { return Values[186]; }
                set { Values[186] = value; }
            }

            public UInt32 V187
            {
                get { return Values[187]; }
                set { Values[187] = value; }
            }

            public UInt32 V188
            {
                get { return Values[188]; }
                set { Values[188] = value; }
            }

            public UInt32 V189
            {
                get { return Values[189]; }
                set { Values[189] = value; }
            }

            public UInt32 V190
            {
                get { return Values[190]; }
                set { Values[190] = value; }
            }

            public UInt32 V191
            {
                get { return Values[191]; }
                set { Values[191] = value; }
            }

            /// <summary>
            /// Reading V192 before any value was set returns 0, the default of the freshly
            /// allocated array, which cannot be told apart from a received 0.
            /// </summary>
            public UInt32 V192
            {
                get { return Values[192]; }
                set { Values[192] = value; }
            }

            public UInt32 V193
            {
                get { return Values[193]; }
                set { Values[193] = value; }
            }

            public UInt32 V194
            {
                get { return Values[194]; }
                set { Values[194] = value; }
            }

            public UInt32 V195
            {
                get { return Values[195]; }
                set { Values[195] = value; }
            }

            public UInt32 V196
            {
                get { return Values[196]; }
                set { Values[196] = value; }
            }

            public UInt32 V197
            {
                get { return Values[197]; }
                set { Values[197] = value; }
            }

            /// <summary>
            /// Each of the 207 accessors follows the same two-line pattern, so any change to how a
            /// slot is read or stored has to be repeated in every one of them.
            /// </summary>
            public UInt32 V198
            {
                get { return Values[198]; }
                set { Values[198] = value; }
            }

            public UInt32 V199
            {
                get { return Values[199]; }
                set { Values[199] = value; }
            }

            public UInt32 V200
            {
                get { return Values[200]; }
                set { Values[200] = value; }
            }

            public UInt32 V201
            {
                get { return Values[201]; }
                set { Values[201] = value; }
            }

            public UInt32 V202
            {
                get { return Values[202]; }
                set { Values[202] = value; }
            }

            public UInt32 V203
            {
                get { return Values[203]; }
                set { Values[203] = value; }
            }

            /// <summary>
            /// V204 is the third-last accessor, so it works whenever Values.Length is at least 205,
            /// two short of the full 207.
            /// </summary>
            public UInt32 V204
            {
                get { return Values[204]; }
                set { Values[204] = value; }
            }

            public UInt32 V205
            {
                get { return Values[205]; }
                set { Values[205] = value; }
            }

            /// <summary>
            /// Last slot, at index maxValues - 1 = 206. There is no V207, so a &lt;V207&gt; element
            /// in a payload has no property and does not reach the array.
            /// </summary>
            public UInt32 V206
            {
                get { return Values[206]; }
                set { Values[206] = value; }
            }

        }
    }
}
