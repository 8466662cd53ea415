/*
 * Styling for the tab bar's overflow drop-down. The menu and its TabBarMenuItem entries get the
 * panel background, the text color and a bold font. The menu draws through TabBarOverflowRenderer
 * with a color table that returns Color.Empty for borders, item highlight and image margin. A
 * hovered item is marked by the renderer painting its text in the hover color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
   public class TabBarOverflowMenu : LeToolStripDropDownMenu
   {
      public TabBarOverflowMenu()
      {
         BackColor = Konstanten.colorBackPanel;

         Renderer = new TabBarOverflowRenderer( new TabBarOverflowMenuColorTable() );
         // The font keeps the default font's style and adds bold.
         Font = new Font( Konstanten.basisFont, SystemFonts.DefaultFont.Style | FontStyle.Bold );
         ForeColor = Konstanten.colorText;
      }
   }

   public class TabBarMenuItem : LeToolStripMenuItem
   {
      public TabReiter tabReiter;

      public TabBarMenuItem()
      {
         DisplayStyle = ToolStripItemDisplayStyle.Text;
         Font = new Font( this.Font, this.Font.Style | System.Drawing.FontStyle.Bold );
         ForeColor = Konstanten.colorText;
         BackColor = Konstanten.colorBackPanel;
      }
   }

   public class TabBarOverflowMenuColorTable : LeToolStripColorTableBase
   {
      #region ToolStripMenuItem border
      /// <summary>
      /// Color.Empty has zero alpha, so each of these overrides leaves its part transparent
      /// wherever the renderer paints with it.
      /// </summary>
      public override Color MenuItemBorder
      {
         get { return Color.Empty; }
      }
      #endregion //ToolStripMenuItem border

      #region ToolStrip border
      public override Color MenuBorder
      {
         get { return Color.Empty; }
      }
      #endregion //ToolStrip border

      #region ToolStripMenuItem highlight
      public override Color MenuItemSelected
      {
         get { return Color.Empty; }
      }
      #endregion //ToolStripMenuItem highlight

      #region ToolStripDropDownMenu image margin
      public override Color ImageMarginGradientBegin
      {
         get { return Color.Empty; }
      }

      public override Color ImageMarginGradientMiddle
      {
         get { return Color.Empty; }
      }

      public override Color ImageMarginGradientEnd
      {
         get { return Color.Empty; }
      }
      #endregion //ToolStripDropDownMenu image margin
   }   // TabBarOverflowMenuColorTable

   public class TabBarOverflowRenderer : LeToolStripRenderer
   {
      public TabBarOverflowRenderer( ProfessionalColorTable colorTable )
         : base( colorTable )
      {
      }
      public TabBarOverflowRenderer()
         : base()
      {
      }

      #region ToolStripItem text colors
      protected override void OnRenderItemText( ToolStripItemTextRenderEventArgs e )
      {
         // Selected is true while the item is hovered or highlighted from the keyboard; only the
         // color changes before the base class draws the text.
         if( e.Item.Selected )
         {
            e.TextColor = Konstanten.colorHover;
         }

         base.OnRenderItemText( e );
      }
      #endregion ToolStripItem text colors
   }//class TabBarOverflowRenderer
}
