/*
 * Exposes the module's communication settings to other components: reading returns a copy of the
 * held config, while writing copies only the serial port settings into it. The type identification
 * is built on first read, taking the device family from the CdmDTMBase found through the lookup in
 * the constructor, and is then cached.
 */
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Alrotra.StdProtocol.BusInformation;
using dtmMANAGERWrapper;
using Telnelin.Common.Utils;
using Telnelin.Common;
using System;
using System.Linq;

namespace Alrotra.FDT.DCR80DTM
{
    public class DCR80BusInfoService : LeStdBusInfoService
    {
        /// <summary>
        /// Stays null when there is no lookup or the lookup has no CdmDTMBase.
        /// </summary>
        private CdmDTMBase m_dmDtmBase;

        private TypeIdentification m_typeIdentification;

        /// <summary>
        /// Receive config from other component.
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
        /// Type Identification of module
        /// </summary>
        public override TypeIdentification TypeIdentification
        {
            get
            {
                // The first read fixes the result, so a missing CdmDTMBase leaves the device
                // family unset for later reads too.
                if (null == m_typeIdentification)
                {
                    m_typeIdentification = new TypeIdentification();
                    if (null != m_dmDtmBase)
                    {
                        m_typeIdentification.DevFamily = m_dmDtmBase.GetDeviceType().GetDeviceTypeInformation();
                    }
                }
                return m_typeIdentification;
            }
        }

        /// <summary>
        /// Construct function for lookup.
        /// </summary>
        public DCR80BusInfoService(Lookup lookup)
            : base(lookup)
        {
            if (null != m_lookup)
            {
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            }
        }

        /// <summary>
        /// Deploy config from other module.
        /// </summary>
        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            if (null == leStdComConfig)
            {
                // A null incoming config leaves the current settings unchanged.
                return;
            }

            // Only the five serial fields are taken; other interfaces in the incoming config are
            // ignored, and nothing changes if either side has no SerialInterface.
            SerialInterface thisSerialInterface = m_leStdComConfig.GetInterface<SerialInterface>();
            SerialInterface serialInterface = leStdComConfig.GetInterface<SerialInterface>();

            if (null != thisSerialInterface && null != serialInterface)
            {
                thisSerialInterface.PortName = serialInterface.PortName;
                thisSerialInterface.BaudRate = serialInterface.BaudRate;
                thisSerialInterface.DataBits = serialInterface.DataBits;
                thisSerialInterface.Parity = serialInterface.Parity;
                thisSerialInterface.StopBits = serialInterface.StopBits;
            }
        }

        /// <summary>
        /// Merge all config to one
        /// </summary>
        private LeStdComConfig MergeConfig()
        {
            // Cloning means a caller editing the returned config does not change the held one
            // until it is assigned back.
            LeStdComConfig leStdComConfig = CloneTool.Clone<LeStdComConfig>(m_leStdComConfig);
            SerialInterface serialInterface = leStdComConfig.GetInterface<SerialInterface>();
            return leStdComConfig;
        }
    }
}
