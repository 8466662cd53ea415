/*
 * Provides static helpers for simulation mode. EnumerateFPs walks the configuration parameter tree
 * and lists the active field pairs of one protection set as combo-box items that carry their
 * paths. SendSimulateSelBankFpReq takes such an item and parses the bank and field pair from its
 * path. It then adds the current ProtMod value and sends a simulate-selection telegram through the
 * transaction service.
 */
#region Using Directives

using System.Linq;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.Telegrams;
using Telnelin.TransactionService;
using Telnelin.ModelDataService;
using Telnelin.Services;

#endregion // Using Directives

namespace Telnelin.RS6045UI.Process
{
    /// <summary>
    /// Common Simulation-Helper methods
    /// </summary>
    public class SimulateModeCommon
    {
        /// <summary>
        /// Returns null if configService is null or the root set is missing, and otherwise an array
        /// that may be empty. It takes ProtSet children whose instance matches, their Bank
        /// children, and the field-pair sets whose scope is ParameterFR. A set is kept when its
        /// ParameterFRMod parameter has the string value "active", and each match becomes an item
        /// of its path and name.
        /// </summary>
        public static ComboBoxItem<Path>[] EnumerateFPs(long instance, IModelDataService configService, ParameterAccessProfile parameterAccessProfile)
        {
            ComboBoxItem<Path>[] result = null;
            if (configService == null)
                return result;

            // get field pairs where active == true

            IParameterSet set = configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (set != null && set.ParameterSets != null)
            {
                var config = from parentSet in set.ParameterSets
                             where parentSet.ID.Path.Last().Scope.Equals("ProtSet")
                                && parentSet.ID.Path.Last().Instance == instance
                             from bankSet in parentSet.ParameterSets
                             where bankSet.ID.Path.Last().Scope.Equals("Bank")
                             from fpSet in bankSet.ParameterSets
                             where fpSet.ID.Path.Last().Scope.Equals(parameterAccessProfile.ParameterFR)
                             from param in fpSet.Parameters
                             where param.ID.Item.Equals(parameterAccessProfile.ParameterFRMod)
                                && param.Data.StringValue.Equals("active")
                             select new ComboBoxItem<Path>(fpSet.ID.Path, fpSet.Name);

                // ToArray runs the deferred query; a LINQ query expression itself is never null.
                if (config != null)
                    result = config.ToArray();
            }

            return result;
        }

        /************************************/
        /*** Send Sim-Selection-Bank-Req  ***/
        /************************************/

        public static void SendSimulateSelBankFpReq(ComboBoxItem<Path> item, TransactionCB onTransactionCB, Lookup cbLookup, IRS6045TransactionService transService, IModelDataService configService, ParameterAccessProfile parameterAccessProfile)
        {
            // Nothing is sent unless the item, its path and the service exist and the service is
            // connected.
            if (item != null && item.Content != null && transService != null && transService.Connected)
            {
                // ProtModSim-Object holen
                string protModSimValue = string.Empty;
                if (configService != null)
                {
                    IParameter protModSim = configService.GetParameterById(PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod"));
                    if (protModSim != null)
                        protModSimValue = protModSim.Data.StringValue;
                }
                uint bank, fp;

                // The ParameterFR instance display must have the form "bank.fp"; for example,
                // "2.3" gives bank 2 and fp 3.
                string[] valueArray = item.Content.GetInstanceDisplay(parameterAccessProfile.ParameterFR).Split('.');
                // If a part fails to parse, TryParse leaves that value at 0.
                uint.TryParse(valueArray[0], out bank);
                uint.TryParse(valueArray[1], out fp);

                // The ProtSet instance display of the same path identifies the protection set in
                // the telegram.
                TeleSimulateSelBankFpReq teleSimulateSelFieldReq = new TeleSimulateSelBankFpReq(item.Content.GetInstanceDisplay("ProtSet"),
                                                                                                bank,
                                                                                                fp,
                                                                                                protModSimValue);

                // Each request gets a new GUID as its transaction id. The reply is routed to
                // onTransactionCB with cbLookup, and the header type and destination are taken
                // from the telegram.
                transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                            teleSimulateSelFieldReq.Serialize(),
                                            cbLookup,
                                            onTransactionCB,
                                            teleSimulateSelFieldReq.Header2Type,
                                            teleSimulateSelFieldReq.Header2Dest);
            }
        }
    }
}
