/*
 * Holds two fixed integer ranges, one for X and one for Y, and derives how wide each range is.
 */
using System;

namespace Telnelin.FieldEditor
{
    public class AxisLimits
    {
        public readonly int XMin;
        public readonly int XMax;
        public readonly int YMin;
        public readonly int YMax;

        /// <summary>
        /// Width and Height are absolute differences, so swapped bounds still give a positive span:
        /// XMin 10 and XMax -5 give Width 15.
        /// </summary>
        public int Width { get { return Math.Abs(XMax - XMin); } }
        public int Height { get { return Math.Abs(YMax - YMin); } }

        public AxisLimits(int XMin, int XMax, int YMin, int YMax)
        {
            this.XMin = XMin;
            this.XMax = XMax;
            this.YMin = YMin;
            this.YMax = YMax;
        }
    }
}
