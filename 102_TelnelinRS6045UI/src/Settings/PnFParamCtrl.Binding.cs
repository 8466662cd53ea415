// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class PnFParamCtrl
    {
        /// <summary>The PROFIsafe F-address (PnC:1).</summary>
        private void InitializeBinding()
        {
            if (m_pnCommService == null) return;
            m_numFAddress.Id = PathTool.JoinPath(PnCommDescrModel.IdRoot, PnCommDescrModel.PnFAddress);
            m_pnCommService.BindParamCtrl(m_numFAddress);
        }
    }
}
