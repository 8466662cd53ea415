/*
 * Validates the communication parameter model and returns localized error messages. Validate
 * clears the inherited m_result and hands the root parameter set to the inherited
 * ExploreParameterSet. The Validate(param, parentSet) override handles DevName and IPSource items:
 * device names go through CheckDeviceName, and a fixed IP source triggers CheckIPv4Set, which
 * checks the address, the subnet mask, the two together, and the gateway. Every message is
 * prefixed with the owning set's name. CheckDeviceName and the name helpers are static, so they
 * can check a name without a validator instance.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using System.Net;
using Telnelin.Common.Utils;

namespace Telnelin.RS6045.ModelDesc
{
    public class CommModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// Pattern matching any character outside letters, digits and underscore (matched
        /// case-insensitively below); a match means the name is rejected.
        /// </summary>
        public const string DevNameExclusion = "[^a-z0-9_]";
        /// <summary>
        /// Pattern requiring at least one letter or underscore somewhere in the name.
        /// </summary>
        public const string DevNameInclusion = "[a-z_]";
        public const uint DevNameMinLength = 6;

        private IModelDataService m_commService;
        private CultureSwitcher m_cultureSwitcher;

        public CommModelValidator(IModelDataService commService, CultureSwitcher cultureSwitcher)
        {
            m_commService = commService;
            m_cultureSwitcher = cultureSwitcher;
        }

        public String[] Validate()
        {
            // Cleared first so each call reports only the current model; ToArray returns a copy,
            // so a later clear does not alter earlier results.
            m_result.Clear();

            if (m_commService != null && m_commService.ParamContainer != null
                && m_commService.ParamContainer.HasModel()
                && m_commService.ParamContainer.GetRootParameterSet() != null)
            {
                ExploreParameterSet(m_commService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                // A missing service, container, model or root set yields this single message
                // instead of any per-parameter results.
                m_result.Add(Properties.Resources.ResourceManager.GetString("MsgConfigurationInvalid",
                    m_cultureSwitcher.Language));
            }

            return m_result.ToArray();
        }

        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            string resultText = null;

            switch (param.ID.Item)
            {
                case "DevName":
                    if (param.Active)
                    {
                        resultText = CheckDeviceName(param.Data.StringValue, m_cultureSwitcher.Language, false);
                        if (!String.IsNullOrEmpty(resultText))
                        {
                            m_result.Add(String.Format("{0}: ", parentSet.Name) + resultText);
                        }
                    }
                    break;
                case "IPSource":
                    // The IPv4 settings are checked only when the IP source equals "fixIPAddress"
                    // exactly (case-sensitive); any other source leaves them unchecked.
                    if (param.Active && param.Data.StringValue.Equals("fixIPAddress"))
                    {
                        CheckIPv4Set(parentSet);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first failing rule's message, or an empty string when the name passes; the
        /// rules run in this order: invalid characters, then length, then presence of a letter or
        /// underscore. Examples: "dev-01" fails on '-', "" and "ab_1" are too short, "123456" lacks
        /// a letter, and "Node_1" passes because matching ignores case. newLine only adds a line
        /// break inside the invalid-character message.
        /// </summary>
        public static string CheckDeviceName(string deviceName, System.Globalization.CultureInfo language, bool newLine)
        {
            if (CheckDevNameExclusion(deviceName) == false)
            {
                return string.Format(Properties.Resources.ResourceManager.GetString("MsgDeviceNameInvalidChar", language),
                    newLine ? Environment.NewLine : string.Empty);
            }
            else if (!IsDeviceNameLengthValid(deviceName))
            {
                return string.Format(Properties.Resources.ResourceManager.GetString("MsgDeviceNameToShort", language), DevNameMinLength);
            }
            else if (CheckDevNameInclusion(deviceName) == false)
            {
                return Properties.Resources.ResourceManager.GetString("MsgDeviceNameMissingChar",
                    language);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Checks if input contains invalid chars. For valid chars see <see cref="DevNameExclusion"/>
        /// </summary>
        /// <param name="input">input text to validate</param>
        /// <returns>True if input contains valid chars</returns>
        public static bool CheckDevNameExclusion(string input)
        {
            // Input must not be null, since Regex.IsMatch throws ArgumentNullException for null.
            // Returns true when no disallowed character occurs, so an empty string passes here and
            // is caught by the length check instead.
            Regex regEx = new Regex(DevNameExclusion
                , RegexOptions.Compiled | RegexOptions.IgnoreCase);
            return (regEx.IsMatch(input) == false);
        }

        /// <summary>
        /// Checks if input contains correct chars. For valid chars see <see cref="DevNameInclusion"/>
        /// </summary>
        /// <param name="input">input text to validate</param>
        /// <returns>True if input contains valid chars</returns>
        private static bool CheckDevNameInclusion(string input)
        {
            Regex regEx = new Regex(DevNameInclusion
                , RegexOptions.Compiled | RegexOptions.IgnoreCase);
            return (regEx.IsMatch(input));
        }


        public static bool IsDeviceNameLengthValid(string devName)
        {
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }
            else
            {
                return devName.Length >= DevNameMinLength;
            }
        }

        /// <summary>
        /// Parameters are read from the first IPv4Set instance under the given set, and each check
        /// runs only for a parameter that is found by id and active. Failures go to m_result with
        /// the set-name prefix, so one bad address can add several messages.
        /// </summary>
        private void CheckIPv4Set(IParameterSet tcpModASet)
        {
            string resultText = null;

            string ipv4SetBasePath = PathTool.JoinPath(PathTool.ToInstanceOnlyPath(tcpModASet.ID).ToString(),
                PathSegment.BuildInstanceOnlyString("IPv4Set", 1));

            string idIpAddress = PathTool.JoinPath(ipv4SetBasePath, "IPAddress");
            IParameter ipAddressParam = m_commService.GetParameterById(idIpAddress);
            if (ipAddressParam != null && ipAddressParam.Active)
            {
                resultText = IPAddressValidator.CheckAddress(ipAddressParam.Data.StringValue, m_cultureSwitcher.Language);
                if (!string.IsNullOrEmpty(resultText))
                {
                    m_result.Add(String.Format("{0}: ", tcpModASet.Name) + resultText);
                }
            }

            //Check SubnetMask
            idIpAddress = PathTool.JoinPath(ipv4SetBasePath, "IPSubnetMask");
            IParameter ipSubnetMaskParam = m_commService.GetParameterById(idIpAddress);
            if (ipSubnetMaskParam != null && ipSubnetMaskParam.Active)
            {
                resultText = IPAddressValidator.CheckSubnetMask(ipSubnetMaskParam.Data.StringValue, m_cultureSwitcher.Language);
                if (!string.IsNullOrEmpty(resultText))
                {
                    m_result.Add(String.Format("{0}: ", tcpModASet.Name) + resultText);
                }
            }

            //Check IPAddress against SubnetMask
            if (ipAddressParam != null && ipAddressParam.Active
                        && ipSubnetMaskParam != null && ipSubnetMaskParam.Active)
            {
                resultText = IPAddressValidator.CheckAddressAgainstSubnetMask(ipAddressParam.Data.StringValue,
                    ipSubnetMaskParam.Data.StringValue, m_cultureSwitcher.Language);

                if (!string.IsNullOrEmpty(resultText))
                {
                    m_result.Add(String.Format("{0}: ", tcpModASet.Name) + resultText);
                }
            }

            //Check IPGateWayAdr
            idIpAddress = PathTool.JoinPath(ipv4SetBasePath, "IPGateWayAdr");
            IParameter ipGateWayParam = m_commService.GetParameterById(idIpAddress);
            if (ipGateWayParam != null && ipGateWayParam.Active)
            {
                IPAddressExtensions.eResult validateResult;
                resultText = IPAddressValidator.CheckAddress(ipGateWayParam.Data.StringValue,
                        m_cultureSwitcher.Language, out validateResult);
                // An AddressNull result is tolerated for the gateway, while the same result for
                // IPAddress is reported as invalid.
                if (!string.IsNullOrEmpty(resultText) && validateResult != IPAddressExtensions.eResult.AddressNull)
                {
                    m_result.Add(String.Format("{0}: ", tcpModASet.Name) + resultText);
                }
            }
        }
    }
}
