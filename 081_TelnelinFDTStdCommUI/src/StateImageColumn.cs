using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.FDT.StdCommUI
{
    /// <summary>
    /// Grid column that shows a state icon per row (with the reason as tool tip). The column is
    /// visible only while at least one row has a state set.
    /// </summary>
    public class StateImageColumn : DataGridViewImageColumn
    {
        public enum eState
        {
            None,
            Warning,
            Invalid,
        }

        public StateImageColumn()
        {
            Width = 24;
            Resizable = DataGridViewTriState.False;
            ImageLayout = DataGridViewImageCellLayout.Zoom;
            DefaultCellStyle.NullValue = null;
        }

        /// <summary>Shows the icon of the state in the row's cell, with the text as tool tip.</summary>
        public void SetState(DataGridViewRow row, eState state, string toolTip)
        {
            DataGridViewCell cell = row.Cells[Index];
            cell.Value = state == eState.None ? null : ImageOf(state);
            cell.Tag = state;
            cell.ToolTipText = state == eState.None ? string.Empty : toolTip;
            HandleVisibility();
        }

        public void ResetState(DataGridViewRow row)
        {
            SetState(row, eState.None, null);
        }

        /// <summary>Visible while any row shows a state.</summary>
        public void HandleVisibility()
        {
            bool any = false;
            if (DataGridView != null)
            {
                foreach (DataGridViewRow row in DataGridView.Rows)
                {
                    object tag = row.Cells[Index].Tag;
                    if (tag is eState && (eState)tag != eState.None)
                    {
                        any = true;
                        break;
                    }
                }
            }
            Visible = any;
        }

        private static Image ImageOf(eState state)
        {
            return (state == eState.Invalid ? SystemIcons.Error : SystemIcons.Warning).ToBitmap();
        }
    }
}
