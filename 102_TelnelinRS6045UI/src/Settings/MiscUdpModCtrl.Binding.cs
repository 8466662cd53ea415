// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Ixmerix.UIControlLibrary;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class MiscUdpModCtrl
    {
        /// <summary>
        /// The UDP telegram settings (M:1.UDPModASet:1): format and destination kind, the
        /// destination IP (UDPDestIpSet:1) or name (UDPDestNameSet:1) and port, scan/beam range
        /// and steps, beam value type and whether beam values are included.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_miscService == null) return;
            string udp = MiscDescrModel.IdUDPModASet;
            Bind(m_selectUdpFormat, PathTool.JoinPath(udp, MiscDescrModel.UDPFormat));
            Bind(m_selectUdpDest, PathTool.JoinPath(udp, MiscDescrModel.UDPDestination));
            m_ipDestIp.Id = PathTool.JoinPath(PathSegment.BuildInstanceOnlyString(PathTool.JoinPath(udp, MiscDescrModel.UDPDestIpSet), 1), MiscDescrModel.DestinationIP);
            m_miscService.BindParamCtrl(m_ipDestIp);
            m_txtDestName.Id = PathTool.JoinPath(PathSegment.BuildInstanceOnlyString(PathTool.JoinPath(udp, MiscDescrModel.UDPDestNameSet), 1), MiscDescrModel.DestinationName);
            m_miscService.BindParamCtrl(m_txtDestName);
            Bind(m_numDestPort, PathTool.JoinPath(udp, MiscDescrModel.DestinationPort));
            Bind(m_numScanStep, PathTool.JoinPath(udp, MiscDescrModel.ScanStep));
            Bind(m_selectIncludeBeamValue, PathTool.JoinPath(udp, MiscDescrModel.IncludeBeamValue));
            Bind(m_numStartBeamIndex, PathTool.JoinPath(udp, MiscDescrModel.StartBeamIndex));
            Bind(m_numStopBeamIndex, PathTool.JoinPath(udp, MiscDescrModel.StopBeamIndex));
            Bind(m_numBeamStep, PathTool.JoinPath(udp, MiscDescrModel.BeamStep));
            Bind(m_numBeamValueType, PathTool.JoinPath(udp, MiscDescrModel.BeamValueType));
            Bind(m_selectBeamValueTypeEnum, PathTool.JoinPath(udp, MiscDescrModel.BeamValueTypeEnum));
        }

        private void Bind(SelectParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_miscService.BindParamCtrl(ctrl);
        }

        private void Bind(NumericParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_miscService.BindParamCtrl(ctrl);
        }
    }
}
