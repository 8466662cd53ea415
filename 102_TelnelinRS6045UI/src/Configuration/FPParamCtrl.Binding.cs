// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class FPParamCtrl
    {
        /// <summary>
        /// The field pair (m_IdfPSet): description, monitoring and enable mode; the two signal
        /// sources (SigSource:1 and :2, their Port) in its mode set m_IdfPModASet.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || string.IsNullOrEmpty(m_IdfPSet)) return;
            m_txtFPDesc.Id = PathTool.JoinPath(m_IdfPSet, ConfigDescrModel.FPDesc);
            m_configService.BindParamCtrl(m_txtFPDesc);
            BindSelect(m_divSelectMonMod, PathTool.JoinPath(m_IdfPSet, ConfigDescrModel.FPMonMod));
            BindSelect(m_divFPEnaModSelect, PathTool.JoinPath(m_IdfPSet, ConfigDescrModel.FPEnaMod));
            if (string.IsNullOrEmpty(m_IdfPModASet)) return;
            BindSelect(m_divSelectSigSource1, PathTool.JoinPath(m_configService.CreateRawPath(m_IdfPModASet, ConfigDescrModel.SigSource, 1), ConfigDescrModel.Port));
            BindSelect(m_divSelectSigSource2, PathTool.JoinPath(m_configService.CreateRawPath(m_IdfPModASet, ConfigDescrModel.SigSource, 2), ConfigDescrModel.Port));
        }

        private void BindSelect(DivSelectParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_configService.BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }
    }
}
