/*
 * Defines the RS-232 line settings and the message terminator of the CR50 reader as enumeration
 * parameters. Each class pairs a nested enumeration, whose members take the values 0, 1, 2 and so
 * on in declared order, with a commands table keyed by those same values. It hands both, plus its
 * default member as a long, to initData through the EnumerationType base. The parameterless
 * constructors chain to the full one with no lookup and the default register value, so every type
 * here can be created without arguments, as XmlSerializer requires.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;

// ParameterTypeFactory creates these settings. The
// item names are the resource names the enumeration items look up; the device command codes of
// these settings are not known, so every value carries an empty command, which ProcessDownload
// skips (as Ean8Enabled does for its enable value).
namespace Alrotra.CR50.Parameter.RS232
{
    /// <summary>
    /// Baud rate of the reader's RS-232 port; 9600 as the communication dialog's default.
    /// </summary>
    [Serializable]
    public class BaudRateType : EnumerationType
    {
        /// <summary>
        /// Members carry no explicit values, so bd300 is 0 and bd115200 is 9. The XmlEnum names
        /// equal the member names, so serialized settings show the same text as the code.
        /// </summary>
        public enum EBaudRateType : long
        {
            [XmlEnum(Name = "bd300")]
            bd300,
            [XmlEnum(Name = "bd600")]
            bd600,
            [XmlEnum(Name = "bd1200")]
            bd1200,
            [XmlEnum(Name = "bd2400")]
            bd2400,
            [XmlEnum(Name = "bd4800")]
            bd4800,
            [XmlEnum(Name = "bd9600")]
            bd9600,
            [XmlEnum(Name = "bd19200")]
            bd19200,
            [XmlEnum(Name = "bd38400")]
            bd38400,
            [XmlEnum(Name = "bd57600")]
            bd57600,
            [XmlEnum(Name = "bd115200")]
            bd115200,
        }

        /// <summary>
        /// Chains with a null lookup and the default register value, so the commands table and the
        /// default are set exactly as in the full constructor.
        /// </summary>
        public BaudRateType()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public BaudRateType(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "BaudRateType", register)
        {
            // Ten keys, 0 to 9, one per EBaudRateType member; a member added to the enumeration
            // needs a key here as well.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" }, { 5, "" }, { 6, "" }, { 7, "" }, { 8, "" }, { 9, "" } };
            // The default goes in as its long value: bd9600 is the sixth member, so 5.
            initData(typeof(EBaudRateType), (long)EBaudRateType.bd9600);
        }
    }

    /// <summary>
    /// Data bits of the RS-232 port; 8 as the communication dialog's default.
    /// </summary>
    [Serializable]
    public class DataBit : EnumerationType
    {
        public enum EDataBit : long
        {
            [XmlEnum(Name = "db7")]
            db7,
            [XmlEnum(Name = "db8")]
            db8,
        }

        public DataBit()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public DataBit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "DataBit", register)
        {
            // Keys 0 and 1 match db7 and db8 in declared order.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            // db8 is passed as 1.
            initData(typeof(EDataBit), (long)EDataBit.db8);
        }
    }

    /// <summary>
    /// Parity of the RS-232 port; none as the communication dialog's default.
    /// </summary>
    [Serializable]
    public class ParityBit : EnumerationType
    {
        public enum EParityBit : long
        {
            [XmlEnum(Name = "noneParity")]
            noneParity,
            [XmlEnum(Name = "oddParity")]
            oddParity,
            [XmlEnum(Name = "evenParity")]
            evenParity,
            [XmlEnum(Name = "markParity")]
            markParity,
            [XmlEnum(Name = "spaceParity")]
            spaceParity,
        }

        public ParityBit()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public ParityBit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "ParityBit", register)
        {
            // Five keys for the five parity members; noneParity, the default, is 0.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" } };
            initData(typeof(EParityBit), (long)EParityBit.noneParity);
        }
    }

    /// <summary>
    /// Stop bits of the RS-232 port; one as the communication dialog's default.
    /// </summary>
    [Serializable]
    public class StopBit : EnumerationType
    {
        public enum EStopBit : long
        {
            [XmlEnum(Name = "oneStopBit")]
            oneStopBit,
            [XmlEnum(Name = "twoStopBit")]
            twoStopBit,
        }

        public StopBit()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public StopBit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "StopBit", register)
        {
            // oneStopBit is 0 and twoStopBit is 1, the same two keys as here.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(EStopBit), (long)EStopBit.oneStopBit);
        }
    }

    /// <summary>
    /// Handshaking of the RS-232 port.
    /// </summary>
    [Serializable]
    public class Handshaking : EnumerationType
    {
        /// <summary>
        /// Ten members, numbered 0 to 9 in declared order; the commands table below lists the same
        /// ten keys.
        /// </summary>
        public enum EHandshaking : long
        {
            [XmlEnum(Name = "noneHandshaking")]
            noneHandshaking,
            [XmlEnum(Name = "rtsCtsStdHandshaking")]
            rtsCtsStdHandshaking,
            [XmlEnum(Name = "rtsCtsInvHandshaking")]
            rtsCtsInvHandshaking,
            [XmlEnum(Name = "ctsStdHandshaking")]
            ctsStdHandshaking,
            [XmlEnum(Name = "ctsInvHandshaking")]
            ctsInvHandshaking,
            [XmlEnum(Name = "activeRtsNoWaitandshaking")]
            activeRtsNoWaitandshaking,
            [XmlEnum(Name = "activeRtsWaitHandshaking")]
            activeRtsWaitHandshaking,
            [XmlEnum(Name = "msgRtsCtsHandshaking")]
            msgRtsCtsHandshaking,
            [XmlEnum(Name = "xonXoffHandshaking")]
            xonXoffHandshaking,
            [XmlEnum(Name = "ackNakHandshaking")]
            ackNakHandshaking,
        }

        public Handshaking()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public Handshaking(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Handshaking", register)
        {
            // Keys 0 to 9 line up with noneHandshaking through ackNakHandshaking; the default
            // noneHandshaking is 0.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" }, { 5, "" }, { 6, "" }, { 7, "" }, { 8, "" }, { 9, "" } };
            initData(typeof(EHandshaking), (long)EHandshaking.noneHandshaking);
        }
    }

    /// <summary>
    /// Terminator appended to each message sent over RS-232.
    /// </summary>
    [Serializable]
    public class MessageTerminator : EnumerationType
    {
        /// <summary>
        /// Eight members, so the keys run 0 to 7; stxEtxTerminator, for example, is 5.
        /// </summary>
        public enum EMessageTerminator : long
        {
            [XmlEnum(Name = "noneTerminator")]
            noneTerminator,
            [XmlEnum(Name = "crLfTerminator")]
            crLfTerminator,
            [XmlEnum(Name = "cTerminator")]
            cTerminator,
            [XmlEnum(Name = "lfTerminator")]
            lfTerminator,
            [XmlEnum(Name = "hTabTerminator")]
            hTabTerminator,
            [XmlEnum(Name = "stxEtxTerminator")]
            stxEtxTerminator,
            [XmlEnum(Name = "stxCrLfTerminator")]
            stxCrLfTerminator,
            [XmlEnum(Name = "eotTerminator")]
            eotTerminator,
        }

        public MessageTerminator()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public MessageTerminator(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "MessageTerminator", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" }, { 5, "" }, { 6, "" }, { 7, "" } };
            // The default, noneTerminator, is value 0.
            initData(typeof(EMessageTerminator), (long)EMessageTerminator.noneTerminator);
        }
    }
}
