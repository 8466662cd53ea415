/*
 * Binds the reflector area controls to configuration parameters: the mode select at IdBase plus
 * ReflArea, and the numeric angle, distance and coverage controls under the first ReflAreaSet
 * instance that CreateRawPath builds from IdBase. Each control is bound twice, first to the
 * configuration service and then through the control's own BindParamCtrl.
 */
using Alrotra.RS.Common.ModelDesc;
using Telnelin.ModelDataService;
using Telnelin.Parameter;

namespace Alrotra.PlutoUI.Configuration
{
    public partial class ReflAreaParamCtrl
    {
        /// <summary>
        /// Binds the reflector area mode (in the ReflModASet given as IdBase) and the area's
        /// angles, distances and coverage (in its first ReflAreaSet) to the configuration.
        /// </summary>
        private void InitializeBinding()
        {
            // Without a service or an IdBase, no control is bound.
            if (m_configService == null || string.IsNullOrEmpty(m_IdBase))
            {
                return;
            }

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

        private void BindNumeric(Telnelin.UIControlLibrary.DivNumericParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            ((ModelDataServiceBase)m_configService).BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }
    }
}
