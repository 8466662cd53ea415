/*
 * Intermediate shapes keep their points in SI units along with a parallel array of viewport
 * pixels. Refresh recomputes the pixels through ITransformVP, and Draw paints from the pixels
 * alone. A polyline keeps the points it was given. A circle stores two opposite corners of its
 * bounding square and rebuilds the ellipse rectangle after each refresh.
 */
using System;
using System.Linq;
using System.Drawing;
using Telnelin.Geometric;

namespace Telnelin.FieldEditor.Utils
{
    public abstract class IntermedObject
    {
        protected PointD[] m_pointsSI;
        public PointD[] PointsSI { get { return m_pointsSI; } }

        protected Point[] m_pointsVP;
        public Point[] PointsVP { get { return m_pointsVP; } }

        public virtual void Refresh(ITransformVP transformVP)
        {
            if (m_pointsVP == null || m_pointsSI == null)
                return;
            // Only as many points as both arrays hold are converted, each one through
            // TransformE2VP and then ToPoint.
            for (int i = 0; i < m_pointsSI.Length && i < m_pointsVP.Length; i++)
            {
                m_pointsVP[i] = transformVP.TransformE2VP(m_pointsSI[i]).ToPoint();
            }
        }

        public virtual void Draw(Graphics g, Pen myPen) { }
    }

    public class IntermedPolyLine:IntermedObject
    {
        public IntermedPolyLine(PointD[] pointsSI, ITransformVP transformVP)
            : base()
        {
            LoadObjects(pointsSI, transformVP);
        }

        protected virtual void LoadObjects(PointD[] pointsSI, ITransformVP transformVP)
        {
            // Fewer than two points leaves both arrays null, so the object never refreshes or
            // draws.
            if (pointsSI != null && pointsSI.Length > 1)
            {
                // The caller's array is kept rather than copied, so later changes to it appear at
                // the next Refresh.
                this.m_pointsSI = pointsSI;
                this.m_pointsVP = new Point[m_pointsSI.Length];
                this.Refresh(transformVP);
            }
        }

        public override void Draw(Graphics g, Pen myPen)
        {
            if (m_pointsVP != null && m_pointsVP.Length > 1)
            {
                g.DrawLines(myPen, this.m_pointsVP);
            }
        }
    }

    public class IntermedCircle : IntermedObject
    {
        private Rectangle m_rectVP = Rectangle.Empty;

        public IntermedCircle(double x, double y, double radius, ITransformVP transformVP)
            : base()
        {
            LoadObjects(x, y, radius, transformVP);
        }

        protected virtual void LoadObjects(double x, double y, double radius, ITransformVP transformVP)
        {
            this.m_pointsSI = new PointD[2];
            this.m_pointsVP = new Point[this.m_pointsSI.Length];

            // For centre (0, 0) and radius 5, the corners are (-5, 5) and (5, -5).
            m_pointsSI[0] = new PointD(x - radius, y + radius);
            m_pointsSI[1] = new PointD(x + radius, y - radius);
            this.Refresh(transformVP);
        }

        public override void Refresh(ITransformVP transformVP)
        {
            base.Refresh(transformVP);
            // Taking min and max makes the rectangle correct however the transform orients the
            // axes. Corners (10, 40) and (50, 0) give X 10, Y 0, width 40 and height 40.
            m_rectVP.X = Math.Min(m_pointsVP[0].X, m_pointsVP[1].X);
            m_rectVP.Y = Math.Min(m_pointsVP[0].Y, m_pointsVP[1].Y);
            m_rectVP.Width = Math.Max(m_pointsVP[0].X, m_pointsVP[1].X) - m_rectVP.X;
            m_rectVP.Height = Math.Max(m_pointsVP[0].Y, m_pointsVP[1].Y) - m_rectVP.Y;
        }
        public override void Draw(Graphics g, Pen myPen)
        {
            if (m_pointsVP != null && m_pointsVP.Length > 1)
            {
                g.DrawEllipse(myPen, m_rectVP);
            }
        }
    }
}
