using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Parameter identifiers of the RS4 domain misc model
    /// </summary>
    public static class MiscDescrModel
    {
        /// <summary>
        /// tag for environment XML configuration file, for parameter identification
        /// </summary>
        public const string Tag = "Misc";

        /// <summary>
        /// The root parameter sit instance 1
        /// </summary>
        public const string IdRoot = "M:1";

        /// <summary>
        /// The udp-configuration set
        /// </summary>
        public const string IdUDPModASet = "M:1.UDPModASet:1";

        /// <summary>
        /// The disaply set
        /// </summary>
        public const string IdDispModASet = "M:1.DispModASet:1";

        /// <summary>
        /// The trace set
        /// </summary>
        public const string IdTraceModASet = "M:1.TraceModASet:1";

        /// <summary>
        /// The command for udp data sending
        /// </summary>
        public const string UDPFormat = "UDPFormat";

        /// <summary>
        /// The destination type for udp data sending
        /// </summary>
        public const string UDPDestination = "UDPDestination";

        /// <summary>
        /// The destination type ip address
        /// </summary>
        public const string IPAddress = "ipAdress";

        /// <summary>
        /// The destination type network name
        /// </summary>
        public const string Name = "name";

        /// <summary>
        /// The ip address set id of destination
        /// </summary>
        public const string UDPDestIpSet = "UDPDestIpSet";

        /// <summary>
        /// The destination ip
        /// </summary>
        public const string DestinationIP = "DestinationIP";

        /// <summary>
        /// The nme address set id of name address
        /// </summary>
        public const string UDPDestNameSet = "UDPDestNameSet";

        /// <summary>
        /// The name address
        /// </summary>
        public const string DestinationName = "DestinationName";

        /// <summary>
        /// The udp destination port
        /// </summary>
        public const string DestinationPort = "DestinationPort";

        /// <summary>
        /// The scan step for udp performance istics
        /// </summary>
        public const string ScanStep = "ScanStep";

        /// <summary>
        /// include beam value
        /// </summary>
        public const string IncludeBeamValue = "IncludeBeamValue";

        /// <summary>
        /// start index for beam value teleframe (udp performance istic)
        /// </summary>
        public const string StartBeamIndex = "StartBeamIndex";

        /// <summary>
        /// start index for beam value 
        /// </summary>
        public const string StopBeamIndex = "StopBeamIndex";

        /// <summary>
        /// udp peformance istic beam step
        /// </summary>
        public const string BeamStep = "BeamStep";

        /// <summary>
        /// udp peformance istic beam value
        /// </summary>
        public const string BeamValueType = "BeamValueType";

        /// <summary>
        /// udp peformance istic beam value
        /// </summary>
        public const string BeamValueTypeEnum = "BeamValueTypeEnum";

        /// <summary>
        /// udp peformance istic beam value
        /// </summary>
        public const string UdpDataConfig = "UDPDataConfig";

        /// <summary>
        /// The parameter on condition for execute command
        /// </summary>
        public const string OnCondition = "OnCondition";

        /// <summary>
        /// The orientation visualization mode
        /// </summary>
        public const string Orientation = "Orientation";

        /// <summary>
        /// trace event - output signal switching devicesswitch-off
        /// </summary>
        public const string TraceEventOSSD = "TraceEventOSSD";

        /// <summary>
        /// trace event - protection fields violation 
        /// </summary>
        public const string TraceEventPfVio = "TraceEventPfVio";

        /// <summary>
        /// trace event - warning field violation 
        /// </summary>
        public const string TraceEventWfVio = "TraceEventWfVio";

        /// <summary>
        /// trace event - field pair sequence
        /// </summary>
        public const string TraceEventFpSeq = "TraceEventFpSeq";

        /// <summary>
        /// trace event - internal faults
        /// </summary>
        public const string TraceEventFault = "TraceEventFault";

        /// <summary>
        /// Setting the value of intCount to 1
        /// </summary>
        public const string Active = "active";

        /// <summary>
        /// Setting the value of intCount to 0
        /// </summary>
        public const string Inactive = "inactive";
    }
}
