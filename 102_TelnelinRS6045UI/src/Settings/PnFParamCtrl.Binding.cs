// InitializeBinding, which the constructor calls and the first commit lacks: written from the
// parameter controls of this page and the parameter names of 047's model descriptions
// (Telnelin.RS6045.ModelDesc); each control gets its parameter id, then is bound.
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
