/*
 * A single zoom value that can be read and set; IZoomFactors holds one per axis.
 */
namespace Telnelin.FieldEditor
{
    public interface IZoomFactor
    {
        double Value { get; set; }
    }
}
