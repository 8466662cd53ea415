using System;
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
    public sealed class RS5SecuredConfigContext : IConfigurationContext
    {
        private XmlRS5SecuredConfigLayout m_ConfigLayout;
        /// <summary>
        /// Guards the signature, the checksum and the read and write sequences, which temporarily
        /// blank fields on the shared layout.
        /// </summary>
        private object m_ReadWriteLock = new object();

        public RS5SecuredConfigContext()
        {
            m_ConfigLayout = new XmlRS5SecuredConfigLayout();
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

        public string ConfigurationSignature { get { lock (m_ReadWriteLock) { return m_ConfigLayout.Signature; } } set { lock (m_ReadWriteLock) { m_ConfigLayout.Signature = value; } } }
        /// <summary>
        /// The time properties and IsSignatureUsed are not taken under the lock.
        /// </summary>
        public bool IsSignatureUsed() { return m_ConfigLayout.IsSignatureUsed(); }
        public string ConfigurationChecksum { get { lock (m_ReadWriteLock) { return m_ConfigLayout.Crc; } } }
        public string ConfigTimeDisplay { get { return m_ConfigLayout.ConfigTimeDisplay; } set { m_ConfigLayout.ConfigTimeDisplay = value; } }
        public System.DateTime ConfigTime { get { return m_ConfigLayout.ConfigTime; } set { m_ConfigLayout.ConfigTime = value; } }

        public object WriteConfiguration(Configuration configuration)
        {
            // The checksum step blanks Signature and Crc for a moment; the lock keeps other
            // callers from seeing those blanked values.
            lock (m_ReadWriteLock)
            {
                m_ConfigLayout.Version = XmlParameterLayout.Version;

                // Clear the parameter array before rebuilding it.
                m_ConfigLayout.Parameter = null;

                // Since the checksum is calculated by using the xml parameter layout!
                m_ConfigLayout.Crc = string.Empty;

                List<XmlRS5SecuredParameter> paramRawList = new List<XmlRS5SecuredParameter>();
                foreach (ConfigurationItem item in configuration.Values)
                {
                    // Only active, writable items are serialized, the same as for plain layouts.
                    if ((item.Active == true) && (!item.Data.IsReadOnly()))
                    {
                        paramRawList.Add(CreateXmlSecuredParameter(RS5PathConverter.ToDevice(item.ID), item.EncodedName, item.Data.StringValue, item.EncodedValue, item.Checksums));
                    }
                }

                // Store parameter a name sorted parameter in the configuration layout.
                paramRawList.Sort(XmlRS5SecuredParameter.CompareTo);
                m_ConfigLayout.Parameter = paramRawList.ToArray();

                // Calculate the crc and store it in the configuration layout.
                string signature = m_ConfigLayout.Signature;
                // The checksum covers the layout without its signature and Crc, so both are
                // blanked while it is computed and the existing signature is then put back.
                m_ConfigLayout.Signature = string.Empty;

                m_ConfigLayout.Crc = XmlProtection.CalculateChecksum(m_ConfigLayout, Crc32.CreateCumulativ()).ToString();
                m_ConfigLayout.Signature = signature;
            }

            // Return the raw layout the caller!
            return m_ConfigLayout;
        }

        /// <summary>
        /// Expects an "RS5" provider with "Parameter", "Label" and "Value" entries, each holding at
        /// least four bytes; otherwise a KeyNotFoundException or ArgumentException is thrown.
        /// </summary>
        private XmlRS5SecuredParameter CreateXmlSecuredParameter(string name, byte[] encName, string value, byte[] encValue, IDictionary<string, XmlChecksumClass> checksumValues)
        {
            return new XmlRS5SecuredParameter
            {
                 Name = name,
                 EncName = encName,
                 Value = value,
                 EncValue = encValue,
                 CrcParam = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Parameter"].Checksum, 0),
                 CrcName = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Label"].Checksum, 0),
                 CrcValue = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Value"].Checksum, 0),
            };
        }

        public void ReadConfiguration(object objectData, Configuration configuration)
        {
            lock (m_ReadWriteLock)
            {
                // Assign the raw layout to the specific raw layout!
                XmlRS5SecuredConfigLayout rawConfigLayout = objectData as XmlRS5SecuredConfigLayout;
                if (rawConfigLayout == null)
                    throw new System.Exception("Invalid configuration object.");
                // Clear the external configuration list before the rebuild it.
                ExternalConfiguration.Clear();

                // Check the integrity of the configuration
                string crc = rawConfigLayout.Crc;
                // Both fields are blanked in the same way as in WriteConfiguration, otherwise the
                // recomputed checksum could not match.
                rawConfigLayout.Crc = string.Empty;
                string signature = rawConfigLayout.Signature;
                rawConfigLayout.Signature = string.Empty;
                
                string calculated = XmlProtection.CalculateChecksum(rawConfigLayout, Crc32.CreateCumulativ()).ToString();

                // Restored before the result is checked, so Signature and Crc are kept either way.
                rawConfigLayout.Signature = signature;
                rawConfigLayout.Crc = crc;

                if (crc != calculated)
                    throw new System.Exception("Checksum failed.");

                // Assigned after the check, so a layout that fails its checksum does not become the
                // current layout.
                m_ConfigLayout = rawConfigLayout;

                // Store and parse all parameters from the configuration into the external
                // configuration list - so the caller can access the values!
                foreach (XmlRS5SecuredParameter param in m_ConfigLayout.Parameter)
                {
                    // Create the empty checksum list for this configuration item.
                    Dictionary<string, XmlChecksumClass> checksumValues = new Dictionary<string, XmlChecksumClass>();
                    // Rebuilds the same "RS5" checksum shape that CreateXmlSecuredParameter reads,
                    // so a read layout can be written again.
                    XmlChecksumClass checksumData = new XmlChecksumClass();
                    checksumData.ProviderID = "RS5";
                    checksumValues.Add(checksumData.ProviderID, checksumData);

                    // RS5 internal checksums.
                    checksumData.ChecksumValues = new Dictionary<string, XmlChecksum>();
                    checksumData.ChecksumValues.Add("Parameter", new XmlChecksum { Name = "Parameter", Checksum = BitConverter.GetBytes(param.CrcParam) });
                    checksumData.ChecksumValues.Add("Value", new XmlChecksum { Name = "Value", Checksum = BitConverter.GetBytes(param.CrcValue) });
                    checksumData.ChecksumValues.Add("Label", new XmlChecksum { Name = "Label", Checksum = BitConverter.GetBytes(param.CrcName) });

                    string path = RS5PathConverter.FromDevice(param.Name).ToString();
                    // A duplicate device path throws an ArgumentException here, inside the lock.
                    ExternalConfiguration.Add(path,
                        new ExternalConfigurationItem(
                            path,
                            param.EncName,
                            param.Value,
                            param.EncValue,
                            checksumValues));
                }
            }
        }

        /// <summary>
        /// Both fields are cleared without taking the lock, unlike the accessors above.
        /// </summary>
        public void OnParameterChanged(string id)
        {
            // Reset the signature, since this value is needed for the parameter. Without
            // a new signature provided by the RSM these new settings may not be applied!
            m_ConfigLayout.Signature = string.Empty;

            // Reset the crc, since this value is needed for the parameter. Without
            // a new cumulative checksum the value is not correct anymore!
            m_ConfigLayout.Crc = string.Empty;
        }

        #endregion
    }
}
