/*
 * Answers questions about protection sets and signal sources wired to EA ports, over the model
 * tree below the fixed root "R:1[1].CModAset:1[1]" from the model data service. Function names map
 * to protection set instance 1 (A enum) or 2 (B enum), and IsProtSetAvailable checks that such a
 * set exists. GetSigSrcUsingEA collects the Port parameters whose value begins with "EA".
 * InspectFPActivation narrows those to the positions wired to one port. Scope names for the tree
 * walk and the choice of tree shape come from the access profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    public class EASignalValidator
    {
        /// <summary>
        /// Prefix a Port value must start with to count as an EA source in GetSigSrcUsingEA.
        /// </summary>
        public const string EA = "EA";
        public const string RFL = "RFL";

        #region member data
        /// <summary>
        /// May be null; IsProtSetAvailable and GetSigSrcUsingEA then return false or null, but
        /// IsEDMActive uses it without a check.
        /// </summary>
        private IModelDataService m_configService;
        private ParameterAccessProfile m_parameterAccessProfile;

        #region ProtSetInstance
        /// <summary>
        /// ProtSet instance numbers matched against the Instance of the last path element.
        /// </summary>
        public const long ProtSetInstA = 1;
        public const long ProtSetInstB = 2;
        #endregion
        #endregion

        #region enums
        public enum eProtFuncA
        {
            WFA,
            SFA,
            OSSDA,
            RESA,
            RESWFA,
            FFOUTA,
            FFOUTWFA,
            WFVA1,
            WFVA2,
            SFVA1,
            SFVA2,
            FPA1,
            FPA2,
            // The name 102's EAParamCtrl uses for the shutdown (OSSD) output of the function.
            ABSCHALT = OSSDA
        };

        public enum eProtFuncB
        {
            WFB,
            SFB,
            OSSDB,
            RESB,
            RESWFB,
            FFOUTB,
            FFOUTWFB,
            WFVB1,
            WFVB2,
            SFVB1,
            SFVB2,
            FPB1,
            FPB2,
            // The name 102's EAParamCtrl uses for the shutdown (OSSD) output of the function.
            ABSCHALT = OSSDB
        };
        #endregion

        #region constructor
        public EASignalValidator(IModelDataService configService, 
                                 ParameterAccessProfile parameterAccessProfile)
        {
            m_configService = configService;
            m_parameterAccessProfile = parameterAccessProfile;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Sets instance to -1 before testing, so a false result always leaves -1 behind.
        /// </summary>
        public bool IsSignalSourceProtSet(string value, ref long instance)
        {
            bool result = false;

            instance = -1;

            // GetNames includes the alias ABSCHALT in both enums, and A is tested first, so
            // "ABSCHALT" always resolves to instance 1.
            if (Enum.GetNames(typeof(eProtFuncA)).Contains(value))
            {
                instance = ProtSetInstA;
                result = true;
            }
            else if (Enum.GetNames(typeof(eProtFuncB)).Contains(value))
            {
                instance = ProtSetInstB;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Zero, negative or no service gives false without reading the tree.
        /// </summary>
        public  bool IsProtSetAvailable(long instance)
        {
            if (instance <= 0 || m_configService == null)
                return false;

            var bank = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");

            if ((bank == null) || (bank.ParameterSets == null))
                return false;
            
            // Only direct children of the root set are searched, matching scope "ProtSet" and the
            // exact instance number.
            if (bank.ParameterSets.Where(@set => @set.ID.Path.Last().Scope.Equals("ProtSet") && 
                @set.ID.Path.Last().Instance == instance).FirstOrDefault() != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The raw path always uses instance 1 (ProtSetInstA), whatever set name is passed; the
        /// result is true only when EDM exists, is active and holds exactly "stdEDM".
        /// </summary>
        public bool IsEDMActive(string setName)
        {
            string paramPath = PathTool.JoinPath(m_configService.CreateRawPath("R:1[1].CModAset:1[1]", 
                setName, ProtSetInstA), 
                "EDM");
            IParameter p = m_configService.GetParameterById(paramPath);

            if ((p != null) && p.Active && 
                p.Data.StringValue.Equals("stdEDM"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the parameters whose value equals port exactly and labels each with the ProtSet
        /// instance display joined, without a separator, to the display of the ParameterFR scope.
        /// With displays "1" and "2" the label is "12". Duplicate labels are removed. A null array
        /// gives an empty array.
        /// </summary>
        public string[] InspectFPActivation(IParameter[] sigSrcUsingEA, string port)
        {
            IEnumerable<string> connectedFP = null;

            if (sigSrcUsingEA != null)
                connectedFP = sigSrcUsingEA.Where(param => (param.Data.StringValue.Equals(port))).Select<IParameter, string>(param =>
                        param.ID.Path.GetInstanceDisplay("ProtSet") +
                        param.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR)).Distinct();

            if (connectedFP == null)
                return new string[0];

            return connectedFP.ToArray();
        }

        /// <summary>
        /// Returns null when there is no service or root set, and otherwise an array that may be
        /// empty; InspectFPActivation accepts either.
        /// </summary>
        public IParameter[] GetSigSrcUsingEA()
        {
            IEnumerable<IParameter> sigSrcUsingEA = null;

            if (m_configService == null)
                return null;

            //get bank parameter collection
            var bank = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");

            if ((bank == null) || (bank.ParameterSets == null))
                return null;

            // With BankUsage the walk passes through an extra "Bank" level between ProtSet and
            // ParameterFR; both branches then descend through ParameterFRModA and "SigSource" and
            // keep only parameters with item "Port".
            if (m_parameterAccessProfile.BankUsage)
                sigSrcUsingEA = bank.ParameterSets.Where(@set => @set.ID.Path.Last().Scope.Equals("ProtSet")).
                    SelectMany(@set => @set.ParameterSets, (@set, protSet) => new { @set, protSet }).
                    Where(e => e.protSet.ID.Path.Last().Scope.Equals("Bank")).
                    SelectMany(e => e.protSet.ParameterSets, (e, bankSet) => new { e, bankSet }).
                    Where(e => e.bankSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR)).
                    SelectMany(e => e.bankSet.ParameterSets, (e, fPSet) => new { e, fPSet }).
                    Where(e => e.fPSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA)).
                    SelectMany(e => e.fPSet.ParameterSets, (e, fPModASet) => new { e, fPModASet }).
                    Where(e => e.fPModASet.ID.Path.Last().Scope.Equals("SigSource")).
                    SelectMany(e => e.fPModASet.Parameters, (e, param) => new { e, param }).
                    Where(e => e.param.ID.Item.Equals("Port") && e.param.Data.StringValue.StartsWith(EA)).
                    Select(e => e.param);
            else
                sigSrcUsingEA = bank.ParameterSets.Where(@set => @set.ID.Path.Last().Scope.Equals("ProtSet")).
                    SelectMany(@set => @set.ParameterSets, (@set, protSet) => new { @set, protSet }).
                    Where(e => e.protSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR)).
                    SelectMany(e => e.protSet.ParameterSets, (e, fPSet) => new { e, fPSet }).
                    Where(e => e.fPSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA)).
                    SelectMany(e => e.fPSet.ParameterSets, (e, fPModASet) => new { e, fPModASet }).
                    Where(e => e.fPModASet.ID.Path.Last().Scope.Equals("SigSource")).
                    SelectMany(e => e.fPModASet.Parameters, (e, param) => new { e, param }).
                    Where(e => e.param.ID.Item.Equals("Port") && e.param.Data.StringValue.StartsWith(EA)).
                    Select(e => e.param);


            // Materialises the lazy query here, so the tree is walked once per call.
            return sigSrcUsingEA.ToArray();
        }
        #endregion
    }
}
