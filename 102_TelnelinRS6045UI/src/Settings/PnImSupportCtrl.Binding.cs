// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class PnImSupportCtrl
    {
        /// <summary>The identification and maintenance data I&amp;M1-3 (PnIm:1).</summary>
        private void InitializeBinding()
        {
            if (m_pnImService == null) return;
            Bind(m_txtFunction, PnImDescrModel.IM1_Function);
            Bind(m_txtLocation, PnImDescrModel.IM1_Location);
            Bind(m_txtInstDate, PnImDescrModel.IM2_InstDate);
            Bind(m_txtDescriptor, PnImDescrModel.IM3_Descriptor);
        }

        private void Bind(Ixmerix.UIControlLibrary.TextParamCtrl ctrl, string item)
        {
            ctrl.Id = PathTool.JoinPath(PnImDescrModel.IdRoot, item);
            m_pnImService.BindParamCtrl(ctrl);
        }
    }
}
