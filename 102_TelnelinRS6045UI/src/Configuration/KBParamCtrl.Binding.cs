// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class KBParamCtrl
    {
        /// <summary>
        /// The bank (m_IdBase): its description; in its BankModA:1 the signal mode (SigModAset:1),
        /// resolution, maximum relative velocity, start mode, response time and field pair type,
        /// the automatic restart time in the BankModA's AutoStartSet:1.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || string.IsNullOrEmpty(m_IdBase)) return;
            m_txtBankDesc.Id = PathTool.JoinPath(m_IdBase, ConfigDescrModel.BankDesc);
            m_configService.BindParamCtrl(m_txtBankDesc);
            m_selectSigMod.Id = PathTool.JoinPath(m_configService.CreateRawPath(m_configService.CreateRawPath(m_IdBase, ConfigDescrModel.BankModA, 1), ConfigDescrModel.SigModAset, 1), ConfigDescrModel.SigMod);
            m_configService.BindParamCtrl(m_selectSigMod);
            string bankModA = m_configService.CreateRawPath(m_IdBase, ConfigDescrModel.BankModA, 1);
            BindSelect(m_divSelectResol, PathTool.JoinPath(bankModA, ConfigDescrModel.Resol));
            BindNumeric(m_divNumRelVelocity, PathTool.JoinPath(bankModA, ConfigDescrModel.MaxRelVelocity));
            BindSelect(m_divSelectStartMod, PathTool.JoinPath(bankModA, ConfigDescrModel.StartMod));
            BindNumeric(m_divNumRespTime, PathTool.JoinPath(bankModA, ConfigDescrModel.RespTim));
            BindSelect(m_divSelectFieldPairType, PathTool.JoinPath(bankModA, ConfigDescrModel.FieldPairType));
            BindNumeric(m_divNumAutoRestTime, PathTool.JoinPath(m_configService.CreateRawPath(bankModA, ConfigDescrModel.AutoStartSet, 1), ConfigDescrModel.AutoRestTimePF));
        }

        private void BindSelect(DivSelectParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_configService.BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }

        private void BindNumeric(DivNumericParamCtrl ctrl, string id)
        {
            ctrl.Id = id;
            m_configService.BindParamCtrl(ctrl);
            BindParamCtrl(ctrl);
        }
    }
}
