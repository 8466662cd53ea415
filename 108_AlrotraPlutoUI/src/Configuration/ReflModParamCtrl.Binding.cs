using Alrotra.RS.Common.ModelDesc;
using Telnelin.Parameter;

namespace Alrotra.PlutoUI.Configuration
{
    public partial class ReflModParamCtrl
    {
        /// <summary>
        /// Binds the reflector mode of the application settings (CModAset) to the configuration.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null)
            {
                return;
            }

            m_divReflModSelect.Id = PathTool.JoinPath("R:1[1].CModAset:1[1]", ConfigDescrModel.ReflMod);
            m_configService.BindParamCtrl(m_divReflModSelect);
            BindParamCtrl(m_divReflModSelect);
        }
    }
}
