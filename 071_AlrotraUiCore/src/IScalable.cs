/*
 * Exposes a vertical scale factor and a color for an item.
 */
using System.Drawing;

namespace Alrotra.Ui.Core
{
   public interface IScalable
   {
      double YScale { get; }
      Color Color { get; }
   }
}
