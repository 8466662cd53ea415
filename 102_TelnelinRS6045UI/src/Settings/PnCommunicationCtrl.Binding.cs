// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class PnCommunicationCtrl
    {
        /// <summary>The PROFINET device name (PnC:1).</summary>
        private void InitializeBinding()
        {
            if (m_pnCommService == null) return;
            m_txtDeviceName.Id = PathTool.JoinPath(PnCommDescrModel.IdRoot, PnCommDescrModel.PnDevName);
            m_pnCommService.BindParamCtrl(m_txtDeviceName);
        }
    }
}
