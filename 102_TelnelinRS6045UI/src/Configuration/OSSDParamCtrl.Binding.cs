// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class OSSDParamCtrl
    {
        /// <summary>
        /// The safety parameters of the mode set: protective mode, OSSD enable, stop mode and the
        /// stop-1 delay (StopSet:1, its Stop1Set:1), EDM of OSSD A and B (EDMset1/EDMset2).
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null) return;
            string modSet = ConfigDescrModel.IdModSet;
            BindSelect(m_divProtModSelect, PathTool.JoinPath(modSet, ConfigDescrModel.ProtMod));
            BindSelect(m_divOssdEnableSelect, PathTool.JoinPath(modSet, ConfigDescrModel.OssdEnable));
            string stopSet = m_configService.CreateRawPath(modSet, ConfigDescrModel.StopSet, 1);
            BindSelect(m_divStopModSelect, PathTool.JoinPath(stopSet, ConfigDescrModel.StopMod));
            m_divNumStopDelay.Id = PathTool.JoinPath(m_configService.CreateRawPath(stopSet, ConfigDescrModel.Stop1Set, 1), ConfigDescrModel.Stop1Dly);
            m_configService.BindParamCtrl(m_divNumStopDelay);
            BindParamCtrl(m_divNumStopDelay);
            BindSelect(m_divEDMASelect, PathTool.JoinPath(m_configService.CreateRawPath(modSet, ConfigDescrModel.EDMset1, 1), ConfigDescrModel.EDM));
            BindSelect(m_divEDMBSelect, PathTool.JoinPath(m_configService.CreateRawPath(modSet, ConfigDescrModel.EDMset2, 1), ConfigDescrModel.EDM));
        }

        private void BindSelect(DivSelectParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_configService.BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }
    }
}
