/*
 * Small right-docked button that opens and closes a TabBarOverflowMenu. It starts hidden and shows
 * a black chevron that turns red while the mouse is over it. Each click shows the menu at the
 * click point, or hides it if it is already open.
 */
using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
   public class ChevronBtn : Button
   {
      private TabBarOverflowMenu m_tsddm;
      public TabBarOverflowMenu OverflowMenu
      {
         get { return m_tsddm; }
      }

      public ChevronBtn()
      {
         m_tsddm = new TabBarOverflowMenu();

         BackgroundImage = Properties.Resources.ChevronBlack;
         Width = 13;
         Dock = DockStyle.Right;

         FlatStyle = FlatStyle.Flat;
         FlatAppearance.BorderSize = 0;

         // The transparent-background style is switched on before Color.Transparent is assigned,
         // because Control only accepts a transparent BackColor when that style is set.
         SetStyle( ControlStyles.SupportsTransparentBackColor, true );
         UpdateStyles();
         BackColor = System.Drawing.Color.Transparent;
         // Checked, pressed and hover fills reuse the transparent color, so only the chevron image
         // changes when the mouse moves over the button.
         FlatAppearance.CheckedBackColor = BackColor;
         FlatAppearance.MouseDownBackColor = BackColor;
         FlatAppearance.MouseOverBackColor = BackColor;

         Padding = Padding.Empty;
         Margin = Padding.Empty;
         BackgroundImageLayout = ImageLayout.None;

         this.Text = string.Empty;
         Hide();
      }

      protected override void OnMouseEnter( EventArgs e )
      {
         BackgroundImage = Properties.Resources.ChevronRed;
         base.OnMouseEnter( e );
      }

      protected override void OnMouseLeave( EventArgs e )
      {
         BackgroundImage = Properties.Resources.ChevronBlack;
         base.OnMouseLeave( e );
      }

      protected override void OnClick( EventArgs e )
      {
         base.OnClick( e );

         if( !m_tsddm.Visible )
         {
            var me = e as MouseEventArgs;
            // A click raised without MouseEventArgs, such as one from the keyboard, opens the menu
            // at the button's top-left corner.
            m_tsddm.Show( this, me != null ? me.Location : System.Drawing.Point.Empty );
         }
         else
         {
            m_tsddm.Hide();
         }
      }
   }
}
