/*
 * Keeps child controls proportionally placed over an image area that is fitted into the host
 * control with its aspect ratio kept. Setting ImageArea records each unanchored child's centre and
 * size relative to the fitted rectangle. Resize then refits the rectangle and scales each recorded
 * child from it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.Ui.Core
{
   public class ScalableLayout
   {
      private readonly Control m_Control;
      /// <summary>
      /// Unanchored children mapped to their centre relative to the initial fitted rectangle, with
      /// their original size.
      /// </summary>
      private readonly IDictionary<Control, Rectangle> m_Controls = new Dictionary<Control, Rectangle>();
      private Size m_ImageArea = Size.Empty;

      public ScalableLayout(Control control)
      {
         m_Control = control;
      }

      /// <summary>
      /// Fitted rectangle from the last StoreLayout; Resize divides by its width and height.
      /// </summary>
      private Rectangle m_Init;

      private void StoreLayout()
      {
         m_Init = CalculateImagePos();
         foreach (var c in m_Control.Controls)
         {
            var control = c as Control;

            if ((control.Anchor == AnchorStyles.None))
            {
               // Example: a 20x10 child at (50,30) with m_Init at (10,0) stores centre (50,35).
               m_Controls[control] = new Rectangle(
                  control.Location.X - m_Init.X + control.Size.Width / 2,
                  control.Location.Y - m_Init.Y + control.Size.Height / 2, 
                  control.Size.Width,
                  control.Size.Height);
            }
         }
      }

      public Size ImageArea
      {
         get { return m_ImageArea; }
         set
         {
            m_ImageArea = value;
            StoreLayout();
         }
      }

      private Rectangle CalculateImagePos()
      {
         if (m_ImageArea.Width != 0 && m_ImageArea.Height != 0)
         {
            var imageRatio = ((float)m_ImageArea.Width) / m_ImageArea.Height;
            var conRatio = ((float)m_Control.Size.Width) / m_Control.Size.Height;

            // Wider image fills the width and centres vertically; a 200x100 image in a 100x100
            // control gives height 50 at Y 25.
            if (imageRatio > conRatio)
            {
               var scaledHeight = m_Control.Size.Width / imageRatio;
               return new Rectangle(0, (int)((m_Control.Size.Height - scaledHeight) / 2), m_Control.Size.Width - 1, (int)scaledHeight);
            }
            else if (imageRatio < conRatio)
            {
               var scaledWidth = m_Control.Size.Height * imageRatio;
               return new Rectangle((int)((m_Control.Size.Width - scaledWidth) / 2), 0, (int)scaledWidth, m_Control.Size.Height - 1);
            }
         }

         // Zero image size or equal ratios fall through to the full control bounds.
         return new Rectangle(0, 0, m_Control.Size.Width, m_Control.Size.Height);
      }

      public void Resize()
      {
         var scPos = CalculateImagePos();

         foreach (var de in m_Controls)
         {
            var scScaleX = (scPos.Width * (float)de.Value.Width) / m_Init.Width;
            var scScaleY = (scPos.Height * (float)de.Value.Height) / m_Init.Height;

            // Scales the stored centre into the new rectangle, then subtracts half the new size to
            // get the top-left corner.
            var scOffX = scPos.Width * de.Value.X / m_Init.Width + scPos.X - scScaleX / 2;
            var scOffY = scPos.Height * de.Value.Y / m_Init.Height + scPos.Y - scScaleY / 2;

            // A child whose scaled size is zero or negative keeps its previous bounds.
            if (scScaleX > 0 && scScaleY > 0)
            {
               de.Key.Location = new Point((int)scOffX, (int)scOffY);
               de.Key.Size = new Size((int)scScaleX, (int)scScaleY);
            }
         }
      }
   }
}
