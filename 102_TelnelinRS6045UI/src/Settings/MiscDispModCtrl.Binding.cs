// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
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
