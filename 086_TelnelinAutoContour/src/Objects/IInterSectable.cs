using System.Collections.ObjectModel;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    /// <summary>
    /// Shapes that can be intersected with a segment.
    /// </summary>
    public interface IInterSectable
    {
        /// <summary>
        /// Returns every point shared with the segment, or an empty collection when they do not
        /// meet.
        /// </summary>
        ReadOnlyCollection<PointD> Intersection(Segment segment);
    }
}
