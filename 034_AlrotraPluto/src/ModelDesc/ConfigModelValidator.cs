using System.Linq;
using Telnelin.Common.Utils;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Alrotra.RS.Common.ModelDesc;

namespace Alrotra.Pluto.ModelDesc
{
    /// <summary>
    /// Prüft die beim Laden geänderte Konfiguration auf Konsistenz.
    /// </summary>
    public class ConfigModelValidator : ModelValidatorBase
    {
        #region Attributes

        /// <summary>
        /// Parameter-Service
        /// </summary>
        private IModelDataService m_configService;

        /// <summary>
        /// Sprachumschalter.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Kapselt Feldprüfungen.
        /// </summary>
        private FieldValidator m_fieldValidator;

        /// <summary>
        /// Zugriffsprofil für die Feldpaardaten.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile;

        /// <summary>
        /// Zugriffsprofil für die Parameterdaten.
        /// </summary>
        private static ParameterAccessProfile m_parameterAccessProfile;
        #endregion

        #region Constructors

        /// <summary>
        /// Erzeugt ein ConfigModelValidator-Objekt.
        /// </summary>
        /// <param name="configService">Parameter-Service.</param>
        /// <param name="cultureSwitcher">Sprachumschalter.</param>
        /// <param name="fieldAccessProfile">Zugriffsprofil für die Feldpaardaten.</param>
        /// <param name="parameterAccessProfile">Zugriffsprofil für die Parameterdaten.</param>
        public ConfigModelValidator(IModelDataService configService, CultureSwitcher cultureSwitcher,
                                    FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile)
        {
            this.m_configService = configService;
            this.m_cultureSwitcher = cultureSwitcher;
            this.m_fieldAccessProfile = fieldAccessProfile;
            // This field is static, so every new instance overwrites the profile used by the
            // static helpers such as IsSwitchModFP5SelPermitted, and the last constructed
            // validator decides for all of them.
            m_parameterAccessProfile = parameterAccessProfile;

        }

        #endregion

        #region IModelValidator Members

        /// <summary>
        /// Prüft die Konsistenz der Konfiguration.
        /// </summary>
        /// <returns>Die gefundenen Fehlermeldungen.</returns>
        public string[] Validate()
        {
            // Results from an earlier run are discarded, so each call returns only the messages
            // from this run.
            m_result.Clear();
            // Bei leerer Konfiguration Warnung ausgeben.

            if (m_configService != null && m_configService.ParamContainer != null && m_configService.ParamContainer.HasModel()
                && m_configService.ParamContainer.GetRootParameterSet() != null)
            {

                // SetupConfig nicht hier holen, da initialisierung eine zeitaufwändige Operation sein könnte!

                if (m_fieldValidator == null)
                {
                    // FieldValidator kann erst erzeugt werden, wenn der Parameterservice den ParameterContainer geladen hat.
                    m_fieldValidator = new FieldValidator(m_configService, m_cultureSwitcher, m_fieldAccessProfile);
                }
                // Walks the parameter tree through the base class, which calls Validate(param,
                // parentSet) for each parameter.
                ExploreParameterSet(m_configService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                // The message is looked up in the language currently selected by the culture
                // switcher.
                m_result.Add(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgConfigurationInvalid", m_cultureSwitcher.Language));
            }

            // Ergebnis ausgeben
            return m_result.ToArray();
        }

        #endregion

        #region ModelValidatorBase Members


        /// <summary>
        /// Dispatches on the parameter's item ID. Parameters with IDs not listed here produce no
        /// message.
        /// </summary>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            string paramID = param.ID.Item;
            switch (paramID)
            {
                case "ProtMod":
                    // Common bank sets are only compared when the profile uses banks.
                    if (m_parameterAccessProfile.BankUsage)
                    {
                        CheckCommonBankSets(param, parentSet);
                    }
                    break;
                case "StartMod":
                    // Prüfung der Start-Modi.
                    CheckStartMod(param, parentSet);
                    break;
                case "FPSwitchMod":
                    // Prüfung der FP-Schalter-Modi.
                    CheckFPSwitchMod(param, parentSet);
                    break;
                case "FPnr":
                    // Prüfung der Zuordnung Signal-Feldpaar.
                    CheckSignalFieldPairActivation(param, parentSet);
                    break;
                case "Start":
                    // Start/Stop sequences are checked only when the path contains a SigModAset
                    // instance. Start parameters elsewhere, such as in reflector-based sequences,
                    // are not checked.
                    if (param.ID.Path.GetInstance("SigModAset") >= 0)
                    {
                        // in den reflektorbasierten Folgen keine Prüfung
                        CheckSigModAngleSequenz(param, parentSet);
                    }
                    break;
                case "FRFollowers":
                    // Prüfung der Feldpaar-Folger.
                    CheckAllFPFollowers(param, parentSet);
                    break;
                case "ReflAreaStartAngle":
                    // Prüfung der Reflektor-Start-Winkel.
                    CheckReflSigAngleSequenz(param, parentSet);
                    break;
                case "ReflAreaMinDist":
                    // Prüfung der Reflektor-Positionen.
                    CheckReflSegDistanceSequenz(param, parentSet);
                    break;
                case "Signal":
                    param.ID.Path.GetInstance("OutpModASet");
                    break;
                case "PFCont":
                    // This is null until Validate() has run with a loaded model, so contour checks
                    // happen only during such a run.
                    if (m_fieldValidator != null)
                    {
                        ushort warnFieldRadiusMax = FieldValidator.ReadFieldRadiusMax(m_configService,
                                                                                      param.ID.Path.GetParentPath().GetParentPath().ToString());
                        ushort protFieldRadiusMin = FieldValidator.ReadProtFieldRadiusMin(m_configService, m_fieldAccessProfile);
                        // Kontur der Warnfelder mit dem minimalem Radius der Schutzfelder vergleichen.
                        string warning = m_fieldValidator.CheckFieldBounds(param, warnFieldRadiusMax, protFieldRadiusMin);
                        if (!string.IsNullOrEmpty(warning))
                        {
                            m_result.Add(warning);
                        }
                    }
                    break;
                case "WFCont":
                    if (m_fieldValidator != null)
                    {
                        // A warning field used as a protective field is checked against the same
                        // bounds as protective fields. Otherwise only the warning-field bounds are
                        // checked.
                        if (FieldValidator.IsWarnAsProtfield(m_configService, param.ID.Path.GetParentPath().GetParentPath().ToString(), m_parameterAccessProfile))
                        {
                            ushort warnFieldRadiusMax = FieldValidator.ReadWarnFieldRadiusMax(m_configService,
                                                                                               param.ID.Path.GetParentPath().GetParentPath().ToString(), m_parameterAccessProfile);
                            ushort protFieldRadiusMin = FieldValidator.ReadProtFieldRadiusMin(m_configService, m_fieldAccessProfile);
                            string warning = m_fieldValidator.CheckFieldBounds(param, warnFieldRadiusMax, protFieldRadiusMin);
                            if (!string.IsNullOrEmpty(warning))
                            {
                                m_result.Add(warning);
                            }
                        }
                        else
                        {
                            string warning = m_fieldValidator.CheckWFieldBounds(param);
                            if (!string.IsNullOrEmpty(warning))
                            {
                                m_result.Add(warning);
                            }
                        }

                    }
                    break;
            }
        }

        private void CheckCommonBankSets(IParameter protMod, IParameterSet parentSet)
        {
            // Only the active Dual CFP ProtMod values trigger the bank comparison.
            if (!IsCommonProtMod(protMod))
            {
                return;
            }

            // Groups the ProtSet child sets by ID and, for the first set of each group, counts its
            // Bank sets whose BankMod is "active". For example, ProtSet 1 with 3 active banks and
            // ProtSet 2 with 5 gives the counts 3 and 5.
            var childs = from childSet in parentSet.ParameterSets
                         where childSet.ID.Path.Last().Scope.Equals("ProtSet")
                         group childSet by childSet.ID into grp
                         select new { scopeid = grp.Key, count = grp.First().ParameterSets
                             .Where(childSet2 => childSet2.ID.Path.Last().Scope.Equals("Bank"))
                             .SelectMany(childSet2 => childSet2.Parameters, (childSet2, param) => new { childSet2, param })
                             .Where(e => e.param.ID.Item.Equals("BankMod") && e.param.Data.StringValue.Equals("active"))
                                .Select(e => e.childSet2).Count()
                         };

            // The unequal-count warning is only raised when exactly two distinct ProtSet IDs are
            // found. With one, three or no ProtSets nothing is reported, even if their bank counts
            // differ.
            if (childs.Count() == 2 && childs.First().count != childs.Last().count)
            {
                EnumParameterClass paramClzProtMod = protMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                m_result.Add(string.Format("{0}: ", protMod.Name) + string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgKBCountUnequal", m_cultureSwitcher.Language),
                                                                                  paramClzProtMod.Data2Item(protMod.Data).Name));
            }
        }

        /// <summary>
        /// Ermittelt ob der aktuelle ProtMod ein Simultan-Sensoren(Dual CFP) ist.
        /// </summary>
        /// <param name="protMod">Der zu prüfende ProtMod.</param>
        /// <returns>True wenn Simultan-Sensoren</returns>
        public static bool IsCommonProtMod(IParameter protMod)
        {
            if (protMod != null && protMod.Active)
            {
                // The comparison is exact and case-sensitive. Any other value, or an inactive or
                // null parameter, yields false.
                if (protMod.Data.StringValue.Equals("DualCFP1KB") ||
                   protMod.Data.StringValue.Equals("DualCFP5KB") ||
                   protMod.Data.StringValue.Equals("DualCFP1KB_PFA"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft die Reflektor-Abstände, ob ReflAreaMinDist ≤ ReflAreaMaxDist.
        /// </summary>
        /// <param name="paramMinDist">Ein Reflektor-Parameter mit dem es auf Sequenz geprüft werden soll.</param>
        /// <param name="parentSet">Der übergeordnete Parametersatz.</param>
        private void CheckReflSegDistanceSequenz(IParameter paramMinDist, IParameterSet parentSet)
        {
            // prüfen ob betreffender Sichtfeldparameter(ReflAreaMinDist) aktiv
            if (paramMinDist.Active)
            {
                string id = PathTool.JoinPath(parentSet.ID.RawPath, "ReflAreaMaxDist");
                // nächsten Abstand lesen
                IParameter paramMaxDist = m_configService.GetParameterById(id);
                // A missing or inactive ReflAreaMaxDist skips the check. Equal distances are
                // allowed.
                if (paramMaxDist != null && paramMaxDist.Active &&
                    paramMaxDist.Data.GetLookup().LookFor<LongData>().Value < paramMinDist.Data.GetLookup().LookFor<LongData>().Value)
                {
                    // gelesener Abstand darf nicht kleiner als aktueller Abstand sein
                    m_result.Add(string.Format("{0}: ", parentSet.Parent.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language),
                                               paramMinDist.Name, paramMaxDist.Name));
                }
            }
        }

        /// <summary>
        /// Prüft die Reflektor-Winkel, ob ReflAreaStartAngle ≤ ReflAreaStopAngle.
        /// </summary>
        /// <param name="paramStartAngle">Ein Reflektor-Parameter mit dem es auf Sequenz geprüft werden soll.</param>
        /// <param name="parentSet">Der übergeordnete Parametersatz.</param>
        private void CheckReflSigAngleSequenz(IParameter paramStartAngle, IParameterSet parentSet)
        {
            // prüfen ob betreffender Sichtfeldparameter(StartAngle) aktiv
            if (paramStartAngle.Active)
            {
                string id = PathTool.JoinPath(parentSet.ID.RawPath, "ReflAreaStopAngle");
                // nächsten Winkel lesen
                IParameter paramStopAngle = m_configService.GetParameterById(id);
                // A missing or inactive ReflAreaStopAngle skips the check. Equal angles are
                // allowed.
                if (paramStopAngle != null && paramStopAngle.Active &&
                    paramStopAngle.Data.GetLookup().LookFor<LongData>().Value < paramStartAngle.Data.GetLookup().LookFor<LongData>().Value)
                {
                    // gelesener Winkel darf nicht kleiner als aktueller Winkel sein
                    m_result.Add(string.Format("{0}: ", parentSet.Parent.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language),
                                               paramStartAngle.Name, paramStopAngle.Name));
                }
            }
        }

        /// <summary>
        /// Prüft ob alle Feldpaarfolger aktiv und aktiv gesetzt sind.
        /// </summary>
        /// <param name="param">Der Feldpaar-Folger-Parameter.</param>
        /// <param name="parentSet">Der Parametersatz der die Parameter enthält.</param>
        private void CheckAllFPFollowers(IParameter param, IParameterSet parentSet)
        {
            long[] followers = GetFollowers(param);
            if (followers == null)
            {
                return;
            }

            // Three parents up from the followers' set is the set containing the field pair
            // instances, so follower numbers are resolved relative to it.
            IParameterSet execParentSet = parentSet.Parent.Parent.Parent;

            IParameter paramFR = null;
            foreach (long followerFieldPair in followers)
            {
                // An entry of 0 is an unused follower slot and is skipped.
                if (followerFieldPair != 0)
                {
                    string id = PathTool.JoinPath(m_configService.CreateRawPath(execParentSet.ID.RawPath, m_parameterAccessProfile.ParameterFR,
                                                                               followerFieldPair), m_parameterAccessProfile.ParameterFRMod);
                    // prüfen ob betroffenes Paar aktiv
                    paramFR = m_configService.GetParameterById(id);
                    if (paramFR == null || !paramFR.Active || !paramFR.Data.StringValue.Equals("active"))
                    {
                        m_result.Add(string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgFRFollowerInvalid",
                                                   m_cultureSwitcher.Language), param.Name, paramFR != null ? paramFR.Name : followerFieldPair.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Ermittelt die Feldpaar-Folger.
        /// </summary>
        /// <param name="followParam">Der Parameter mit den Feldpaarfolgern.</param>
        /// <returns>Das Array mit den Feldpaar-Nummern.</returns>
        public static long[] GetFollowers(IParameter followParam)
        {
            long[] followers = null;

            if (followParam != null && followParam.Active)
            {
                // prüfen ob Feldpaarfolger an und explizit eingeschaltet
                long[][] followerArray = followParam.Data.GetLookup().LookFor<LongMatrix>().Value;
                if (followerArray != null && followerArray.Length > 0)
                {
                    // Only the first row of the matrix holds follower numbers. A null or empty
                    // matrix returns null, and the caller then skips the check.
                    followers = followerArray[0];
                }
            }
            return followers;
        }

        /// <summary>
        /// Prüft ob die Einstellung des Sichtfeld-Schaltmodus zum Schalt-Modus des zugehörigen Sicherheits-Modus passt.
        /// </summary>
        /// <param name="fpSwitchModParam">Zu prüfender Parameter.</param>
        /// <param name="parentSet">Der Parametersatz der die Schaltmodusparameter enthält.</param>
        private void CheckFPSwitchMod(IParameter fpSwitchModParam, IParameterSet parentSet)
        {
            // Prüfen: ist FP-Schalter auf Reihenfolge(5Sel) gesetzt?<br/>
            if (fpSwitchModParam.Data.StringValue.Equals("FP5Sel"))
            {
                string idProtSet = CreateProtSetIdFromFPInputPath(parentSet.ID.Path, m_parameterAccessProfile);

                // Only FP5Sel is checked. Other switch modes are accepted as they are.
                if (!IsSwitchModFP5SelPermitted(m_configService, idProtSet))
                {
                    IParameterSet fpSwitchModParamSet = m_configService.GetParameterSetById(idProtSet);

                    EnumParameterClass protModClass = null;
                    IParameter protModParam = ReadProtMod(m_configService, ref protModClass);

                    EnumParameterClass fpSwitchModClass = fpSwitchModParam.ParameterClass.GetLookup().LookFor<EnumParameterClass>();

                    // If the ProtSet cannot be found by its ID, its name part in the message is
                    // left empty.
                    m_result.Add(string.Format("{0} / {1} / {2}: ", fpSwitchModParamSet != null ? fpSwitchModParamSet.Name : string.Empty,
                                                                    parentSet.Parent.Name, fpSwitchModParam.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgFPSwitchModInvalid", m_cultureSwitcher.Language),
                                               fpSwitchModClass.Data2Item(fpSwitchModParam.Data).Name,
                                               protModClass.Data2Item(protModParam.Data).Name));
                }
            }
        }

        #region Helpers for CheckFPSwitchMod
        /// <summary>
        /// Ermittelt den protMode-Parameter. Sofern eine Enumeration zurückgegeben wird, kann mit dieser
        /// die Parameter-Daten in einen String umgewandelt werden.
        /// </summary>
        /// <param name="configService">Der Parameterservice der Daten liefert.</param>
        /// <param name="enumeration">Gibt die gelesene Parameter-Enumeration zurück.</param>
        /// <returns>Der gelesene Parameter.</returns>
        public static IParameter ReadProtMod(IModelDataService configService, ref EnumParameterClass enumeration)
        {
            IParameter paramProtMod = null;

            if (configService == null)
            {
                return paramProtMod;
            }

            // ProtMod is always read from the fixed root CModAset path, independent of the path of
            // the parameter being checked.
            string idProtMod = PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod");

            // Lies gültigem ProtMod den Benutzertext, muss im CModAset liegen !

            paramProtMod = configService.GetParameterById(idProtMod);
            enumeration = paramProtMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
            return paramProtMod;
        }

        /// <summary>
        /// Erzeugt eine Pfad-ID für einen Schutzfeld-Parametersatz anhand einer FR-File-Eingabe.
        /// </summary>
        /// <param name="fPInputPath">Der Pfad der FR-File-Eingabe.</param>
        /// <param name="parameterAccessProfile">Das Zugriffsprofil für aktuelles Profil.</param>
        /// <returns>Die zusammengebaute Pfad-ID.</returns>
        public static string CreateProtSetIdFromFPInputPath(Path fPInputPath, ParameterAccessProfile parameterAccessProfile)
        {
            string idProtSet = string.Empty;

            long instanceFPInputModSet = 0;

            if (fPInputPath != null)
            {
                instanceFPInputModSet = fPInputPath.GetInstance(parameterAccessProfile.ParameterFRInputModSet);
            }

            // A missing path or an instance below 1 leaves the ID empty.
            // IsSwitchModFP5SelPermitted then returns false for it, so FP5Sel is reported as not
            // allowed.
            if (instanceFPInputModSet >= 1)
            {
                // bestimmt die instance wie sie in der ID auftaucht
                string displayFPInputModSet = fPInputPath.GetInstanceDisplay(parameterAccessProfile.ParameterFRInputModSet);
                idProtSet = PathTool.JoinPath("R:1[1].CModAset:1[1]", PathSegment.BuildString("ProtSet",
                                                     instanceFPInputModSet, displayFPInputModSet));
            }
            return idProtSet;
        }

        /// <summary>
        /// Prüft ob die gewünschte Schaltmodus-Einstellung zulässig ist.
        /// </summary>
        /// <param name="configService">Der Parameterservice der Daten liefert.</param>
        /// <param name="idProtSet">Die ID zum Parametersatz in dem die FR-File-Einstellungen stehen.</param>
        /// <returns>True wenn die gewünschte Einstellung zulässig ist.</returns>
        public static bool IsSwitchModFP5SelPermitted(IModelDataService configService, string idProtSet)
        {
            // Einstellung ist zulässig wenn weniger als 11 Felder gesetzt sind.
            bool isItPermitted = false;

            // A missing service or an empty ProtSet ID means FP5Sel is reported as not allowed.
            if (configService == null || string.IsNullOrEmpty(idProtSet))
            {
                return isItPermitted;
            }

            string idRawPath = null;
            // With bank usage the field pair set lies one level deeper, under Bank 1, so the path
            // must include that extra Bank segment.
            if (m_parameterAccessProfile.BankUsage)
            {
                // Baue die ID zum Schutzfeldparametersatz für irgendein Schutzfeld aus dem FR-File des Banksatzes 1, Fieldpair 1
                idRawPath = configService.CreateRawPath(configService.CreateRawPath(idProtSet,
                                                                    "Bank", 1), m_parameterAccessProfile.ParameterFR, 1);
            }
            else
            {
                // Baue die ID zum Schutzfeldparametersatz für irgendein Schutzfeld aus dem FR-File, Fieldpair 1
                idRawPath = configService.CreateRawPath(idProtSet, m_parameterAccessProfile.ParameterFR, 1);
            }
            IParameterSet parameterSetFR = configService.GetParameterSetById(idRawPath);

            // If the field pair set cannot be found, FP5Sel is treated as not allowed.
            if (parameterSetFR != null)
            {
                // More than ten instances of the field pair set means FP5Sel is not allowed. For
                // example, 10 instances pass and 11 produce the MsgFPSwitchModInvalid warning.
                if (parameterSetFR.InstanceCount <= 10)
                {
                    // wenn weniger als 11 Schutzfelder da sind ist die Einstellung FP5Sel ok und muss nicht geprüft werden!
                    isItPermitted = true;
                }
            }
            return isItPermitted;
        }

        #endregion CheckFPSwitchMod

        /// <summary>
        /// Prüft ob die gewünschte Sicherheitsmodus-Option gesetzt werden kann. Beispielweise sind Haltstrecken in reflektorbasierten
        /// Sicherheitsmodi nicht möglich. Umgekehrt sind reflektorbasierte Modi in normalen Modi nicht möglich.
        /// </summary>
        /// <param name="param">Zu prüfender Parameter.</param>
        /// <param name="parentSet">Der Parametersatz der die Sicherheitsmodus-Parameter enthält.</param>
        private void CheckFPEnaModSigSource(IParameter param, IParameterSet parentSet)
        {
            if (param.Active)
            {
                // The whole value, including any instance suffix, is passed on to be split there.
                if (!IsFPEnaModSigSourceAvailable(m_configService, param.Data.StringValue))
                {
                    EnumParameterClass clz = param.ParameterClass.GetLookup().LookFor<EnumParameterClass>();

                    m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, param.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgFPEnaModSigSourceInvalid",
                                    m_cultureSwitcher.Language), clz.Data2Item(param.Data).Name));
                }
            }
        }

        /// <summary>
        /// Prüft per Schnittstelle ob die gewünschte Einstellung zulässig ist.
        /// </summary>
        /// <param name="configService">Der Parameterservice der Daten liefert.</param>
        /// <param name="itemValue">Der verwendete Wert aus dem Parameter.</param>
        /// <returns>True wenn die gewünschte Einstellung zulässig ist.</returns>
        public static bool IsFPEnaModSigSourceAvailable(IModelDataService configService, string itemValue)
        {
            bool isItPermitted = false;

            if (configService == null || string.IsNullOrEmpty(itemValue))
            {
                return isItPermitted;
            }

            int instance = 0;
            // Splits a value such as "RFL2" into its text part and its trailing number. Only "RFL"
            // uses the number, as the ReflModASet instance.
            string valueNoInstance = SplitTool.SplitNumberFromText(itemValue, out instance);

            switch (valueNoInstance)
            {
                case "SE":
                    {
                        string idReflRaw = PathTool.JoinPath("R:1[1].CModAset:1[1]", "OssdEnable");
                        IParameter paramReflAreaSigAvailable = configService.GetParameterById(idReflRaw);

                        // "SE" is only available when OssdEnable exists, is active and is set to
                        // "inactive". A missing or inactive OssdEnable makes "SE" unavailable.
                        if (paramReflAreaSigAvailable != null && paramReflAreaSigAvailable.Active &&
                            paramReflAreaSigAvailable.Data.StringValue.Equals("inactive"))
                        {
                            isItPermitted = true;
                        }
                    }
                    break;
                case "RFL":
                    {
                        isItPermitted = IsReflAreaSigAvailable(configService, instance);
                    }
                    break;
                default:
                    {
                        // alle anderen Signalquellen(FR, ...) sind immer verfügbar
                        isItPermitted = true;
                    }
                    break;
            }
            return isItPermitted;
        }

        /// <summary>
        /// Prüft per Schnittstelle ob die ReflAreaSig noch verwendet wird.
        /// </summary>
        /// <param name="configService">Der Parameterservice der Daten liefert.</param>
        /// <param name="instance">Die Instanz des Sicherheitsmodusparameters</param>
        /// <returns>True wenn die gewünschte Einstellung zulässig ist.</returns>
        public static bool IsReflAreaSigAvailable(IModelDataService configService, int instance)
        {
            bool isItPermitted = false;

            if (configService == null)
            {
                return isItPermitted;
            }

            string tempRawPath = configService.CreateRawPath("R:1[1].CModAset:1[1]", "ReflModASet", instance);

            string idReflRaw = PathTool.JoinPath(tempRawPath, "ReflArea");

            IParameter paramReflAreaSigAvailable = configService.GetParameterById(idReflRaw);

            // A ReflArea that is missing, inactive or set to "inactive" makes the RFL source
            // unavailable.
            if (paramReflAreaSigAvailable != null && paramReflAreaSigAvailable.Active &&
                !paramReflAreaSigAvailable.Data.StringValue.Equals("inactive"))
            {
                isItPermitted = true;
            }
            return isItPermitted;
        }

        /// <summary>
        /// Prüft die Sicherheitsfunktion-Winkel, ob Start ≤ Stop.
        /// </summary>
        /// <param name="paramStartAngle">Der Winkelparameter mit dem es auf Sequenz geprüft werden soll.</param>
        /// <param name="parentSet">Der übergeordnete Parametersatz.</param>
        private void CheckSigModAngleSequenz(IParameter paramStartAngle, IParameterSet parentSet)
        {
            // prüfen ob betreffender Sicherheitsmodusparameter(Start) aktiv
            if (paramStartAngle.Active)
            {
                // Holt den zugehörigen Stop-Parameter
                string id = PathTool.JoinPath(paramStartAngle.ID.Path.ToString(), "Stop");

                IParameter paramStopAngle = m_configService.GetParameterById(id);
                // The check only applies when both values are active. Equal values pass, and only
                // Stop lower than Start is reported.
                if (paramStopAngle != null && paramStopAngle.Active &&
                    paramStopAngle.Data.GetLookup().LookFor<LongData>().Value < paramStartAngle.Data.GetLookup().LookFor<LongData>().Value)
                {
                    // gelesener Winkel darf nicht kleiner als aktueller Winkel sein
                    m_result.Add(string.Format("{0} / {1}{2}: ", parentSet.Parent.Parent.Name, parentSet.Parent.Name, parentSet.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language),
                                               paramStartAngle.Name, paramStopAngle.Name));
                }
            }
        }

        /// <summary>
        /// Prüft die Aktivierung der Signalquelle.
        /// </summary>
        /// <param name="param">Der Parameter mit den Prüfdaten.</param>
        /// <param name="parentSet">Der Parametersatz in dem der Parameter liegt.</param>
        private void CheckSignalFieldPairActivation(IParameter param, IParameterSet parentSet)
        {
            // es wird nur nach Feldpaaren als Signalquelle geprüft
            long nr = param.Data.GetLookup().LookFor<LongData>().Value;
            // A number of 0 or less means no field pair is the signal source, so nothing is
            // checked.
            if (nr > 0)
            {
                // Going three levels up from the FPnr parameter reaches the set that holds the
                // field pair sets. The FR path is built from that set and the number nr.
                Path pathExecSet = param.ID.Path.GetParentPath().GetParentPath().GetParentPath();

                string id = PathTool.JoinPath(m_configService.CreateRawPath(pathExecSet.ToString(),
                                                    m_parameterAccessProfile.ParameterFR, nr), m_parameterAccessProfile.ParameterFRMod);
                // prüfen ob betroffenes Paar aktiv
                IParameter paramFR = m_configService.GetParameterById(id);
                // A field pair that is missing, inactive or not set to "active" is reported. The
                // message uses the field pair's name if it exists and falls back to its number if
                // it does not.
                if (paramFR == null || !paramFR.Active || !paramFR.Data.StringValue.Equals("active"))
                {
                    m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, param.Name) +
                                 string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgSignalFPActivationInvalid",
                                                                                  m_cultureSwitcher.Language), paramFR != null ? paramFR.Name : nr.ToString()));
                }
            }
        }

        /// <summary>
        /// Prüft ob der Startmodus möglich ist.
        /// </summary>
        /// <param name="startMod">Zu prüfender Parameter.</param>
        /// <param name="parentSet">Der Parametersatz der die Startmodus-Parameter enthält.</param>
        private void CheckStartMod(IParameter startMod, IParameterSet parentSet)
        {
            // The StartMod value is only inspected when the ProtSet does not support a start
            // button.
            if (!ProtSetSupportsStartButton(m_configService, startMod.ID.Path))
            {
                if (StartModRequiresStartButton(startMod.Data.StringValue))
                {
                    EnumParameterClass paramClzStartMod = startMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();

                    m_result.Add(string.Format("{0} / {1}: ", parentSet.Parent.Name, startMod.Name) +
                        string.Format(Alrotra.RS.Common.Properties.Resources.ResourceManager.GetString("MsgStartModInvalid", m_cultureSwitcher.Language),
                                                                            paramClzStartMod.Data2Item(startMod.Data).Name));
                }
            }
        }

        /// <summary>
        /// Prüft ob der Startmodus-Modus einen Quitiertaster erfordert.
        /// </summary>
        /// <param name="startModValue">Der zu prüfende Wert.</param>
        /// <returns>True wenn der Startmodus einen Quitiertaster erfordert.</returns>
        public static bool StartModRequiresStartButton(string startModValue)
        {
            bool startModRequiresStartButton = true;
            // Every value other than "inactive" and "AutoStartAutoRest" counts as needing a start
            // button, so new enum values are treated as needing one unless they are added here.
            if (startModValue.Equals("inactive") || startModValue.Equals("AutoStartAutoRest"))
            {
                startModRequiresStartButton = false;
            }
            return startModRequiresStartButton;
        }

        /// <summary>
        /// Prüft ob das Schutzfeldset einen Quitiertaster unterstützt.
        /// </summary>
        /// <param name="configService">Der ParameterService</param>
        /// <param name="startModPath">Der Pfad des zu prüfenden Moduls.</param>
        /// <returns>True wenn der Quitiertaster unterstützt wird.</returns>
        public static bool ProtSetSupportsStartButton(IModelDataService configService, Path startModPath)
        {
            // A missing service or path counts as no start-button support, so every StartMod value
            // that needs a button is reported.
            if (configService == null || startModPath == null)
            {
                return false;
            }
            bool startButtonSupport = true;
            // Startmodus ist schutzfeldbezogen,
            if (startModPath.GetInstance("ProtSet") > 1)
            {
                string idProtMod = PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod");
                IParameter protModParam = configService.GetParameterById(idProtMod);

                if (protModParam != null && protModParam.Active)
                {
                    // Ab Instanz 2 von Schutzfeld also, wenn nur ein Schutzfeld
                    // definiert ist, ist der zweite Wert des Parameters nicht nutzbar.
                    if (protModParam.Data.StringValue.Equals("DualCFP1KB_PFA"))
                    {
                        startButtonSupport = false;
                    }
                }
            }
            return startButtonSupport;
        }
        #endregion
    }
}
