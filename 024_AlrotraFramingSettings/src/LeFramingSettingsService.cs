using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using log4net;

using dtmMANAGERWrapper;

using Telnelin.Xml;
using Telnelin.Services;
using Telnelin.LogService;
using Alrotra.StdProtocol;

namespace Alrotra.FramingSettings
{
    public class LeFramingSettingsService : dtmMANAGERWrapper.IdmPersistence,
                                          ILeFramingSettingsService
    {
        /// <summary>
        /// Null until ReadFromXML or Load succeeds; every pass-through property below throws before
        /// that.
        /// </summary>
        LeFramingSettings settings;
        Lookup lookup;
        ILog logger;
        bool dirtyFlag;

        /// <summary>
        /// Creates the service and obtains a logger from the lookup
        /// </summary>
        /// <param name="lookup"></param>
        public LeFramingSettingsService(Lookup lookup)
        {
            this.lookup = lookup;
            if (this.lookup != null)
            {
                ILogService logService = lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // Logger stays null when there is no lookup or log service, so every log call
                    // checks for null.
                    logger = logService.GetLogger(GetType().ToString());
                }
            }

            dirtyFlag = false;
        }

        /// <summary>
        /// What to do while reading/writing these properties to or from a prefstore
        /// </summary>
        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// Whether or not there are changes to the specified properties
        /// </summary>
        public bool IsDirty
        {
            get { return dirtyFlag; }
            set { dirtyFlag = value; }
        }

        /// <summary>
        /// List of prefixes that are supported
        /// </summary>
        public Collection<String> PrefixList
        {
            get { return settings.PrefixList; }
            // Setting these properties never marks the service dirty; callers must set IsDirty
            // themselves.
            set { settings.PrefixList = value; }
        }

        /// <summary>
        /// List of postfixes that are supported
        /// </summary>
        public Collection<String> PostfixList
        {
            get { return settings.PostfixList; }
            set { settings.PostfixList = value; }
        }

        /// <summary>
        /// Byte ids of prefixes that are supported
        /// </summary>
        public Collection<Byte> Prefix
        {
            get { return settings.PrefixValues; }
            set { settings.PrefixValues = value; }
        }

        /// <summary>
        /// Byte ids of postfixes that are supported
        /// </summary>
        public Collection<Byte> Postfix
        {
            get { return settings.PostfixValues; }
            set { settings.PostfixValues = value; }
        }

        /// <summary>
        /// BCC Mode
        /// </summary>
        public int BccMode
        {
            get { return settings.BccMode; }
            set { settings.BccMode = value; }
        }

        /// <summary>
        /// Read in data from XML
        /// </summary>
        /// <param name="oXML"></param>
        public void ReadFromXML(string oXML)
        {
            try
            {
                // Empty or null input keeps the current settings instead of clearing them.
                if (!String.IsNullOrEmpty(oXML))
                {
                    settings = XmlEntitySerializer.DeserializeFromXml<LeFramingSettings>(oXML);
                }
            }
            catch (Exception err)
            {
                if (logger != null)
                    logger.Fatal("Exception in ReadFromXml()", err);
            }

            // Runs even after a failed or skipped read, so the store is told nothing is pending.
            IsDirty = false;
        }

        /// <summary>
        /// Write data into XML
        /// </summary>
        /// <returns></returns>
        public string WriteToXML()
        {
            string str = string.Empty;
            try
            {
                // With no settings an empty string is returned, the same as on a serialization
                // failure.
                if (null != settings)
                    str = XmlEntitySerializer.SerializeToXml(settings);
            }
            catch (Exception err)
            {
                if (logger != null)
                    logger.Fatal("Exception in WriteToXml()", err);
            }

            return str;
        }

        /// <summary>
        /// Read configuration settings from an XML file
        /// </summary>
        /// <param name="uri"></param>
        public void Load(string uri)
        {
            try
            {
                // Unlike ReadFromXML this leaves IsDirty unchanged, and a failure keeps the
                // previous settings.
                settings = XmlSerialization.Deserialize<LeFramingSettings>(uri);
            }
            catch (Exception err)
            {
                if (logger != null)
                    logger.Fatal("Exception in Load()", err);
            }
        }
    }

    /// <summary>
    /// Exposes only the byte views and BCC mode; the hex text lists are reachable through the
    /// concrete service only.
    /// </summary>
    public interface ILeFramingSettingsService
    {
        /// <summary>
        /// Byte ids of prefixes that are supported
        /// </summary>
        Collection<Byte> Prefix { get; set; }

        /// <summary>
        /// Byte ids of postfixes that are supported
        /// </summary>
        Collection<Byte> Postfix { get; set; }

        /// <summary>
        /// BCC mode
        /// </summary>
        int BccMode { get; set; }
    }
}
