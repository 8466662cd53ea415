/*
 * Holds configuration items keyed by the string form of each item's parameter path, so adding an
 * item whose path is already present replaces the old one. The Add overloads build a
 * ConfigurationItem that points back at this collection, which gives the item its access to the
 * shared ConfigurationContext. Write and Read pass the whole collection to that context, which
 * must be set first. InternalChecksum hashes the current contents regardless of the order in which
 * items were added.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Telnelin.Parameter
{
    public class Configuration : Dictionary<string, ConfigurationItem>, IConfigurationContextAccess
    {
        public bool IsConfigurationContextValid()
        {
            return ConfigurationContext != null;
        }
        public IConfigurationContext ConfigurationContext { get; set; }
        public ConfigurationItem Add(ParameterPath id, Data data)
        {
            var configuration = new ConfigurationItem(this, id, data);
                Add(configuration);
            return configuration;
        }

        public ConfigurationItem Add(IBaseConfigurationItem baseConfigurationItem, Data data)
        {
            var configuration = new ConfigurationItem(this, baseConfigurationItem, data);
                Add(configuration);
            return configuration;
        }

        public ConfigurationItem Add(ParameterPath id, byte[] encodedName, Data data, byte[] encodedValue, IDictionary<string, Serialized.XmlChecksumClass> checksums)
        {
            var configuration = new ConfigurationItem(this, id, encodedName, data, encodedValue, checksums);
                Add(configuration);
            return configuration;
        }

        /// <summary>
        /// The key check is needed because the inherited Add(string, value) throws when the key
        /// already exists; here a duplicate path overwrites the old item instead.
        /// </summary>
        public void Add(ConfigurationItem configurationItem)
        {
            if (ContainsKey(configurationItem.ID.ToString()))
                this[configurationItem.ID.ToString()] = configurationItem;
            else
                Add(configurationItem.ID.ToString(), configurationItem);
        }

        public object Write()
        {
            if (!IsConfigurationContextValid())
                throw new Exception("Configuration context is missing.");

            return ConfigurationContext.WriteConfiguration(this);
        }

        public void Read(object objectData)
        {
            if (!IsConfigurationContextValid())
                throw new Exception("Configuration context is missing.");

            ConfigurationContext.ReadConfiguration(objectData, this);
        }

        /// <summary>
        /// Sorts items by their ID=value text using String.CompareTo, which compares by the current
        /// culture, then MD5-hashes the UTF-8 concatenation with no separator; for items a=1 and
        /// b=2 the input is the bytes of a=1b=2, whichever item was added first.
        /// </summary>
        public byte[] InternalChecksum
        {
            get
            {
                var md5           = MD5.Create();
                var configItems   = new List<ConfigurationItem>(Values);
                    configItems.Sort((i1, i2) => i1.ToString().CompareTo(i2.ToString()));
                var stream        = new MemoryStream();
                foreach (var configItem in configItems)
                {
                    var s = Encoding.UTF8.GetBytes(configItem.ToString());
                    stream.Write(s, 0, s.Length);
                }
                // Rewinds the stream so ComputeHash reads the written bytes from the start.
                stream.Seek(0, SeekOrigin.Begin);
                return md5.ComputeHash(stream);
            }
        }
    }
}
