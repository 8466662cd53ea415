/*
 * Plain data holders for the event log report: a signal name with a visibility flag, time-stamped
 * lists of integer signal values, an XML-serializable pair of reference timestamp and scan number,
 * and a bundle of raw event log telegram bytes with that reference and hour counter data. A
 * two-item generic Tuple is declared in this namespace, so Tuple in these types resolves to it and
 * not to System.Tuple.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Telnelin.Services;
using log4net;
using Telnelin.UIControlLibrary;
using Alrotra.Telegrams.RS.Pluto;
using Telnelin.Documentation;
using Alrotra.Telegrams.RS.Common.Ident;
using System.Xml;

namespace Alrotra.PlutoUI.Diagnosis
{
    public class EventSignal
    {
        public String SignalName { get; set; }
        public bool Visible { get; set; }

        public EventSignal(String signalName, bool visible)
        {
            this.SignalName = signalName;
            this.Visible = visible;
        }
    }

    public class FilteredSignals
    {
        /// <summary>
        /// The list is set once in the constructor, but its contents stay mutable.
        /// </summary>
        public List<Tuple<DateTime, List<int>>> SignalSnapshots { get; }

        public FilteredSignals(List<Tuple<DateTime, List<int>>> signalSnapshots)
        {
            this.SignalSnapshots = signalSnapshots;
        }
    }

    public class SignalsDataForGivenDatetime
    {
        public Dictionary<DateTime, List<int>> SignalSnapshots { get; set; }

        public SignalsDataForGivenDatetime(Dictionary<DateTime, List<int>> signalSnapshots)
        {
            this.SignalSnapshots = signalSnapshots;
        }

        /// <summary>
        /// Merges by key: an existing timestamp's list is replaced and new timestamps are added,
        /// e.g. adding {t1:[3]} to {t1:[1,2]} leaves {t1:[3]}.
        /// </summary>
        public void Add(Dictionary<DateTime, List<int>> newSignalSnapshots)
        {
            newSignalSnapshots.ToList().ForEach(x => 
            {
                this.SignalSnapshots[x.Key] = x.Value;
            });
        }
    }

    [XmlRoot(ElementName = "ReferenceDateTimeScanNo")]
    public class ReferenceDateTimeScanNo
    {
        /// <summary>
        /// use named elements so that the deserializer does not complain
        /// </summary>
        [XmlElement(ElementName = "ReferenceDateTime")]
        public DateTime ReferenceTimeStamp { get; set; }
        /// <summary>
        /// The element names set here control the XML tags, independent of the property names.
        /// </summary>
        [XmlElement(ElementName = "ReferenceScanNo")]
        public uint ReferenceScanNo { get; set; }

        public ReferenceDateTimeScanNo(DateTime referenceDateTime, uint referenceScanNumber)
        {
            this.ReferenceTimeStamp = referenceDateTime;
            this.ReferenceScanNo = referenceScanNumber;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object before it fills
        /// the properties.
        /// </summary>
        public ReferenceDateTimeScanNo()
        {
        }
    }

    public class EventLogData
    {
        /// <summary>
        /// Raw event log telegram bytes, kept next to the reference time and scan number they
        /// belong to.
        /// </summary>
        public byte[] EventLogTelegramData { get; set; }

        public ReferenceDateTimeScanNo ReferenceDateTimeScanNo { get; set; } 

        public TeleHourCounterRes.XmlDataContent HourCounterData { get; set; }

        public EventLogData(byte[] eventLogTelegramData, ReferenceDateTimeScanNo referenceDateTimeScanNo, TeleHourCounterRes.XmlDataContent hourCounterData)
        {
            this.EventLogTelegramData = eventLogTelegramData;
            this.ReferenceDateTimeScanNo = referenceDateTimeScanNo;
            this.HourCounterData = hourCounterData;
        }
    }

    public class Tuple<T1, T2>
    {
        public T1 FirstItem { get; }
        public T2 SecondItem { get; }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create pairs, and both
        /// items are fixed after construction.
        /// </summary>
        internal Tuple(T1 firstItem, T2 secondItem)
        {
            this.FirstItem = firstItem;
            this.SecondItem = secondItem;
        }
    }
}
