/*
 * Groups the horizontal and vertical zoom factors with one operation, TakeMaxValue, that acts on
 * both.
 */
namespace Telnelin.FieldEditor
{
    public interface IZoomFactors
    {
        IZoomFactor Horizontal { get; }
        IZoomFactor Vertical { get; }

        void TakeMaxValue();
    }
}
