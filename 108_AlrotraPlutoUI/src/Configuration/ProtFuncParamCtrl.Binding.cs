using Telnelin.Parameter;
using Telnelin.UIControlLibrary;

namespace Alrotra.PlutoUI.Configuration
{
    public partial class ProtFuncParamCtrl
    {
        /// <summary>
        /// Binds the field record input mode and its switch time (below the protection function's
        /// FRInputModSet) to the configuration.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || m_parameterAccessProfile == null || string.IsNullOrEmpty(m_IdBase))
            {
                return;
            }

            string inputModSet = m_configService.CreateRawPath(m_IdBase, m_parameterAccessProfile.ParameterFRInputModSet, 1);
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
