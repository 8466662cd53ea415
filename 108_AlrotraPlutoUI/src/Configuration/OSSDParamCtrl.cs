using Telnelin.Services;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The safety (OSSD) parameters of the configuration: the sets directly below CModAset that are
    /// no protection function.
    /// </summary>
    public class OSSDParamCtrl : ParameterSetPanel
    {
        public OSSDParamCtrl(Lookup lookup, object assignedSignalsInfo)
            : base(lookup)
        {
            var cModAset = m_configService != null ? m_configService.GetParameterSetById("R:1[1].CModAset:1[1]") : null;
            if (cModAset != null)
            {
                AddParameterSet(cModAset.ID.RawPath);
            }
        }
    }
}
