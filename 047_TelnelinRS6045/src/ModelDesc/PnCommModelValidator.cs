using System;
using System.Text;
using System.Text.RegularExpressions;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Model validator for the pncomm model
    /// </summary>
    public class PnCommModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// Definition der Devicename-Regel nach PI, bild 15211
        /// </summary>
        public const string DevNameExclusion = "[^a-z0-9.-]";

        /// <summary>
        /// Minimum length of a devicename defined by PI, bild 15211
        /// </summary>
        public const uint DevNameMinLength = 1;

        /// <summary>
        /// separator between the sections of a devicename defined by PI, bild 15211
        /// </summary>
        public const char DevNameSectionSeparator = '.';

        /// <summary>
        /// Minimum length of a section of a devicename defined by PI, bild 15211
        /// </summary>
        public const uint DevNameSectionMinLength = 1;

        /// <summary>
        /// Maximum length of a section of a devicename defined by PI, bild 15211
        /// </summary>
        public const uint DevNameSectionMaxLength = 63;

        /// <summary>
        /// Start oder end sign, that is not allowed in a section of a devicename defined by PI, bild 15211
        /// </summary>
        public const string DevNameSectionInvalidStartEnd = "-";

        /// <summary>
        /// The devicename does not allow this combination, defined by PI, bild 15211
        /// </summary>
        public const string DevNameStartsWithPort = "port";

        /// <summary>
        /// The service whose parameter tree is walked; may be null, in which case Validate reports
        /// a single configuration error.
        /// </summary>
        private IModelDataService m_pnCommService;
        private CultureSwitcher   m_cultureSwitcher;

        /// <summary>
        /// Constructor for the model validator
        /// </summary>
        /// <param name="pnCommService">The pncomm model to validate</param>
        /// <param name="cultureSwitcher">CultureSwitcher for localized error messages</param>
        public PnCommModelValidator(IModelDataService pnCommService, CultureSwitcher cultureSwitcher)
        {
            m_pnCommService    = pnCommService;
            m_cultureSwitcher = cultureSwitcher;
        }

        /// <summary>
        /// Validation method for the pncomm model
        /// </summary>
        /// <returns>A list of failures or an empty list, if no failures found</returns>
        public string[] Validate()
        {
            // m_result is reused across calls, so it must be cleared first or earlier failures
            // would be returned again.
            m_result.Clear();
            // Every link from service to root set is checked because ExploreParameterSet needs a
            // root; any missing link yields one "configuration invalid" message.
            if ((null != m_pnCommService)
                && (null != m_pnCommService.ParamContainer)
                && (m_pnCommService.ParamContainer.HasModel())
                && (null != m_pnCommService.ParamContainer.GetRootParameterSet())
                )
            {
                ExploreParameterSet(m_pnCommService.ParamContainer.GetRootParameterSet());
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
            string validationErrors = null;

            // Only the device name is checked; PnFAddress falls through to the default and is not
            // validated.
            switch (param.ID.Item)
            {
                case PnCommDescrModel.PnDevName:
                    if (param.Active)
                    {
                        // newLine is false here because the message is prefixed with the set name
                        // on the same line.
                        validationErrors = CheckDeviceName(param.Data.StringValue,
                                                            m_cultureSwitcher.Language,
                                                            false);
                        if (!String.IsNullOrEmpty(validationErrors))
                        {
                            m_result.Add(String.Format("{0}: ", parentSet.Name) + validationErrors);
                        }
                    }
                    break;

                // Listed so the parameter is visibly handled, with nothing to check.
                case PnCommDescrModel.PnFAddress:
                default:
                    break;
            }
        }

        /// <summary>
        /// Reuse this code inside LTD; do not break the reuse function
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="language"></param>
        /// <param name="newLine"></param>
        /// <returns></returns>
        public static string CheckDeviceName(string deviceName, System.Globalization.CultureInfo language, bool newLine)
        {
            // The checks run in a fixed order and only the first failure is returned, so a name
            // with several faults shows one message at a time.
            if ((null != deviceName) && !CheckDevNameExclusion(deviceName))
            {
                return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameInvalidChar",
                                                                            language),
                                    newLine ? Environment.NewLine : String.Empty);
            }
            // A null or empty name fails here as too short; the character check before it finds no
            // match in an empty string.
            if (!IsDeviceNameLengthValid(deviceName))
            {
                return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameToShort",
                                                                            language),
                                    DevNameMinLength);
            }
            if (!IsDeviceNameSectionMinLengthValid(deviceName))
            {
                return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameSectionToShort",
                                                                            language),
                                    DevNameSectionMinLength);
            }
            if (!IsDeviceNameSectionMaxLengthValid(deviceName))
            {
                return String.Format(Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameSectionToLong",
                                                                            language),
                                    DevNameSectionMaxLength);
            }
            if (!IsDeviceNameSectionStartEndWithoutHyphen(deviceName))
            {
                return Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameSectionStartsEndsWithHyphen",
                                                                            language);
            }
            if (!IsDeviceNameStartWithoutPortXYZ(deviceName))
            {
                return Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameStartWithPort",
                                                                            language);
            }
            if (!IsDeviceNameNotLikeIpAddress(deviceName))
            {
                return Properties.Resources.ResourceManager.GetString("MsgPnDeviceNameLikeIpAddress",
                                                                            language);
            }

            // An empty string means the name passed every rule.
            return String.Empty;
        }

        /// <summary>
        /// checks the interpreted device name with the regular exclusion expression
        /// </summary>
        /// <param name="input">the device name</param>
        /// <returns>true - input is valid otherwise false</returns>
        public static bool CheckDevNameExclusion(string input)
        {
            // The pattern matches any character outside lowercase letters, digits, '.' and '-', so
            // uppercase letters and spaces are rejected.
            return (!Regex.IsMatch(input, DevNameExclusion));
        }

        /// <summary>
        /// Evaluates the minimum length of the device name
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true - length of device name is valid otherwise false</returns>
        public static bool IsDeviceNameLengthValid(string devName)
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            // With a minimum length of 1 this only repeats the empty check above, but it keeps the
            // rule tied to DevNameMinLength.
            return (devName.Length >= DevNameMinLength);
        }

        /// <summary>
        /// Evaluates the minimum length of the device name sections
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true - length of device name sections are valid otherwise false</returns>
        public static bool IsDeviceNameSectionMinLengthValid(string devName)
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            // Split keeps empty entries, so "a..b", ".a" or "a." produce an empty section and fail
            // the minimum length.
            string[] sections = devName.Split(DevNameSectionSeparator);
            foreach (string section in sections)
            {
                if (section.Length < DevNameSectionMinLength)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Evaluates the maximum length of the device name sections
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true - length of device name sections are valid otherwise false</returns>
        public static bool IsDeviceNameSectionMaxLengthValid(string devName)
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            string[] sections = devName.Split(DevNameSectionSeparator);
            foreach (string section in sections)
            {
                // A section of 64 characters fails, one of 63 passes.
                if (section.Length > DevNameSectionMaxLength)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A section can not start from or end with a hyphen
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true - no hyphen at device name section beginning or end otherwise false</returns>
        public static bool IsDeviceNameSectionStartEndWithoutHyphen(string devName) 
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            string[] sections = devName.Split(DevNameSectionSeparator);
            foreach (string section in sections)
            {
                // Hyphens are only rejected at the start or end of a section; "a-b" is allowed,
                // "-a" and "a-" are not.
                if (section.StartsWith(DevNameSectionInvalidStartEnd))
                {
                    return false;
                }
                if (section.EndsWith(DevNameSectionInvalidStartEnd))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A section must not be of the form port-xyz, where x, y and z are decimal digits.
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true - devicename do not start with port-***</returns>
        public static bool IsDeviceNameStartWithoutPortXYZ(string devName)
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            // Only the start of the whole name is checked: "port-123" and "port-123abc" fail,
            // while "port-12" or "x.port-123" pass.
            string[] hyphenSplit = devName.Split('-');
            int portNumber;
            // TryParse also accepts a sign or surrounding spaces in the three characters, but
            // those cannot survive the earlier character check.
            if ((hyphenSplit.Length >= 2)
                && (hyphenSplit[0].Equals(DevNameStartsWithPort))
                && (hyphenSplit[1].Length >= 3)
                && (int.TryParse(hyphenSplit[1].Substring(0, 3), out portNumber))
                && (portNumber >= 0)
                && (portNumber <= 999)
               )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the device name componentes for similiarity with an ip address
        /// </summary>
        /// <param name="devName">the device name</param>
        /// <returns>true; if the device name components are not looking like an ip address</returns>
        public static bool IsDeviceNameNotLikeIpAddress(string devName)
        {
            if (String.IsNullOrEmpty(devName))
            {
                return false;
            }

            string[] ipSections = devName.Split(DevNameSectionSeparator);

            // Only names with exactly four dot-separated parts can look like an IPv4 address; any
            // other count passes.
            if (ipSections.Length == 4)// starts with four numbers, not allowed
            {
                foreach (string section in ipSections)
                {
                    int ipSectionInt;
                    if (!int.TryParse(section, out ipSectionInt))
                    {
                        return true;
                    }
                    else
                    {
                        if ((ipSectionInt < 0) || (ipSectionInt > 999))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
        }
    }
}
