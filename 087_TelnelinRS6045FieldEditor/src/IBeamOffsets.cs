/*
 * Read-only view of beam offsets as points, by index or all together.
 */
using Telnelin.Geometric;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IBeamOffsets
    {
        int Length { get; }
        PointD this[int index] { get; }
        PointD[] Values { get; }
    }
}
