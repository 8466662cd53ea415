using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Table layout that fills a LeGroupBox: the designer places the labels and edit controls in
    /// its cells (columns and rows come from the form's resources or from RowStyles/ColumnStyles).
    /// </summary>
    public class GroupBoxLayout : TableLayoutPanel
    {
        public GroupBoxLayout()
        {
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.Transparent;
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
        }
    }

    /// <summary>
    /// Table layout that fills a DTM application content: group boxes and buttons are placed in
    /// its cells, with the panel padding around them.
    /// </summary>
    public class AppContentLayout : TableLayoutPanel
    {
        public AppContentLayout()
        {
            this.Dock = DockStyle.Fill;
            this.BackColor = Konstanten.colorBackPanel;
            this.Padding = new Padding(Konstanten.panelDividerWidth);
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
        }
    }
}
