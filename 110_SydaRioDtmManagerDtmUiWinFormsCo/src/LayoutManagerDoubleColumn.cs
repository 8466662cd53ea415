#region Using-Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// TableLayout based Layout manager, showing 2 columns, one for descriptions, one for input controls
    /// </summary>
    internal class LayoutManagerDoubleColumn : ILayoutManager
    {
        private TableLayoutPanel _layoutControl;
        private Control _applicationView;

        private readonly Boolean _showVerticalDivider;

        /// <summary>
        /// Width in pixels of the divider: a shadow line plus a highlight line one pixel to its
        /// right.
        /// </summary>
        private const int VerticalDividerWidth = 2;


        /// <summary>
        /// Creates a new instance of the LayoutManagerDoubleColumn class. 
        /// </summary>
        /// <param name="verticalDivider">If <see langword="true"/> a vertical line separates the first column from the
        ///                                                   second column.</param>
        public LayoutManagerDoubleColumn(bool verticalDivider)
        {
            _showVerticalDivider = verticalDivider;
        }
    
        #region ILayoutManager Members


        /// <summary>
        /// Available controls in this layout
        /// </summary>
        public ReadOnlyCollection<ILayoutItem> Controls
        {
            get;
            private set;
        }

        /// <summary>
        /// Clear this layout manager
        /// </summary>
        public void ClearControls()
        {
            // Remove control from ApplicationView
            _applicationView.Controls.Remove(_layoutControl);
            _applicationView = null;
            // ClearControls must not run twice: after this the application view is null and a
            // second call would fail.
            Controls = null;

            // Remove all child controls from the layout panel.
            _layoutControl.Controls.Clear();
        }

        /// <summary>
        /// Sets a new set of controls for this layout manager
        /// </summary>
        /// <param name="applicationView">The parent control in which this layout manager is used</param>
        /// <param name="items">The collection of controls to use</param>
        public void SetControls(Control applicationView, ReadOnlyCollection<ILayoutItem> items)
        {
            _applicationView = applicationView;
            Controls = items;

            if (_layoutControl == null)
            {
                // Created once and reused; ClearControls empties it, so a later SetControls
                // refills the same panel.
                _layoutControl = CreateLayoutControl(_showVerticalDivider);
            }

            // Rows start at 0 and only advance on NewRow, so an item without NewRow shares the row
            // of the previous item. If the first item requests a new row, row 0 stays empty.
            int rowIndex = 0;

            foreach (ILayoutItem layoutItem in items)
            {
                // Top-left anchoring keeps each item at its natural size inside its AutoSize cell.
                layoutItem.Control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // No bottom margin, so rows are spaced only by the 8 pixel top margin of the next
                // row.
                layoutItem.Control.Margin = new Padding(8, 8, 8, 0);

                // Modify row index, if a new row is requested
                rowIndex += layoutItem.NewRow ? 1 : 0;

                // Add control to the table layout control
                _layoutControl.Controls.Add(layoutItem.Control, (layoutItem.Column == 0) ? 0 : 2, rowIndex);
            }

            // Add table layout control to the application view
            _applicationView.Controls.Add(_layoutControl);
        }

        #endregion

        #region Creation of TableLayoutPanel

        private static TableLayoutPanel CreateLayoutControl(bool showDivider)
        {
            TableLayoutPanel result = new TableLayoutPanel
            {
                Top = 0,
                Left = 0,
                Width = 0,
                Height = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                AutoSize = true,
                AutoScroll = false,
                ColumnCount = 3,
                RowCount = 0,
                GrowStyle = TableLayoutPanelGrowStyle.AddRows
            };

            // Add column styles, columns will expand as necessary
            result.ColumnStyles.Add(new ColumnStyle());
            // Fixed 16 pixel gap column; items go only into columns 0 and 2, so this one stays
            // empty and holds the divider.
            result.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16));
            result.ColumnStyles.Add(new ColumnStyle());

            // Add event handler for drawing vertical divider as line
            if (showDivider)
            {
                result.Paint += OnTableLayoutPanelPaint;
            }

            return result;
        }

        private static void OnTableLayoutPanelPaint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;

            if (control != null)
            {
                // The line is centred on the panel, not on the gap column; it runs from 8 pixels
                // below the top to 8 above the bottom. Example: width 400 gives x = 199 and 200.
                Point start = new Point((control.Width - VerticalDividerWidth)/2, 8);
                Point end = new Point((control.Width - VerticalDividerWidth)/2, control.Height - 8);

                // Draw vertical spacing line
                e.Graphics.DrawLine(new Pen(SystemBrushes.ButtonShadow), start, end);

                start.Offset(1, 0);
                end.Offset(1, 0);

                e.Graphics.DrawLine(new Pen(SystemBrushes.ButtonHighlight), start, end);
            }
        }
        #endregion
    }
}
