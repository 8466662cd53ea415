// InitializeBinding, which the constructor calls and the first commit lacks: written from the
// parameter controls of this page and the parameter names of 047's model descriptions
// (Telnelin.RS6045.ModelDesc); each control gets its parameter id, then is bound.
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
