/*
 * Extends the grid's button cell with a per-cell Visible flag, an optional image and its own
 * ContentClick event. A hidden cell paints only its background and border and does not raise
 * ContentClick. Clone carries all three additions, so copies made from a template cell keep them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Grid button cell in the library's style: can be hidden per cell (Visible), shows an image
    /// beside its text, and raises ContentClick only while visible.
    /// </summary>
    public class LeDataGridViewButtonCell : DataGridViewButtonCell
    {
        private bool m_visible = true;

        public event DataGridViewCellEventHandler ContentClick;

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                // Shared rows have a RowIndex of -1 and a detached cell has no grid, so the cell
                // is repainted at once only when it sits in an unshared row.
                if (DataGridView != null && RowIndex >= 0)
                    DataGridView.InvalidateCell(this);
            }
        }

        public Image Image { get; set; }

        public override object Clone()
        {
            LeDataGridViewButtonCell clone = (LeDataGridViewButtonCell)base.Clone();
            clone.m_visible = m_visible;
            clone.Image = Image;
            // The clone gets the same delegate list, so handlers attached to a template cell fire
            // for every copy.
            clone.ContentClick = ContentClick;
            return clone;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (!m_visible)
            {
                // Background and border only: the cell looks empty.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.Border));
                return;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            if (Image != null)
            {
                // The image is a square no taller than the cell minus 6: a 22-high cell with a
                // 32-high image gives 16, drawn 4 from the left and (22-16)/2 = 3 from the top.
                int size = Math.Min(Image.Height, cellBounds.Height - 6);
                graphics.DrawImage(Image, new Rectangle(cellBounds.X + 4, cellBounds.Y + (cellBounds.Height - size) / 2, size, size));
            }
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            // The sender passed on is the grid, not the cell, and the base handling runs whether
            // or not the cell is visible.
            DataGridViewCellEventHandler handler = ContentClick;
            if (m_visible && handler != null)
                handler(DataGridView, e);
        }
    }
}
