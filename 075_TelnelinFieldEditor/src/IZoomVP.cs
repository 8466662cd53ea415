/*
 * Zoom commands for the view: fit the whole area, step in or out, or scale by a given ratio.
 */
namespace Telnelin.FieldEditor
{
    public interface IZoomVP
    {
        bool ZoomProportional { get; set; }

        void ShowWholeArea();
        void ShowWholeArea2D();

        void IncrementZoom();
        void DecrementZoom();
        void Zoom(double magnificationRatio);
    }
}
