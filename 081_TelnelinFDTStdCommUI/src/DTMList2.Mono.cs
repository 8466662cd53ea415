// What the grid's own code expects of DataGridView and Mono's does differently:
// - rows created through the binding source get their interface, actions and port cells in RowsAdded,
//   which Mono does not raise for bound rows: rows that still hold the plain interface cell get them
//   once the binding completes;
// - assigning a cell replaces the one in its column, where Mono's cell collection inserts the new cell
//   before the old one: the old one is taken out again.
using System.Windows.Forms;

namespace Telnelin.FDT.StdCommUI
{
    public partial class DTMList2
    {
        private void DTMList2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int index = 0; index < Rows.Count; index++)
            {
                if (!(this[ColInterface.Name, index] is DataGridViewComboBoxCell))
                    DTMList2_RowsAdded(this, new DataGridViewRowsAddedEventArgs(index, 1));
            }
        }

        public new DataGridViewCell this[string columnName, int rowIndex]
        {
            get { return base[columnName, rowIndex]; }
            set
            {
                DataGridViewCellCollection cells = Rows[rowIndex].Cells;
                int column = Columns[columnName].Index;
                cells[column] = value;
                if (cells.Count > Columns.Count)
                    cells.RemoveAt(column + 1);
            }
        }
    }
}
