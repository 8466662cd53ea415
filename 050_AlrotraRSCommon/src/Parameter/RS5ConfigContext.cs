using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;

using Alrotra.RS.Common.Serialized;

namespace Alrotra.RS.Common.Parameter
{
    /// <summary>
    /// Container for the configuration
    /// </summary>
    public sealed class RS5ConfigContext : IConfigurationContext
    {
        /// <summary>
        /// Create instance of the configuration context container
        /// </summary>
        public RS5ConfigContext()
        {
            m_ConfigLayout = new XmlRS5ConfigLayout();
            ExternalConfiguration = new Dictionary<String, IExternalConfigurationItem>();
        }

        /// <summary>
        /// Xml layout of the parameters
        /// </summary>
        public XmlParameterLayout XmlParameterLayout { get; set; }

        /// <summary>
        /// Checksum provider
        /// </summary>
        public ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }

        /// <summary>
        /// Configuration that won't be managed by the parameter manager
        /// </summary>
        public IDictionary<String, IExternalConfigurationItem> ExternalConfiguration { get; private set; }


        //##############################################################################

        /// <summary>
        /// Not implemented. Part of SOPAS getconfig and setconfig string.
        /// </summary>
        public String ConfigurationSignature
        {
            get { return String.Empty; }
            set { }
        }

        /// <summary>
        /// Returns if signed configuration is activated
        /// </summary>
        /// <returns>True if signed configuration is activated</returns>
        public Boolean IsSignatureUsed()
        {
            return m_ConfigLayout.IsSignatureUsed();
        }

        /// <summary>
        /// Getter for configuration checksum after reading. 
        /// </summary>
        public String ConfigurationChecksum
        {
            get { return m_ConfigLayout.Crc; }
        }

        /// <summary>
        /// Setter for xml timestamp
        /// </summary>
        public String ConfigTimeDisplay
        {
            get { return m_ConfigLayout.ConfigTimeDisplay; }
            set { m_ConfigLayout.ConfigTimeDisplay = value; }
        }

        /// <summary>
        /// Getter for xml timestamp
        /// </summary>
        public DateTime ConfigTime
        {
            get { return m_ConfigLayout.ConfigTime; }
            set { m_ConfigLayout.ConfigTime = value; }
        }

        //##############################################################################

        /// <summary>
        /// Configuration container
        /// </summary>
        private XmlRS5ConfigLayout m_ConfigLayout;

        /// <summary>
        /// Writes configuration data into an XmlRS5Layout structure.
        /// </summary>
        /// <param name="configuration">Configuration to insert</param>
        /// <returns>Configuration class for xml serialization</returns>
        public Object WriteConfiguration(Configuration configuration)
        {
            // Initialize header data
            m_ConfigLayout.Version = XmlParameterLayout.Version;
            // Resets the header so a failed write does not leave stale parameters or a stale CRC.
            m_ConfigLayout.Parameter = null;
            m_ConfigLayout.Crc = String.Empty;

            List<XmlRS5Parameter> paramList = new List<XmlRS5Parameter>();

            // Add device parameters
            foreach (var item in configuration.Values)
            {
                // only active and non read-only items
                if ((item.Active == true) && (item.Data.IsReadOnly() != true))
                {
                    XmlRS5Parameter xmlFsp = new XmlRS5Parameter();
                    xmlFsp.Name = RS5PathConverter.ToDevice(item.ID);
                    xmlFsp.Value = item.Data.StringValue;
                    paramList.Add(xmlFsp);
                }
            }
            // Sorted by device name so the same configuration always gives the same XML and the
            // same CRC.
            paramList.Sort(XmlRS5Parameter.CompareTo);
            m_ConfigLayout.Parameter = paramList.ToArray();

            // Complete configuration default layout
            m_ConfigLayout.Crc = String.Empty;
            m_ConfigLayout.Crc = Telnelin.Xml.XmlProtection.CalculateChecksum(m_ConfigLayout, Telnelin.Common.Checksum.Crc32.CreateCumulativ()).ToString();
            return m_ConfigLayout;
        }

        /// <summary>
        /// Reads the external configuration from an XmlRS5Layout structure.
        /// </summary>
        /// <param name="objectData">XmlRS5Layout structure to read from</param>
        /// <param name="configuration">Configuration to fill</param>
        public void ReadConfiguration(Object objectData, Configuration configuration)
        {
            XmlRS5ConfigLayout xmlPC = objectData as XmlRS5ConfigLayout;
            if (xmlPC == null)
            {
                // Secured layouts are a different type and are rejected here.
                throw new Exception("Invalid configuration object.");
            }

            ExternalConfiguration.Clear();

            // Verify checksum
            String checksum = xmlPC.Crc;
            // Blanked to match the state used when writing; otherwise the hash would include the
            // stored value.
            xmlPC.Crc = String.Empty;
            String calculated = Telnelin.Xml.XmlProtection.CalculateChecksum(xmlPC, Telnelin.Common.Checksum.Crc32.CreateCumulativ()).ToString();

            // Restore checksum
            xmlPC.Crc = checksum;

            // Any mismatch throws, and the external configuration stays empty because it was
            // cleared above.
            if (checksum != calculated)
            {
                throw new Exception("Checksum failed.");
            }

            // The read layout replaces the current one only after the check passed.
            m_ConfigLayout = xmlPC;

            // Iterate configuration
            foreach (XmlRS5Parameter xmlFsp in m_ConfigLayout.Parameter)
            {

                Dictionary<String, XmlChecksumClass> checksums = new Dictionary<String, XmlChecksumClass>();
                ParameterPath deviceId = RS5PathConverter.FromDevice(xmlFsp.Name);
                String strId = deviceId.ToString();
                // A duplicate device name throws ArgumentException from Dictionary.Add.
                ExternalConfiguration.Add(strId, new ExternalConfigurationItem(strId,null, xmlFsp.Value, null, checksums));

            }
        }

        //##############################################################################

        /// <summary>
        /// Reset signed data
        /// </summary>
        public void OnParameterChanged(string id)
        {
            // Any change invalidates the stored CRC; WriteConfiguration computes it again.
            m_ConfigLayout.Crc = string.Empty;
        }
    }
}
