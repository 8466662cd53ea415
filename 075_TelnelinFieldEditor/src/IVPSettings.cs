/*
 * Viewport state shared by the transform and update interfaces: size, offset, canvas size,
 * orientations and zoom factors. Only OffsetVP can be set.
 */
using System.Drawing;

namespace Telnelin.FieldEditor
{
    public interface IVPSettings
    {
        int Width { get; }
        int Height { get; }
        Point OffsetVP { get; set; }

        Size CanvasSize { get; }

        eDeviceOrientation Orientation { get; }
        eMountingOrientation MountingOrientation { get; }
        IZoomFactors ZoomFactors { get; }
    }
}
