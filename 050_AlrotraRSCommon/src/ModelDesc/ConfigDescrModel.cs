/*
 * Holds the string keys for the Config parameter model: set IDs, item names and text values such
 * as "active". Set IDs are dotted paths of name:instance[index] segments starting at the R:1[1]
 * root, while item names are bare. Every member is a compile-time constant, so its value is copied
 * into the code that references it, and a change reaches that code only after it is rebuilt.
 */
using System.Xml.Serialization;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.ModelDesc
{
    public static class ConfigDescrModel
    {
        /// <summary>
        /// A short label that tells this model apart from the Comm, Misc, PnComm and PnIm classes,
        /// which each define their own Tag.
        /// </summary>
        public const string Tag = "Config";

        //ROOT
        public const string IdRoot = "R:1[1]";
        //
        public const string IdExtra = "R:1[1].Extra:1[1]"; 
        /// <summary>
        /// Each child ID repeats the full root prefix, so renaming the root means editing every ID
        /// that starts with it.
        /// </summary>
        public const string IdConstants = "R:1[1].Constants:1[1]";
        public const string IdGlobalConstants = "R:1[1].GlobalConstants:1[1]"; 

        //CFG
        public const string IdModSet = "R:1[1].CModAset:1[1]";
        /// <summary>
        /// Unlike the other IDs, this one stops right after the colon, with no instance or index,
        /// so it is a prefix rather than a complete set ID.
        /// </summary>
        public const string IdProtSet = "R:1[1].CModAset:1[1].ProtSet:";

        /// <summary>
        /// These lowercase texts are the same as the Active and Inactive values in the Misc and
        /// PnComm classes, and FRInactive below repeats Inactive.
        /// </summary>
        public const string Inactive = "inactive";
        public const string Active = "active";

        /// <summary>
        /// These are item names for descriptive and identity entries, and unlike the IDs above they
        /// carry no path or instance.
        /// </summary>
        public const string ConfigName = "ConfigName";
        public const string ConfigDesc = "ConfigDesc";
        public const string MachineId = "MachineId";
        public const string DevType = "DevType";
        public const string RespPers ="RespPers";

        #region ProtMod

        public const string ProtMod = "ProtMod";
        /// <summary>
        /// Single1KB, Single10KB and Single1KB10FP are distinct values, so telling them apart needs
        /// a whole-value comparison: a prefix test for "Single1KB" would also match
        /// "Single1KB10FP".
        /// </summary>
        public const string Single1KB = "Single1KB";
        //added to be able to distinguish subvariants between Single1KB and Single10KB
        public const string Single10KB = "Single10KB";
        public const string Single1KB10FP = "Single1KB10FP";
        public const string Dual = "Dual";
        //introduced with RXS2.1 and cannot be selected in DeviceConfigurator
        public const string DualCFP1KB = "DualCFP1KB";
        /// <summary>
        /// DualCFP1KB_PFA begins with the text of DualCFP1KB, so the same whole-value rule applies
        /// to the Dual variants.
        /// </summary>
        public const string DualCFP5KB = "DualCFP5KB";
        //introduced with lidarscan (maybe SafetyProfiles)
        public const string DualCFP1KB_PFA = "DualCFP1KB_PFA";

        #endregion

        #region ProtMod->StopSet

        //STOP SET and RAMP SET are essentially the same, indeed. But the protective stop set is dependant
        //on some restart logic context. This is why the detection of a set outside of the protective field 
        //is different...

        public const string StopSet = "StopSet";

        //STOP 1 MOD
        public const string StopMod = "StopMod";
        public const string Stop1Set = "Stop1Set";
        public const string Stop1Dly = "Stop1Dly";

        #region EDM

        //EDM MOD
        public const string EDMset1 = "EDMset1";
        public const string EDMset2 = "EDMset2";
        public const string EDM = "EDM";
        /// <summary>
        /// The value begins with a lowercase letter, unlike the constant name, so the exact text
        /// "stdEDM" has to be used when matching.
        /// </summary>
        public const string StdEDM = "stdEDM";

        #endregion

        public const string OssdEnable = "OssdEnable";
       
        #endregion

        public const string ProtSet = "ProtSet";
        public const string ProtDesc = "ProtDesc";

        #region BankMod ==> fieldset

        //BANK MOD
        public const string Bank = "Bank";
        public const string BankDesc = "BankDesc";
        /// <summary>
        /// BankMod and BankModA differ only by a trailing A, as do SigMod/SigModA, FPMod/FPModA and
        /// ReflMod/ReflModA, so lookups must use the full text.
        /// </summary>
        public const string BankMod = "BankMod";
        public const string BankModA = "BankModA";
        /// <summary>
        /// BankUsage, IsFieldSet and Rsl400SaveDzCont are the only non-string members of this
        /// class. This one is true, and the other two are false.
        /// </summary>
        public const bool BankUsage = true;


        #region START MOD

        public const string StartMod = "StartMod";
        /// <summary>
        /// AutoStartAutoRest is a prefix of AutoStartAutoRestResetButton further down, so prefix
        /// matching cannot tell the two apart.
        /// </summary>
        public const string AutoStartAutoRest = "AutoStartAutoRest";
        public const string AutoStartSet = "AutoStartSet";
        public const string AutoRestTimePF = "AutoRestTimePF";
        #endregion

        #region SIG MOD

        /// <summary>
        /// The suffix is spelled "Aset" here, in FPInputModAset, FPSeqModAset and in CModAset
        /// inside IdModSet. OutpModASet and ReflModASet spell it "ASet", so the text must be copied
        /// exactly.
        /// </summary>
        public const string SigModAset = "SigModAset";
        public const string SigMod = "SigMod";
        public const string SigModA = "SigModA";
        public const string SigSource = "SigSource";

        public const string Port = "Port";
        //"FR-"+n FieldRejector
        public const string FPSig = "FPSig";
        public const string FPnr = "FPnr";
        public const string ProtAreaSig = "ProtAreaSig";
        public const string WarnAreaSig = "WarnAreaSig";

        public const string Angles = "Angles";
        public const string Start = "Start";
        public const string Stop = "Stop";

        #endregion

        #region FPIN MOD ==> part of the fieldset

        /// <summary>
        /// Both flags are false, and their region holds item names for field pairs and switching.
        /// </summary>
        public const bool IsFieldSet = false;
        public const bool Rsl400SaveDzCont = false;

        public const string RespTim = "RespTim";
        public const string Resol = "Resol";


        public const string MaxRelVelocity = "MaxRelVelocity";

        public const string FieldPairType = "FieldPairType";
        public const string WarnAsProtfield = "WarnAsProtfield";
        //"FR-"+n field rejection parameter                
        public const string FP = "FP";
        public const string FPDesc = "FPDesc";
            
        //FPIN MOD 
        public const string FPInputModSet = "FPInputModSet";
        public const string FPInputMod = "FPInputMod";
        public const string FPInputModAset = "FPInputModAset";

        public const string FPSwitchMod = "FPSwitchMod";

        public const string FP5Sel = "FP5Sel";

        public const string FPSwitchTim = "FPSwitchTim";

        //FPMON MOD
        public const string FPMonMod = "FPMonMod";

        //FPEN MOD
        public const string FPEnaMod = "FPEnaMod";
        
        #region FCT MOD
        //FCT MOD
        public const string FPMod = "FPMod";
        public const string FPModA = "FPModA";

        #region DZ CONT

        //DZ MOD
        public const string DZMod = "DZMod";

        //Dynamic Zone Continuation - Restart Continuation
        public const string DZSet = "DZSet";
        public const string DZCont = "DZCont";

        //Warn Zone Continuation - Restart Continuation
        public const string WFCont = "WFCont";

        //Protezcted Zone Continuation - Restart Continuation
        public const string PFCont = "PFCont";

        //WZ MOD
        public const string WFSet = "WFSet";
        //PZ MOD
        public const string PFSet = "PFSet";
        #endregion  

        #endregion

        #region FPSEQ MOD
        //FPSEQ MOD               
        public const string FPSeqMod = "FPSeqMod";
        public const string FPSeqModAset = "FPSeqModAset";

        public const string FPFollowers = "FPFollowers";
        //"FR-"+n ==> FieldReject etc
        public const string FRFollowers = "FRFollowers";
        #endregion

        #region FROUT MOD
        //Fieldpairoutput
        //"FR-"+n field rejection parameter
        #endregion
       
        #endregion

       
        #region EA CONST ==> part of the fieldset

        public const string Const = "Const";
        public const string MaxRange = "MaxRange";
        public const string Signal = "Signal";
        public const string MELD = "MELD";
        /// <summary>
        /// A1 to A4 differ from EA1 to EA4 only by the leading E.
        /// </summary>
        public const string A1 = "A1";
        public const string A2 = "A2";
        public const string A3 = "A3";
        public const string A4 = "A4";
        //210290
        public const string EA1 = "EA1";
        /// <summary>
        /// EAFormat below produces the same text from a number: string.Format(EAFormat, 3) gives
        /// "EA3". The fixed EA constants and the format therefore have to keep the same spelling.
        /// </summary>
        public const string EA2 = "EA2";
        public const string EA3 = "EA3";
        public const string EA4 = "EA4";
        public const string EA5 = "EA5";
        public const string EA6 = "EA6";
        public const string EA7 = "EA7";
        public const string EA8 = "EA8";
        //
        public const string EAFormat = "EA{0}";

        #endregion

        #region OUTP MOD
        //OUTP MOD
        public const string OutpModASet = "OutpModASet";
        public const string WinManiMod = "WinManiMod";
        #endregion

        #region FR

        //FR RESPONSE TIME                
        public const string FRInputModSet = "FRInputModSet:1[1]";
        public const string FRInputMod = "FRInputMod";
        /// <summary>
        /// This has the same value as Inactive above.
        /// </summary>
        public const string FRInactive = "inactive";
        //return of FRInputMod
        public const string FROneSel = "FR1Sel";
        /// <summary>
        /// FROneSel's value "FR1Sel" follows a different pattern from FRTwoSel to FRSixSel. Those
        /// values are "FRInputMod" followed by a count and "EAs", for example FRThreeSel is
        /// "FRInputMod3EAs", so matching must use these values and not the constant names.
        /// </summary>
        public const string FRTwoSel = "FRInputMod2EAs";
        public const string FRThreeSel = "FRInputMod3EAs";
        public const string FRFourSel = "FRInputMod4EAs";
        public const string FRFiveSel = "FRInputMod5EAs";
        public const string FRSixSel = "FRInputMod6EAs";
        #endregion

        #region Misc

        /// PN#M000452 START/RESTART - Request Settings
        public const string StartLockAutoRest = "StartLockAutoRest";
        public const string StartLockRestLock = "StartLockRestLock";
        /// PN#M000453 Start/Restart-Settings
        public const string AutoStartAutoRestResetButton = "AutoStartAutoRestResetButton";
        //reflectors
        public const string ReflMod = "ReflMod";
        public const string ReflModASet = "ReflModASet";
        
        public const string ReflModA = "ReflModA";
        public const string ReflArea = "ReflArea";
        public const string ReflAreaSet = "ReflAreaSet";
        public const string ModA = "ModA";
        public const string ReflAreaStartAngle = "ReflAreaStartAngle";
        public const string ReflAreaStopAngle = "ReflAreaStopAngle";
        public const string ReflAreaMinDist = "ReflAreaMinDist";
        public const string ReflAreaMaxDist = "ReflAreaMaxDist";
        public const string ReflAreaCov = "ReflAreaCov";
        //User Field Extension
        public const string ProtFieldRadiusMax = "ProtFieldRadiusMax";
        public const string WarnFieldRadiusMax = "WarnFieldRadiusMax";
        public const string ProtFieldRadiusMin = "ProtFieldRadiusMin";
        //
        public const string SystemMeasurementError = "SystemMeasurementError";

        #region SCM
        //****************************************************************************
        //WORKING WITH CONTOURS

        public const string SystemMeasurementExtError = "SystemMeasurementExtError";
        /// <summary>
        /// Both names extend SystemMeasurementError, which is declared just above this region.
        /// </summary>
        public const string SystemMeasurementExtRadius = "SystemMeasurementExtRadius";
        public const string MeasurementContourOffset = "MeasurementContourOffset";

        #endregion
    

        #endregion

        #endregion
    }
}
