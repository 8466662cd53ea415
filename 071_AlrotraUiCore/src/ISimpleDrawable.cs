/*
 * Contract for items painted into a rectangle without transformation or scale.
 */
using System.Windows.Forms;
using Telnelin.Geometric;

namespace Alrotra.Ui.Core
{
   public interface ISimpleDrawable
   {
      bool Visible { get; set; }
      void Draw(RectangleD r, PaintEventArgs paintEventArgs);
   }
}
