// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class ReflModParamCtrl
    {
        private void InitializeBinding()
        {
            if (m_configService == null) return;
            m_divReflModSelect.Id = PathTool.JoinPath(ConfigDescrModel.IdModSet, ConfigDescrModel.ReflMod);
            m_configService.BindParamCtrl(m_divReflModSelect);
            BindParamCtrl(m_divReflModSelect);
        }
    }
}
