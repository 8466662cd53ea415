using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;

// ParameterTypeFactory creates these settings. The
// item names are the resource names the enumeration items look up; the device command codes of
// these settings are not known, so every value carries an empty command, which ProcessDownload
// skips (as Ean8Enabled does for its enable value).
namespace Alrotra.CR50.Parameter.RSS
{
    /// <summary>
    /// Enables RSS-14 decoding (register 1, byte 2).
    /// </summary>
    [Serializable]
    public class Rss14Enabled : BoolParameterType
    {
        public Rss14Enabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Rss14Enabled", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS-14 check digit.
    /// </summary>
    [Serializable]
    public class TransmitRss14CheckDigit : BoolParameterType
    {
        public TransmitRss14CheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRss14CheckDigit", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS-14 application id.
    /// </summary>
    [Serializable]
    public class TransmitRss14AppId : BoolParameterType
    {
        public TransmitRss14AppId(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRss14AppId", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Sends RSS-14 labels as EAN-128.
    /// </summary>
    [Serializable]
    public class Rss14Ean128Emulation : BoolParameterType
    {
        public Rss14Ean128Emulation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Rss14Ean128Emulation", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }

    /// <summary>
    /// Reads stacked RSS-14 labels.
    /// </summary>
    [Serializable]
    public class RssStandardStacked : BoolParameterType
    {
        public RssStandardStacked(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "RssStandardStacked", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }

    /// <summary>
    /// Enables RSS Limited decoding (register 1, byte 2).
    /// </summary>
    [Serializable]
    public class RssLimitedEnabled : BoolParameterType
    {
        public RssLimitedEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "RssLimitedEnabled", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS Limited check digit.
    /// </summary>
    [Serializable]
    public class TransmitRssLimitedCheckDigit : BoolParameterType
    {
        public TransmitRssLimitedCheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRssLimitedCheckDigit", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS Limited application id.
    /// </summary>
    [Serializable]
    public class TransmitRssLimitedAppId : BoolParameterType
    {
        public TransmitRssLimitedAppId(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRssLimitedAppId", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Enables RSS Expanded decoding (register 1, byte 2).
    /// </summary>
    [Serializable]
    public class RssExpandedEnabled : BoolParameterType
    {
        public RssExpandedEnabled(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "RssExpandedEnabled", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS Expanded check digit.
    /// </summary>
    [Serializable]
    public class TransmitRssExpandedCheckDigit : BoolParameterType
    {
        public TransmitRssExpandedCheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRssExpandedCheckDigit", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Transmits the RSS Expanded application id.
    /// </summary>
    [Serializable]
    public class TransmitRssExpandedAppId : BoolParameterType
    {
        public TransmitRssExpandedAppId(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmitRssExpandedAppId", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.True);
        }
    }

    /// <summary>
    /// Sends RSS Expanded labels as EAN-128.
    /// </summary>
    [Serializable]
    public class RssExpandedEan128Emulation : BoolParameterType
    {
        public RssExpandedEan128Emulation(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "RssExpandedEan128Emulation", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }

    /// <summary>
    /// Reads stacked RSS Expanded labels.
    /// </summary>
    [Serializable]
    public class RssExpandedStacked : BoolParameterType
    {
        public RssExpandedStacked(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "RssExpandedStacked", register)
        {
            commands = new Dictionary<long, string> { { 0, "" }, { 1, "" } };
            initData(typeof(eBool), (long)eBool.False);
        }
    }
}
