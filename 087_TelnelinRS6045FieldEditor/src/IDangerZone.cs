/*
 * Exposes a danger zone as arrays of polyline points.
 */
namespace Telnelin.RS6045.FieldEditor
{
    using Telnelin.Geometric;

    public interface IDangerZone
    {
        PointD[][] PolyLinesSI { get; } // Datenhaltung in SI
    }
}
