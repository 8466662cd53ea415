/*
 * Exposes the editor's two display switches, its zoom commands, and device and mounting
 * orientations that can be read and changed.
 */
namespace Telnelin.FieldEditor
{
    public interface IFieldEditor
    {
        bool ShowInchScale { get; set; }
        bool ShowPolarLayer { get; set; }

        IZoomVP ZoomVP { get; }
        eDeviceOrientation Orientation { get; set; }
        eMountingOrientation MountingOrientation { get; set; }
    }
}
