// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class DeviceCommunicationLanCtrl
    {
        /// <summary>
        /// The IP source (DHCP or fixed address; the check box, read and written by this page's
        /// handlers) and the fixed IPv4 address, subnet mask and gateway (IPv4Set:1) of
        /// CommDescrModel.IdTCPModASet.
        /// </summary>
        private void InitializeBinding()
        {
            m_chkDHCPActive.Id = PathTool.JoinPath(CommDescrModel.IdTCPModASet, CommDescrModel.IPSource);
            if (m_commService == null) return;
            string ipv4Set = PathSegment.BuildInstanceOnlyString(PathTool.JoinPath(CommDescrModel.IdTCPModASet, CommDescrModel.IPv4Set), 1);
            m_ipAddress.Id = PathTool.JoinPath(ipv4Set, CommDescrModel.IPAddress);
            m_commService.BindParamCtrl(m_ipAddress);
            m_ipSubnet.Id = PathTool.JoinPath(ipv4Set, CommDescrModel.IPSubnetMask);
            m_commService.BindParamCtrl(m_ipSubnet);
            m_ipGateway.Id = PathTool.JoinPath(ipv4Set, CommDescrModel.IPGateWayAdr);
            m_commService.BindParamCtrl(m_ipGateway);
        }
    }
}
