using System.Collections.Generic;
using Telnelin.Common.Checksum;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using Telnelin.Xml;

namespace Alrotra.RS.Common.Parameter
{
    using System;


    using Alrotra.RS.Common.Serialized;

    /// <summary>
    /// Provides an interface for object holding configurations witch RS5 security features.
    /// </summary>
    public sealed class RS5SecuredConfigContext : IConfigurationContext
    {
        /// <summary>
        /// Layout for RS5-secured configuration.
        /// </summary>
        private XmlRS5SecuredConfigLayout m_ConfigLayout;

        /// <summary>
        /// Lock object.
        /// </summary>
        private object m_ReadWriteLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="RS5SecuredConfigContext"/> class.
        /// </summary>
        public RS5SecuredConfigContext()
        {
            // The layout must exist before any property access, since the signature, checksum and
            // time properties all read it.
            this.m_ConfigLayout = new XmlRS5SecuredConfigLayout();
            this.ExternalConfiguration = new Dictionary<string, IExternalConfigurationItem>();
        }

        /// <summary>
        /// Gets or sets the XML parameter layout object.
        /// </summary>
        public XmlParameterLayout XmlParameterLayout { get; set; }

        /// <summary>
        /// Gets or sets checksum provider(s) for cyclic redundancy checks.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }

        /// <summary>
        /// Gets the external configuration.
        /// </summary>
        /// <value>
        /// The external configuration.
        /// </value>
        public IDictionary<string, IExternalConfigurationItem> ExternalConfiguration { get; private set; }

        /// <summary>
        /// Gets or sets the configuration signature.
        /// </summary>
        public string ConfigurationSignature
        {
            get
            {
                string result;
                lock (this.m_ReadWriteLock)
                {
                    // The signature is read under the lock because WriteConfiguration and
                    // ReadConfiguration change it for a while during checksum calculation.
                    result = this.m_ConfigLayout.Signature;
                }

                return result;
            }
            
            set
            {
                lock (this.m_ReadWriteLock)
                {
                    this.m_ConfigLayout.Signature = value;
                }
            }
        }

        /// <summary>
        /// Checks whether a signature is used in the configuration.
        /// </summary>
        /// <returns>
        /// <c>True</c> if the signature is used else <c>false</c>.
        /// </returns>
        public bool IsSignatureUsed()
        {
            // This reads without the lock, so it can see the empty signature set during a checksum
            // calculation.
            return this.m_ConfigLayout.IsSignatureUsed();
        }

        /// <summary>
        /// Gets the configuration checksum.
        /// </summary>
        public string ConfigurationChecksum
        {
            get
            {
                string result;
                lock (this.m_ReadWriteLock)
                {
                    // This value is empty between a parameter change and the next write.
                    result = this.m_ConfigLayout.Crc;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the configuration time as string.
        /// </summary>
        /// <value>The configuration time as string.</value>
        public string ConfigTimeDisplay
        {
            get
            {
                // This is not under the lock, unlike the signature and checksum.
                return this.m_ConfigLayout.ConfigTimeDisplay;
            }
            
            set
            {
                this.m_ConfigLayout.ConfigTimeDisplay = value;
            }
        }

        /// <summary>
        /// Gets or sets the configuration time.
        /// </summary>
        /// <value>The configuration time.</value>
        public DateTime ConfigTime
        {
            get
            {
                return this.m_ConfigLayout.ConfigTime;
            }
            
            set
            {
                this.m_ConfigLayout.ConfigTime = value;
            }
        }

        /// <summary>
        /// Writes a configuration into a XML document.
        /// </summary>
        /// <param name="configuration">Configuration to store.</param>
        /// <returns>An equivalent of <see cref="XmlRS5SecuredConfigLayout"/> containing converted content of <paramref name="configuration"/>.</returns>
        public object WriteConfiguration(Configuration configuration)
        {
            lock (this.m_ReadWriteLock)
            {
                // Version, parameters and checksum are reset first so that no stale values end up
                // in the new checksum.
                this.m_ConfigLayout.Version = this.XmlParameterLayout.Version;
                this.m_ConfigLayout.Parameter = null;
                this.m_ConfigLayout.Crc = string.Empty;

                List<XmlRS5SecuredParameter> params_ = new List<XmlRS5SecuredParameter>();
                foreach (var item in configuration.Values)
                {
                    // Only active, writable items are stored; read-only items are left out of the
                    // file and its checksum.
                    if (item.Active)
                    {
                        if (!item.Data.IsReadOnly())
                        {
                            params_.Add(this.CreateXmlSecuredParameter(RS5PathConverter.ToDevice(item.ID), item.EncodedName,  item.Data.StringValue, item.EncodedValue, item.Checksums));
                        }
                    }
                }

                // The sort gives a fixed order, so the same configuration always gives the same
                // checksum whatever order the dictionary yields.
                params_.Sort(XmlRS5SecuredParameter.CompareTo);
                this.m_ConfigLayout.Parameter = params_.ToArray();

                // The checksum is calculated with an empty signature and empty Crc, so the
                // signature can be added or changed without breaking the checksum.
                // ReadConfiguration clears both fields the same way before it compares.
                string cachedSignature = this.m_ConfigLayout.Signature;
                this.m_ConfigLayout.Signature = string.Empty;
                this.m_ConfigLayout.Crc = XmlProtection.CalculateChecksum(this.m_ConfigLayout, Crc32.CreateCumulativ()).ToString();
                this.m_ConfigLayout.Signature = cachedSignature;
            }

            // The returned object is the shared layout itself, so later writes or reads change
            // what the caller holds.
            return this.m_ConfigLayout;
        }

        /// <summary>
        /// Creates an equivalent serialized object of <see cref="ConfigurationItem"/> to be serialized on disk.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="encName">The enc name.</param>
        /// <param name="value">The value.</param>
        /// <param name="encValue">The enc value.</param>
        /// <param name="checksumValues">The checksum values.</param>
        /// <returns>
        /// <see cref="XmlRS5SecuredParameter" />
        /// </returns>
        private XmlRS5SecuredParameter CreateXmlSecuredParameter(string name, byte[] encName, string value, byte[] encValue, IDictionary<string, XmlChecksumClass> checksumValues)
        {
            // The checksums must hold an "RS5" provider with "Parameter", "Label" and "Value"
            // entries of at least 4 bytes each, or this throws.
            XmlRS5SecuredParameter result = new XmlRS5SecuredParameter()
                {
                    Name = name,
                    EncName = encName,
                    Value = value,
                    EncValue = encValue,
                    CrcParam = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Parameter"].Checksum, 0),
                    CrcName = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Label"].Checksum, 0),
                    CrcValue = BitConverter.ToUInt32(checksumValues["RS5"].ChecksumValues["Value"].Checksum, 0),
                };

            return result;
        }

        /// <summary>
        /// Reads a configuration from a XML document.
        /// </summary>
        /// <param name="objectData">Configuration to load.</param>
        /// <param name="configuration">Configuration to write to.</param>
        public void ReadConfiguration(object objectData, Configuration configuration)
        {
            lock (this.m_ReadWriteLock)
            {
                XmlRS5SecuredConfigLayout configLayout = objectData as XmlRS5SecuredConfigLayout;
                if (configLayout == null)
                {
                    throw new Exception("Invalid configuration object.");
                }

                // Clear the configuration
                this.ExternalConfiguration.Clear();

                // check crc
                string configChecksum = configLayout.Crc;
                // This mirrors the write order: the checksum is calculated with both Crc and
                // Signature empty, then both are restored before the result is checked.
                configLayout.Crc = string.Empty;
                string signature = configLayout.Signature;
                configLayout.Signature = string.Empty;
                string calculated = XmlProtection.CalculateChecksum(configLayout, Crc32.CreateCumulativ()).ToString();
                configLayout.Signature = signature;
                configLayout.Crc = configChecksum;
                if (configChecksum != calculated)
                {
                    throw new Exception("Checksum failed.");
                }

                // The loaded layout replaces the current one only after the check passed.
                this.m_ConfigLayout = configLayout;

                // Each stored parameter is rebuilt into the same "RS5" checksum structure that
                // CreateXmlSecuredParameter reads, so a load followed by a save keeps the
                // checksums.
                foreach (XmlRS5SecuredParameter p in this.m_ConfigLayout.Parameter)
                {
                    Dictionary<string, XmlChecksumClass> tmpChecksums = new Dictionary<string, XmlChecksumClass>();

                    XmlChecksumClass checksumClass = new XmlChecksumClass();
                    checksumClass.ProviderID = "RS5";
                    tmpChecksums.Add(checksumClass.ProviderID, checksumClass);
                        
                    checksumClass.ChecksumValues = new Dictionary<string,XmlChecksum>();
                    checksumClass.ChecksumValues.Add("Parameter", new XmlChecksum() { Name = "Parameter", Checksum = BitConverter.GetBytes(p.CrcParam) });
                    checksumClass.ChecksumValues.Add("Value", new XmlChecksum() { Name = "Value", Checksum = BitConverter.GetBytes(p.CrcValue) });
                    checksumClass.ChecksumValues.Add("Label", new XmlChecksum() { Name = "Label", Checksum = BitConverter.GetBytes(p.CrcName) });

                    string deviceId = RS5PathConverter.FromDevice(p.Name).ToString();
                    // Dictionary.Add throws if two stored names map to the same path.
                    this.ExternalConfiguration.Add(deviceId, new ExternalConfigurationItem(deviceId, p.EncName, p.Value, p.EncValue, tmpChecksums));
                }
            }
        }

        /// <summary>
        /// Any change makes the stored signature and checksum invalid, so both are cleared until
        /// the next WriteConfiguration. This is done without the lock.
        /// </summary>
        public void OnParameterChanged(string id)
        {
            this.m_ConfigLayout.Signature = string.Empty;
            this.m_ConfigLayout.Crc = string.Empty;
        }
    }
}
