// InitializeBinding, which the constructor calls and the first commit lacks: written from the
// parameter controls of this page and the parameter names of 047's model descriptions
// (Telnelin.RS6045.ModelDesc); each control gets its parameter id, then is bound.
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
