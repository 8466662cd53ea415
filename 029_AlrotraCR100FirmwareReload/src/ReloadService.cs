/*
 * Accepts a device type, builds a reload data set and processor for it, and runs the reload,
 * turning a CR100ReloadException into an EReloadResult code. InitBuffer must succeed before
 * StartReload does anything.
 */
using System.Collections.Generic;

namespace Alrotra.CR100.FirmwareReload
{
    public class ReloadService : IReloadService
    {
        /// <summary>
        /// Replaced by each InitBuffer call that passes validation; because it is virtual, a
        /// subclass can supply its own processor handling.
        /// </summary>
        protected virtual ICR100ReloadProcessor Boot { get; set; }

        public ReloadService()
        {
            deviceType = EDeviceType.NONE;
            valideTypes = new List<EDeviceType>()
            {
                EDeviceType.DCR_100
            };
        }

        public EReloadResult InitBuffer(EDeviceType deviceType, SerialConfig serialConfig, DeviceDataDefinition deviceDefinition)
        {
            EReloadResult retVal = EReloadResult.OK;
            try
            {
                // Cleared first so that a rejected device type leaves no type from an earlier
                // call.
                this.deviceType = EDeviceType.NONE;
                if (!IsDeviceTypeValid(deviceType))
                {
                    return EReloadResult.UNKNOWN_DEVICE;
                }

                this.deviceType = deviceType;
                dataSet = new CR100ReloadDataSet(deviceType, serialConfig, deviceDefinition);
                Boot = new CR100ReloadProcessor();
                Boot.Initialize(dataSet);
            }
            catch (CR100ReloadException reloadException)
            {
                // Only CR100ReloadException is caught here; any other exception passes out of
                // InitBuffer to the caller.
                retVal = reloadException.GetExceptionNumber();
            }

            return retVal;
        }

        public EReloadResult StartReload()
        {
            EReloadResult retVal = EReloadResult.OK;
            // Without a processor that reports Initialized, no sequence starts and OK is returned.
            if (Boot != null && Boot.Initialized)
            {
                try
                {
                    Boot.StartReloadSequence();
                }
                catch (CR100ReloadException reloadException)
                {
                    retVal = reloadException.GetExceptionNumber();
                }
                catch
                {
                    retVal = EReloadResult.NO_DEFINED_ERROR;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Linear search of valideTypes, which holds only DCR_100 by default; a subclass can
        /// override this to accept other types.
        /// </summary>
        protected virtual bool IsDeviceTypeValid(EDeviceType deviceType)
        {
            bool retVal = false;
            foreach (EDeviceType tmpUnsupperedType in valideTypes)
            {
                if (tmpUnsupperedType == deviceType)
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        private List<EDeviceType> valideTypes;
        private EDeviceType deviceType;
        private CR100ReloadDataSet dataSet = null;

    }
}
