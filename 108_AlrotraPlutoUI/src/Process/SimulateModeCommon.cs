/*
 * Static helpers that list active parameter sets as combo box items and send a simulate
 * select-bank request for one of them. EnumerateFRs filters the configuration model's child sets
 * under a fixed set id by instance and by the access profile's scope and item names. It keeps only
 * those whose mode parameter reads exactly "active". SendSimulateSelBankFrReq reads a pin count
 * from a fixed parameter and the instance number from the chosen item's path, then submits the
 * serialized telegram through the transaction service under a new GUID. A missing service or
 * parameter makes the first return null and the second send nothing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Alrotra.PlutoUI.Configuration;
using Alrotra.Telegrams.RS.Pluto;
using Alrotra.Telegrams.RS.GW;
using Alrotra.Telegrams.RS.Base;
using Telnelin.FieldEditor;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.PlutoUI.Process
{
    public class SimulateModeCommon
    {
        /// <summary>
        /// Returns null rather than an empty array when the service, the fixed set or its child
        /// sets are absent. Callers must therefore check for null.
        /// </summary>
        public static ComboBoxItem<Path>[] EnumerateFRs(long instance, IModelDataService configService, ParameterAccessProfile parameterAccessProfile)
        {
            ComboBoxItem<Path>[] arr = null;

            if (configService == null)
            {
                return arr;
            }

            IParameterSet cModAset1_1 = configService.GetParameterSetById("R:1[1].CModAset:1[1]");

            if (cModAset1_1 == null)
            {
                return arr;
            }

            if (cModAset1_1.ParameterSets != null)
            {
                // The query is lazy and runs at ToArray. A child set yields one item per matching
                // parameter, so several matching parameters repeat the same set.
                var fRsT1 = from set in cModAset1_1.ParameterSets
                            where set.ID.Path.Last().Scope.Equals("ProtSet")
                            && set.ID.Path.Last().Instance == instance
                            from childSet in set.ParameterSets
                            where childSet.ID.Path.Last().Scope.Equals(parameterAccessProfile.ParameterFR)
                            from param in childSet.Parameters
                            where param.ID.Item.Equals(parameterAccessProfile.ParameterFRMod)
                            && param.Data.StringValue.Equals("active")
                            select new { childSet, param };

                var arrItems = from fR in fRsT1
                         select new ComboBoxItem<Path>(fR.childSet.ID.Path, fR.childSet.Name);

                if (arrItems != null)
                {
                    arr = arrItems.ToArray();
                }
            }

            return arr;
        }

        /// <param name="item">ComboBoxItem<Path></param>
        /// <param name="onTransactionCB">Callback for the transaction</param>
        /// <param name="cbLookup">CB Lookup</param>
        /// <param name="transService">transService</param>
        /// <param name="configService">configService</param>
        /// <param name="parameterAccessProfile">parameterAccessProfile</param>
        public static void SendSimulateSelBankFrReq(ComboBoxItem<Path> item, TransactionCB onTransactionCB, Lookup cbLookup, IRS6045TransactionService transService, IModelDataService configService, ParameterAccessProfile parameterAccessProfile)
        {
            // Any failed precondition makes the method return silently, with no request and no
            // callback.
            if (item != null
                && item.Content != null
                && transService != null
                && transService.Connected
                && configService != null)
            {
                IParameter FRInputMod;
                FRInputMod = configService.GetParameterById(PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "FRInputModSet:1[1]", "FRInputMod" }));

                if (FRInputMod != null)
                {
                    // Only a positive pin count leads to a send.
                    int pinCount = IOCommonData.FRInputModToPinCount(FRInputMod.Data.StringValue);

                    uint fr;
                    // The instance shown for the profile's scope in the item's path must parse as
                    // an unsigned integer. For example, "3" gives fr = 3, while text or a negative
                    // value skips the send.
                    if (pinCount > 0 && uint.TryParse(item.Content.GetInstanceDisplay(parameterAccessProfile.ParameterFR), out fr))
                    {
                        TeleSimulateSelBankFpReq request = new TeleSimulateSelBankFpReq(fr, (uint)pinCount);

                        // The "D" format gives a hyphenated 36-character GUID, so each request
                        // gets its own transaction id.
                        String commId = Guid.NewGuid().ToString("D");

                        transService.TransactionRequest(
                            commId,
                            request.Serialize(),
                            cbLookup,
                            onTransactionCB,
                            request.Header2Type,
                            request.Header2Dest);
                    }
                }
            }
        }
    }
}
