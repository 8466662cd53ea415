using System.Linq;
using System.Windows.Forms;
using Telnelin.Parameter;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The assignment of signals: each active parameter of the input mode set (FRInputModSet) and
    /// its value, in a grid.
    /// </summary>
    public class FieldRecordSwitchCtrl : ParameterSetPanel
    {
        public DataGridView AssignedSignalsGrid { get; private set; }

        public FieldRecordSwitchCtrl(Lookup lookup, bool readOnly)
            : base(lookup)
        {
            AssignedSignalsGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = readOnly, AllowUserToAddRows = false, RowHeadersVisible = false };
            AssignedSignalsGrid.Columns.Add("Signal", "Signal");
            AssignedSignalsGrid.Columns.Add("Value", "Value");
            Controls.Add(AssignedSignalsGrid);
            AssignedSignalsGrid.BringToFront();

            // The input mode set (and its switch time set) lies beside the protection functions
            // (CModAset), one a protection function, as ProtFuncParamCtrl binds it.
            IParameterSet cModAset = m_configService != null ? m_configService.GetParameterSetById("R:1[1].CModAset:1[1]") : null;
            if (cModAset != null)
            {
                foreach (IParameterSet inputModSet in cModAset.ParameterSets.Where(s => s.ID.Path.Last().Scope.Equals("FRInputModSet")))
                {
                    foreach (IParameter parameter in new[] { inputModSet }.Concat(inputModSet.ParameterSets).SelectMany(s => s.Parameters).Where(p => p.Active))
                    {
                        AssignedSignalsGrid.Rows.Add(parameter.Name, parameter.Data != null ? parameter.Data.StringValue : string.Empty);
                    }
                }
            }
        }
    }
}
