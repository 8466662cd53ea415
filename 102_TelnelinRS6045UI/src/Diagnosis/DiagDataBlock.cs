using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// One diagnosis data request and the response it is answered with (the class that ends
    /// 108's DeviceServiceFileItem.cs; 102's copy of that file lacks it).
    /// </summary>
    public class DiagDataBlock
    {
        private TeleDiagDataReq m_req = null;
        private TeleDiagDataRes m_res = null;

        public TeleDiagDataReq Request
        {
            get { return m_req; }
        }

        public TeleDiagDataRes Response
        {
            get { return m_res; }
        }

        public DiagDataBlock(TeleDiagDataReq request, TeleDiagDataRes response)
        {
            m_req = request;
            m_res = response;
        }
    }
}
