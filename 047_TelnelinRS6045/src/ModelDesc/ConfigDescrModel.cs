using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Parameter identifiers of the RS4 domain configuration model
    /// </summary>
    public static class ConfigDescrModel
    {
        /// <summary>
        /// tag for environment XML configuration file, for parameter identification
        /// </summary>
        public const string Tag = "Config";

        /// <summary>
        /// The root parameter sit instance 1
        /// </summary>
        public const string IdRoot = "R:1[1]";

        /// <summary>
        /// The extra set
        /// </summary>
        public const string IdExtra = "R:1[1].Extra:1[1]";

        /// <summary>
        /// The constants set
        /// </summary>
        public const string IdConstants = "R:1[1].Constants:1[1]";

        /// <summary>
        /// The global constants set
        /// </summary>
        public const string IdGlobalConstants = "R:1[1].GlobalConstants:1[1]";

        /// <summary>
        /// The mod set instance 1
        /// </summary>
        public const string IdModSet = "R:1[1].CModAset:1[1]";

        /// <summary>
        /// The protsec module sets
        /// </summary>
        public const string IdProtSet = "R:1[1].CModAset:1[1].ProtSet:";

        /// <summary>
        /// Setting parameter to a value of 0
        /// </summary>
        public const string Inactive = "inactive";

        /// <summary>
        /// Setting parameter to a value of 1
        /// </summary>
        public const string Active = "active";

        /// <summary>
        /// The name of the configuration
        /// </summary>
        public const string ConfigName = "ConfigName";

        /// <summary>
        /// The description of the configuration
        /// </summary>
        public const string ConfigDesc = "ConfigDesc";

        /// <summary>
        /// The machine id
        /// </summary>
        public const string MachineId = "MachineId";

        /// <summary>
        /// The responsible person
        /// </summary>
        public const string RespPers = "RespPers";

        /// <summary>
        /// The protection mod parameter
        /// </summary>
        public const string ProtMod = "ProtMod";

        /// <summary>
        /// Setting the value of ProtMod to 0
        /// </summary>
        public const string Single1KB = "Single1KB";

        /// <summary>
        /// Setting the value of ProtMod to 1
        /// </summary>
        public const string Single10KB = "Single10KB";

        /// <summary>
        /// Setting the value of ProtMod to 10
        /// </summary>
        public const string Dual = "Dual";

        /// <summary>
        /// Setting the value of ProtMod to 13
        /// </summary>
        public const string DualCFP1KB = "DualCFP1KB";

        /// <summary>
        /// Setting the value of ProtMod to 3
        /// </summary>
        public const string DualCFP5KB = "DualCFP5KB";

        /// <summary>
        /// Setting the value of ProtMod to 20
        /// </summary>
        public const string DualCFP1KB_PFA = "DualCFP1KB_PFA";

        /// <summary>
        /// The stop set
        /// </summary>
        public const string StopSet = "StopSet";

        /// <summary>
        /// The stop mod parameter
        /// </summary>
        public const string StopMod = "StopMod";

        /// <summary>
        /// The stop response set
        /// </summary>
        public const string Stop1Set = "Stop1Set";

        /// <summary>
        /// The stop response time
        /// </summary>
        public const string Stop1Dly = "Stop1Dly";

        /// <summary>
        /// The edm set
        /// </summary>
        public const string EDMset1 = "EDMset1";

        /// <summary>
        /// The edm set
        /// </summary>
        public const string EDMset2 = "EDMset2";

        /// <summary>
        /// The edm enable parameter
        /// </summary>
        public const string EDM = "EDM";

        /// <summary>
        /// The edm type parameter
        /// </summary>
        public const string StdEDM = "stdEDM";

        /// <summary>
        /// The ossd enable paramater
        /// </summary>
        public const string OssdEnable = "OssdEnable";

        /// <summary>
        /// The protection set
        /// </summary>
        public const string ProtSet = "ProtSet";

        /// <summary>
        /// The protection set description
        /// </summary>
        public const string ProtDesc = "ProtDesc";

        /// <summary>
        /// The bank set
        /// </summary>
        public const string Bank = "Bank";

        /// <summary>
        /// The bank event-data
        /// </summary>
        public const string BankDesc = "BankDesc";

        /// <summary>
        /// The bank mod parameter
        /// </summary>
        public const string BankMod = "BankMod";

        /// <summary>
        /// The bank mod active set
        /// </summary>
        public const string BankModA = "BankModA";

        /// <summary>
        /// The bank start mode parameter
        /// </summary>
        public const string StartMod = "StartMod";

        /// <summary>
        /// Setting the value of StartMod to 0
        /// </summary>
        public const string AutoStartAutoRest = "AutoStartAutoRest";

        /// <summary>
        /// The bank start set parameter 
        /// </summary>
        public const string AutoStartSet = "AutoStartSet";

        /// <summary>
        /// The bank auto restart time parameter
        /// </summary>
        public const string AutoRestTimePF = "AutoRestTimePF";

        /// <summary>
        /// The protection set channel set
        /// </summary>
        public const string SigModAset = "SigModAset";

        /// <summary>
        /// The protection set channel signal processing module
        /// </summary>
        public const string SigMod = "SigMod";

        /// <summary>
        /// The protection set channel active set
        /// </summary>
        public const string SigModA = "SigModA";

        /// <summary>
        /// The protection set channel source parameter
        /// </summary>
        public const string SigSource = "SigSource";

        /// <summary>
        /// Setting the source of the channel to 0
        /// </summary>
        public const string Port = "Port";

        /// <summary>
        /// Setting the source of the channel to 128
        /// </summary>
        public const string FPSig = "FPSig";

        /// <summary>
        /// The activation number parameter of the channel
        /// </summary>
        public const string FPnr = "FPnr";

        /// <summary>
        /// Setting the source of the channel to 151
        /// </summary>
        public const string ProtAreaSig = "ProtAreaSig";

        /// <summary>
        /// Setting the source of the channel to 151
        /// </summary>
        public const string WarnAreaSig = "WarnAreaSig";

        /// <summary>
        /// The angle set
        /// </summary>
        public const string Angles = "Angles";

        /// <summary>
        /// The activation angle for the channel
        /// </summary>
        public const string Start = "Start";

        /// <summary>
        /// The deactivation angle for the channel
        /// </summary>
        public const string Stop = "Stop";

        /// <summary>
        /// The field pair input set
        /// </summary>
        public const string FPInputModSet = "FPInputModSet";

        /// <summary>
        /// The field pair signal processing module
        /// </summary>
        public const string FPInputMod = "FPInputMod";

        /// <summary>
        /// The active set of the field pair signal processing module
        /// </summary>
        public const string FPInputModAset = "FPInputModAset";

        /// <summary>
        /// The switch module of the field pair
        /// </summary>
        public const string FPSwitchMod = "FPSwitchMod";

        /// <summary>
        /// Signal source of switch or rpm sensor signal
        /// </summary>
        public const string FP5Sel = "FP5Sel";

        /// <summary>
        /// The switch impulse generation time
        /// </summary>
        public const string FPSwitchTim = "FPSwitchTim";

        /// <summary>
        /// The response time of the field pair
        /// </summary>
        public const string RespTim = "RespTim";

        /// <summary>
        /// The resolution of the field pair
        /// </summary>
        public const string Resol = "Resol";

        /// <summary>
        /// The maximum velocity of the track when entering the field pair
        /// </summary>
        public const string MaxRelVelocity = "MaxRelVelocity";

        /// <summary>
        /// the type of the field pair
        /// </summary>
        public const string FieldPairType = "FieldPairType";

        /// <summary>
        /// the control parameter for warning field pairs
        /// </summary>
        public const string WarnAsProtfield = "WarnAsProtfield";

        /// <summary>
        /// The field pair set
        /// </summary>
        public const string FP = "FP";

        /// <summary>
        /// The field pair description
        /// </summary>
        public const string FPDesc = "FPDesc";

        /// <summary>
        /// The field pair supervision type parameter
        /// </summary>
        public const string FPMonMod = "FPMonMod";

        /// <summary>
        /// The field pair activation logic parameter
        /// </summary>
        public const string FPEnaMod = "FPEnaMod";

        /// <summary>
        /// The field pair pushbutton module
        /// </summary>
        public const string FPMod = "FPMod";

        /// <summary>
        /// The active set of the field pair pushbutton module
        /// </summary>
        public const string FPModA = "FPModA";

        /// <summary>
        /// Setting the pushbutton monitoring to 0
        /// </summary>
        public const string WFCont = "WFCont";

        /// <summary>
        /// Setting pushbutton monitoring to 1
        /// </summary>
        public const string PFCont = "PFCont";

        /// <summary>
        /// The field pair sequence module
        /// </summary>
        public const string FPSeqMod = "FPSeqMod";

        /// <summary>
        /// The active set of the field pair sequence module
        /// </summary>
        public const string FPSeqModAset = "FPSeqModAset";

        /// <summary>
        /// The following field pairs
        /// </summary>
        public const string FPFollowers = "FPFollowers";

        /// <summary>
        /// The constants set
        /// </summary>
        public const string Const = "Const";

        /// <summary>
        /// The maximum range parameter
        /// </summary>
        public const string MaxRange = "MaxRange";

        /// <summary>
        /// The signal quality parameter
        /// </summary>
        public const string Signal = "Signal";

        /// <summary>
        /// The MELD parameter
        /// </summary>
        public const string MELD = "MELD";

        /// <summary>
        /// The replacement value of beam 1
        /// </summary>
        public const string A1 = "A1";

        /// <summary>
        /// The replacement value of beam 2
        /// </summary>
        public const string A2 = "A2";

        /// <summary>
        /// The replacement value of beam 3
        /// </summary>
        public const string A3 = "A3";

        /// <summary>
        /// The replacement value of beam 4
        /// </summary>
        public const string A4 = "A4";

        /// <summary>
        /// The enhanced replacement value of beam 1
        /// </summary>
        public const string EA1 = "EA1";

        /// <summary>
        /// The enhanced replacement value of beam 2
        /// </summary>
        public const string EA2 = "EA2";

        /// <summary>
        /// The enhanced replacement value of beam 3
        /// </summary>
        public const string EA3 = "EA3";

        /// <summary>
        /// The enhanced replacement value of beam 4
        /// </summary>
        public const string EA4 = "EA4";

        /// <summary>
        /// The scan outfield set
        /// </summary>
        public const string OutpModASet = "OutpModASet";

        /// <summary>
        /// The window masking set
        /// </summary>
        public const string WinManiMod = "WinManiMod";

        /// <summary>
        /// The reflector module
        /// </summary>
        public const string ReflMod = "ReflMod";

        /// <summary>
        /// The active module set of the reflector module
        /// </summary>
        public const string ReflModASet = "ReflModASet";

        /// <summary>
        /// The active module of the reflector module
        /// </summary>
        public const string ReflModA = "ReflModA";

        /// <summary>
        /// Identifier of the reflector area parameter.
        /// </summary>
        public const string ReflArea = "ReflArea";

        /// <summary>
        /// The selected reflector area set
        /// </summary>
        public const string ReflAreaSet = "ReflAreaSet";

        /// <summary>
        /// Identifier of the active module parameter.
        /// </summary>
        public const string ModA = "ModA";

        /// <summary>
        /// The start angle of the reflector are
        /// </summary>
        public const string ReflAreaStartAngle = "ReflAreaStartAngle";

        /// <summary>
        /// The stop angle of the reflector are
        /// </summary>
        public const string ReflAreaStopAngle = "ReflAreaStopAngle";

        /// <summary>
        /// The minimum distance of the reflector area
        /// </summary>
        public const string ReflAreaMinDist = "ReflAreaMinDist";

        /// <summary>
        /// The maximum distance of the reflector area
        /// </summary>
        public const string ReflAreaMaxDist = "ReflAreaMaxDist";

        /// <summary>
        /// The coverage of the reflector area
        /// </summary>
        public const string ReflAreaCov = "ReflAreaCov";

        /// <summary>
        /// Identifier of the maximum protection field radius parameter.
        /// </summary>
        public const string ProtFieldRadiusMax = "ProtFieldRadiusMax";

        /// <summary>
        /// Identifier of the maximum warning field radius parameter.
        /// </summary>
        public const string WarnFieldRadiusMax = "WarnFieldRadiusMax";

        /// <summary>
        /// The minimum radius of the protection field
        /// </summary>
        public const string ProtFieldRadiusMin = "ProtFieldRadiusMin";

        /// <summary>
        /// The maximum measurement error of the protection field
        /// </summary>
        public const string SystemMeasurementError = "SystemMeasurementError";

        /// <summary>
        /// The extended maximum measurement error of the protection field
        /// </summary>
        public const string SystemMeasurementExtError = "SystemMeasurementExtError";

        /// <summary>
        /// The maximum radius where the extended measurement error is valid
        /// </summary>
        public const string SystemMeasurementExtRadius = "SystemMeasurementExtRadius";

        /// <summary>
        /// Identifier of the measurement contour offset parameter.
        /// </summary>
        public const string MeasurementContourOffset = "MeasurementContourOffset";
    }
}
