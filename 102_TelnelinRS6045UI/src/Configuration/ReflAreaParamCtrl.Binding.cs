// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ReflAreaParamCtrl
    {
        /// <summary>ReflArea in the ReflModASet (m_IdBase); angles, distances and coverage in its first ReflAreaSet.</summary>
        private void InitializeBinding()
        {
            if (m_configService == null || string.IsNullOrEmpty(m_IdBase)) return;
            m_divReflAreaModSelect.Id = PathTool.JoinPath(m_IdBase, ConfigDescrModel.ReflArea);
            m_configService.BindParamCtrl(m_divReflAreaModSelect);
            BindParamCtrl(m_divReflAreaModSelect);
            string areaSet = m_configService.CreateRawPath(m_IdBase, ConfigDescrModel.ReflAreaSet, 1);
            BindNumeric(m_divNumStartAngle, PathTool.JoinPath(areaSet, ConfigDescrModel.ReflAreaStartAngle));
            BindNumeric(m_divNumStopAngle, PathTool.JoinPath(areaSet, ConfigDescrModel.ReflAreaStopAngle));
            BindNumeric(m_divNumMinDist, PathTool.JoinPath(areaSet, ConfigDescrModel.ReflAreaMinDist));
            BindNumeric(m_divNumMaxDist, PathTool.JoinPath(areaSet, ConfigDescrModel.ReflAreaMaxDist));
            BindNumeric(m_divNumAreaCov, PathTool.JoinPath(areaSet, ConfigDescrModel.ReflAreaCov));
        }

        private void BindNumeric(DivNumericParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_configService.BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }
    }
}
