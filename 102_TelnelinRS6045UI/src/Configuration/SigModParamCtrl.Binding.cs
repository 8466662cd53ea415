// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Ixmerix.UIControlLibrary;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class SigModParamCtrl
    {
        /// <summary>
        /// The two field pair signals of the signal mode set (m_IdBase, a SigModAset): per signal
        /// n (FPSig:n) the source field pair number and the start/stop angles (Angles:1) of its
        /// protective and warning area signal (ProtAreaSig:1, WarnAreaSig:1).
        /// </summary>
        private void InitializeBinding()
        {
            if (m_configService == null || string.IsNullOrEmpty(m_IdBase)) return;
            BindSignal(1, m_selectFPnr1, m_numProtSig1Start, m_numProtSig1Stop, m_numWarnSig1Start, m_numWarnSig1Stop);
            BindSignal(2, m_selectFPnr2, m_numProtSig2Start, m_numProtSig2Stop, m_numWarnSig2Start, m_numWarnSig2Stop);
        }

        private void BindSignal(long n, SelectParamCtrl fpNr, NumericParamCtrl protStart, NumericParamCtrl protStop, NumericParamCtrl warnStart, NumericParamCtrl warnStop)
        {
            string sig = m_configService.CreateRawPath(m_IdBase, ConfigDescrModel.FPSig, n);
            fpNr.Id = PathTool.JoinPath(sig, ConfigDescrModel.FPnr);
            BindFPnrParamCtrl(fpNr);
            BindAngles(m_configService.CreateRawPath(sig, ConfigDescrModel.ProtAreaSig, 1), protStart, protStop);
            BindAngles(m_configService.CreateRawPath(sig, ConfigDescrModel.WarnAreaSig, 1), warnStart, warnStop);
        }

        private void BindAngles(string areaSig, NumericParamCtrl start, NumericParamCtrl stop)
        {
            string angles = m_configService.CreateRawPath(areaSig, ConfigDescrModel.Angles, 1);
            start.Id = PathTool.JoinPath(angles, ConfigDescrModel.Start);
            m_configService.BindParamCtrl(start);
            stop.Id = PathTool.JoinPath(angles, ConfigDescrModel.Stop);
            m_configService.BindParamCtrl(stop);
        }
    }
}
