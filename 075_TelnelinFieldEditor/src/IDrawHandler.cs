/*
 * Lets an object paint on a canvas in two separate passes, each given the same kind of Graphics.
 */
namespace Telnelin.FieldEditor
{
    public interface IDrawHandler
    {
        void DrawLayer1(System.Drawing.Graphics g);
        void DrawLayer2(System.Drawing.Graphics g);
    }
}
