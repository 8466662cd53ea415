/*
 * Checks a loaded configuration model for cross-parameter inconsistencies and returns them as
 * localized messages. Validate() confirms that a model with a root parameter set exists, prepares
 * the field and signal helpers, and hands the root set to the base class's ExploreParameterSet.
 * The overridden Validate(param, parentSet) then picks a check by the parameter's item name, and
 * each check appends to the shared m_result list. Several public static helpers, such as
 * IsSwitchModFP5SelPermitted, IsFPEnaModSigSourceAvailable and ProtSetSupportsStartButton, read
 * the model through an IModelDataService alone, so they can run without a validator instance.
 */
using System.Collections.Generic;
using System.Linq;
using Telnelin.Common.Utils;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using TELNELIN6045 = Telnelin.RS6045.Properties.Resources;
using Alrotra.RS.Common.ModelDesc;

namespace Telnelin.RS6045.ModelDesc {

    /// <summary>
    /// Collects messages in the base class's m_result list; each message is a localized string
    /// built from a resource key and the names of the parameters involved.
    /// </summary>
    public class ConfigModelValidator : ModelValidatorBase {

        /// <summary>
        /// Source of the parameter container and of every lookup by raw path; when it is null,
        /// Validate() reports the configuration as invalid and runs no checks.
        /// </summary>
        IModelDataService m_configService = null;
        CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Created on the first Validate() call that finds a usable model, then reused by later
        /// calls.
        /// </summary>
        EASignalValidator m_eaSignalValidator;
        /// <summary>
        /// Like the signal validator, built lazily in Validate(); the PFCont and WFCont checks do
        /// nothing while it is still null.
        /// </summary>
        Alrotra.RS.Common.ModelDesc.FieldValidator m_fieldValidator;
        /// <summary>
        /// Signal sources that use EA outputs, refreshed at the start of every Validate() run
        /// before the model is explored, so CheckOutpModSignal always sees the current state for
        /// the EA3 and EA4 scopes.
        /// </summary>
        IParameter[] m_sigSrcUsingEA;

        FieldAccessProfile m_fieldAccessProfile;
        /// <summary>
        /// Static, so the static GetNumberOfEnabledFieldRecords can read BankUsage and the FR
        /// names; each constructor call overwrites it for every instance.
        /// </summary>
        static ParameterAccessProfile m_parameterAccessProfile;

        /// <summary>
        /// Only stores the dependencies; the helper validators need a loaded model and are
        /// therefore created in Validate().
        /// </summary>
        public ConfigModelValidator(IModelDataService configService, CultureSwitcher cultureSwitcher, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile) {
            m_configService = configService;
            m_cultureSwitcher = cultureSwitcher;
            m_fieldAccessProfile = fieldAccessProfile;
            m_parameterAccessProfile = parameterAccessProfile;
        }

        public string[] Validate() {

            // The message list is cleared first, so calling Validate() again reports only the
            // current state and does not add to earlier results.
            m_result.Clear();

            // All four conditions are checked in order from left to right, so the container is
            // never dereferenced when the service or container is null and no model is loaded.
            if ((m_configService != null) &&
                (m_configService.ParamContainer != null) &&
                (m_configService.ParamContainer.HasModel()) &&
                (m_configService.ParamContainer.GetRootParameterSet() != null)) {

                if (m_fieldValidator == null) {
                    m_fieldValidator = new Alrotra.RS.Common.ModelDesc.FieldValidator(m_configService, m_cultureSwitcher, m_fieldAccessProfile);
                }

                if (m_eaSignalValidator == null) {
                    m_eaSignalValidator = new EASignalValidator(m_configService, m_parameterAccessProfile);
                }
                // Must come before ExploreParameterSet, because the signal checks reached during
                // the walk read m_sigSrcUsingEA.
                m_sigSrcUsingEA = m_eaSignalValidator.GetSigSrcUsingEA();

                ExploreParameterSet(m_configService.ParamContainer.GetRootParameterSet());

            } else {
                // When any precondition fails, this single message is the whole result and no
                // parameter is examined.
                m_result.Add(TELNELIN6045.ResourceManager.GetString("MsgConfigurationInvalid", m_cultureSwitcher.Language));
            }
            return m_result.ToArray();
        }

        /// <summary>
        /// Override reached through the base class rather than called directly here; it matches the
        /// parameter's item name, and some cases also require a given scope in its path, where
        /// GetInstance returns 0 or more.
        /// </summary>
        protected override void Validate(IParameter param, IParameterSet parentSet) {

            switch (param.ID.Item) {
                case "ProtMod":
                    // The bank comparison only applies when the access profile uses banks.
                    if (m_parameterAccessProfile.BankUsage) {
                        CheckCommonBankSets(param, parentSet);
                    }
                    break;
                case "StartMod":
                    CheckStartMod(param, parentSet);
                    break;
                case "FPSwitchMod":
                    CheckFPSwitchMod(param, parentSet);
                    break;
                case "FPnr":
                    CheckSignalFieldPairActivation(param, parentSet);
                    break;
                case "Start":
                    // A parameter named Start is checked only when its path lies inside a
                    // SigModAset.
                    if (param.ID.Path.GetInstance("SigModAset") >= 0) {
                        CheckSigModAngleSequenz(param, parentSet);
                    }
                    break;
                case "Port":
                    // Port parameters are checked only when they lie under a SigSource set.
                    if (param.ID.Path.GetInstance("SigSource") >= 0) {
                        CheckFPEnaModSigSource(param, parentSet);
                    }
                    break;
                case "FPFollowers":
                    CheckAllFPFollowers(param, parentSet);
                    break;
                case "ReflAreaStartAngle":
                    CheckReflSigAngleSequenz(param, parentSet);
                    break;
                case "ReflAreaMinDist":
                    CheckReflSegDistanceSequenz(param, parentSet);
                    break;
                case "Signal":
                    // Signal parameters are checked only inside an OutpModASet, which excludes
                    // other sets that use the same item name.
                    if (param.ID.Path.GetInstance("OutpModASet") >= 0) {
                        CheckOutpModSignal(param, parentSet);
                    }
                    break;
                case "PFCont":
                    if (m_fieldValidator != null) {
                        // The contour's upper radius comes from its parent set's path and the
                        // lower bound from the minimum protective-field radius; CheckFieldBounds
                        // returns an empty string when the contour fits.
                        ushort pfRadius = FieldValidator.ReadFieldRadiusMax(m_configService, param.ID.Path.GetParentPath().ToString());
                        ushort protFieldRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadProtFieldRadiusMin(m_configService, m_fieldAccessProfile);
                        string pfViolation = m_fieldValidator.CheckFieldBounds(param, pfRadius, protFieldRadius);
                        if (!string.IsNullOrEmpty(pfViolation)) {
                            m_result.Add(pfViolation);
                        }
                    }
                    break;
                case "WFCont":
                    if (m_fieldValidator != null) {
                        // A warning field set up to act as a protective field is checked against
                        // its own maximum radius and the protective minimum; any other warning
                        // contour goes through CheckWFieldBounds instead.
                        if (Alrotra.RS.Common.ModelDesc.FieldValidator.IsWarnAsProtfield(m_configService, param.ID.Path.GetParentPath().ToString(), m_parameterAccessProfile)) {
                            ushort wFieldMaxRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadWarnFieldRadiusMax(m_configService, param.ID.Path.GetParentPath().ToString(), m_parameterAccessProfile);
                            ushort protFieldRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadProtFieldRadiusMin(m_configService, m_fieldAccessProfile);
                            string protWarnViolation = m_fieldValidator.CheckFieldBounds(param, wFieldMaxRadius, protFieldRadius);
                            if (!string.IsNullOrEmpty(protWarnViolation)) {
                                m_result.Add(protWarnViolation);
                            }
                        } else {
                            string wViolation = m_fieldValidator.CheckWFieldBounds(param);
                            if (!string.IsNullOrEmpty(wViolation)) {
                                m_result.Add(wViolation);
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// check if the number of active 'Bank' subsets in the corresponding ProtSets is equal,
        /// if the active ProtMod is "DualCFP1KB" or "DualCFP5KB" or "DualCFP1KB_PFA"
        /// </summary>
        /// <param name="protMod">ProtMod parameter</param>
        /// <param name="parentSet">Parent ParameterSet of the ProtMod parameter</param>
        private void CheckCommonBankSets(IParameter protMod, IParameterSet parentSet) {

            // Returns at once unless the ProtMod is active and holds one of the three common
            // values.
            if (!IsCommonProtMod(protMod)) {
                return;
            }

            // Groups the ProtSet children by ID and, for the first set in each group, counts its
            // Bank subsets that hold a BankMod parameter equal to "active". If one ProtSet has 2
            // active banks and the other has 3, the counts are unequal.
            var bankSets = from childSet in parentSet.ParameterSets
                           where childSet.ID.Path.Last().Scope.Equals("ProtSet")
                           group childSet by childSet.ID into grp
                           select new {
                               grp.Key,
                               count = (from e in (from childSet in grp.First().ParameterSets
                                                   where childSet.ID.Path.Last().Scope.Equals("Bank")
                                                   from param in childSet.Parameters
                                                   select new { childSet, param })
                                        where (e.param.ID.Item.Equals("BankMod") && (e.param.Data.StringValue.Equals("active")))
                                        select e.childSet).Count()
                           };

            // Compares only when exactly two ProtSet groups exist; with one or three groups no
            // message is produced.
            if (bankSets.Count() == 2 && bankSets.First().count != bankSets.Last().count) {
                EnumParameterClass enumParameterClass = protMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                // The message begins with the ProtMod's name, and the ProtMod's value is shown by
                // its enumeration display name instead of its raw string.
                m_result.Add(string.Format("{0}: ", protMod.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgKBCountUnequal", m_cultureSwitcher.Language), enumParameterClass.Data2Item(protMod.Data).Name));
            }
        }

        /// <summary>
        /// Also used by CheckCommonBankSets; a null or inactive parameter gives false, and the
        /// value comparison is exact and case-sensitive.
        /// </summary>
        public static bool IsCommonProtMod(IParameter protMod) {
            return protMod != null && protMod.Active &&
                (protMod.Data.StringValue.Equals("DualCFP1KB") || protMod.Data.StringValue.Equals("DualCFP5KB") || protMod.Data.StringValue.Equals("DualCFP1KB_PFA"));
        }

        /// <summary>
        /// check that output signal is allowed, e.g. it may be using the IDs of FieldSet or ProtectedFieldSet
        /// HINT: Conveyor Belt must generally be allowed due to configuration files that are used in practice
        /// </summary>
        /// <param name="paramSignal">'Signal' parameter within OutpModASet</param>
        /// <param name="parentSet">OutpModASet (grand)parent</param>
        private void CheckOutpModSignal(IParameter paramSignal, IParameterSet parentSet) {
            // Inactive signal parameters are not checked.
            if (!paramSignal.Active) {
                return;
            }
            // Chosen by the scope of the OutpModASet's last path segment: for EA1 and EA2 the
            // check is skipped while the matching EDM set is active, and any other scope is always
            // checked.
            switch (parentSet.ID.Path.Last().Scope) {
                case "EA1":
                    if (this.m_eaSignalValidator.IsEDMActive("EDMset1")) return;
                    CheckOutputSignal(paramSignal, parentSet);
                    break;
                case "EA2":
                    if (this.m_eaSignalValidator.IsEDMActive("EDMset2")) return;
                    CheckOutputSignal(paramSignal, parentSet);
                    break;
                case "EA3":
                case "EA4":
                    // For EA3 and EA4 the check runs only when InspectFPActivation finds no fields
                    // for this signal among the sources that use EA outputs.
                    string[] faFields = this.m_eaSignalValidator.InspectFPActivation(m_sigSrcUsingEA, paramSignal.ID.Path.Last().Scope);
                    if (faFields == null || faFields.Count() <= 0) {
                        CheckOutputSignal(paramSignal, parentSet);
                    } 
                    break;
                default:
                    CheckOutputSignal(paramSignal, parentSet);
                    break;
            }

        }

        /// <summary>
        /// check validity of a selected 'Signal' parameter within an OutpModASet
        /// </summary>
        /// <param name="paramSignal">'Signal' parameter within OutpModASet</param>
        /// <param name="parentSet">OutpModASet (grand)parent</param>
        private void CheckOutputSignal(IParameter paramSignal, IParameterSet parentSet) {
            long protSetID = 0;
            // IsSignalSourceProtSet writes the ProtSet number into protSetID; signals that are
            // neither ProtSet sources nor start with RFL pass without a message.
            if (m_eaSignalValidator.IsSignalSourceProtSet(paramSignal.Data.StringValue, ref protSetID)) {
                if (!m_eaSignalValidator.IsProtSetAvailable(protSetID)) {
                    CreateOutputSignalMessage(paramSignal, parentSet);
                }
            } else if (paramSignal.Data.StringValue.StartsWith("RFL")) {
                int parentInstance = 0;
                // The number taken from the value, such as 2 in an RFL value ending in 2, selects
                // the ReflModASet instance; the returned text part is not needed here.
                SplitTool.SplitNumberFromText(paramSignal.Data.StringValue, out parentInstance);
                if (!IsReflAreaSigAvailable(m_configService, parentInstance)) {
                    CreateOutputSignalMessage(paramSignal, parentSet);
                }
            }
        }

        /// <summary>
        /// create message about invalid output signal selection
        /// </summary>
        /// <param name="paramSignal">'Signal' parameter within OutpModASet</param>
        /// <param name="parentSet">OutpModASet (grand)parent</param>
        private void CreateOutputSignalMessage(IParameter paramSignal, IParameterSet parentSet) {
            EnumParameterClass enumParameterClass = paramSignal.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
            // Names the OutpModASet and shows the signal by its enumeration display name.
            m_result.Add(string.Format(TELNELIN6045.ResourceManager.GetString("MsgInvalidEASignal", m_cultureSwitcher.Language), parentSet.Name, enumParameterClass.Data2Item(paramSignal.Data).Name));
        }

        /// <summary>
        /// check consistency of ReflAreaMinDist and ReflAreaMaxDist
        /// </summary>
        /// <param name="paramMinDist">'ReflAreaMinDist' parameter</param>
        /// <param name="parentSet">ReflArea (grand)parent</param>
        private void CheckReflSegDistanceSequenz(IParameter paramMinDist, IParameterSet parentSet) {
            // Only runs when the minimum is active; the maximum is looked up as a sibling in the
            // same set, and both are compared as long values.
            if (paramMinDist.Active) {
                string id = PathTool.JoinPath(new string[] { parentSet.ID.RawPath, "ReflAreaMaxDist" });
                IParameter paramMaxDist = m_configService.GetParameterById(id);
                // A missing or inactive maximum gives no message; for example, a minimum of 500
                // with a maximum of 300 is reported, while equal values pass.
                if (paramMaxDist != null && paramMaxDist.Active && paramMaxDist.Data.GetLookup().LookFor<LongData>().Value < paramMinDist.Data.GetLookup().LookFor<LongData>().Value) {
                    // The message prefix is the name of the ReflArea set's parent.
                    m_result.Add(string.Format("{0}: ", parentSet.Parent.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), paramMinDist.Name, paramMaxDist.Name));
                }
            }
        }

        /// <summary>
        /// check consistency of ReflAreaStartAngle and ReflAreaStopAngle
        /// </summary>
        /// <param name="paramStartAngle">'ReflAreaStartAngle' parameter</param>
        /// <param name="parentSet">ReflArea (grand)parent</param>
        private void CheckReflSigAngleSequenz(IParameter paramStartAngle, IParameterSet parentSet) {
            if (paramStartAngle.Active) {
                // The stop angle is looked up under the same set as the start angle; equal angles
                // pass and only a stop below the start is reported.
                string id = PathTool.JoinPath(new string[] { parentSet.ID.RawPath, "ReflAreaStopAngle" });
                IParameter paramStopAngle = m_configService.GetParameterById(id);
                if (paramStopAngle != null &&
                    paramStopAngle.Active &&
                    paramStopAngle.Data.GetLookup().LookFor<LongData>().Value < paramStartAngle.Data.GetLookup().LookFor<LongData>().Value) {
                    m_result.Add(string.Format("{0}: ", parentSet.Parent.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), paramStartAngle.Name, paramStopAngle.Name));
                }
            }
        }

        /// <summary>
        /// check every value of all references to FieldPairs against all existing FieldPairs
        /// </summary>
        /// <param name="param">FPFollowers parameter</param>
        /// <param name="parentSet">ModeSet (grand)parent</param>
        private void CheckAllFPFollowers(IParameter param, IParameterSet parentSet) {
            // Null when the parameter is inactive or has no rows, in which case there is nothing
            // to check.
            long[] followersFPNumbers = GetFollowers(param);
            if (followersFPNumbers == null) {
                return;
            }

            // Three levels above the ModeSet parent is taken as the ProtSet whose field records
            // the followers refer to.
            IParameterSet protSet = parentSet.Parent.Parent.Parent;
            IParameter paramFPMod = null;
            string rawPath;

            foreach (long singleFPFollower in followersFPNumbers) {
                // Zero entries mean an empty slot and are skipped; for example, followers {3, 0,
                // 5} check field records 3 and 5 only.
                if (!singleFPFollower.Equals(0L)) {

                    // Builds the raw path of the FR instance with the follower's number and adds
                    // the FRMod item name from the access profile.
                    rawPath = PathTool.JoinPath(new string[] { m_configService.CreateRawPath(protSet.ID.RawPath, m_parameterAccessProfile.ParameterFR, singleFPFollower), m_parameterAccessProfile.ParameterFRMod });
                    paramFPMod = m_configService.GetParameterById(rawPath);
                    if (paramFPMod == null || !paramFPMod.Active || !paramFPMod.Data.StringValue.Equals("active")) {

                        // Names the follower by its FRMod parameter when one exists, and by the
                        // bare number otherwise.
                        m_result.Add(string.Format(TELNELIN6045.ResourceManager.GetString("MsgFPFollowerInvalid", m_cultureSwitcher.Language), param.Name, paramFPMod != null ? paramFPMod.Name : singleFPFollower.ToString()));

                    }
                }
            }
        }

        /// <summary>
        /// read FPFollower data
        /// </summary>
        /// <param name="followParam">FPFollower parameter</param>
        /// <returns>array containing follower values</returns>
        public static long[] GetFollowers(IParameter followParam) {
            // Null means the parameter was null, inactive, or held an empty matrix.
            long[] result = null;
            if (followParam != null && followParam.Active) {
                long[][] followings = followParam.Data.GetLookup().LookFor<LongMatrix>().Value;
                if (followings != null && followings.Length != 0) {
                    // Only the first row of the matrix holds the follower numbers, so a value of
                    // {{3, 0, 5}} returns {3, 0, 5}.
                    result = followings[0];
                }
            }
            return result;
        }

        /// <summary>
        /// FP5Sel isn't permitted with SFA & Reset on Close
        /// </summary>
        /// <param name="fpSwitchModParam">FPSwitchMod parameter</param>
        /// <param name="parentSet">ModeSet (grand)parent</param>
        private void CheckFPSwitchMod(IParameter fpSwitchModParam, IParameterSet parentSet) {
            // Only the FP5Sel value is restricted, and every other switch mode passes.
            if (fpSwitchModParam.Data.StringValue.Equals("FP5Sel")) {
                // The ProtSet ID is derived from the ModeSet's path; IsSwitchModFP5SelPermitted
                // fills errorMessage with the resource key of the failing case.
                string result = CreateProtSetIdFromFPInputPath(parentSet.ID.Path, m_parameterAccessProfile);
                string errorMessage;
                if (!IsSwitchModFP5SelPermitted(m_configService, result, out errorMessage)) {
                    IParameterSet protSet = m_configService.GetParameterSetById(result);
                    EnumParameterClass prtoParameterClass = null;
                    IParameter protMod = ReadProtMod(m_configService, ref prtoParameterClass);
                    EnumParameterClass enumParameterClass = fpSwitchModParam.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                    string protModName = protMod.Data.StringValue;
                    // The message lists the ProtSet, ModeSet and parameter names, then formats the
                    // switch mode, the ProtMod display name and the permitted field count, which
                    // is empty when the ProtMod is not in the permitted table.
                    m_result.Add(string.Format("{0} / {1} / {2}: ", protSet != null ? protSet.Name : string.Empty, parentSet.Parent.Name, fpSwitchModParam.Name) + string.Format(TELNELIN6045.ResourceManager.GetString(errorMessage, m_cultureSwitcher.Language), enumParameterClass.Data2Item(fpSwitchModParam.Data).Name, prtoParameterClass.Data2Item(protMod.Data).Name, Constants.Fp5SelPermittableProtMods.ContainsKey(protModName) ? Constants.Fp5SelPermittableProtMods[protModName].ToString() : string.Empty));
                }
            }
        }

        /// <summary>
        /// read ProtMod of parent ProtSet
        /// </summary>
        /// <param name="configService">ModelDataService</param>
        /// <param name="enumeration">EnumParameterClass</param>
        /// <returns>ProtMod parameter</returns>
        public static IParameter ReadProtMod(IModelDataService configService, ref EnumParameterClass enumeration) {
            // Returns null for a null service and leaves enumeration unchanged in that case.
            IParameter protMod = null;
            if (configService == null) {
                return protMod;
            }
            // ProtMod is always read from the fixed root path, whatever the caller's position in
            // the model.
            string protModId = PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "ProtMod" });
            protMod = configService.GetParameterById(protModId);
            // Gives the caller the enumeration class, so the ProtMod's data can be turned into a
            // display name with Data2Item.
            enumeration = protMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
            return protMod;
        }

        /// <summary>
        /// create a string containing the ID of a ProtSet from the path of a FPInput parameter
        /// example for output: "R:1[1].CModAset:1[1].ProtSet:2['Zone B']"
        /// </summary>
        /// <param name="fPInputPath">Path of FPInput parameter</param>
        /// <param name="parameterAccessProfile">ParameterAccessProfile</param>
        /// <returns>id of parent ProtSet of FPInput parameter</returns>
        public static string CreateProtSetIdFromFPInputPath(Path fPInputPath, ParameterAccessProfile parameterAccessProfile) {
            // Returns an empty string when the path is null or contains no instance of the FR
            // input mode set.
            string result = string.Empty;
            long instanceProtSet = 0;
            if (fPInputPath != null) {
                // The instance of the FR input mode set is reused as the ProtSet instance, and its
                // display text becomes the ProtSet description.
                instanceProtSet = fPInputPath.GetInstance(parameterAccessProfile.ParameterFRInputModSet);
            }
            if (instanceProtSet >= 1) {
                string descr = fPInputPath.GetInstanceDisplay(parameterAccessProfile.ParameterFRInputModSet);
                result = PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", PathSegment.BuildString("ProtSet", instanceProtSet, descr) });
            }
            return result;
        }

        /// <param name="configService">configuration service/manager</param>
        /// <param name="idProtSet">ID of current ProtSet</param>
        /// <param name="errorMessage">output: short identifier of error case, if FP5Sel is not permitted</param>
        /// <returns>false, if FP5Sel is not permitted, true if it's ok</returns>
        public static bool IsSwitchModFP5SelPermitted(IModelDataService configService, string idProtSet, out string errorMessage) {
            // For a null service or empty ID the method returns false and leaves errorMessage
            // empty.
            errorMessage = string.Empty;
            if (configService == null || string.IsNullOrEmpty(idProtSet)) {
                return false;
            }
            int fieldNumber = GetNumberOfEnabledFieldRecords(configService, idProtSet);
            EnumParameterClass enumerationClass = null;
            IParameter protMod = ReadProtMod(configService, ref enumerationClass);
            string protModValue = protMod.Data.StringValue;
            // A ProtMod value that is not a key of the permitted table gives the key
            // MsgFPSwitchModInvalid.
            if (protMod == null || !Constants.Fp5SelPermittableProtMods.Keys.ToList().Contains(protModValue)) {
                errorMessage = "MsgFPSwitchModInvalid";
                return false;
            }
            if (Constants.Fp5SelPermittableProtMods.ContainsKey(protModValue)) {
                // The field count may equal the table limit but not exceed it; for example, if the
                // table maps the value to 5, then 6 active field records give
                // MsgFPSwitchModInvalidFieldNumber.
                if (fieldNumber > Constants.Fp5SelPermittableProtMods[protModValue]) {
                    errorMessage = "MsgFPSwitchModInvalidFieldNumber";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// read number of active FPMode parameters within current subset of ProtSet or its current bank
        /// </summary>
        /// <param name="configService">config service</param>
        /// <param name="idProtSet">ID of ProtSet</param>
        /// <returns>number of active FPMode parameters</returns>
        private static int GetNumberOfEnabledFieldRecords(IModelDataService configService, string idProtSet) {
            int fieldNumber = 0;
            if (configService == null || string.IsNullOrEmpty(idProtSet)) {
                return fieldNumber;
            }
            IParameterSet protSet = configService.GetParameterSetById(idProtSet);
            if (protSet != null && protSet.ParameterSets != null) {
                IEnumerable<IParameterSet> parameterSets = protSet.ParameterSets;
                // With banks in use, only the children of Bank instance 1 inside the ProtSet are
                // counted, not the ProtSet's direct children.
                if (m_parameterAccessProfile.BankUsage) {
                    string rawId = PathTool.CreateRawPath(configService.ParamContainer, idProtSet, "Bank", 1);
                    IParameterSet bankSet = configService.GetParameterSetById(rawId);
                    parameterSets = bankSet.ParameterSets;
                }
                // Counts FRMod parameters equal to "active" inside children whose last scope is
                // the FR name; three FR sets with two active modes give 2.
                fieldNumber = parameterSets.
                    Where<IParameterSet>(childSet => childSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR)).
                    SelectMany(childSet => childSet.Parameters, (childSet, param) => new { childSet, param }).
                    Where(e => (e.param.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod) && (e.param.Data.StringValue.Equals("active")))).
                    Select(e => e.param).ToArray().Length;
            }
            return fieldNumber;
        }

        /// <summary>
        /// check if signal source of FPEnaMod path is available
        /// </summary>
        /// <param name="param">parameter</param>
        private void CheckFPEnaModSigSource(IParameter param, IParameterSet parentSet) {
            // Inactive parameters are not checked; the message prefix is the name of the parent's
            // parent together with the parameter's name.
            if (param.Active) {
                if (!IsFPEnaModSigSourceAvailable(m_configService, param.Data.StringValue)) {
                    EnumParameterClass enumParameterClass = param.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                    m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, param.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgFPEnaModSigSourceInvalid", m_cultureSwitcher.Language), enumParameterClass.Data2Item(param.Data).Name));
                }
            }
        }

        /// <summary>
        /// check if signal source of FPEnaMod path is available
        /// </summary>
        /// <param name="configService">config service</param>
        /// <param name="itemValue">selected item value of parameter data</param>
        /// <returns>true = signal source is available</returns>
        public static bool IsFPEnaModSigSourceAvailable(IModelDataService configService, string itemValue) {
            // A null service or empty value counts as not available.
            bool result = false;
            if (configService == null || string.IsNullOrEmpty(itemValue)) {
                return result;
            }
            int number = 0;
            // The text part of the value picks the case and its number is used by the RFL case;
            // any prefix other than SE and RFL counts as available.
            string match = SplitTool.SplitNumberFromText(itemValue, out number);
            switch (match) {
                case "SE":
                    string id = PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "OssdEnable" });
                    IParameter paramOssdEn = configService.GetParameterById(id);
                    // An SE source is available only when OssdEnable exists, is active and is set
                    // to "inactive".
                    if (paramOssdEn != null && paramOssdEn.Active && paramOssdEn.Data.StringValue.Equals("inactive")) {
                        result = true;
                    }
                    break;
                case "RFL":
                    result = IsReflAreaSigAvailable(configService, number);
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// checks if the specified refl area is enabled
        /// </summary>
        /// <param name="configService">config service</param>
        /// <param name="instance">Referenced ReflSet instance</param>
        /// <returns>true if signal is enabled</returns>
        public static bool IsReflAreaSigAvailable(IModelDataService configService, int instance) {
            bool result = false;
            if (configService == null) {
                return result;
            }
            // Builds the path of the ReflModASet instance given by the caller under the fixed
            // root; the source is available when its ReflArea parameter is active and not
            // "inactive".
            string rawId = configService.CreateRawPath("R:1[1].CModAset:1[1]", "ReflModASet", instance);
            string id = PathTool.JoinPath(new string[] { rawId, "ReflArea" });
            IParameter paramInfos = configService.GetParameterById(id);
            if (paramInfos != null && paramInfos.Active && !paramInfos.Data.StringValue.Equals("inactive")) {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// check Start parameter value is not greater than Stop parameter value
        /// </summary>
        /// <param name="paramStartAngle">Start parameter</param>
        /// <param name="parentSet">ProtSet (grand)parent</param>
        private void CheckSigModAngleSequenz(IParameter paramStartAngle, IParameterSet parentSet) {
            if (paramStartAngle.Active) {
                // Stop is looked up under the Start parameter's path and compared as a long value;
                // equal values pass.
                string id = PathTool.JoinPath(new string[] { paramStartAngle.ID.Path.ToString(), "Stop" });
                IParameter paramStopAngle = m_configService.GetParameterById(id);
                if (paramStopAngle != null &&
                    paramStopAngle.Active &&
                    paramStopAngle.Data.GetLookup().LookFor<LongData>().Value < paramStartAngle.Data.GetLookup().LookFor<LongData>().Value) {
                    // The prefix joins the name of the set two levels up with the parent's name,
                    // followed directly by the set's own name.
                    m_result.Add(string.Format("{0} / {1}{2}: ", parentSet.Parent.Parent.Name, parentSet.Parent.Name, parentSet.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), paramStartAngle.Name, paramStopAngle.Name));
                }
            }
        }

        /// <summary>
        /// check for every selected FieldSetPair inside a SignalFieldPair, if the selected number is enabled as FieldSet
        /// </summary>
        /// <param name="param">'FPnr' parameter within SignalFieldPair</param>
        /// <param name="parentSet">SignalFieldPair (grand)parent</param>
        private void CheckSignalFieldPairActivation(IParameter param, IParameterSet parentSet) {
            // A value of 0 or less means no field pair was selected, so nothing is checked.
            long selectedValue = param.Data.GetLookup().LookFor<LongData>().Value;
            if (selectedValue > 0) {
                // Three levels above the parameter is taken as the ProtSet; for example, FPnr 4
                // requires FR instance 4 of that ProtSet to have an FRMod of "active".
                Path protSetPath = param.ID.Path.GetParentPath().GetParentPath().GetParentPath();
                string rawPath = PathTool.JoinPath(new string[] { m_configService.CreateRawPath(protSetPath.ToString(), m_parameterAccessProfile.ParameterFR, selectedValue), m_parameterAccessProfile.ParameterFRMod });
                IParameter paramFRMod = m_configService.GetParameterById(rawPath);
                if (paramFRMod == null || !paramFRMod.Active || !paramFRMod.Data.StringValue.Equals("active")) {
                    m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, param.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgSignalFPActivationInvalid", m_cultureSwitcher.Language), paramFRMod != null ? paramFRMod.Name : selectedValue.ToString()));
                }
            }
        }

        /// <summary>
        /// Start modes that require a start button are not permitted in protective sets that do not support a start button.
        /// </summary>
        /// <param name="startMod">'StartMod' parameter</param>
        /// <param name="parentSet">ProtSet (grand)parent</param>
        private void CheckStartMod(IParameter startMod, IParameterSet parentSet) {

            // Reports only when both conditions hold, that is, the ProtSet cannot have a start
            // button and the chosen mode needs one.
            if (!ProtSetSupportsStartButton(m_configService, startMod.ID.Path) && StartModRequiresStartButton(startMod.Data.StringValue)) {
                EnumParameterClass enumParameterClass = startMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, startMod.Name) + string.Format(TELNELIN6045.ResourceManager.GetString("MsgStartModInvalid", m_cultureSwitcher.Language), enumParameterClass.Data2Item(startMod.Data).Name));
            }
        }

        /// <summary>
        /// Every start mode except "inactive" and "AutoStartAutoRest" counts as needing a start
        /// button.
        /// </summary>
        public static bool StartModRequiresStartButton(string startModValue)
        {
            bool result = true;
            if (startModValue.Equals("inactive") || startModValue.Equals("AutoStartAutoRest")) {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A null service or path gives false, so CheckStartMod treats the set as having no start
        /// button.
        /// </summary>
        public static bool ProtSetSupportsStartButton(IModelDataService configService, Path startModPath)
        {
            if (configService == null || startModPath == null) {
                return false;
            }
            bool result = true;
            // ProtSet instance 1 always supports the button; higher instances lose it only when
            // the root ProtMod is active and equals "DualCFP1KB_PFA".
            if (startModPath.GetInstance("ProtSet") > 1) {
                string idProtMod = PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "ProtMod" });
                IParameter protMod = configService.GetParameterById(idProtMod);
                if(protMod !=null && protMod.Active && protMod.Data.StringValue.Equals("DualCFP1KB_PFA")) {
                    result = false;
                }
            }
            return result;
        }
    }
}
