/*
 * Abstract base for the geometric shapes. It holds their comma-separated tags and editor hooks for
 * hit testing and moving, which default to doing nothing. Each subclass must supply its own
 * bounding rectangle.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    /// <summary>
    /// Geometric primitives enabling mathematical calculations suited for field design.
    /// </summary>
    public abstract class Outline
    {
        public readonly static string Empty = "";
        public readonly static int SnapToPointSize = 2;

        public readonly ReadOnlyCollection<string> Tags;

        protected Outline() : this(Empty) { }
        /// <summary>
        /// Each comma-separated part is trimmed, so "a, b" gives the tags "a" and "b". An empty
        /// string gives one empty tag.
        /// </summary>
        protected Outline(string tags)
        {
            List<string> tagList = new List<string>();
            string[] sa = tags.Split(',');
            foreach (string tag in sa)
            {
                tagList.Add(tag.Trim());
            }
            Tags = tagList.AsReadOnly();
        }

        public virtual bool Hit(int x, int y) { return false; }
        public virtual int HitPoint(int x, int y) { return -1; }
        public virtual void Move(int index, int x, int y) { }
        public virtual void MovePoint(int index, int x, int y) { }
        public abstract RectangleD GetDimension();
    }
}
