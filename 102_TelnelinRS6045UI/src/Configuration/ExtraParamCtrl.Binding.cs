// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ExtraParamCtrl
    {
        /// <summary>The window manipulation mode of the extra parameters (m_idExtra).</summary>
        private void InitializeBinding()
        {
            if (m_configService == null || string.IsNullOrEmpty(m_idExtra)) return;
            m_divManiModSelect.Id = PathTool.JoinPath(m_idExtra, ConfigDescrModel.WinManiMod);
            m_configService.BindParamCtrl(m_divManiModSelect);
            BindParamCtrl(m_divManiModSelect);
        }
    }
}
