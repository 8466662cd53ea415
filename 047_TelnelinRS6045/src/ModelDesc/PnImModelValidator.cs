using System;
using System.Text;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Model validator for the pnim model
    /// </summary>
    public class PnImModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// The service whose parameter tree is walked; may be null, in which case Validate reports
        /// a single configuration error.
        /// </summary>
        private IModelDataService m_pnImService;
        private CultureSwitcher   m_cultureSwitcher;

        /// <summary>
        /// Constructor for the model validator
        /// </summary>
        /// <param name="pnImService">The pnim model to validate</param>
        /// <param name="cultureSwitcher">CultureSwitcher for localized error messages</param>
        public PnImModelValidator(IModelDataService pnImService, CultureSwitcher cultureSwitcher)
        {
            m_pnImService    = pnImService;
            m_cultureSwitcher = cultureSwitcher;
        }

        /// <summary>
        /// Validation method for the pnim model
        /// </summary>
        /// <returns>A list of failures or an empty list, if no failures found</returns>
        public string[] Validate()
        {
            // m_result is reused across calls, so it must be cleared first or earlier failures
            // would be returned again.
            m_result.Clear();
            // Every link from service to root set is checked because ExploreParameterSet needs a
            // root; any missing link yields one "configuration invalid" message.
            if ((null != m_pnImService)
                && (null != m_pnImService.ParamContainer)
                && (m_pnImService.ParamContainer.HasModel())
                && (null != m_pnImService.ParamContainer.GetRootParameterSet())
                )
            {
                ExploreParameterSet(m_pnImService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                m_result.Add(Properties.Resources.ResourceManager.GetString("MsgConfigurationInvalid",
                                                                            m_cultureSwitcher.Language)
                            );
            }

            return m_result.ToArray();
        }

        /// <summary>
        /// Overwritten validation method from base class; called by ExploreParameterSet for each parameter of the parameter object tree
        /// </summary>
        /// <param name="param">The parameter object to validate</param>
        /// <param name="parentSet">The parent parameter set of the parameter</param>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            switch (param.ID.Item)
            {
                // Function, location and descriptor texts share the same character check and
                // message format.
                case PnImDescrModel.IM1_Function:
                case PnImDescrModel.IM1_Location:
                case PnImDescrModel.IM3_Descriptor:
                    if (param.Active)
                    {
                        string searchString = CheckVisibleStringISO646(param.Data.StringValue,
                                                                        m_cultureSwitcher.Language,
                                                                        param.Name);
                        if (!String.IsNullOrEmpty(searchString))
                        {
                            m_result.Add(String.Format("{0}: ", parentSet.Name) + searchString);
                        }
                    }
                    break;

                // The installation date has its own format check; an empty date is accepted.
                case PnImDescrModel.IM2_InstDate:
                    if (param.Active)
                    {
                        string searchString = CheckInstDateString(param.Data.StringValue, 
                                                                    m_cultureSwitcher.Language);
                        if (!String.IsNullOrEmpty(searchString))
                        {
                            m_result.Add(String.Format("{0}: ", parentSet.Name) + searchString);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Reuse this code inside LTD; do not break the reuse function
        /// </summary>
        /// <param name="text"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string CheckVisibleStringISO646(string text, System.Globalization.CultureInfo language, string paramName)
        {
            // Throws on a null text; callers must pass at least an empty string, which passes.
            foreach (char textCharacter in text.ToCharArray())
            {
                // Any character from 0x7F upward fails, so DEL and all non-ASCII characters such
                // as umlauts are rejected; control characters below 0x20 are not checked.
                if (textCharacter >= 0x7F)
                {
                    return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnVisibleStringIso646InvalidChar",
                                                                                language),
                                        paramName);
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Reuse this code inside LTD; do not break the reuse function
        /// </summary>
        /// <param name="text"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string CheckInstDateString(string text, System.Globalization.CultureInfo language)
        {
            // An empty date is treated as not set and passes.
            if (String.IsNullOrEmpty(text))
            {
                return String.Empty;
            }
            // interpreted installation date has the form "YYYY-MM-DD HH:MM", see param descriptor; check set
            string orderFormat = "yyyy-MM-dd HH:mm";
            DateTime dateTime;

            // Invariant culture and an exact pattern accept only forms like "2000-01-31 13:05"; a
            // missing leading zero, seconds or a 12-hour time fail.
            Boolean converted = DateTime.TryParseExact(text, orderFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime);

            if (!converted)
            {
                return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnInstDateInvalidFormat",
                                                                                    language)
                                    );
            }

            return String.Empty;
        }
    }
}
