/*
 * DataGridView preset for display-only lists, with panel-colored background and cells and custom
 * header colors. Rows are selected one at a time as whole rows, and users cannot add, delete or
 * resize them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
   public class LeDataGridView : DataGridView
   {
      public LeDataGridView()
      {
         #region set style
         BackgroundColor = Konstanten.colorBackPanel;
         // Header visual styles are turned off so that the header colors set below are used
         // instead of the system theme.
         EnableHeadersVisualStyles = false;

         // cs refers to the grid's own header style object, so the assignments below change the
         // grid directly.
         DataGridViewCellStyle cs = ColumnHeadersDefaultCellStyle;
         cs.ForeColor = Color.Black;
         cs.BackColor = Konstanten.colorGroupBoxHeader;
         cs.Padding = new Padding( 0, 3, 0, 3 );
         cs.WrapMode = DataGridViewTriState.False;

         DefaultCellStyle.ForeColor = SystemColors.ControlText;
         DefaultCellStyle.BackColor = Konstanten.colorBackPanel;
         DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
         DefaultCellStyle.SelectionBackColor = Konstanten.colorDataGridViewSelection;
         #endregion set style

         // tweak properties
         ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

         AllowUserToResizeRows = false;
         RowTemplate.Resizable = DataGridViewTriState.False;
         AllowUserToAddRows = false;
         AllowUserToDeleteRows = false;
         SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         MultiSelect = false;
      }
   }//public class LeDataGridView
}
