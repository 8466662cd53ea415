// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class DeviceCommunicationCtrl
    {
        /// <summary>Device name and description of the communication model (C:1).</summary>
        private void InitializeBinding()
        {
            if (m_commService == null) return;
            m_txtDeviceName.Id = PathTool.JoinPath(CommDescrModel.IdRoot, CommDescrModel.DevName);
            m_commService.BindParamCtrl(m_txtDeviceName);
            m_txtDeviceDesc.Id = PathTool.JoinPath(CommDescrModel.IdRoot, CommDescrModel.DevDesc);
            m_commService.BindParamCtrl(m_txtDeviceDesc);
        }
    }
}
