/*
 * Models a circle, given by its center and radius, that other shapes use as a clearance outline
 * for beams to intersect. Intersection solves the circle equation against the segment's line as a
 * quadratic and keeps each root that the segment's IsWithin accepts. GetDimension reports the
 * circle's bounding square.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Alrotra.Math;
using Telnelin.Geometric;

namespace Telnelin.AutoContour.Objects
{
    public class Circle : Outline, IInterSectable
    {        
        protected Geometric.PointD m_Center;
        protected double m_Radius;

        public Circle(string tags, Geometric.PointD center, double radius) : base(tags)
        {
            // The center is copied into a new PointD, so later in-place edits of the caller's
            // point do not move the circle.
            m_Center = new Geometric.PointD(center.X, center.Y);
            m_Radius = radius;
        }

        public Geometric.PointD Center
        {
            get { return m_Center; }
        }
        public double Radius
        {
            get { return m_Radius; }
        }

        public ReadOnlyCollection<PointD> Intersection(Segment segment)
        {
            // A zero discriminant yields the same point from both roots, so it is added twice. A
            // negative discriminant makes Math.Sqrt return NaN, and Geo.IsNumber then decides
            // whether that root is kept.
            List<PointD> res = new List<PointD>();

            PointD p = new PointD();

            if (NumberTool.EqualsTo(segment.Start.X, segment.End.X))
            {
                p.X = segment.Start.X;

                // A vertical segment fixes x, so (y - cy)^2 + (x - cx)^2 = r^2 is solved for y.
                // For example, center (0,0), r = 5 and x = 3 give B = 0 and C = -16, so the roots
                // are y = 4 and y = -4.
                double A = 1;
                double B = -2 * m_Center.Y;
                double C = Math.Pow(p.X, 2) + Math.Pow(m_Center.X, 2) + Math.Pow(m_Center.Y, 2) - Math.Pow(m_Radius, 2) - 2 * m_Center.X * p.X;
                p.Y = (-B + Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);
                if (Geo.IsNumber(p.Y))
                {
                    if (segment.IsWithin(p))
                    {
                        // p is reused for the second root, so a clone is stored.
                        res.Add(p.Clone() as PointD);
                    }
                }

                p.Y = (-B - Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);
                if (Geo.IsNumber(p.Y))
                {
                    if (segment.IsWithin(p))
                    {
                        res.Add(p.Clone() as PointD);
                    }
                }
            }
            else
            {
                // Substituting y = Slope*x + YIntercept into the circle equation gives this
                // quadratic in x. Y is then read back from the line.
                double A = 1 + Math.Pow(segment.Slope, 2);
                double B = 2 * segment.Slope * (segment.YIntercept - m_Center.Y) - 2 * m_Center.X;
                double C = Math.Pow(m_Center.X, 2) + Math.Pow(segment.YIntercept, 2) + Math.Pow(m_Center.Y, 2) - Math.Pow(m_Radius, 2) - 2 * segment.YIntercept * m_Center.Y;

                // x = (-B +- sqrt(B^2 - 4AC)) / (2A)
                p.X = (-B + Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);
                p.Y = segment.Slope * p.X + segment.YIntercept;

                if (Geo.IsNumber(p))
                {
                    if (segment.IsWithin(p))
                    {
                        res.Add(p.Clone() as PointD);
                    }
                }
                p.X = (-B - Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);
                p.Y = segment.Slope * p.X + segment.YIntercept;

                if (Geo.IsNumber(p))
                {
                    if (segment.IsWithin(p))
                    {
                        res.Add(p.Clone() as PointD);
                    }
                }
            }
            return res.AsReadOnly();
        }

        /// <summary>
        /// The corner is (Center.X - Radius, Center.Y - Radius) and the side is 2*Radius. For
        /// example, center (2,3) with radius 1 gives (1, 2, 2, 2).
        /// </summary>
        public override RectangleD GetDimension()
        {
            double x = (Center.X - Radius);
            double y = (Center.Y - Radius);
            double size = 2 * Radius;
            return new RectangleD(x, y, size, size);
        }
    }
}
