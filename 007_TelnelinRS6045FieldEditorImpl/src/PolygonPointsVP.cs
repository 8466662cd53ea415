using System.Drawing;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// This class encpasulates an arry of polygon points in viewport coordinates.
    /// It is needed because we have to close the polygon by repeating the first point.
    /// </summary>
    public class PolygonPointsVP
    {
        ///<summary>The point array represeting the vertices.</summary>
        private Point[] m_Points;

        public Point[] Points
        {
            get { return m_Points; }
        }

        /// <summary>
        /// Check for validity of the vertex array.
        /// </summary>
        public bool Valid
        {
            get
            {
                if (m_Points.Length != 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Constructs a PolygonPointsVP with the size to contain points of the given field layout.
        /// </summary>
        /// <param name="fieldAccessProfile"></param>
        public PolygonPointsVP(FieldAccessProfile fieldAccessProfile)
            : this(fieldAccessProfile.BeamCount)
        {
        }

        /// <summary>
        /// Constructs a PolygonPointsVP with the size for the given beam count.
        /// </summary>
        /// <param name="beamCount"></param>
        public PolygonPointsVP(int beamCount)
        {
            // A count of zero or less gives an empty array; Valid is false for it and the indexer
            // returns Point.Empty.
            if (beamCount > 0)
            {
                m_Points = new Point[beamCount + 2]; // Für Polygon!
            }
            else
            {
                m_Points = new Point[0];
            }
        }

        /// <summary>
        /// Set all Points to 0
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < m_Points.Length; i++)
            {
                m_Points[i].X = 0;
                m_Points[i].Y = 0;
            }
        }

        /// <summary>
        /// Probably timesaving indexer.
        /// Note: The array indexes are shifted by one (to the right) note that the original indexing doesnt work anymore.
        /// </summary>
        /// <param name="index">The index of the element in the array.
        /// The index is shifted by one so the original index is passed here.</param>
        public Point this[int index]
        {
            get
            {
                if (m_Points.Length == 0)
                {
                    return Point.Empty;
                }
                // Callers pass the beam index and this adds one to skip the start slot.
                // Out-of-range indexes are clamped to the first or last slot instead of throwing.
                index++;
                if (index < 0)
                {
                    index = 0;
                }
                else if (index >= m_Points.Length)
                {
                    index = (m_Points.Length - 1);
                }
                return m_Points[index];
            }
        }

        /// <summary>
        /// Gets the count of points in the point array.
        /// </summary>
        public int Length
        {
            get
            {
                return m_Points.Length;
            }
        }
    }
}
