/*
 * Defines DataGridView cell styles for a grid: a base style with the shared default font and panel
 * background, plus a centred white variant and a header-coloured variant. Derived constructors run
 * the base constructor first and then override only a few properties. The header style is used by
 * a read-only, unsortable row header column.
 */
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// Der Basis Cell Style
    /// </summary>
    public class FRMCellStyleBase : DataGridViewCellStyle
    {
        public FRMCellStyleBase()
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft;
            Font = FieldRecordMatrix.DEFAULT_FONT;
            ForeColor = System.Drawing.SystemColors.ControlText;
            // Matching ForeColor keeps text colour unchanged when a cell is selected.
            SelectionForeColor = System.Drawing.SystemColors.ControlText;
            WrapMode = DataGridViewTriState.False;
            // With selection and normal background equal, selecting a base-styled cell shows no
            // highlight.
            SelectionBackColor = Ixmerix.UIControlLibrary.Konstanten.colorBackPanel;
            BackColor = Ixmerix.UIControlLibrary.Konstanten.colorBackPanel;
        }
    }

    /// <summary>
    /// Ein selectierbarer Cell Style
    /// </summary>
    public class FRMSelectableCellStyle : FRMCellStyleBase
    {
        public FRMSelectableCellStyle() : base()
        {
            Alignment = DataGridViewContentAlignment.MiddleCenter;
            BackColor = System.Drawing.Color.White;
            // Unlike the base style, selection gets its own background, so it is visible.
            SelectionBackColor = Ixmerix.UIControlLibrary.Konstanten.colorGroupBoxBack;
        }
    }

    /// <summary>
    /// Der Cell Style für Header
    /// </summary>
    public class FRMHeaderCellStyle : FRMCellStyleBase
    {
        public FRMHeaderCellStyle()
            : base()
        {
            BackColor = Ixmerix.UIControlLibrary.Konstanten.colorGroupBoxHeader;
            // Both colours match, so header cells look the same whether selected or not.
            SelectionBackColor = Ixmerix.UIControlLibrary.Konstanten.colorGroupBoxHeader;
        }
    }

    /// <summary>
    /// Eine Header Column für eine Row
    /// </summary>
    public class FRMRowHeaderColumn : DataGridViewTextBoxColumn
    {
        public FRMRowHeaderColumn()
        {
            this.HeaderText = string.Empty;
            // Each column gets its own style instance rather than a shared one.
            this.DefaultCellStyle = new FRMHeaderCellStyle();
            // AllCells fits the width to the widest content in every row, header included.
            this.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ReadOnly = true;
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

}
