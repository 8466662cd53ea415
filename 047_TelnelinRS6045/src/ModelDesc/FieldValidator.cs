/*
 * Checks protective and warning field contours against radius limits read from the parameter
 * model. ReadFieldBeams decodes a parameter's Base64 payload into FieldBeams. CheckFieldBounds and
 * CheckWFieldBounds turn a limit violation or a reference beam into one localized message, or
 * return an empty string. The static Read* helpers look up limits by parameter path: a global
 * constant maximum, a per-bank MaxRange and a global minimum. The bank's FieldPairType decides
 * whether warning fields get the warning limit or the protective-field limits.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using Telnelin.RS6045.FieldEditor;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045.ModelDesc
{
    public class FieldValidator
    {
        IModelDataService m_configService;
        CultureSwitcher m_cultureSwitcher;
        Telnelin.FieldEditor.FieldAccessProfile m_fieldAccessProfile;

        /// <summary>
        /// The optional access profile is handed to every FieldBeams that ReadFieldBeams builds.
        /// </summary>
        public FieldValidator(IModelDataService configService, CultureSwitcher cultureSwitcher, Telnelin.FieldEditor.FieldAccessProfile fieldAccessProfile = null)
        {
            m_configService = configService;
            m_cultureSwitcher = cultureSwitcher;
            m_fieldAccessProfile = fieldAccessProfile;
        }

        /// <summary>
        /// Stops at the first failing beam and returns only that message. A beam of radius 0 is
        /// exempt from the minimum check, and a minRadius of 0 disables that check entirely. Limits
        /// are shown divided by 1000 in the current culture's number format, so 5000 appears as 5.
        /// </summary>
        public string CheckFieldBounds(IParameter pfCont, ushort maxRadius, ushort minRadius)
        {
            string result = string.Empty;
            FieldBeams fBeams = ReadFieldBeams(pfCont);
            if (fBeams != null)
            {
                foreach (FieldBeam fb in fBeams.Beams)
                {
                    if (fb.Radius > maxRadius)
                    {
                        result = string.Format(m_cultureSwitcher.Language
                            , Properties.Resources.ResourceManager.GetString("MsgFieldToLarge", m_cultureSwitcher.Language)
                            , pfCont.Name, maxRadius / 1000.0d);
                        break;
                    }
                    else if (fb.CheckState(BeamStates.BS_REFERENCE) && (fb.Radius + 200 > maxRadius))
                    {
                        //Reference contour between max([Length] - 200, 0) and max([Length], [Protfield Radile])
                        result = string.Format(m_cultureSwitcher.Language
                            , Properties.Resources.ResourceManager.GetString("MsgFieldWithRefContToLarge", m_cultureSwitcher.Language)
                            , pfCont.Name, maxRadius / 1000.0d);
                        break;
                    }
                    else if ((fb.Radius > 0) && (fb.Radius < minRadius))
                    {
                        result = string.Format(m_cultureSwitcher.Language
                            , Properties.Resources.ResourceManager.GetString("MsgFieldToSmall", m_cultureSwitcher.Language)
                            , pfCont.Name, minRadius / 1000.0d);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Warns, without checking any radius, whenever the contour contains a reference beam.
        /// </summary>
        public string CheckWFieldBounds(IParameter fCont)
        {
            string result = string.Empty;
            FieldBeams fBeams = ReadFieldBeams(fCont);
            if (fBeams != null && fBeams.HasReferenceBeam())
            {
                result = string.Format(m_cultureSwitcher.Language
                  , Properties.Resources.ResourceManager.GetString("MsgWarningFieldWithRefCont", m_cultureSwitcher.Language)
                  , fCont.Name);
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null or inactive parameter and for an empty payload, so callers must
        /// check before use.
        /// </summary>
        public FieldBeams ReadFieldBeams(IParameter param)
        {
            FieldBeams result = null;
            byte[] bytes = null;
            if (param != null && param.Active)
            {
                bytes = param.Data.GetLookup().LookFor<Base64Data>().Value;
            }

            if ((bytes != null) && (bytes.Length > 0))
            {
                result = new FieldBeams(bytes, m_fieldAccessProfile);
            }
            return result;
        }

        public static ushort ReadConstFieldRadiusMax(IModelDataService configService, string item)
        {
            ushort value = 0;
            // Constant items are read under the fixed root path "R:1[1].Constants:1[1]".
            string absParamPath = PathTool.JoinPath("R:1[1].Constants:1[1]", item);
            if (configService != null)
            {
                IParameter paramMaxRange = configService.GetParameterById(absParamPath);
                if (paramMaxRange != null && paramMaxRange.Active)
                {
                    // Explicit narrowing cast to ushort; in the default unchecked context values
                    // above 65535 wrap. A null service or a missing or inactive parameter leaves
                    // 0.
                    value = (ushort)paramMaxRange.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return value;
        }

        /// <summary>
        /// idFP is a field path, and its parent path is used to locate the bank's Const MaxRange.
        /// The result is the smaller of the global ProtFieldRadiusMax and that bank value: 5500 and
        /// 4000 give 4000. If either value is missing it reads as 0, so the result is 0.
        /// </summary>
        public static ushort ReadFieldRadiusMax(IModelDataService configService, string idFP)
        {
            ushort maxRangeRCon = ReadConstFieldRadiusMax(configService, "ProtFieldRadiusMax"); 
            ushort maxRangeBankConst = 0;

            Path pathFP = null;
            PathTool.ConvertPath(idFP, out pathFP);

            if (configService != null)
            {
                //ex. idFP: R:1[1].BankModA:1[1].FP:1[1]
                string paramIdBankModA = configService.CreateRawPath(pathFP.GetParentPath().ToString()
                    , "BankModA", 1);
                string paramIdConst = configService.CreateRawPath(paramIdBankModA, "Const", 1);
                IParameter paramMaxRange = configService.GetParameterById(PathTool.JoinPath(paramIdConst, "MaxRange"));
                if (paramMaxRange != null && paramMaxRange.Active)
                {
                    maxRangeBankConst = (ushort)paramMaxRange.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return Math.Min(maxRangeRCon, maxRangeBankConst);
        }

        /// <summary>
        /// Same as ReadFieldRadiusMax, except that idBank is used directly instead of the parent of
        /// a field path.
        /// </summary>
        public static ushort ReadFieldRadiusMaxByBank(IModelDataService configService, string idBank)
        {
            ushort maxRangeRCon = ReadConstFieldRadiusMax(configService, "ProtFieldRadiusMax");
            ushort maxRangeBankConst = 0;
            Path pathBank = null;

            PathTool.ConvertPath(idBank, out pathBank);

            if (configService != null)
            {
                string paramIdBankModA = configService.CreateRawPath(pathBank.ToString(),
                    "BankModA", 1);
                string paramIdConst = configService.CreateRawPath(paramIdBankModA, "Const", 1);
                IParameter paramMaxRange = configService.GetParameterById(PathTool.JoinPath(paramIdConst, "MaxRange"));
                if (paramMaxRange != null && paramMaxRange.Active)
                {
                    maxRangeBankConst = (ushort)paramMaxRange.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return Math.Min(maxRangeRCon, maxRangeBankConst);
        }

        public static ushort ReadProtFieldRadiusMin(IModelDataService configService)
        {
            // 200 is the fallback when the service is null or GlobalConstants ProtFieldRadiusMin
            // is missing or inactive.
            ushort result = 200;

            string absParamPath = PathTool.JoinPath("R:1[1].GlobalConstants:1[1]", "ProtFieldRadiusMin");
            if (configService != null)
            {
                IParameter param = configService.GetParameterById(absParamPath);
                if (param != null && param.Active)
                {
                    result = (ushort)param.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Ordinary warning fields use the global WarnFieldRadiusMax; in WarnAsProtfield mode they
        /// get the same limit as the protective field.
        /// </summary>
        public static ushort ReadWarnFieldRadiusMax(IModelDataService configService, string idFP)
        {
            ushort result = 0;
            if (!IsWarnAsProtfield(configService, idFP))
            {
                result = ReadConstFieldRadiusMax(configService, "WarnFieldRadiusMax");
            }
            else
            {
                result = ReadFieldRadiusMax(configService, idFP);
            }

            return result;
        }

        public static ushort ReadWarnFieldRadiusMin(IModelDataService configService, string idFP)
        {
            // Stays 0 outside WarnAsProtfield mode, which makes CheckFieldBounds skip its minimum
            // check.
            ushort result = 0;
            if (IsWarnAsProtfield(configService, idFP))
            {
                result = ReadProtFieldRadiusMin(configService);
            }

            return result;
        }

        public static bool IsWarnAsProtfield(IModelDataService configService, string idFP)
        {
            bool result = false;

            Path pathFP = null;
            PathTool.ConvertPath(idFP, out pathFP);

            if (configService != null)
            {
                string bankRoot = configService.CreateRawPath(pathFP.GetParentPath().ToString()
                    , "BankModA", 1);
                string fieldPairTypePath = PathTool.JoinPath(bankRoot, "FieldPairType");

                IParameter paramFieldPairType = configService.GetParameterById(fieldPairTypePath);
                // Every condition must hold and the value must equal "WarnAsProtfield" exactly
                // (case-sensitive); anything else, including a null service, gives false.
                if (paramFieldPairType != null && paramFieldPairType.Active
                     && paramFieldPairType.IsAvailable() && paramFieldPairType.Data != null
                      && paramFieldPairType.Data.StringValue.Equals("WarnAsProtfield"))
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
