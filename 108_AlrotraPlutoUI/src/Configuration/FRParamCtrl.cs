using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The parameters of one field record: its own set and its mode-A set.
    /// </summary>
    public class FRParamCtrl : ParameterSetPanel
    {
        public FRParamCtrl(Lookup lookup, string fRSetId, string fRModASetId, TreeNode fRNode)
            : base(lookup)
        {
            AddParameterSet(fRSetId);
            AddParameterSet(fRModASetId);
        }
    }
}
