using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Xml;
using Alrotra.RS.Common.Properties;

namespace Alrotra.RS.Common.ModelDesc
{
    /// <summary>
    /// Validates industrial-network device names. The static checks can also be used on their own,
    /// without a model.
    /// </summary>
    public class PnCommModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// Any character outside lowercase a-z, digits, '.' and '-' makes the name invalid, so
        /// uppercase letters fail.
        /// </summary>
        public const string DevNameExclusion = "[^a-z0-9.-]";
        public const uint DevNameMinLength = 1;
        public const char DevNameSectionSeparator = '.';
        public const uint DevNameSectionMinLength = 1;
        public const uint DevNameSectionMaxLength = 63;
        public const string DevNameSectionInvalidStartEnd = "-";
        public const string DevNameStartsWithPort = "port";

        private IModelDataService m_pnCommService;
        private CultureSwitcher m_cultureSwitcher;

        public PnCommModelValidator(IModelDataService pnCommService, CultureSwitcher cultureSwitcher)
        {
            m_pnCommService = pnCommService;
            m_cultureSwitcher = cultureSwitcher;
        }

        public string[] Validate()
        {
            //Prepare
            m_result.Clear();

            if (m_pnCommService != null && 
                m_pnCommService.ParamContainer != null && 
                m_pnCommService.ParamContainer.HasModel() && 
                m_pnCommService.ParamContainer.GetRootParameterSet() != null)
            {
                ExploreParameterSet(m_pnCommService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                m_result.Add(Resources.ResourceManager.GetString("MsgConfigurationInvalid", m_cultureSwitcher.Language));
            }

            return m_result.ToArray();
        }

        /// <summary>
        /// PnFAddress is accepted without any check, and every other item is ignored.
        /// </summary>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {            
            string checkRes = null;
            switch (param.ID.Item)
            {
                case PnCommDescrModel.PnDevName:
                    {
                        //Check only active parameters
                        if (param.Active)
                        {
                            checkRes = CheckDeviceName(param.Data.StringValue, m_cultureSwitcher.Language);
                            if (!string.IsNullOrEmpty(checkRes))
                            {
                                //Add error - Invalid profinet device name in {0}
                                m_result.Add(string.Format("{0}: ", parentSet.Name) + checkRes);
                            }
                        }
                        break;
                    }
                case PnCommDescrModel.PnFAddress:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// The checks run in a fixed order and return the first message that applies. An empty
        /// string means the name is valid. A null name skips the regex check and is reported as
        /// too short.
        /// </summary>
        public static string CheckDeviceName(string deviceName, CultureInfo language, bool newLine = false)
        {
            // The newLine flag only inserts a line break into the invalid-character message.
            if ((null != deviceName) && !CheckDevNameExclusion(deviceName))
            {
                //The device name contains invalid symbols ({0})! Only [a-z],[0-9],'.','-' are allowed.
                return string.Format(Resources.ResourceManager.GetString("MsgPnDeviceNameInvalidChar", language), (newLine == true ? Environment.NewLine : String.Empty));
            }

            if (!IsDeviceNameLengthValid(deviceName))
            {
                ///The device name has to be at least {0} characters long!
                return string.Format(Resources.ResourceManager.GetString("MsgPnDeviceNameToShort", language), PnCommModelValidator.DevNameMinLength);
            }

            // Empty sections come from separators in a row or at either end. For example, "a..b"
            // and "a." fail.
            if (!IsDeviceNameSectionMinLengthValid(deviceName))
            {
                //Section of device name has to be at least {0} characters long or longer.
                return string.Format(Resources.ResourceManager.GetString("MsgPnDeviceNameSectionToShort", language), PnCommModelValidator.DevNameSectionMinLength);
            }

            if (!IsDeviceNameSectionMaxLengthValid(deviceName))
            {
                //Section of device name has to be not longer than {0} characters.
                return string.Format(Resources.ResourceManager.GetString("MsgPnDeviceNameSectionToLong", language), DevNameSectionMaxLength);
            }
            // "a-.b" fails because its first section ends with a hyphen, while "a-b" passes.
            if (!IsDeviceNameSectionStartEndWithoutHyphen(deviceName))
            {
                //Section of device name is not allowed to start or end with a hyphen.
                return Resources.ResourceManager.GetString("MsgPnDeviceNameSectionStartsEndsWithHyphen", language);
            }

            // The check splits on '-' and not on '.'. For example, "port-001" and "port-123x" are
            // rejected, but "port-12" and "port1-234" pass.
            if (!IsDeviceNameStartWithoutPortXYZ(deviceName))
            {
                //Device name is not allowed to start with port-0xyz.abc
                return Resources.ResourceManager.GetString("MsgPnDeviceNameStartWithPort", language);
            }

            if (!IsDeviceNameNotLikeIpAddress(deviceName))
            {
                //Device name cannot be similar to an IP address.
                return Resources.ResourceManager.GetString("MsgPnDeviceNameLikeIpAddress", language);
            }


            return string.Empty;            
        }

        // Check for invalid characters
        public static Boolean CheckDevNameExclusion(string input)
        {
            return (!Regex.IsMatch(input, DevNameExclusion));
        }

        public static Boolean IsDeviceNameLengthValid(String devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
            return devName.Length >= DevNameMinLength;            
        }

        //  •	x[0] || x[1] || x[2] ||....== characters > 0 
        //	Section must contain at least one character.
        public static Boolean IsDeviceNameSectionMinLengthValid(String devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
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

        //  •	x[0] || x[1] || x[2] ||....<= 63 Octets 
        //  Labels must be 63 characters or less.
        public static Boolean IsDeviceNameSectionMaxLengthValid(String devName)
        {
            if (string.IsNullOrEmpty(devName)) 
            {
                return false;
            }
            string[] sections = devName.Split(DevNameSectionSeparator);
            foreach (string section in sections)
            {
                if (section.Length > DevNameSectionMaxLength)
                {
                    return false;
                }
            }
            return true;
        }

        //  •	x[0] unequal "-" && x[1] unequal "-" && ...
        //	Labels must not start with a hyphen. 
        //	Labels must not end with a hyphen.
        public static Boolean IsDeviceNameSectionStartEndWithoutHyphen(String devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
            string[] sections = devName.Split(DevNameSectionSeparator);
            foreach (string section in sections)
            {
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

        //  •	x[0] != "port-0xyz.abc"
        //	Abbreviation forms for port numbers are not allowed
        public static Boolean IsDeviceNameStartWithoutPortXYZ(String devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
            // The parsed number can never be negative here, because a minus sign would already
            // have been split off.
            string[] subSections = devName.Split('-');
            int value;
            if (subSections.Length >= 2 && subSections[0].Equals(DevNameStartsWithPort) && subSections[1].Length >= 3 && int.TryParse(subSections[1].Substring(0, 3), out value) && value >= 0 && value <= 999)
            {
                return false;
            }
            return true;
        }

        //  •	x[0] unequal "192" && x[1] unequal "168" && x[2] unequal "1" && x[3] unequal "1"
        //	the device name is not allowed to be similar to an IP address.                
        public static Boolean IsDeviceNameNotLikeIpAddress(String devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
            string[] sections = devName.Split(DevNameSectionSeparator);
            if (sections.Length == 4)
            {
                foreach (string section in sections)
                {
                    int value;
                    if (!int.TryParse(section, out value))
                    {
                        return true;
                    }
                    else
                    {
                        if (value < 0 || value > 999)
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
