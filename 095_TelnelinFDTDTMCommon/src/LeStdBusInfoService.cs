using System;
using System.Windows.Forms;
using System.Text;

using Interop.dtmMANAGERSatellite_01;
using dtmMANAGERWrapper;

using Telnelin.FDT.Xml.DTMParameter;
using Telnelin.Services;
using Telnelin.Xml;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;

using log4net;

namespace Telnelin.FDT.DTMCommon
{
    /// <summary>
    /// The service enable access to inetrface specific parameters from other components inside the
    /// Dtm.
    /// </summary>
    public class LeStdBusInfoService : CdmBusInformation, IdmPersistence, ILeStdBusInfoService
    {
        #region Fields

        /// <summary>
        /// The Lookup
        /// </summary>
        protected Lookup m_lookup;

        /// <summary>
        /// The logger
        /// </summary>
        protected ILog m_logger;

        /// <summary>
        /// The LeStdComConfig object represents the device communication config
        /// </summary>
        protected LeStdComConfig m_leStdComConfig;
        
        /// <summary>
        /// Dirty flag for PersistenceManager
        /// </summary>
        protected bool m_bIsDirty;

        #endregion

        #region Properties

        /// <summary>
        /// access to the windows wrapper persistence manager
        /// </summary>
        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// The schema to use
        /// </summary>
        public virtual LeStdComConfig LeStdComConfig
        {
            get { return m_leStdComConfig; }
            set { m_leStdComConfig = value; }
        }

        /// <summary>
        /// Gets or sets the type identification.
        /// </summary>
        /// <value>
        /// The type identification.
        /// </value>
        public virtual TypeIdentification TypeIdentification { get; set; }

        /// <summary>
        /// Gets or sets the device information.
        /// </summary>
        /// <value>
        /// The device information.
        /// </value>
        public virtual DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// Gets or sets the sub device list.
        /// </summary>
        /// <value>
        /// The sub device list.
        /// </value>
        public virtual SubDeviceListXml SubDeviceList { get; set; }

        #endregion

        
        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="LeStdBusInfoService"/> class.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        public LeStdBusInfoService(Lookup lookup)
        {
            // A null lookup or missing log service leaves m_logger null; every log call checks for
            // this.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                var logservice = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logservice != null)
                {
                    m_logger = logservice.GetLogger(GetType().ToString());
                }
            }
            PersistenceManager = null;
            m_leStdComConfig = null;
            TypeIdentification = null;
            DeviceInformation = null;
        }

        #endregion

        #region IdmPersistance implementation

        /// <summary>
        /// Gets or sets the Dirty State.
        /// If true, forces the PersistenceManager to save it's data
        /// </summary>
        /// <value>
        /// Value = true forces the PersistenceManager to save it's data.
        /// </value>
        public bool IsDirty
        {
            get { return m_bIsDirty; }
            set
            {
                // Only setting the flag to true notifies the manager; clearing it does not.
                if (value && PersistenceManager != null)
                {
                    PersistenceManager.ForceTransient();
                }
                m_bIsDirty = value;
            }
        }

        /// <summary>
        /// Read from XML
        /// </summary>
        /// <param name="oXML">The LeStdProtocol as an XML string</param>
        public void ReadFromXML(string oXML)
        {
            try
            {
                if (!string.IsNullOrEmpty(oXML))
                {
                    // Null or empty XML keeps the current config. Either way the object is marked
                    // clean afterwards, even when parsing failed.
                    m_leStdComConfig = oXML.DeserializeFromXml<LeStdComConfig>();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage("BusInfoService: Exception in ReadFromXml()", ex);
            }
            // Done after the try so a load, even a failed one, never leaves the object marked
            // dirty.
            IsDirty = false;
        }

        /// <summary>
        /// Serialize the informaton of this class to an xml string
        /// </summary>
        /// <returns>xml string, containing information serialized to an xml string</returns>
        public string WriteToXML()
        {
            // Returns an empty string when there is no config or serialization fails, so a failure
            // writes an empty section.
            var configXml = string.Empty;
            try
            {
                if (m_leStdComConfig != null)
                {
                    configXml = m_leStdComConfig.SerializeToXml();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage("BusInfoService: Exception in WriteToXml()", ex);
            }
            return configXml;
        }

        #endregion

        /// <summary>
        /// Returns the UserdefinedBus Section for Le StdBus entries for parameters
        /// </summary>
        /// <returns>xml string</returns>
        public override string GetXML()
        {
            // The wrapper is always written, so a serialization failure still yields a well-formed
            // but empty UserDefinedBus section.
            var stringBuilder =
                new StringBuilder(
                    @"<BusInformation xmlns='x-schema:DTMParameterSchema.xml'><UserDefinedBus>");
            try
            {
                var leStdBusInfoXml = new LeStdBusInfoXml();

                leStdBusInfoXml.ComConfig = LeStdComConfig;
                leStdBusInfoXml.TypeIdentification = TypeIdentification;
                leStdBusInfoXml.DeviceInformation = DeviceInformation;
                leStdBusInfoXml.SubDeviceList = SubDeviceList;

                stringBuilder.Append(leStdBusInfoXml.SerializeToXml(LeStdBusInfoXml.nsDefault.Namespace,
                    new[] {LeStdBusInfoXml.nsDefault}, true));
            }
            catch (Exception ex)
            {
                ShowErrorMessage("BusInfoService: Exception in GetXml()", ex);
            }
            stringBuilder.Append(@"</UserDefinedBus></BusInformation>");

            return stringBuilder.ToString();
        }


        /// <summary>
        /// Parses the BusInfo-BusType.
        /// Interface method of FDT-MANAGER. The BusProtocol specific BusInfo parameters section
        /// must be filtered out by specific parser.
        /// </summary>
        /// <param name="oParameterDocument">Complete BusProtocol specific XML parameter document.</param>
        public override void Parse(string oParameterDocument)
        {
            try
            {
                // Reads only the first BusInformation and first UserDefinedBus, the same layout
                // GetXML writes.
                var busInfoXml =
                    oParameterDocument.DeserializeFromXml<Telnelin.FDT.Xml.DTMParameter.FDT>().DtmDevice.
                        BusInformation[0].UserDefinedBus[0].XmlContent.DeserializeFromXml<LeStdBusInfoXml>();

                DeviceInformation = busInfoXml.DeviceInformation;
                TypeIdentification = busInfoXml.TypeIdentification;
                // SubDeviceList is not taken from the document, so it keeps its earlier value.
                LeStdComConfig = busInfoXml.ComConfig;

                // Parsed data is marked dirty so the persistence manager saves it.
                IsDirty = true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage("BusInfoService: Exception in Parse()", ex);
            }
        }


        /// <summary>
        /// Loads the specified information file.
        /// </summary>
        /// <param name="uri">The Uri is path + file name.</param>
        public virtual void Load(string uri)
        {
            try
            {
                // Unlike ReadFromXML, this does not change the dirty flag.
                m_leStdComConfig = XmlSerialization.Deserialize<LeStdComConfig>(uri);
            }
            catch (Exception ex)
            {
                ShowErrorMessage("BusInfoService: Exception in Load()", ex);
            }
        }

        /// <summary>
        /// Shows the AND Logs an Error message.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="ex">The exception which is to be loged.</param>
        private void ShowErrorMessage(string text, Exception ex)
        {
            MessageBox.Show(text + Environment.NewLine + ex, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (m_logger != null)
            {
                // Errors here are logged as Fatal, while ChildDtmHandler logs them as Error.
                m_logger.Fatal(text, ex);
            }
        }
    }
}
