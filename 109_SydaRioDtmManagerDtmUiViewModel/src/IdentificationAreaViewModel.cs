/*
 * Holds three display strings for the identification area: the device name, the device type and
 * the DtmSpecificLine text. Each setter goes through SetProperty with a name from PropertyNames,
 * so listeners can match changes against those constants.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    public class IdentificationAreaViewModel : ViewModelElement
    {
        private String _deviceName;

        private String _deviceType;

        private String _dtmSpecificLine;

        public String DeviceName
        {
            get
            {
                return this._deviceName;
            }

            set
            {
                SetProperty(ref _deviceName, value, PropertyNames.DeviceName);
            }
        }

        public String DeviceType
        {
            get
            {
                return this._deviceType;
            }

            set
            {
                SetProperty(ref _deviceType, value, PropertyNames.DeviceType);
            }
        }

        public String DtmSpecificLine
        {
            get
            {
                return this._dtmSpecificLine;
            }

            set
            {
                SetProperty(ref _dtmSpecificLine, value, PropertyNames.DtmSpecificLine);
            }
        }

        /// <summary>
        /// Constant names used both when raising changes and by listeners that compare
        /// PropertyName.
        /// </summary>
        public static class PropertyNames
        {
            public const String DeviceName = "DeviceName";

            public const String DeviceType = "DeviceType";

            public const String DtmSpecificLine = "DtmSpecificLine";
        }
    }
}
