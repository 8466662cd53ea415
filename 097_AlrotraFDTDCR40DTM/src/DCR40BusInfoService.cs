/*
 * Exposes a DCR40 device's bus communication settings and type identity through the
 * LeStdBusInfoService base. Reading LeStdComConfig returns what CloneTool.Clone produces from the
 * stored configuration. Assigning it copies serial-port fields into the stored serial interface
 * instead of replacing the stored object. The device family comes from the CdmDTMBase found in the
 * lookup at construction.
 */
using System.Linq;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.Common.Utils;
using dtmMANAGERWrapper;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.StdProtocol;

namespace Alrotra.FDT.DCR40DTM
{
    public class DCR40BusInfoService : LeStdBusInfoService
    {
        #region private fields
        private CdmDTMBase m_dmDtmBase;
        private TypeIdentification m_typeIdentification;
        #endregion private fields

        #region public properties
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

        public override TypeIdentification TypeIdentification
        {
            get
            {
                // Built once and cached. If no CdmDTMBase was found, the cached object keeps its
                // default DevFamily and is never filled in later.
                if (m_typeIdentification == null)
                {
                    m_typeIdentification = new TypeIdentification();
                    if (m_dmDtmBase != null)
                    {
                        m_typeIdentification.DevFamily = m_dmDtmBase.GetDeviceType().GetDeviceTypeInformation();
                    }
                }
                return m_typeIdentification;
            }
        }
        #endregion public properties

        #region public functions
        public DCR40BusInfoService(Lookup lookup)
            : base(lookup)
        {
            // Resolved only here. A null lookup or a failed search leaves m_dmDtmBase null, and
            // TypeIdentification handles that case.
            if (m_lookup != null)
            {
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            }
        }
        #endregion public functions

        #region privite functions
        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            // A null assignment leaves the stored configuration unchanged.
            if (leStdComConfig == null)
            {
                return;
            }
            SerialDCR4x5xInterface dtmInterface = m_leStdComConfig.GetInterface<SerialDCR4x5xInterface>();
            SerialDCR4x5xInterface gsdInterface = leStdComConfig.GetInterface<SerialDCR4x5xInterface>();

            // Nothing is copied unless both the stored and the incoming configurations contain a
            // SerialDCR4x5xInterface. Only the seven fields below are transferred; anything else
            // in the incoming configuration is ignored.
            if (dtmInterface != null && gsdInterface != null)
            {
                dtmInterface.PortName = gsdInterface.PortName;
                dtmInterface.BaudRate = gsdInterface.BaudRate;
                dtmInterface.DataBits = gsdInterface.DataBits;
                dtmInterface.Parity = gsdInterface.Parity;
                dtmInterface.StopBits = gsdInterface.StopBits;
                dtmInterface.DevicePath = gsdInterface.DevicePath;
                dtmInterface.InterfaceType = gsdInterface.InterfaceType;
            }
        }

        private LeStdComConfig MergeConfig()
        {
            var config = CloneTool.Clone<LeStdComConfig>(m_leStdComConfig);

            config.GetInterface<SerialDCR4x5xInterface>();

            return config;
        }
        #endregion privite functions
    }
}
