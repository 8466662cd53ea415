namespace Alrotra.RS.Common.ModelDesc
{
    using System.Globalization;
    using System.Net;

    using Telnelin.Common.Utils;

    using Alrotra.RS.Common.Properties;

    /// <summary>
    /// Provides methods to test IP address and subnet mask strings.
    /// </summary>
    public class IPAddressValidator
    {
        /// <summary>
        /// Calls <see cref="IPAddressExtensions.Parse(string)"/> and then CheckAddress.
        /// </summary>
        /// <param name="ipString">String representing an IP address.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckAddress(string ipString, CultureInfo language)
        {
            return CheckAddress(IPAddressExtensions.Parse(ipString), language);
        }

        /// <summary>
        /// Calls <see cref="IPAddressExtensions.Parse(string)"/> and then CheckAddress.
        /// </summary>
        /// <param name="ipString">String representing an IP address.</param>
        /// <param name="language">The language.</param>
        /// <param name="result">Valid address evaluation result.</param>
        /// <returns>
        /// String with error message or String.Empty.
        /// </returns>
        public static string CheckAddress(string ipString, CultureInfo language, out IPAddressExtensions.eResult result)
        {
            return CheckAddress(IPAddressExtensions.Parse(ipString), language, out result);
        }

        /// <summary>
        /// Checks whether the IP-Address is a valid address.
        /// </summary>
        /// <param name="address">IP-Address to check.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckAddress(IPAddress address, CultureInfo language)
        {
            IPAddressExtensions.eResult result;
            return CheckAddress(address, language, out result);
        }

        /// <summary>
        /// Checks whether the IP-Address is a valid address.
        /// </summary>
        /// <param name="address">IP-Address to check.</param>
        /// <param name="language">The language.</param>
        /// <param name="result">Valid address evaluation result.</param>
        /// <returns>
        /// String with error message or String.Empty.
        /// </returns>
        public static string CheckAddress(IPAddress address, CultureInfo language, out IPAddressExtensions.eResult result)
        {
            string errorText = string.Empty;
            // Other results, such as a valid address, leave the text empty, and the caller uses
            // the out value to tell failure kinds apart.
            result = address.CheckAsAddress();
            switch (result)
            {
                case IPAddressExtensions.eResult.IP_INVALID_IP_FORMAT:
                case IPAddressExtensions.eResult.IP_INVALID_IP_CONTENT:
                    errorText = Resources.ResourceManager.GetString("MsgIPInvalid", language);
                    break;

                case IPAddressExtensions.eResult.IP_LOOPBACK:
                    errorText = Resources.ResourceManager.GetString("MsgIPLoopback", language);
                    break;

                case IPAddressExtensions.eResult.IP_OUTOFRANGE:
                    errorText = Resources.ResourceManager.GetString("MsgIPOutOfRange", language);
                    break;
            }

            return errorText;
        }

        /// <summary>
        /// Calls <see cref="IPAddressExtensions.Parse(string)"/> and then CheckSubnetMask.
        /// </summary>
        /// <param name="subnetMaskString">String representing a subnet mask.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckSubnetMask(string subnetMaskString, CultureInfo language)
        {
            return CheckSubnetMask(IPAddressExtensions.Parse(subnetMaskString), language);
        }

        /// <summary>
        /// Checks whether an subnet mask is valid.
        /// </summary>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckSubnetMask(IPAddress subnetMask, CultureInfo language)
        {
            string errorText = string.Empty;
            // Only invalid and non-contiguous masks are reported; any other result counts as
            // valid.
            switch (subnetMask.CheckAsSubnetMask())
            {
                case SubnetMask.eResult.SM_INVALID:
                    errorText = Resources.ResourceManager.GetString("MsgSubnetInvalid", language);
                    break;

                case SubnetMask.eResult.SM_NOT_CONSECUTIVE:
                    errorText = Resources.ResourceManager.GetString("MsgSubnetSequenceError", language);
                    break;
            }

            return errorText;
        }

        /// <summary>
        /// Calls <see cref="IPAddressExtensions.Parse(string)"/> and then CheckAdressAgainstSubnetMask.
        /// </summary>
        /// <param name="ipString">String representing an IP address.</param>
        /// <param name="subnetMaskString">String representing a subnet mask.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckAddressAgainstSubnetMask(string ipString, string subnetMaskString, CultureInfo language)
        {
            return CheckAddressAgainstSubnetMask(IPAddressExtensions.Parse(ipString), IPAddressExtensions.Parse(subnetMaskString), language);
        }

        /// <summary>
        /// Tests whether an IP address is in the defined sub network.
        /// </summary>
        /// <param name="ipAddress">IP address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <param name="language">The language.</param>
        /// <returns>String with error message or String.Empty.</returns>
        public static string CheckAddressAgainstSubnetMask(IPAddress ipAddress, IPAddress subnetMask, CultureInfo language)
        {
            SubnetMask.eCompareResult result;
            return CheckAddressAgainstSubnetMask(ipAddress, subnetMask, language, out result);
        }

        /// <summary>
        /// Tests whether an IP address is in the defined sub network.
        /// </summary>
        /// <param name="ipAddress">IP address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <param name="language">The language.</param>
        /// <param name="result">Address against subnet mask validity evaluation result.</param>
        /// <returns>
        /// String with error message or String.Empty.
        /// </returns>
        public static string CheckAddressAgainstSubnetMask(IPAddress ipAddress, IPAddress subnetMask, CultureInfo language, out SubnetMask.eCompareResult result)
        {
            string errorText = string.Empty;
            // The mask and address relation is judged by SubnetMask; only the listed outcomes give
            // a message.
            result = SubnetMask.CheckAddressAgainstSubnetMask(ipAddress, subnetMask);
            switch (result)
            {
                case SubnetMask.eCompareResult.CO_INVALID:
                    errorText = Resources.ResourceManager.GetString("MsgSubnetInvalid", language);
                    break;

                case SubnetMask.eCompareResult.NOT_IN_SUBNET:
                    errorText = Resources.ResourceManager.GetString("MsgNotInSubnet", language);
                    break;

                case SubnetMask.eCompareResult.HOST_PART_ZERO:
                    errorText = Resources.ResourceManager.GetString("MsgHostPartZero", language);
                    break;

                case SubnetMask.eCompareResult.ALL_HOST_BITS_SET:
                    errorText = Resources.ResourceManager.GetString("MsgAllHostBitsSet", language);
                    break;

                case SubnetMask.eCompareResult.NETWORK_BIT_ZERO:
                    errorText = Resources.ResourceManager.GetString("MsgNetworkPartZero", language);
                    break;
            }

            return errorText;
        }
    }
}
