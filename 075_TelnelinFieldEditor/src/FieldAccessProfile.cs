/*
 * Carries one set of beam and field geometry values, all stored by the constructor. Only
 * MaxBeamRadius can change afterwards. It also holds a string-to-int dictionary that starts empty
 * and is filled by callers. The constructor only stores its arguments, except that it builds
 * default beam offsets when none are supplied.
 */
using System.Collections.Generic;
using Telnelin.Geometric;


namespace Telnelin.FieldEditor
{
    public class FieldAccessProfile
    {
        /// <summary>
        /// This is a public field created empty in the constructor, and nothing in this class reads
        /// or fills it.
        /// </summary>
        public Dictionary<string, int> dataDictionary;

        public int BeamCount { get; private set; }
        public ushort RefContGap { get; private set; }
        public ushort MinBeamRadius { get; private set; }
        public ushort MaxProtBeamRadius { get; private set; }
        public ushort MaxWarnBeamRadius { get; private set; }
        public double BeamAngleDelta { get; private set; }
        public double AngleRange { get; private set; }
        public double StartAngle { get; private set; }
        public int FirstIndex180 { get; private set; }
        public int LastIndex180 { get; private set; }

        /// <summary>
        /// This is the only property with a public setter, so unlike the other settings it can be
        /// changed after construction.
        /// </summary>
        public ushort MaxBeamRadius { get; set; }
        public double MinRectangleWidth { get; private set; }
        public PointD[] BeamOffsetPositions { get; private set; }
        public PointD FieldsStartPoint { get; private set; }
        public Dictionary<eFieldType, int> FieldPattern { get; private set; }

        public FieldAccessProfile(int beamCount,
                           ushort refContGap,
                           ushort minBeamRadius,
                           ushort maxProtBeamRadius,
                           ushort maxWarnBeamRadius,
                           double beamAngleDelta,
                           double angleRange,
                           double startAngle,
                           int firstIndex180,
                           int lastIndex180,
                           ushort maxBeamRadius,
                           double minRectangleWidth,
                           PointD[] beamOffsetPositions,
                           PointD fieldsStartPoint,
                           Dictionary<eFieldType, int> fieldPattern)
        {
            this.dataDictionary = new Dictionary<string, int>();

            this.BeamCount = beamCount;
            this.RefContGap = refContGap;
            this.MinBeamRadius = minBeamRadius;
            this.MaxProtBeamRadius = maxProtBeamRadius;
            this.MaxWarnBeamRadius = maxWarnBeamRadius;
            this.BeamAngleDelta = beamAngleDelta;
            this.AngleRange = angleRange;
            this.StartAngle = startAngle;
            this.FirstIndex180 = firstIndex180;
            this.LastIndex180 = lastIndex180;

            this.MaxBeamRadius = maxBeamRadius;
            this.MinRectangleWidth = minRectangleWidth;
            // The array is kept by reference, so later changes the caller makes to it show through
            // BeamOffsetPositions.
            this.BeamOffsetPositions = beamOffsetPositions;
            this.FieldsStartPoint = fieldsStartPoint;
            this.FieldPattern = fieldPattern;

            // With no offsets given, one (0, 0) point is created per beam: BeamCount 3 yields
            // three zero points. A negative BeamCount makes the array allocation throw.
            if (beamOffsetPositions == null)
            {
                this.BeamOffsetPositions = new PointD[this.BeamCount];
                for (int i = 0; i < this.BeamCount; i++)
                    this.BeamOffsetPositions[i] = new PointD(0, 0);
            }
        }
    }
}
