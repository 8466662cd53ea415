/*
 * Checks a PnIm parameter model and returns localized messages, one per invalid parameter.
 * Validate clears the shared result list and, when the service holds a model with a root set,
 * walks that set through the base ExploreParameterSet. The override routes function, location and
 * descriptor texts to the character check and the installation date to the format check. Both
 * static checks return an empty string for valid input, so they can also be called directly.
 */
using System;
using System.Globalization;
using System.Text;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Xml;
using Alrotra.RS.Common.Properties;

namespace Alrotra.RS.Common.ModelDesc
{
    public class PnImModelValidator : ModelValidatorBase
    {
        private IModelDataService m_pnImService;
        private CultureSwitcher m_cultureSwitcher;

        public PnImModelValidator(IModelDataService pnImService, CultureSwitcher cultureSwitcher)
        {
            m_pnImService = pnImService;
            m_cultureSwitcher = cultureSwitcher;
        }

        public string[] Validate()
        {
            //Prepare
            m_result.Clear();

            // If the service, container, model or root set is missing, the result is one
            // MsgConfigurationInvalid message and no walk of the model.
            if (m_pnImService != null && 
                m_pnImService.ParamContainer != null && 
                m_pnImService.ParamContainer.HasModel() && 
                m_pnImService.ParamContainer.GetRootParameterSet() != null)
            {
                ExploreParameterSet(m_pnImService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                m_result.Add(Resources.ResourceManager.GetString("MsgConfigurationInvalid", m_cultureSwitcher.Language));
            }

            return m_result.ToArray();
        }

        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            // Items not listed here, including IM2_Reserved, get no check. Only active parameters
            // are tested, and each message is prefixed with the parent set's name.
            switch (param.ID.Item)
            {
                case PnImDescrModel.IM1_Function:
                case PnImDescrModel.IM1_Location:
                case PnImDescrModel.IM3_Descriptor:
                    {
                        //Check only active function, location and descriptor parameters
                        if (param.Active)
                        {
                            string checkRes = CheckVisibleStringISO646(param.Data.StringValue, m_cultureSwitcher.Language, param.Name);
                            if (!string.IsNullOrEmpty(checkRes))
                            {
                                //Add error - {0} contains invalid characters in {1}
                                m_result.Add(string.Format("{0}: ", parentSet.Name) + checkRes);
                            }
                        }
                        break;
                    }
                case PnImDescrModel.IM2_InstDate:
                    {
                        //Check only active date
                        if (param.Active)
                        {
                            string checkRes = CheckInstDateString(param.Data.StringValue, m_cultureSwitcher.Language);
                            if (!string.IsNullOrEmpty(checkRes))
                            {
                                //Add error - Invalid {0} in {1}
                                m_result.Add(string.Format("{0}: ", parentSet.Name) + checkRes);
                            }
                        }
                        break;
                    }
            }
        }

        public static string CheckVisibleStringISO646(string text, CultureInfo language, string paramName)
        {
            //ISO/IEC 646 CHARACTER SET
            //Only characters below 127 (0x7F) are allowed
            foreach (char c in text.ToCharArray())
            {
                // The accepted range is code points 0 to 126, so 'z' (122) passes while 'é' (233)
                // and DEL (127) fail. The first bad character ends the loop with a message naming
                // the parameter.
                if (c >= 127)
                {
                    return string.Format(Resources.ResourceManager.GetString("MsgPnVisibleStringIso646InvalidChar", language), paramName);
                }
            }
            return string.Empty;
        }

        public static string CheckInstDateString(string text, CultureInfo language)
        {
            //Empty string is allowed and considered valid 
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            //format used as invariant serialization string in .NET
            string format = "yyyy-MM-dd HH:mm";
            DateTime res;
            // The match is exact and culture-invariant. It needs a four-digit year, a two-digit
            // month and day, and a 24-hour time to the minute, separated by one space. Added
            // seconds, single-digit fields or surrounding spaces fail.
            if (!DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
            {
                return string.Format(Resources.ResourceManager.GetString("MsgPnInstDateInvalidFormat", language));
            }

            return string.Empty;
        }
    }
}
