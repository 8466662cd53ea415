/*
 * Holds the device version chosen for this DTM instance and saves it as an XML string through the
 * IdmPersistence read and write calls. Setting SelectedVersion, including during ReadFromXML,
 * makes ParameterDataService re-initialise for that device type and version. Reading and writing
 * both clear the dirty flag, so only a change made through the property afterwards marks it as
 * needing a save. Errors during reading or writing are logged, if a log service was found, and
 * otherwise ignored.
 */
using System;
using dtmMANAGERWrapper;
using Telnelin.Services;
using BelmeVio.Parameter;
using Alrotra.FDT.CR1xxDTM.Constants;
using Alrotra.StdProtocol;
using Telnelin.LogService;
using log4net;

namespace Alrotra.FDT.CR1xxDTM.VersionSelection
{
    public class SelectedVersionStorage : IdmPersistence
    {
        private Version _selectedVersion;
        private readonly Lookup _lookup;
        private readonly ILog _logger;
        private readonly ParameterDataService _parameterDataService;
        private readonly string _deviceVersionType;
        /// <summary>
        /// Becomes true only through a SelectedVersion change and false after each read or write.
        /// </summary>
        private bool _dirtyFlag;

        public Version SelectedVersion
        {
            get { return _selectedVersion; }
            set { SetSelectedVersion(value); }
        }

        public SelectedVersionStorage(Lookup lookup, string versionType)
        {
            _deviceVersionType = versionType;
            _lookup = lookup;

            if (_lookup != null)
            {
                ILogService loggingService = _lookup.LookFor<ILogService>();

                if (loggingService != null)
                {
                    _logger = loggingService.GetLogger(GetType().ToString());
                }

                _parameterDataService = _lookup.LookFor<ParameterDataService>();
            }

            
            _dirtyFlag = false;
        }

        #region properties

        public CdmPersistenceManager PersistenceManager
        {
            get;
            set;
        }

        public bool IsDirty
        {
            get { return _dirtyFlag; }
            
            set { _dirtyFlag = value; }
        }

        #endregion

        #region methods
        /// <summary>
        /// Null or empty XML leaves the current version unchanged. A stored version is applied
        /// through the property, which re-initialises the parameter data; IsDirty is cleared
        /// afterwards so a load does not count as a change.
        /// </summary>
        public void ReadFromXML(string oXML)
        {
            try
            {
                if (!string.IsNullOrEmpty(oXML))
                {
                    SelectedVersion = new Version(XmlEntitySerializer.DeserializeFromXml<string>(oXML));
                }
            }
            catch (Exception ex)
            {
                if (_logger != null)
                {
                    _logger.Fatal("Exception in ReadFromXml()", ex);
                }
            }

            IsDirty = false;
        }

        /// <summary>
        /// Returns an empty string when no version is set or serialising fails.
        /// </summary>
        public string WriteToXML()
        {
            string retval = string.Empty;

            try
            {
                if (SelectedVersion != null)
                {
                    retval = XmlEntitySerializer.SerializeToXml(SelectedVersion.ToString());
                }
            }
            catch (Exception ex)
            {
                if (_logger != null)
                {
                    _logger.Fatal("Exception in WriteToXml()", ex);
                }
            }

            IsDirty = false;

            return retval;
        }

        /// <summary>
        /// Expects a non-null version and a parameter data service found at construction; the
        /// version string and device type select the parameter layout that ReInit loads.
        /// </summary>
        private void SetSelectedVersion(Version version)
        {
            _selectedVersion = version;
            _parameterDataService.ReInit(_deviceVersionType, version.ToString());
            IsDirty = true;
        }

        #endregion
    }
}
