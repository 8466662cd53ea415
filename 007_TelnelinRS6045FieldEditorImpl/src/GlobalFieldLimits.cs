using Telnelin.Geometric;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// This class encapsulates the four furthest coordinates of a field from the origin.
    /// </summary>
    public class GlobalFieldLimits
    {
        ///<summary>
        ///The furthest point from the origin on the right side of it.
        /// </summary>
        private PointD m_maxX;

        /// <summary>
        /// The furthest point from the origin at the top of it.
        /// </summary>
        private PointD m_maxY;

        /// <summary>
        /// The furthest point from the origin on the left side of it.
        /// </summary>
        private PointD m_minX;

        /// <summary>
        /// The furthest point from the origin at the bottom of it.
        /// </summary>
        private PointD m_minY;

        public PointD MaxX
        {
            get
            {
                return m_maxX;
            }
            set
            {
                m_maxX = value;
            }
        }

        public PointD MaxY
        {
            get
            {
                return m_maxY;
            }
            set
            {
                m_maxY = value;
            }
        }

        public PointD MinX
        {
            get
            {
                return m_minX;
            }
            set
            {
                m_minX = value;
            }
        }

        public PointD MinY
        {
            get
            {
                return m_minY;
            }
            set
            {
                m_minY = value;
            }
        }

        /// <summary>
        /// Argument order is maxX, maxY, minX, minY, which differs from the usual min-before-max
        /// order of the extension methods.
        /// </summary>
        public GlobalFieldLimits(PointD maxX, PointD maxY, PointD minX, PointD minY)
        {
            m_maxX = maxX;
            m_maxY = maxY;
            m_minX = minX;
            m_minY = minY;
        }
    }
}
