using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Telnelin.FieldEditorImpl
{
    /// <summary>
    /// A field point seen along the screen axes: HSiValue is the field coordinate that runs
    /// horizontally on the screen, VSiValue the one that runs vertically. In the orientations that
    /// turn the field a quarter (Left, Down) these are Y and X, otherwise X and Y. Writing them
    /// writes the underlying point PtSI.
    /// </summary>
    public class HVPointD
    {
        private readonly PointD m_ptSI;
        private readonly bool m_swapped;

        public HVPointD(PointD ptSI, eDeviceOrientation orientation)
        {
            m_ptSI = (PointD)ptSI.Clone();
            m_swapped = orientation == eDeviceOrientation.Left || orientation == eDeviceOrientation.Down;
        }

        public PointD PtSI
        {
            get { return (PointD)m_ptSI.Clone(); }
        }

        public double HSiValue
        {
            get { return m_swapped ? m_ptSI.Y : m_ptSI.X; }
            set { if (m_swapped) m_ptSI.Y = value; else m_ptSI.X = value; }
        }

        public double VSiValue
        {
            get { return m_swapped ? m_ptSI.X : m_ptSI.Y; }
            set { if (m_swapped) m_ptSI.X = value; else m_ptSI.Y = value; }
        }
    }
}
