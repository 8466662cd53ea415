/*
 * Smooths and filters numeric series and turns PointD arrays into System.Drawing point arrays;
 * SlidingAvgY rewrites Y in place, while the other methods return new arrays.
 */
using System;
using Telnelin.Geometric;
using System.Drawing;

namespace Alrotra.Math
{
    static public class Filters
    {
        /// <summary> Sliding average for Points /// </summary>
        static public void SlidingAvgY(ref PointD[] points)
        {
            // Fewer than two points are left as is, which also keeps the i + 1 and i - 1 lookups
            // in range.
            if (points.Length < 2)
                return;

            // Values are overwritten as the loop runs, so each average uses the already smoothed
            // left neighbour: Y = 3, 6, 9 becomes 4, 6.33, 8.11.
            for (int i = 0; i < points.Length; i++)
            {
                if (i == 0)
                {
                    points[i].Y = (points[i].Y * 2 + points[i + 1].Y) / 3.0;
                }
                else
                {
                    if (i == points.Length - 1)
                    {
                        points[i].Y = (points[i].Y * 2 + points[i - 1].Y) / 3.0;
                    }
                    else
                    {
                        points[i].Y = (points[i - 1].Y + points[i].Y + points[i + 1].Y) / 3.0;
                    }
                }
            }
        }

        /// <summary> FIR filters /// </summary>
        static public double[] FIR_Filter(double[] b, double[] x)
        {
            int M = b.Length;
            int N = x.Length;
            double[] y = new double[N];

            for (int n = 0; n < N; n++)
            {
                double w = 0;

                // Direct convolution: samples before the start of x count as zero, so y keeps the
                // length of x; b = {0.5, 0.5}, x = {2, 4} gives y = {1, 3}.
                for (int k = M - 1; k >= 0; k--)
                    if (n - k >= 0)
                        w += b[k] * x[n - k];

                y[n] = w;
            }

            return y;
        }

        /// <summary> Converting methods /// </summary>
            static public Point[] ToPointArray(this PointD[] points)
            {
                var arr = new Point[points.Length];

                for (int i = 0; i < arr.Length; i++)
                {
                    // Casting truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
                    arr[i].X = (int)points[i].X;
                    arr[i].Y = (int)points[i].Y;
                }

                return arr;
            }

            static public PointF[] ToPointFArray(this PointD[] points)
            {
                var arr = new PointF[points.Length];

                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i].X = (int)points[i].X;
                    arr[i].Y = (int)points[i].Y;
                }

                return arr;
            }
            
    }
}
