// The MC6040's bus information service, which CdmDTMCoreImpl creates with its lookup, loads
// from Xml\ComConfig.MC6040.Templ.xml and registers with the persistence manager, like
// the other device DTMs' services (DCR80BusInfoService).
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using dtmMANAGERWrapper;
using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.FDT.MC6040DTM
{
    public class MC6040BusInfoService : LeStdBusInfoService
    {
        private CdmDTMBase m_dmDtmBase;

        private TypeIdentification m_typeIdentification;

        /// <summary>
        /// Type identification of the device: the device family is the DTM's device type.
        /// </summary>
        public override TypeIdentification TypeIdentification
        {
            get
            {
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

        public MC6040BusInfoService(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            }
        }
    }
}
