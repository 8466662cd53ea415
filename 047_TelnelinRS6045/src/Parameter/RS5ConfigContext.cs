using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Common.Checksum;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using Telnelin.RS6045.Serialized;
using Telnelin.Xml;

namespace Telnelin.RS6045.Parameter
{
    /// <summary>
    /// Implements <code>IConfigurationContext</code> for RS5 configurations.
    /// </summary>
    [System.Obsolete("Use the same named class in Le.RS.Common project instead of this one in future implementations!")]
    public sealed class RS5ConfigContext : IConfigurationContext
    {
        /// <summary>
        /// Replaced wholesale by the layout passed to ReadConfiguration, so the properties below
        /// then reflect the read configuration.
        /// </summary>
        private XmlRS5ConfigLayout m_ConfigLayout;

        public RS5ConfigContext()
        {
            m_ConfigLayout = new XmlRS5ConfigLayout();
            ExternalConfiguration = new Dictionary<string, IExternalConfigurationItem>();
        }

        /// <summary>
        /// Gets or sets the XMl parameter layout.
        /// </summary>
        public XmlParameterLayout XmlParameterLayout { get; set; }

        /// <summary>
        /// Gets or sets the checksum provider.
        /// </summary>
        public ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }

        /// <summary>
        /// Gets the external configuration items.
        /// </summary>
        public IDictionary<string, IExternalConfigurationItem> ExternalConfiguration { get; private set; }

        #region IConfigurationContext

        /// <summary>
        /// This layout has no signature: the getter always returns an empty string and assignments
        /// are ignored.
        /// </summary>
        public string ConfigurationSignature { get { return string.Empty; } set { } }
        public bool IsSignatureUsed() { return m_ConfigLayout.IsSignatureUsed(); }
        public string ConfigurationChecksum { get { return m_ConfigLayout.Crc; } }
        public string ConfigTimeDisplay { get { return m_ConfigLayout.ConfigTimeDisplay; } set { m_ConfigLayout.ConfigTimeDisplay = value; } }
        public System.DateTime ConfigTime { get { return m_ConfigLayout.ConfigTime; } set { m_ConfigLayout.ConfigTime = value; } }

        public object WriteConfiguration(Configuration configuration)
        {
            // XmlParameterLayout must be set before writing, otherwise this line throws.
            m_ConfigLayout.Version = XmlParameterLayout.Version;

            // Clear the parameter array before rebuilding it.
            m_ConfigLayout.Parameter = null;

            // Since the checksum is calculated by using the xml parameter layout!
            m_ConfigLayout.Crc = string.Empty;

            // Only active, writable items are serialized; read-only and inactive items never reach
            // the layout.
            List<XmlRS5Parameter> paramRawList = new List<XmlRS5Parameter>();
            foreach (ConfigurationItem item in configuration.Values)
            {
                if ((item.Active == true) && (!item.Data.IsReadOnly()))
                {
                        XmlRS5Parameter param = new XmlRS5Parameter();
                        // Stores the device form of the path, which ReadConfiguration turns back
                        // into the tool's path.
                        param.Name = RS5PathConverter.ToDevice(item.ID);
                        param.Value = item.Data.StringValue;
                        paramRawList.Add(param);
                }
            }

            // Store parameter a name sorted parameter in the configuration layout.
            paramRawList.Sort(XmlRS5Parameter.CompareTo);
            // The sorted order keeps the cumulative checksum independent of the order in which the
            // configuration enumerates its items.
            m_ConfigLayout.Parameter = paramRawList.ToArray();

            // Calculate the crc and store it in the configuration layout.
            m_ConfigLayout.Crc = XmlProtection.CalculateChecksum(m_ConfigLayout, Crc32.CreateCumulativ()).ToString();

            // Return the raw layout the caller!
            return m_ConfigLayout;
        }

        /// <summary>
        /// Throws on a wrong layout type or a checksum mismatch; in the mismatch case the current
        /// layout is kept.
        /// </summary>
        public void ReadConfiguration(object objectData, Configuration configuration)
        {
            // Assign the raw layout to the specific raw layout!
            XmlRS5ConfigLayout rawConfigLayout = objectData as XmlRS5ConfigLayout;
            if (rawConfigLayout == null)
                throw new System.Exception("Invalid configuration object.");

            // Clear the external configuration list before the rebuild it.
            ExternalConfiguration.Clear();

            // Check the integrity of the configuration
            string crc = rawConfigLayout.Crc;
            // The checksum was computed with Crc empty, so it has to be empty again to reproduce
            // the same value.
            rawConfigLayout.Crc = string.Empty;
            string calculated = XmlProtection.CalculateChecksum(rawConfigLayout, Crc32.CreateCumulativ()).ToString();
            // Restored before the result is checked, so the caller's object keeps its Crc either way.
            rawConfigLayout.Crc = crc;
                
            if (crc != calculated)
                throw new System.Exception("Checksum failed.");
            m_ConfigLayout = rawConfigLayout;

            // Store and parse all parameters from the configuration into the external
            // configuration list - so the caller can access the values!
            foreach (XmlRS5Parameter param in m_ConfigLayout.Parameter)
            {
                // Create the empty checksum list for this configuration item.
                Dictionary<string, XmlChecksumClass> checksumValues = new Dictionary<string, XmlChecksumClass>();

                // Two parameters mapping to the same path make Add throw an ArgumentException.
                string path = RS5PathConverter.FromDevice(param.Name).ToString();
                ExternalConfiguration.Add(path,
                    new ExternalConfigurationItem(
                        path,
                        null,
                        param.Value,
                        null,
                        checksumValues));
            }
        }

        /// <summary>
        /// Clears only the checksum; the parameter array stays as it was until the next write.
        /// </summary>
        public void OnParameterChanged(string id)
        {
            // Reset the crc, since this value is needed for the parameter. Without
            // a new cumulative checksum the value is not correct anymore!
            m_ConfigLayout.Crc = string.Empty;
        }

        #endregion
    }
}
