using System.Globalization;
using System.Net;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of an IP address control.
    /// </summary>
    public class IpAddressControlViewModel : TypedParameterControlViewModel<IPAddress>
    {
        /// <see cref="ParameterControlViewModel.ApplyValueFromString"/>
        public override void ApplyValueFromString(string value)
        {
            IPAddress ipAddress;
            // A failed parse leaves Value untouched and only marks the control invalid, so the
            // last good address is kept.
            if (IPAddress.TryParse(value, out ipAddress))
            {
                Value = ipAddress;
                Valid = true;
                ValidatorError = string.Empty;
            }
            else
            {
                Valid = false;
                // The rejected text is echoed in the message; a null input shows as empty.
                ValidatorError = string.Format(
                    CultureInfo.InvariantCulture,
                    "Parameter value {0} is invalid IP address format.",
                    value);
            }
        }

        /// <see cref="ParameterControlViewModel.ConvertValueToString"/>
        public override string ConvertValueToString()
        {
            // Value is null until an address has been set; that case yields an empty string.
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}
