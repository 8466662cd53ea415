/*
 * Holds the string keys for the Misc model: set IDs under the M:1 root and item names for UDP
 * output, beam selection and trace events. It also holds the texts "active", "inactive", "name"
 * and "ipAdress", which MiscModelValidator compares parameter values against.
 */
using System.Xml.Serialization;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.ModelDesc
{
    public static class MiscDescrModel
    {
        public const string Tag = "Misc";

        public const string IdRoot = "M:1";
        public const string IdUDPModASet = "M:1.UDPModASet:1";
        public const string IdDispModASet = "M:1.DispModASet:1";
        public const string IdTraceModASet = "M:1.TraceModASet:1";
        /// <summary>
        /// IdExtShockMon is the only ID here without a trailing instance number.
        /// </summary>
        public const string IdExtShockMon = "M:1.ExtShockMon";

        public const string UDPFormat = "UDPFormat";
        public const string UDPDestination = "UDPDestination";
        /// <summary>
        /// IPAddress and Name are values, not item names. CheckUDPDestination compares the
        /// UDPDestination value with them to choose between the IP check and the name check, so a
        /// value spelled any other way triggers neither.
        /// </summary>
        public const string IPAddress = "ipAdress";
        public const string Name = "name";
        public const string UDPDestIpSet = "UDPDestIpSet";
        public const string DestinationIP = "DestinationIP";
        public const string UDPDestNameSet = "UDPDestNameSet";
        public const string DestinationName = "DestinationName";
        public const string DestinationPort = "DestinationPort";
        public const string ScanStep = "ScanStep";
        public const string IncludeBeamValue = "IncludeBeamValue";
        public const string StartBeamIndex = "StartBeamIndex";
        public const string StopBeamIndex = "StopBeamIndex";
        public const string BeamStep = "BeamStep";
        public const string BeamValueType = "BeamValueType";
        public const string BeamValueTypeEnum = "BeamValueTypeEnum";
        /// <summary>
        /// The value's capitalization ("UDPDataConfig") differs from the constant name.
        /// </summary>
        public const string UdpDataConfig = "UDPDataConfig";

        public const string OnCondition = "OnCondition";
        public const string Orientation = "Orientation";
        



        public const string TraceEventOSSD = "TraceEventOSSD";
        public const string TraceEventPfVio = "TraceEventPfVio";
        public const string TraceEventWf1Vio = "TraceEventWf1Vio";
        public const string TraceEventWf2Vio = "TraceEventWf2Vio";
        public const string TraceEventFpSeq = "TraceEventFpSeq";
        /// <summary>
        /// The value writes "Fr" in mixed case, while the constant name uses "FR".
        /// </summary>
        public const string TraceEventFRChgOver = "TraceEventFrChgOver";
        public const string TraceEventFault = "TraceEventFault";

        public const string Active = "active";
        public const string Inactive = "inactive";
    }
}
