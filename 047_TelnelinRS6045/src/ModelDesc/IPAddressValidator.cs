/*
 * Turns IP address and subnet mask checks into localized error messages. The string overloads
 * parse with IPAddressExtensions.Parse and forward to the IPAddress overloads. Those run
 * CheckAsAddress, SubnetMask.CheckAsSubnetMask or SubnetMask.CheckAddressAgainstSubnetMask and map
 * each failure result to a resource string. An empty string means no message. Overloads with an
 * out parameter also return the raw result, so callers can ignore some outcomes, as
 * CommModelValidator does with the gateway's AddressNull result.
 */
using System.Data;
using System.Net;
using System.Text;
using Telnelin.I18N;
using Telnelin.Parameter;

using Telnelin.Common.Utils;
namespace Telnelin.RS6045.ModelDesc
{
    public class IPAddressValidator
    {
        public static string CheckAddress(string ipString, System.Globalization.CultureInfo language)
        {
            // Whatever Parse returns for a malformed string is judged by CheckAsAddress in the
            // overload this forwards to.
            return CheckAddress(IPAddressExtensions.Parse(ipString), language);
        }

        public static string CheckAddress(string ipString, System.Globalization.CultureInfo language, out IPAddressExtensions.eResult result)
        {
            return CheckAddress(IPAddressExtensions.Parse(ipString), language, out result);
        }

        public static string CheckAddress(IPAddress address, System.Globalization.CultureInfo language)
        {
            IPAddressExtensions.eResult result;
            // Discards the raw result for callers that only need the message text.
            return CheckAddress(address, language, out result);
        }

        public static string CheckAddress(IPAddress address, System.Globalization.CultureInfo language, out IPAddressExtensions.eResult result )
        {
            string resultText = string.Empty;
            result = address.CheckAsAddress();
            // AddressNull and AddressError share one message, so only the out result tells them
            // apart; results not listed here produce an empty string.
            switch (result)
            {
                case IPAddressExtensions.eResult.AddressNull:
                case IPAddressExtensions.eResult.AddressError:
                    resultText = Properties.Resources.ResourceManager.GetString("MsgIPInvalid",
                            language);
                    break;
                case IPAddressExtensions.eResult.LoopbackError:
                    resultText = Properties.Resources.ResourceManager.GetString("MsgIPLoopback",
                            language);
                    break;
                case IPAddressExtensions.eResult.NoValidIpCell:
                    resultText = Properties.Resources.ResourceManager.GetString("MsgIPOutOfRange",
                            language);
                    break;
            }
            return resultText;
        }

        public static string CheckSubnetMask(string subnetMaskString, System.Globalization.CultureInfo language)
        {
            return CheckSubnetMask(IPAddressExtensions.Parse(subnetMaskString), language);
        }

        public static string CheckSubnetMask(IPAddress subnetMask, System.Globalization.CultureInfo language)
        {
            string resultText = string.Empty;
            // Only Error and SequenceError yield text; every other result counts as a valid mask.
            switch (SubnetMask.CheckAsSubnetMask(subnetMask))
            {
                case SubnetMask.eResult.Error:
                    resultText = Properties.Resources.ResourceManager.GetString("MsgSubnetInvalid",
                            language);
                    break;
                case SubnetMask.eResult.SequenceError:
                    resultText = Properties.Resources.ResourceManager.GetString("MsgSubnetSequenceError",
                            language);
                    break;
            }
            return resultText;
        }

        public static string CheckAddressAgainstSubnetMask(string ipString, string subnetMaskString
            , System.Globalization.CultureInfo language)
        {
            // Both strings are parsed independently before they are compared.
            return CheckAddressAgainstSubnetMask(IPAddressExtensions.Parse(ipString), IPAddressExtensions.Parse(subnetMaskString), language);
        }

        public static string CheckAddressAgainstSubnetMask(IPAddress ipAddress, IPAddress subnetMask
            , System.Globalization.CultureInfo language)
        {
            SubnetMask.eCompareResult result;
            return CheckAddressAgainstSubnetMask(ipAddress, subnetMask, language, out result);
        }

        public static string CheckAddressAgainstSubnetMask(IPAddress ipAddress, IPAddress subnetMask
                        , System.Globalization.CultureInfo language, out SubnetMask.eCompareResult result)
        {
            string resultText = string.Empty;
            result = SubnetMask.CheckAddressAgainstSubnetMask(ipAddress, subnetMask);
            // Five outcomes yield messages, and Error reuses MsgSubnetInvalid, so a failed
            // combination check with a bad mask reads the same as the message from
            // CheckSubnetMask.
            switch (result)
            {
                case SubnetMask.eCompareResult.Error:
                            resultText = Properties.Resources.ResourceManager.GetString("MsgSubnetInvalid",
                                    language);
                            break;
                case SubnetMask.eCompareResult.ResultIp_NotInSubnet:
                            resultText = Properties.Resources.ResourceManager.GetString("MsgNotInSubnet",
                                        language);
                            break;
                case SubnetMask.eCompareResult.ResultIp_HostPartZero:
                            resultText = Properties.Resources.ResourceManager.GetString("MsgHostPartZero",
                                        language);
                            break;
                case SubnetMask.eCompareResult.ResultIp_HostPartFull:
                            resultText = Properties.Resources.ResourceManager.GetString("MsgAllHostBitsSet",
                                        language);
                            break;
                case SubnetMask.eCompareResult.ResultIp_NetworkPartZero:
                            resultText = Properties.Resources.ResourceManager.GetString("MsgNetworkPartZero",
                                        language);
                            break;
            }
            return resultText;
        }
    }
}
