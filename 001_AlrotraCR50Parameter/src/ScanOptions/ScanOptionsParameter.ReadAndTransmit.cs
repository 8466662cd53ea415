/*
 * Defines scan option parameters for the CR50: three enumeration settings and three on/off
 * switches. The enumeration settings cover how a scan starts, the delay before the same label is
 * read again and how many labels complete a read. The switches cover the code length prefix, its
 * leading zero and the no-read string. The enumeration types key their commands table by each
 * member's position and give initData the enum type and the default as a long. The switches do the
 * same through BoolParameterType with the eBool type and two keys. Only the enumeration types also
 * offer a parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;

// ParameterTypeFactory creates these settings. The
// item names are the resource names the enumeration items look up; the device command codes of
// these settings are not known, so every value carries an empty command, which ProcessDownload
// skips (as Ean8Enabled does for its enable value).
namespace Alrotra.CR50.Parameter.ScanOptions
{
    /// <summary>
    /// How a scan is started.
    /// </summary>
    [Serializable]
    public class ScanOperation : EnumerationType
    {
        /// <summary>
        /// Seven members numbered 0 to 6; triggerMode, the default, is 0 and presentationMode is 6.
        /// </summary>
        public enum EScanOperation : long
        {
            [XmlEnum(Name = "triggerMode")]
            triggerMode,
            [XmlEnum(Name = "autoscanMode")]
            autoscanMode,
            [XmlEnum(Name = "continuousMode")]
            continuousMode,
            [XmlEnum(Name = "momentaryMode")]
            momentaryMode,
            [XmlEnum(Name = "alternateMode")]
            alternateMode,
            [XmlEnum(Name = "repeateMode")]
            repeateMode,
            [XmlEnum(Name = "presentationMode")]
            presentationMode,
        }

        public ScanOperation()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public ScanOperation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "ScanOperation", register)
        {
            // One key per EScanOperation member; the two counts must stay equal when a mode is
            // added.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" }, { 5, "" }, { 6, "" } };
            initData(typeof(EScanOperation), (long)EScanOperation.triggerMode);
        }
    }

    /// <summary>
    /// Time before the same label is read again.
    /// </summary>
    [Serializable]
    public class SameCodeDelay : EnumerationType
    {
        /// <summary>
        /// Positions do not track milliseconds. delay0ms to delay1000ms take 0 to 10 in steps of
        /// 100 ms, then delay2000ms is 11, delay3000ms is 12, delay5000ms is 13 and delayInfinity
        /// is 14.
        /// </summary>
        public enum ESameCodeDelay : long
        {
            [XmlEnum(Name = "delay0ms")]
            delay0ms,
            [XmlEnum(Name = "delay100ms")]
            delay100ms,
            [XmlEnum(Name = "delay200ms")]
            delay200ms,
            [XmlEnum(Name = "delay300ms")]
            delay300ms,
            [XmlEnum(Name = "delay400ms")]
            delay400ms,
            [XmlEnum(Name = "delay500ms")]
            delay500ms,
            [XmlEnum(Name = "delay600ms")]
            delay600ms,
            [XmlEnum(Name = "delay700ms")]
            delay700ms,
            [XmlEnum(Name = "delay800ms")]
            delay800ms,
            [XmlEnum(Name = "delay900ms")]
            delay900ms,
            [XmlEnum(Name = "delay1000ms")]
            delay1000ms,
            [XmlEnum(Name = "delay2000ms")]
            delay2000ms,
            [XmlEnum(Name = "delay3000ms")]
            delay3000ms,
            [XmlEnum(Name = "delay5000ms")]
            delay5000ms,
            [XmlEnum(Name = "delayInfinity")]
            delayInfinity,
        }

        public SameCodeDelay()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public SameCodeDelay(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "SameCodeDelay", register)
        {
            // Fifteen keys, 0 to 14, one for each of the fifteen delay members.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" }, { 3, "" }, { 4, "" }, { 5, "" }, { 6, "" }, { 7, "" }, { 8, "" }, { 9, "" }, { 10, "" }, { 11, "" }, { 12, "" }, { 13, "" }, { 14, "" } };
            // delay0ms is passed as 0.
            initData(typeof(ESameCodeDelay), (long)ESameCodeDelay.delay0ms);
        }
    }

    /// <summary>
    /// Number of labels a read must complete.
    /// </summary>
    [Serializable]
    public class CompleteMode : EnumerationType
    {
        /// <summary>
        /// oneLabel is 0, twoLabels is 1 and threeLabels is 2.
        /// </summary>
        public enum ECompleteMode : long
        {
            [XmlEnum(Name = "oneLabel")]
            oneLabel,
            [XmlEnum(Name = "twoLabels")]
            twoLabels,
            [XmlEnum(Name = "threeLabels")]
            threeLabels,
        }

        public CompleteMode()
            : this(null, default(ParameterRegisterInfo))
        {
        }

        public CompleteMode(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CompleteMode", register)
        {
            // Keys 0 to 2 match the three ECompleteMode members.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" }, { 2, "" } };
            initData(typeof(ECompleteMode), (long)ECompleteMode.oneLabel);
        }
    }

    /// <summary>
    /// Sends the code length ahead of the data.
    /// </summary>
    [Serializable]
    public class TransmitCodeLengthAsPrefix : BoolParameterType
    {
        /// <summary>
        /// These switches take only the lookup and register; unlike the enumeration types in this
        /// file, they have no parameterless constructor.
        /// </summary>
        public TransmitCodeLengthAsPrefix(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitCodeLengthAsPrefix", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            // Off by default, as are the other two switches in this file.
            initData(typeof(eBool), (long)eBool.False);
        }
    }

    /// <summary>
    /// Sends the code length with a leading zero.
    /// </summary>
    [Serializable]
    public class TransmitLengthFirstNull : BoolParameterType
    {
        public TransmitLengthFirstNull(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitLengthFirstNull", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }

    /// <summary>
    /// Sends the no-read string when nothing was read.
    /// </summary>
    [Serializable]
    public class NoReadStringEnabled : BoolParameterType
    {
        public NoReadStringEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "NoReadStringEnabled", register)
        {
            // Two keys, 0 and 1, as every switch here has.
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }
}
