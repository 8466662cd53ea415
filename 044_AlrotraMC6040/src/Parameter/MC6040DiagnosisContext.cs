/*
 * Supplies a configuration context that only gathers DIP switch readings from diagnosis telegrams.
 * Signature, checksum and configuration time are fixed empty or default values whose setters
 * discard input, and WriteConfiguration returns a fresh empty object. ReadConfiguration passes a
 * telegram to ReadConfigurationByCollection, which stores the readings in ExternalConfiguration,
 * the one piece of state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;

using Alrotra.TelnelinStdCom;

namespace Alrotra.MC6040.Parameter
{
    public class MC6040DiagnosisContext : IConfigurationContext
    {
        #region Management for external configuration (MC600 specific)

        public MC6040DiagnosisContext()
        {
            // Created here so reads can assign entries by key without a null check.
            this.ExternalConfiguration = new Dictionary<string, IExternalConfigurationItem>();
        }

        #endregion

        #region IConfigurationContext Members

        public XmlParameterLayout XmlParameterLayout { get; set; }
        public ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }

        public IDictionary<string, IExternalConfigurationItem> ExternalConfiguration { get; private set; }
        public string ConfigurationSignature { get { return string.Empty; } set { } }

        public bool IsSignatureUsed() { return false; }

        public string ConfigurationChecksum { get { return string.Empty; } }

        public string ConfigTimeDisplay { get { return string.Empty; } set { } }

        public DateTime ConfigTime { get { return default(DateTime); } set { } }

        public object WriteConfiguration(Configuration configuration)
        {
            return new Object();
        }

        /// <summary>
        /// Reads the DIP switch settings from a telegram into the external configuration.
        /// </summary>
        /// <param name="configuration"></param>
        public void ReadConfiguration(object ojectData, Configuration configuration)
        {
            // Any argument that is not an ITelegram is ignored silently, leaving
            // ExternalConfiguration unchanged.
            if (ojectData != null && ojectData as ITelegram != null)
                this.ReadConfigurationByCollection(ojectData as ITelegram, configuration);
        }

        private void ReadConfigurationByCollection(ITelegram telegram, Configuration configuration)
        {
            int block;
            IList<IData> list;

            foreach (KeyValuePair<int, IList<IData>> pair in telegram.Blocks)
            {
                block = pair.Key;
                list = pair.Value;

                foreach (IData data in list)
                {
                    // Only block 46 is handled; items from every other block are skipped.
                    switch (block)
                    {
                        case 46: // Status Codes Dip-Switch an der MC6040 ablesen
                            // The indexer overwrites, so if block 46 holds several items the last
                            // one's values remain; Data must have at least two elements, the first
                            // stored as the master setting and the second as the slave setting.
                            this.ExternalConfiguration["Root:1[1].DipSwMaster"] = new ExternalConfigurationItem("Root:1[1].DipSwMaster", null, data.Data[0].ToString(), null, null);
                            this.ExternalConfiguration["Root:1[1].DipSwSlave"] = new ExternalConfigurationItem("Root:1[1].DipSwSlave", null, data.Data[1].ToString(), null, null);
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Called by UI component when a parameter changes, and a signature is used.
        /// </summary>
        /// <param name="id">The id of the parameter that was changed</param>
        public void OnParameterChanged(string id)
        {

        }



        #endregion
    }
}
