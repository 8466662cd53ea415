/*
 * Represents one stored parameter value together with its encoded name, encoded value and
 * per-provider checksum entries. It reaches the shared ConfigurationContext through the access
 * object it was created with. The checksum methods loop over every provider of that context and
 * use the entry stored under each provider's ID. CalculateChecksum and
 * SetValueAndCalculateChecksum recompute checksums from a candidate Data and refresh the stored
 * entries, and VerifyChecksum recomputes them and compares. The SetValue methods change the value
 * without touching checksums.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Telnelin.Common.Collection;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
    public class ConfigurationItem : IConfigurationItem, IBaseConfigurationItem
    {
        private readonly ParameterPath m_ID;
        /// <summary>
        /// The context is read through this object on every checksum or change call, so the context
        /// in effect is the one set at call time, not at construction.
        /// </summary>
        readonly IConfigurationContextAccess m_ConfigurationContextAccess;
        public ConfigurationItem(IConfigurationContextAccess configurationContextAccess, ParameterPath id, Data data)
        {
            m_ConfigurationContextAccess       = configurationContextAccess;
            m_ID                               = id;
            Data                               = data;
            Active                             = true;
        }

        /// <summary>
        /// Clones both byte arrays so later edits to the caller's arrays do not reach this item;
        /// the checksums go through Dictionaries.Clone.
        /// </summary>
        public ConfigurationItem(IConfigurationContextAccess configurationContextAccess, ParameterPath id, byte[] encodedName, Data data, byte[] encodedValue, IDictionary<string, XmlChecksumClass> checksums)
        {
            m_ConfigurationContextAccess       = configurationContextAccess;
            m_ID                               = id;
            Data                               = data;
            Checksums                          = Dictionaries.Clone(checksums);
            EncodedName                        = encodedName.Clone() as byte[];
            EncodedValue                       = encodedValue.Clone() as byte[];
            Active                             = true;
        }

        /// <summary>
        /// Takes the path, encodings and checksums from any IBaseConfigurationItem, cloning the
        /// arrays, and pairs them with a separately supplied Data.
        /// </summary>
        public ConfigurationItem(IConfigurationContextAccess configurationContextAccess, IBaseConfigurationItem baseConfigurationItem, Data data)
        {
            m_ConfigurationContextAccess       = configurationContextAccess;
            m_ID                               = baseConfigurationItem.ID;
            Checksums                          = Dictionaries.Clone(baseConfigurationItem.Checksums);
            EncodedName                        = baseConfigurationItem.EncodedName.Clone() as byte[];
            EncodedValue                       = baseConfigurationItem.EncodedValue.Clone() as byte[];
            Data                               = data;
            Active                             = true;
        }

        public byte[] EncodedName { get; set; }
        public byte[] EncodedValue { get; set; }
        public bool Active { get; internal set; }
        public Data Data { get; set; }
        public IDictionary<string, XmlChecksumClass> Checksums { get; set; }
        public ParameterPath ID { get { return m_ID; } }

        /// <summary>
        /// Produces the ID=value text that Configuration.InternalChecksum sorts and hashes, so
        /// changing this format changes that checksum.
        /// </summary>
        public override string ToString()
        {
            return ID + "=" + Data.StringValue;
        }

        /// <summary>
        /// Returns false at the first provider that rejects the stored name, data and value, and
        /// returns true when there are no providers; the entry is read with the indexer, so each
        /// provider ID needs one.
        /// </summary>
        public bool Verify(IBaseParameter baseParameter)
        {
            foreach (var checksumProvider in m_ConfigurationContextAccess.ConfigurationContext.ChecksumProvider)
            {
                if (!checksumProvider.Verify(baseParameter, EncodedName, Data, EncodedValue,
                                             Checksums[checksumProvider.ID].ChecksumValues))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checksums are computed from tempData, not from the stored Data, and written into the
        /// existing entry; the stored value itself is left unchanged. A provider with no stored
        /// entry causes an exception.
        /// </summary>
        public void CalculateChecksum(IBaseParameter baseParameter, Data tempData)
        {
            foreach (var checksumProvider in m_ConfigurationContextAccess.ConfigurationContext.ChecksumProvider)
            {
                XmlChecksumClass xmlChecksumClass;
                if (Checksums.TryGetValue(checksumProvider.ID, out xmlChecksumClass))
                {
                    // When UseEncValue is off, the provider receives an empty array as the encoded
                    // value.
                    var encodedValue = baseParameter.UseEncValue ? SafeParameter.ComputeEncodedValue(baseParameter, tempData) : new byte[0];
                    var checksum     = checksumProvider.Compute(baseParameter, tempData, encodedValue);
                    Dictionaries.Refresh(xmlChecksumClass.ChecksumValues, checksum);
                }
                else
                    throw new Exception(string.Format("Missing checksum provider ('{0}').", checksumProvider.ID));
            }
        }

        /// <summary>
        /// Throws if any checksum key produced from tempData is missing from the stored entry or
        /// differs byte for byte; stored keys that the provider does not produce are not checked.
        /// </summary>
        public void VerifyChecksum(IBaseParameter baseParameter, Data tempData)
        {
            foreach (var checksumProvider in m_ConfigurationContextAccess.ConfigurationContext.ChecksumProvider)
            {
                XmlChecksumClass xmlChecksumClass;
                if (Checksums.TryGetValue(checksumProvider.ID, out xmlChecksumClass))
                {
                    var encodedValue = baseParameter.UseEncValue ? SafeParameter.ComputeEncodedValue(baseParameter, tempData) : new byte[0];

                    foreach (var v in checksumProvider.Compute(baseParameter, tempData, encodedValue))
                    {
                        XmlChecksum c;
                        if (!xmlChecksumClass.ChecksumValues.TryGetValue(v.Key, out c) || !c.Checksum.SequenceEqual(v.Value.Checksum))
                            throw new Exception(string.Format("Checksum verification failed of '{0}' failed!", baseParameter.ID));
                    }
                }
                else
                    throw new Exception(string.Format("Missing checksum provider ('{0}').", checksumProvider.ID));
            }
        }

        /// <summary>
        /// The value is updated inside the provider loop, so with two providers it is set and
        /// OnParameterChanged is raised twice.
        /// </summary>
        public void SetValueAndCalculateChecksum(IBaseParameter baseParameter, Data tempData)
        {
            foreach (var checksumProvider in m_ConfigurationContextAccess.ConfigurationContext.ChecksumProvider)
            {
                XmlChecksumClass xmlChecksumClass;
                if (Checksums.TryGetValue(checksumProvider.ID, out xmlChecksumClass))
                {
                    var encodedValue = baseParameter.UseEncValue ? SafeParameter.ComputeEncodedValue(baseParameter, tempData) : new byte[0];
                    var checksum     = checksumProvider.Compute(baseParameter, tempData, encodedValue);
                    Dictionaries.Refresh(xmlChecksumClass.ChecksumValues, checksum);
                    this.Data.InternalSetStringValue(tempData.StringValue);
                    this.EncodedValue = encodedValue;
                    m_ConfigurationContextAccess.ConfigurationContext.OnParameterChanged(baseParameter.ID.ToString());
                }
                else
                    throw new Exception(string.Format("Missing checksum provider ('{0}').", checksumProvider.ID));
            }
        }

        /// <summary>
        /// Replaces the encoded value first, then stores the string value and raises the change
        /// event; checksums are not recalculated.
        /// </summary>
        public void SetValue(Parameter parameter, Data tempData, byte[] encodedValue)
        {
            EncodedValue = encodedValue;
            SetValue(parameter, tempData);
        }

        public void SetValue(Parameter parameter, Data tempData)
        {
            // Writes the string into the existing Data instance rather than replacing that
            // instance.
            Data.InternalSetStringValue(tempData.StringValue);
            m_ConfigurationContextAccess.ConfigurationContext.OnParameterChanged(parameter.ID.ToString());
        }
    }
}
