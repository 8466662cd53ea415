/*
 * Reads protective and warning field limits from the configuration model and checks field contours
 * against them, returning a localized message or an empty string. ReadFieldBeams decodes a contour
 * parameter's Base64 data into FieldBeams using the access profile, and CheckFieldBounds and
 * CheckWFieldBounds inspect those beams. The static readers fetch limits by path: a constant, in
 * some cases capped by the MaxRange held in the bank's BankModA constants. A missing or inactive
 * parameter gives 0 for a maximum and the profile default for the protective minimum.
 * IsWarnAsProtfield decides whether a warning field uses protective-field limits instead of its
 * own.
 */
namespace Alrotra.RS.Common.ModelDesc
{
    using System;

    using Telnelin.FieldEditor;
    using Telnelin.I18N;
    using Telnelin.ModelDataService;
    using Telnelin.Parameter;
    using Telnelin.RS6045.FieldEditor;

    using Alrotra.RS.Common.Properties;

    public class FieldValidator
    {
        private IModelDataService m_configService;

        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Passed to FieldBeams for decoding, and supplies RefContGap for the bound checks.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile;

        public FieldValidator(IModelDataService configService, CultureSwitcher cultureSwitcher, FieldAccessProfile fieldAccessProfile)
        {
            this.m_configService = configService;
            this.m_cultureSwitcher = cultureSwitcher;
            this.m_fieldAccessProfile = fieldAccessProfile;
        }

        /// <summary>
        /// Stops at the first beam that breaks a rule and returns one message. For each beam the
        /// tests run in this order: too large, too large including the reference gap, too small.
        /// Limits are shown divided by 1000, so a maxRadius of 5000 appears as 5, formatted with
        /// the current culture. If there are no beams, the result is empty.
        /// </summary>
        public string CheckFieldBounds(IParameter pfCont, ushort maxRadius, ushort minRadius)
        {
            string result = string.Empty;
            FieldBeams beams = this.ReadFieldBeams(pfCont);
            if (beams != null)
            {
                foreach (FieldBeam b in beams.Beams)
                {
                    if (b.Radius > maxRadius)
                    {
                        result = string.Format(this.m_cultureSwitcher.Language, Resources.ResourceManager.GetString("MsgFieldToLarge", this.m_cultureSwitcher.Language), pfCont.Name, maxRadius / 1000.0);
                        break;
                    }
                    
                    // Beams in the IS_SET state must also leave room for RefContGap. With
                    // maxRadius 5000 and a gap of 100, a set beam of radius 4950 passes the first
                    // test but fails here because 5050 > 5000.
                    if (b.CheckState(BeamStates.IS_SET))
                    {
                        if (b.Radius + this.m_fieldAccessProfile.RefContGap > maxRadius)
                        {
                            result = string.Format(this.m_cultureSwitcher.Language, Resources.ResourceManager.GetString("MsgFieldWithRefContToLarge", this.m_cultureSwitcher.Language), pfCont.Name, maxRadius / 1000.0);
                            break;
                        }
                    }
                    
                    // A radius of 0 is exempt from the minimum, so only beams with a positive
                    // radius below minRadius are reported.
                    if (b.Radius > 0 && b.Radius < minRadius)
                    {
                        result = string.Format(this.m_cultureSwitcher.Language, Resources.ResourceManager.GetString("MsgFieldToSmall", this.m_cultureSwitcher.Language), pfCont.Name, minRadius / 1000.0);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// If the contour has any reference beam, this returns a warning that names the contour;
        /// otherwise, or if there are no beams, the result is empty.
        /// </summary>
        public string CheckWFieldBounds(IParameter fCont)
        {
            string result = string.Empty;
            FieldBeams beams = this.ReadFieldBeams(fCont);
            if (beams != null && beams.HasReferenceBeam())
            {
                result = string.Format(this.m_cultureSwitcher.Language, Resources.ResourceManager.GetString("MsgWarningFieldWithRefCont", this.m_cultureSwitcher.Language), fCont.Name);
            }

            return result;
        }

        public FieldBeams ReadFieldBeams(IParameter param)
        {
            FieldBeams beams = null;
            byte[] fields = null;
            // A null or inactive parameter yields null, and so does empty Base64 data; callers
            // test for null before using the result.
            if (param != null && param.Active)
            {
                fields = param.Data.GetLookup().LookFor<Base64Data>().Value;
            }

            if (fields != null && fields.Length != 0)
            {
                beams = new FieldBeams(fields, this.m_fieldAccessProfile);
            }

            return beams;
        }

        /// <summary>
        /// Reads the named item below the Constants set. Returns 0 if the service is null or the
        /// parameter is missing or inactive; otherwise it narrows the stored long to ushort.
        /// </summary>
        public static ushort ReadConstFieldRadiusMax(IModelDataService configService, string item)
        {
            ushort radiusMax = 0;
            
            string radiusMaxId = PathTool.JoinPath("R:1[1].Constants:1[1]", item);
            
            if (configService != null)
            {
                IParameter paramRadiusMax = configService.GetParameterById(radiusMaxId);
                if (paramRadiusMax != null && paramRadiusMax.Active)
                {
                    radiusMax = (ushort)paramRadiusMax.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return radiusMax;
        }

        /// <summary>
        /// The protective maximum is the smaller of the ProtFieldRadiusMax constant and the bank's
        /// MaxRange, found under BankModA instance 1, then Const instance 1, of idFP's parent path.
        /// Example: a constant of 7000 and a MaxRange of 5500 give 5500; if MaxRange is missing it
        /// stays 0, so the result is 0.
        /// </summary>
        public static ushort ReadFieldRadiusMax(IModelDataService configService, string idFP)
        {
            ushort radiusMax = ReadConstFieldRadiusMax(configService, "ProtFieldRadiusMax");

            ushort bankMaxRange = 0;

            Path parentPath = null;
            PathTool.ConvertPath(idFP, out parentPath);
            
            if (configService != null)
            {
                // The parent of the converted idFP path is the level that holds BankModA.
                string BankModAId = configService.CreateRawPath(parentPath.GetParentPath().ToString(), "BankModA", 1);
                string BankConstId = configService.CreateRawPath(BankModAId, "Const", 1);

                string bankMaxRangeId = PathTool.JoinPath(BankConstId, "MaxRange");
                IParameter paramRange = configService.GetParameterById(bankMaxRangeId);
                if (paramRange != null && paramRange.Active)
                {
                    bankMaxRange = (ushort)paramRange.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return Math.Min(radiusMax, bankMaxRange);
        }

        /// <summary>
        /// Works like ReadFieldRadiusMax, except that idBank is itself the parent of BankModA, so
        /// no step up to the parent path is taken.
        /// </summary>
        public static ushort ReadFieldRadiusMaxByBank(IModelDataService configService, string idBank)
        {
            ushort radiusMax = ReadConstFieldRadiusMax(configService, "ProtFieldRadiusMax");

            ushort bankMaxRange = 0;

            Path parentPath = null;
            PathTool.ConvertPath(idBank, out parentPath); 
            
            if (configService != null)
            {
                string BankModAId = configService.CreateRawPath(parentPath.ToString(), "BankModA", 1);
                string BankConstId = configService.CreateRawPath(BankModAId, "Const", 1);

                string bankMaxRangeId = PathTool.JoinPath(BankConstId, "MaxRange");
                IParameter paramRange = configService.GetParameterById(bankMaxRangeId);
                if (paramRange != null && paramRange.Active)
                {
                    bankMaxRange = (ushort)paramRange.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return Math.Min(radiusMax, bankMaxRange);
        }

        /// <summary>
        /// Starts from the profile's MinBeamRadius and replaces it with ProtFieldRadiusMin when
        /// that parameter is active. That parameter lives in the GlobalConstants set, not the
        /// Constants set used for the maxima.
        /// </summary>
        public static ushort ReadProtFieldRadiusMin(IModelDataService configService, FieldAccessProfile fieldAccessProfile)
        {
            ushort radiusMin = fieldAccessProfile.MinBeamRadius;
            string radiusMinId = PathTool.JoinPath("R:1[1].GlobalConstants:1[1]", "ProtFieldRadiusMin");
            
            if (configService != null)
            {
                IParameter paramRadiusMin = configService.GetParameterById(radiusMinId);
                if (paramRadiusMin != null && paramRadiusMin.Active)
                {
                    radiusMin = (ushort)paramRadiusMin.Data.GetLookup().LookFor<LongData>().Value;
                }
            }

            return radiusMin;
        }

        /// <summary>
        /// A warning field flagged as a protective field takes the bank-capped protective maximum;
        /// any other warning field uses the WarnFieldRadiusMax constant with no bank cap.
        /// </summary>
        public static ushort ReadWarnFieldRadiusMax(IModelDataService configService, string idFP, ParameterAccessProfile parameterAccessProfile)
        {
            ushort radiusMax = 0;
            if (IsWarnAsProtfield(configService, idFP, parameterAccessProfile))
            {
                radiusMax = ReadFieldRadiusMax(configService, idFP);
            }
            else
            {
                radiusMax = ReadConstFieldRadiusMax(configService, "WarnFieldRadiusMax");
            }

            return radiusMax;
        }

        /// <summary>
        /// Returns 0 unless the warning field is treated as a protective field, in which case the
        /// protective minimum applies.
        /// </summary>
        public static ushort ReadWarnFieldRadiusMin(IModelDataService configService, string idFP, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile)
        {
            ushort radiusMin = 0;

            if (IsWarnAsProtfield(configService, idFP, parameterAccessProfile))
            {
                radiusMin = ReadProtFieldRadiusMin(configService, fieldAccessProfile);
            }

            return radiusMin;
        }

        /// <summary>
        /// Looks up the field-record-type parameter, named by the access profile, under BankModA
        /// instance 1 of idFP's parent. The result is true only if that parameter is active,
        /// available and has data whose value equals "WarnAsProtfield" exactly, with case
        /// significant.
        /// </summary>
        public static bool IsWarnAsProtfield(IModelDataService configService, string idFP, ParameterAccessProfile parameterAccessProfile)
        {
            bool isWarnAsProtfield = false;

            Path parentPath = null;
            PathTool.ConvertPath(idFP, out parentPath);
            
            if (configService != null)
            {
                string BankModAId = configService.CreateRawPath(parentPath.GetParentPath().ToString(), "BankModA", 1);

                string fieldTypeId = PathTool.JoinPath(BankModAId, parameterAccessProfile.ParameterFieldRecordType);
                IParameter paramFieldType = configService.GetParameterById(fieldTypeId);
                if (paramFieldType != null && paramFieldType.Active && paramFieldType.IsAvailable() && paramFieldType.Data != null)
                {
                    if (paramFieldType.Data.StringValue.Equals("WarnAsProtfield"))
                    {
                        isWarnAsProtfield = true;
                    }
                }
            }

            return isWarnAsProtfield;
        }
    }
}
