/*
 * Validates a communication model's parameters and collects a localized message for each problem
 * in the inherited m_result list. Validate() clears that list and checks that a model with a root
 * parameter set exists; if it does, it passes the root set to the inherited ExploreParameterSet.
 * The protected Validate override checks device-name parameters and, for fixed IP sources, the
 * sibling IPv4 settings. The static name checks apply an exclusion pattern, a length rule and an
 * inclusion pattern in a fixed order, and return the first failure or an empty string. IP checks
 * go through IPAddressValidator, and each message is prefixed with the owning set's name.
 */
using System.Text.RegularExpressions;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Alrotra.RS.Common.Properties;

namespace Alrotra.RS.Common.ModelDesc
{
    using System.Globalization;

    using Telnelin.Common.Utils;
    using Telnelin.FieldEditor;
    using Telnelin.RS6045.FieldEditor;

    using Alrotra.RS.Common.Parameter;

    public class CommModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// Matches any character other than a letter, digit or underscore; because callers pass
        /// IgnoreCase, upper-case letters are allowed too.
        /// </summary>
        public const string DevNameExclusionLegacy = "[^a-z0-9_]"; // legacy version is: "[^a-z0-9_]"
        /// <summary>
        /// Requires at least one letter or underscore somewhere in the input.
        /// </summary>
        public const string DevNameInclusionLegacy = "[a-z_]";     // legacy version is: "[a-z_]"
        /// <summary>
        /// Current exclusion pattern: like the legacy one, but it allows a hyphen instead of an
        /// underscore, so "dev_name1" fails and "dev-name1" passes.
        /// </summary>
        public const string DevNameExclusion = "[^a-z0-9-]";
        /// <summary>
        /// Current inclusion pattern: the name must contain at least one letter, in either case.
        /// </summary>
        public const string DevNameInclusion = "[a-z]";
        /// <summary>
        /// Minimum name length; it is also inserted into the too-short message.
        /// </summary>
        public const uint DevNameMinLength = 6;

        /// <summary>
        /// Source of the parameter container and of lookups by path; if it is null, Validate
        /// reports an invalid configuration.
        /// </summary>
        private IModelDataService m_commService;
        /// <summary>
        /// Supplies the culture used for every resource message.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        public CommModelValidator(IModelDataService commService, CultureSwitcher cultureSwitcher)
        {
            this.m_commService = commService;
            this.m_cultureSwitcher = cultureSwitcher;
        }

        public string[] Validate()
        {
            // Clearing first means each call returns only this run's messages, not those left over
            // from earlier runs.
            this.m_result.Clear();

            // Short-circuit order matters: each member is read only after the earlier ones proved
            // non-null. A missing service, container, model or root set therefore yields the
            // single configuration-invalid message instead of an exception.
            if (this.m_commService == null || this.m_commService.ParamContainer == null || !m_commService.ParamContainer.HasModel() || this.m_commService.ParamContainer.GetRootParameterSet() == null)
            {
                m_result.Add(Resources.ResourceManager.GetString("MsgConfigurationInvalid", this.m_cultureSwitcher.Language));
            }
            else
            {
                this.ExploreParameterSet(this.m_commService.ParamContainer.GetRootParameterSet());
            }

            return this.m_result.ToArray();
        }

        /// <summary>
        /// Per-parameter hook: only items with id "DevName" or "IPSource" are checked, and every
        /// other item passes through the switch with no effect.
        /// </summary>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            string result = null;
            switch (param.ID.Item)
            {
                case "DevName":
                    if (param.Active)
                    {
                        // Passing newLine as false keeps the invalid-character message on one
                        // line; any failure is stored as "SetName: message".
                        result = CheckDeviceName(param.Data.StringValue, this.m_cultureSwitcher.Language, false);
                        if (!string.IsNullOrEmpty(result))
                        {
                            this.m_result.Add(string.Format("{0}: ", parentSet.Name) + result);
                        }
                    }

                    break;
                
                case "IPSource":
                    // do check only if parameter has value "fixIPAddress"
                    if (param.Active && param.Data.StringValue.Equals("fixIPAddress"))
                    {
                        // The IPv4 settings sit beside the IPSource parameter, so the parent set
                        // is passed rather than the parameter itself.
                        this.CheckIPv4Set(parentSet);
                    }

                    break;
            }
        }

        /// <summary>
        /// Checks the name of the host device.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        /// <param name="newLine">If <c>true</c>,a newline is the separator of a sentence, else a whitespace.</param>
        public static string CheckHostDeviceName(string deviceName, CultureInfo language, bool newLine)
        {
            // Runs the device-level rules first; the first-character rule applies only if they all
            // pass. Example: "1abcdef" has allowed characters, length 7 and letters, so
            // CheckDeviceName returns empty; then "1" fails the letter pattern and the
            // first-character message is returned.
            string result = CheckDeviceName(deviceName, language, newLine);

            if (string.IsNullOrEmpty(result))
            {
                // Keeps Substring from being called on an empty name.
                if (!string.IsNullOrEmpty(deviceName))
                {
                    if (!CheckDevNameInclusion(deviceName.Substring(0, 1)))
                    {
                        result = Resources.ResourceManager.GetString("MsgDeviceNameInvalidFirstChar", language);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the name for device and segment level.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        /// <param name="newLine">If <c>true</c>,a newline is the separator of a sentence, else a whitespace.</param>
        public static string CheckDeviceName(string deviceName, CultureInfo language, bool newLine)
        {
            // The checks run in this order and stop at the first failure. "ab_cdef" fails here on
            // the underscore; "ab-c" passes here but fails the length test (4 < 6); "123456"
            // passes both but has no letter; "abc-12" passes all three and returns an empty
            // string.
            if (!CheckDevNameExclusion(deviceName))
            {
                // The message's placeholder receives either a newline or an empty string,
                // depending on newLine.
                return string.Format(Resources.ResourceManager.GetString("MsgDeviceNameInvalidChar", language), newLine ? System.Environment.NewLine : string.Empty);
            }

            if (!IsDeviceNameLengthValid(deviceName))
            {
                // An empty name passes the exclusion test because there is nothing to match, and
                // is reported here as too short.
                return string.Format(Resources.ResourceManager.GetString("MsgDeviceNameToShort", language), DevNameMinLength);
            }

            if (!CheckDevNameInclusion(deviceName))
            {
                return Resources.ResourceManager.GetString("MsgDeviceNameMissingChar", language);
            }

            return string.Empty;
        }

        public static bool CheckDevNameExclusion(string input)
        {
            // True when no forbidden character occurs anywhere in the input.
            return !Regex.IsMatch(input, DevNameExclusion, RegexOptions.IgnoreCase);
        }

        public static bool CheckDevNameInclusion(string input)
        {
            return Regex.IsMatch(input, DevNameInclusion, RegexOptions.IgnoreCase);
        }

        public static bool CheckDevNameExclusionLegacy(string input)
        {
            return !Regex.IsMatch(input, DevNameExclusionLegacy, RegexOptions.IgnoreCase);
        }

        public static bool CheckDevNameInclusionLegacy(string input)
        {
            return Regex.IsMatch(input, DevNameInclusionLegacy, RegexOptions.IgnoreCase);
        }

        public static bool IsDeviceNameLengthValid(string devName)
        {
            // A null or empty name counts as too short.
            if (string.IsNullOrEmpty(devName))
            {
                return false;
            }

            return devName.Length >= DevNameMinLength;
        }

        /// <summary>
        /// Checks the IP address, the subnet mask, the two together, and the gateway of IPv4Set
        /// instance 1 under the given set. Each failed check adds its own message, so one set can
        /// produce up to four.
        /// </summary>
        private void CheckIPv4Set(IParameterSet tcpModASet)
        {
            string result;

            // set pathes to IP address and subnet mask
            string prefixPath = PathTool.JoinPath(PathTool.ToInstanceOnlyPath(tcpModASet.ID).ToString(), PathSegment.BuildInstanceOnlyString("IPv4Set", 1));
            // Paths are built from the set's instance-only id, joined with IPv4Set instance 1 and
            // then the item name.
            string path = PathTool.JoinPath(prefixPath, "IPAddress");
                
            // test IP address
            IParameter IpAddress = this.m_commService.GetParameterById(path);
            // A parameter that is missing or inactive is skipped without a message.
            if (IpAddress != null && IpAddress.Active)
            {
                result = IPAddressValidator.CheckAddress(IpAddress.Data.StringValue, m_cultureSwitcher.Language);

                if (!string.IsNullOrEmpty(result))
                {
                    this.m_result.Add(string.Format("{0}: ", tcpModASet.Name) + result);
                }
            }

            // test subnet mask
            path = PathTool.JoinPath(prefixPath, "IPSubnetMask");
            IParameter subnetMask = this.m_commService.GetParameterById(path);
            if (subnetMask != null && subnetMask.Active)
            {
                result = IPAddressValidator.CheckSubnetMask(subnetMask.Data.StringValue, m_cultureSwitcher.Language);

                if (!string.IsNullOrEmpty(result))
                {
                    this.m_result.Add(string.Format("{0}: ", tcpModASet.Name) + result);
                }
            }

            // test if IP address is in the corresponding network
            if (IpAddress != null && IpAddress.Active && subnetMask != null && subnetMask.Active)
            {
                // This runs whenever both parameters are active, even if a single check above
                // already failed, so an invalid address can also produce a subnet message.
                result = IPAddressValidator.CheckAddressAgainstSubnetMask(IpAddress.Data.StringValue, subnetMask.Data.StringValue, m_cultureSwitcher.Language);

                if (!string.IsNullOrEmpty(result))
                {
                    this.m_result.Add(string.Format("{0}: ", tcpModASet.Name) + result);
                }
            }

            // test gateway 
            path = PathTool.JoinPath(prefixPath, "IPGateWayAdr");
            IParameter gateway = this.m_commService.GetParameterById(path);
            if (gateway != null && gateway.Active)
            {
                IPAddressExtensions.eResult gatewayResult;
                result = IPAddressValidator.CheckAddress(gateway.Data.StringValue, m_cultureSwitcher.Language, out gatewayResult);

                // CheckAddress maps both IP_INVALID_IP_FORMAT and IP_INVALID_IP_CONTENT to the
                // same invalid-address text. For the gateway the content result is excluded, so
                // only format, loopback and out-of-range results are reported.
                if (!string.IsNullOrEmpty(result) && gatewayResult != IPAddressExtensions.eResult.IP_INVALID_IP_CONTENT)
                {
                    this.m_result.Add(string.Format("{0}: ", tcpModASet.Name) + result);
                }
            }
        }
    }
}
