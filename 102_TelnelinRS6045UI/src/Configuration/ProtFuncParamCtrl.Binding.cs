// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ProtFuncParamCtrl
    {
        /// <summary>
        /// The protective function (ProtSet m_IdBase): its description, the field pair input mode
        /// (ParameterFRInputModSet:1) and, in its ParameterFRInputModAset:1, the switch mode and
        /// switch time.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || m_parameterAccessProfile == null || string.IsNullOrEmpty(m_IdBase)) return;
            m_txtProtFuncDesc.Id = PathTool.JoinPath(m_IdBase, ConfigDescrModel.ProtDesc);
            m_configService.BindParamCtrl(m_txtProtFuncDesc);
            string inputModSet = m_configService.CreateRawPath(m_IdBase, m_parameterAccessProfile.ParameterFRInputModSet, 1);
            m_divFPModSelect.Id = PathTool.JoinPath(inputModSet, m_parameterAccessProfile.ParameterFRInputMod);
            m_configService.BindParamCtrl(m_divFPModSelect);
            BindParamCtrl(m_divFPModSelect);
            string inputModAset = m_configService.CreateRawPath(inputModSet, m_parameterAccessProfile.ParameterFRInputModAset, 1);
            m_divFPSwitchModSelect.Id = PathTool.JoinPath(inputModAset, ConfigDescrModel.FPSwitchMod);
            m_configService.BindParamCtrl(m_divFPSwitchModSelect);
            BindParamCtrl(m_divFPSwitchModSelect);
            m_divNumFPSwitchTim.Id = PathTool.JoinPath(inputModAset, m_parameterAccessProfile.ParameterFRSwitchTim);
            m_configService.BindParamCtrl(m_divNumFPSwitchTim);
            BindParamCtrl(m_divNumFPSwitchTim);
        }
    }
}
