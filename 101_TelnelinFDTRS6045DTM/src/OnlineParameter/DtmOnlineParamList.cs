/*
 * Finds which parameter groups of the connected device differ from the copies held in the model
 * data services. The device's identity parameters supply a checksum per group. Each group's model
 * service is looked up by tag and compared, and the tags of the differing groups are collected.
 * The upload uses the result as the selector's preselection.
 */
using System.Collections.Generic;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.ModelDataService;
namespace Telnelin.FDT.RS6045DTM.OnlineParameter
{
    public class DtmOnlineParamList
    {
        /// <summary>
        /// Returns an empty list when the lookup is null or no RSL400 identity service is
        /// registered; a group whose model service is missing is never listed.
        /// </summary>
        public static List<string> getDifferentParamContainer(Lookup lookup)
        {
            List<string> itemList = new List<string>();
            if (lookup == null)
                return itemList;

            IDeviceIdentityService<IdentParamsRsl400> disRsl400 = lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
            if (disRsl400 != null)
            {
                IModelDataService ds = ModelServiceSelector.LookFor(lookup, "Config");
                if (ds != null)
                {
                    // Config alone is also compared on signature and configuration time, so a
                    // matching checksum with a different time still marks it; the other groups
                    // compare only the checksum.
                    if (disRsl400.DeviceIdentData.IdentParams.ChecksumConfig != ds.ParamContainer.ConfigurationChecksum ||
                        disRsl400.DeviceIdentData.IdentParams.Signature != ds.ParamContainer.ConfigurationSignature ||
                        disRsl400.DeviceIdentData.IdentParams.ConfigTime != ds.ParamContainer.ConfigTime)
                    {
                        itemList.Add("Config");
                    }
                }

                IModelDataService ds1 = ModelServiceSelector.LookFor(lookup, "Misc");
                if (ds1 != null && disRsl400.DeviceIdentData.IdentParams.ChecksumMisc != ds1.ParamContainer.ConfigurationChecksum)
                {
                    itemList.Add("Misc");
                }

                IModelDataService ds2 = ModelServiceSelector.LookFor(lookup, "Comm");
                if (ds2 != null && disRsl400.DeviceIdentData.IdentParams.ChecksumComm != ds2.ParamContainer.ConfigurationChecksum)
                {
                    itemList.Add("Comm");
                }

                IModelDataService ds3 = ModelServiceSelector.LookFor(lookup, "PnComm");
                if ( ds3 != null && disRsl400.DeviceIdentData.IdentParams.ChecksumPnComm != ds3.ParamContainer.ConfigurationChecksum)
                {
                    itemList.Add("PnComm");
                }

                IModelDataService ds4 = ModelServiceSelector.LookFor(lookup, "PnIm");
                if (ds4 != null && disRsl400.DeviceIdentData.IdentParams.ChecksumPnIm != ds4.ParamContainer.ConfigurationChecksum)
                {
                    itemList.Add("PnIm");
                }
            }

            return itemList;
        }
    }
}
