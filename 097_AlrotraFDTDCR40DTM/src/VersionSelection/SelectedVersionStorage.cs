/*
 * Holds the device version chosen for a project and persists it as XML through
 * XmlEntitySerializer. Assigning SelectedVersion, including while ReadFromXML loads saved XML,
 * reinitialises ParameterDataService for the configured version type and that version, so the
 * parameter data follows the selection. IsDirty becomes true on each assignment and false after
 * each read or write.
 */
using System;
using dtmMANAGERWrapper;
using log4net;
using Telnelin.LogService;
using Telnelin.Services;
using Alrotra.PT.Parameter;
using Alrotra.StdProtocol;

namespace Alrotra.FDT.DCR40DTM.VersionSelection
{
    public class SelectedVersionStorage : IdmPersistence
    {
        private Version _selectedVersion;

        public Version SelectedVersion
        {
            get { return _selectedVersion; }
            set { SetSelectedVersion(value); }
        }

        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// versionType is passed unchanged to ReInit on every version change. The logger and
        /// parameter service are resolved only when lookup is not null.
        /// </summary>
        public SelectedVersionStorage(Lookup lookup, string versionType)
        {
            _deviceVersionType = versionType;

            _lookup = lookup;
            if (_lookup != null)
            {
                var logService = _lookup.LookFor<ILogService>();
                if (logService != null)
                    _logger = logService.GetLogger(GetType().ToString());

                _parameterDataService = _lookup.LookFor<ParameterDataService>();
            }

            _dirtyFlag = false;
        }

        #region Private properties
        private Lookup _lookup;
        private ILog _logger;
        private ParameterDataService _parameterDataService;
        private string _deviceVersionType;
        #endregion

        #region Private members
        private bool _dirtyFlag;
        #endregion

        #region Public properties
        public bool IsDirty
        {
            get { return _dirtyFlag; }
            set { _dirtyFlag = value;}
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Null or empty XML leaves the version unchanged. Exceptions from parsing the version or
        /// from ReInit are logged as Fatal and swallowed. IsDirty is cleared in every case, even
        /// though the setter has just set it.
        /// </summary>
        public void ReadFromXML(string oXML)
        {
            try
            {
                if (!string.IsNullOrEmpty(oXML))
                {
                    SelectedVersion = new Version(XmlEntitySerializer.DeserializeFromXml<String>(oXML));;
                }
            }
            catch (Exception ex)
            {
                if (_logger != null)
                    _logger.Fatal("Exception in ReadFromXml()", ex);
            }
            IsDirty = false;
        }


        /// <summary>
        /// Returns an empty string when no version is selected or when serialization fails. IsDirty
        /// is cleared either way.
        /// </summary>
        public string WriteToXML()
        {
            var result = string.Empty;
            try
            {
               if (SelectedVersion != null)
                {
                    result = XmlEntitySerializer.SerializeToXml(SelectedVersion.ToString());
                } 
            }
            catch (Exception ex)
            {
                if (_logger != null)
                    _logger.Fatal("Exception in WriteToXml()", ex);
            }
            IsDirty = false;
            return result;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The field is assigned before ReInit runs, and IsDirty is set only after ReInit returns.
        /// </summary>
        private void SetSelectedVersion(Version version){
            _selectedVersion = version;
            _parameterDataService.ReInit(_deviceVersionType, version.ToString());
            IsDirty = true;
        }

        #endregion
    }
}
