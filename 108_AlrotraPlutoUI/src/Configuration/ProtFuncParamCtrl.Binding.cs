using Telnelin.Parameter;
using Telnelin.UIControlLibrary;

namespace Alrotra.PlutoUI.Configuration
{
    public partial class ProtFuncParamCtrl
    {
        /// <summary>
        /// Binds the field record input mode and its switch time to the configuration: the input mode
        /// set lies beside the protection functions (CModAset), its instance the protection function's,
        /// as 034's validator reads it back.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || m_parameterAccessProfile == null || string.IsNullOrEmpty(m_IdBase))
            {
                return;
            }

            Path protSet;
            PathTool.ConvertPath(m_IdBase, out protSet);
            string inputModSet = m_configService.CreateRawPath("R:1[1].CModAset:1[1]", m_parameterAccessProfile.ParameterFRInputModSet, protSet.GetInstance("ProtSet"));
            m_divFRModSelect.Id = PathTool.JoinPath(inputModSet, m_parameterAccessProfile.ParameterFRInputMod);
            m_configService.BindParamCtrl(m_divFRModSelect);
            BindParamCtrl(m_divFRModSelect);

            string inputModAset = m_configService.CreateRawPath(inputModSet, m_parameterAccessProfile.ParameterFRInputModAset, 1);
            m_divNumFRSwitchTim.Id = PathTool.JoinPath(inputModAset, m_parameterAccessProfile.ParameterFRSwitchTim);
            ((Telnelin.ModelDataService.ModelDataServiceBase)m_configService).BindParamCtrl(m_divNumFRSwitchTim);
            BindParamCtrl(m_divNumFRSwitchTim);
        }

        /// <summary>
        /// Shows the quick help page with the given quick help id.
        /// </summary>
        private void DisplayHelp(string quickHtmlId)
        {
            if (HelpSupport != null)
            {
                HelpSupport.ShowQuickHelp(quickHtmlId);
            }
        }
    }
}
