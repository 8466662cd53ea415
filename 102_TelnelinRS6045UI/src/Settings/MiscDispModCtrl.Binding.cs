// InitializeBinding, which the constructor calls and the first commit lacks: written from the
// parameter controls of this page and the parameter names of 047's model descriptions
// (Telnelin.RS6045.ModelDesc); each control gets its parameter id, then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class MiscDispModCtrl
    {
        /// <summary>Display switch-on condition and orientation (M:1.DispModASet:1).</summary>
        private void InitializeBinding()
        {
            if (m_miscService == null) return;
            m_selectDisplayOnCondition.Id = PathTool.JoinPath(MiscDescrModel.IdDispModASet, MiscDescrModel.OnCondition);
            m_miscService.BindParamCtrl(m_selectDisplayOnCondition);
            m_selectDisplayOrientation.Id = PathTool.JoinPath(MiscDescrModel.IdDispModASet, MiscDescrModel.Orientation);
            m_miscService.BindParamCtrl(m_selectDisplayOrientation);
        }
    }
}
