/*
 * Adapts the standard bus information service for this DTM by pulling a parameter service, a DTM
 * base and a framing settings service from the lookup when it is built. Writing the communication
 * config copies the serial port settings into the held config and pushes prefix, postfix and BCC
 * mode into the framing service. Reading the config overlays the framing service's values on a
 * cloned copy. Port settings therefore live in m_leStdComConfig, while framing round-trips through
 * the framing service.
 */
using Alrotra.StdProtocol.BusInformation;
using dtmMANAGERWrapper;
using Alrotra.PT.Parameter;
using Alrotra.FramingSettings;
using Telnelin.Common.Utils;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace Alrotra.FDT.BCL148DTM
{
    /// <summary>
    /// Alrotra.FDT.BCL148DTM.BCL148BusInfoService is adapter to bus information service.
    /// </summary>
    public class BCL148BusInfoService : LeStdBusInfoService
    {
        private ParameterDataService parameterService;
        private LeFramingSettingsService framingService;
        private CdmDTMBase dmDtmBase;
        private TypeIdentification typeIdentification;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lookup">A lookup used to look for other services.</param>
        public BCL148BusInfoService(Lookup lookup)
            : base(lookup)
        {
            // With no lookup, all three services stay null, so later reads and writes skip any
            // framing sync or device family lookup.
            if (m_lookup != null)
            {
                parameterService = m_lookup.LookFor<ParameterDataService>();
                dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
                // The "as" cast yields null if the registered framing service is not the concrete
                // LeFramingSettingsService; framing is then neither stored nor merged.
                framingService = m_lookup.LookFor<ILeFramingSettingsService>() as LeFramingSettingsService;
            }
        }

        #region Public members.

        /// <summary>
        /// Get or set communication configration.
        /// </summary>
        public override LeStdComConfig LeStdComConfig
        {
            get
            {
                return MergeConfig();
            }
            set
            {
                DeployConfig(value);
            }
        }

        /// <summary>
        /// DTM information.
        /// </summary>
        public override TypeIdentification TypeIdentification
        {
            get
            {
                // The object is built once and cached, even when dmDtmBase is null and DevFamily
                // was never filled in.
                if (typeIdentification == null)
                {
                    typeIdentification = new TypeIdentification();
                    if (dmDtmBase != null)
                    {
                        typeIdentification.DevFamily = dmDtmBase.GetDeviceType().GetDeviceTypeInformation();
                    }
                }
                return typeIdentification;
            }
        }
        #endregion
     
        #region Privete members.
        /// <summary>
        /// A null config is ignored. Settings are copied only when both the held and the incoming
        /// configs expose a SerialInterface.
        /// </summary>
        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
            {
                return;
            }
            SerialInterface selfSerialInterface = m_leStdComConfig.GetInterface<SerialInterface>();
            SerialInterface configSerialInterface = leStdComConfig.GetInterface<SerialInterface>();
            if (selfSerialInterface != null && configSerialInterface != null)
            {
                selfSerialInterface.PortName = configSerialInterface.PortName;
                selfSerialInterface.BaudRate = configSerialInterface.BaudRate;
                selfSerialInterface.DataBits = configSerialInterface.DataBits;
                selfSerialInterface.Parity = configSerialInterface.Parity;
                selfSerialInterface.StopBits = configSerialInterface.StopBits;

                // Get framing from SerialInterface.
                if (framingService != null)
                {
                    // Prefix and postfix lists from the incoming config are written into the
                    // framing service, which later reads take them from.
                    framingService.PrefixList = configSerialInterface.PrefixList;
                    framingService.PostfixList = configSerialInterface.PostfixList;
                    framingService.BccMode = configSerialInterface.BccMode;
                    // Unlike the prefix and postfix lists, the BCC mode is also kept on the held
                    // interface.
                    selfSerialInterface.BccMode = configSerialInterface.BccMode;
                }
            }
        }

        private LeStdComConfig MergeConfig()
        {
            // Framing values are written onto the object returned by CloneTool.Clone, not onto
            // m_leStdComConfig itself.
            LeStdComConfig comConfig = CloneTool.Clone(m_leStdComConfig);
            SerialInterface selSerialInterface = comConfig.GetInterface<SerialInterface>();
            if (framingService != null)
            {
                // These values come from the framing service, so whatever the setter last deployed
                // there is what a read returns.
                selSerialInterface.PrefixList = framingService.PrefixList;
                selSerialInterface.PostfixList = framingService.PostfixList;
                selSerialInterface.BccMode = framingService.BccMode;
            }
        
            return comConfig;
        }
        #endregion
    }
}
