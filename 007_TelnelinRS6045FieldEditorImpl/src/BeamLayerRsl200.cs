namespace Telnelin.RS6045.FieldEditorImpl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Telnelin.AutoContour.Objects;
    using Telnelin.FieldEditor;
    using Telnelin.FieldEditor.Utils;
    using Telnelin.Geometric;
    using Telnelin.RS6045.FieldEditor;
    using Circle = Telnelin.AutoContour.Objects.Circle;

    /// <summary>
    /// Represents one layer of beams.
    /// <para>Access beams with []</para>
    /// </summary>
    public class BeamLayerRsl200 : IBeamMapping, IBeamLayer
    {
        #region Variables

        /// <summary>Current beam-access profile.</summary>
        private FieldAccessProfile  m_fieldAccessProfile;

        /// <summary>Beam angles.</summary>
        private BeamAnglesRsl200    m_beamAngles;

        /// <summary>Beam offsets Y.</summary>
        private BeamOffsets         m_beamOffsets;

        /// <summary>180° layer.</summary>
        private bool    m_degree180;

        /// <summary>First beam index.</summary>
        private int     m_firstIdx;

        /// <summary>Last beam index.</summary>
        private int     m_lastIdx;

        /// <summary>The size applied from the settings.</summary>
        private Rectangle    m_rcSightArea   = Rectangle.Empty;
        /// <summary>
        /// Bounding rectangle of the minimum radius circle in viewport coordinates, filled by
        /// VPSettingsChanged.
        /// </summary>
        private Rectangle    m_rcMinArea     = Rectangle.Empty;

        /// <summary>
        /// The part which is not in sight as polygon based on m_ptsSightArea - excluding the device offset
        /// </summary>
        private Point[] m_ptsNonSightArea;

        /// <summary>
        /// Contains composite dependend x-values of each beam to prevent intersecting beams
        /// </summary>
        private ushort[] m_beamClosestIntersection;
        /// <summary>
        /// First and last beam indices whose closest intersection radius is below MaxBeamRadius,
        /// i.e. the range where the two halves can cross; -1 while no such beam exists.
        /// </summary>
        private int m_firstInOverlap = -1;
        private int m_lastInOverlap = -1;

        #endregion Variables

        /// <summary>Gets the beam angles (see <see cref="IBeamLayer.BeamAngles"/>).</summary>
        public IBeamAngles BeamAngles { get { return m_beamAngles; } }
        /// <summary>Gets the beam angles (see <see cref="IBeamLayer.BeamAngles"/>).</summary>
        IBeamAngles IBeamLayer.BeamAngles    { get { return m_beamAngles;  } }

        /// <summary>Gets the beam offsets (see <see cref="IBeamLayer.BeamOffsets"/>).</summary>
        public BeamOffsets BeamOffsets      { get { return m_beamOffsets; } }
        /// <summary>Gets the beam offsets (see <see cref="IBeamLayer.BeamOffsets"/>).</summary>
        IBeamOffsets IBeamLayer.BeamOffsets { get { return m_beamOffsets; } }

        /// <summary>
        /// Gets and sets the 180° flag of the layer
        /// </summary>
        public bool Degree180
        {
            get
            {
                return m_degree180;
            }
            set
            {
                if( m_degree180 != value )
                {
                    m_degree180 = value;
                    // Switching to 180 degrees narrows the editable range to the profile's 180
                    // degree indices; switching back restores 0 to BeamCount - 1.
                    if( m_degree180 )
                    {
                        m_firstIdx = m_fieldAccessProfile.FirstIndex180;
                        m_lastIdx = m_fieldAccessProfile.LastIndex180;
                    }
                    else
                    {
                        m_firstIdx = 0;
                        m_lastIdx = m_fieldAccessProfile.BeamCount - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the first index of the layer
        /// </summary>
        public int FirstIdx
        {
            get
            {
                return m_firstIdx;
            }
        }

        /// <summary>
        /// Gets the last index of the layer
        /// </summary>
        public int LastIdx
        {
            get
            {
                return m_lastIdx;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="BeamLayerRsl200"/> class.</summary>
        /// <param name="fieldAccessProfile">The field access profile.</param>
        public BeamLayerRsl200( FieldAccessProfile fieldAccessProfile )
        {
            m_fieldAccessProfile    = fieldAccessProfile;

            // m_firstIdx keeps its default of 0, so a new layer starts with the full index range.
            m_lastIdx               = m_fieldAccessProfile.BeamCount - 1;

            // create array of beam angles
            m_beamAngles            = new BeamAnglesRsl200(m_fieldAccessProfile);
            // create array of beam offsets
            m_beamOffsets           = new BeamOffsets(m_fieldAccessProfile);

            // calculate the corrspondending x-values for each beam to prevent intersecting beams
            m_beamClosestIntersection = CalcMaxRadiusForIntersect();
            // The scan stops at the first beam at full radius after the overlap run, so only the
            // first contiguous run is recorded.
            for (int j = 0; j < m_beamClosestIntersection.Length; j++)
            {
                if (m_firstInOverlap < 0 && m_beamClosestIntersection[j] != m_fieldAccessProfile.MaxBeamRadius)
                {
                    m_firstInOverlap = j;
                }
                if (m_firstInOverlap >= 0 && m_beamClosestIntersection[j] == m_fieldAccessProfile.MaxBeamRadius)
                {
                    // If the run reaches the end of the array, m_lastInOverlap stays -1.
                    m_lastInOverlap = j - 1;
                    break;
                }
            }

        }

        #region Beam access functions

        /// <summary>Convert a beam value to a PolarPoint</summary>
        /// <param name="b">Beam value.</param>
        public PolarPoint Convert2Polar( BeamValue b )
        {
            return new PolarPoint( Convert2XY( b.Index, b.Radius ) );
        }

        /// <summary>Convert from beam-index and radius to cartesian coordinates.</summary>
        public PointD Convert2XY( int Index, ushort Radius )
        {
            PointD p    = PointD.Empty;
            // The ushort parameter cannot be negative, so no range check is needed before the
            // trigonometry.
            double radius   = Radius;   // no out of range

            // An invalid index or missing offset yields PointD.Empty instead of an exception.
            try
            {
                p.X = radius * Math.Cos( BeamAngles[Index] );
                p.Y = radius * Math.Sin( BeamAngles[Index] );

                if( double.IsNaN( p.Y ) )
                {
                    p = PointD.Empty;
                }
                else
                {
                    p.Y += m_beamOffsets[Index].Y;
                    p.X += m_beamOffsets[Index].X;
                }
            }
            catch( Exception )
            {
                // ignored exception
            }

            return p;
        }

        /// <summary>Convert from beam-index and radius to cartesian coordinates but x is calculated.</summary>
        public PointD Convert2XY_B( int Index, ushort Radius )
        {
            PointD p = PointD.Empty;
            double radius = Radius;   // no out of range

            try
            {
                p.Y = radius * Math.Sin( BeamAngles[Index] );
                // X is taken from the magnitude of the radius and Y instead of from cosine,
                // keeping only the sign of cosine, so X and Y lie exactly on the circle of this
                // radius.
                p.X = Math.Sqrt( radius * radius - p.Y * p.Y ) * Math.Sign( Math.Cos( BeamAngles[Index] ) );

                if( double.IsNaN( p.X ) )
                {
                    p = PointD.Empty;
                }
                else
                {
                    p.Y += m_beamOffsets[Index].Y;
                    p.X += m_beamOffsets[Index].X;
                }
            }
            catch( Exception )
            {
                // ignored exception
            }

            return p;
        }

        /// <summary>Calculate the index from the given XY-coordinates.</summary>
        public double CalcIndexFromXY( ref PointD p)
        {
            int index   = 0;
            double delta    = Double.MaxValue;
            double newX = 0;
            double newY = 0;

            for(int i = 0; i < m_beamAngles.Length; ++i )
            {

                double beamAngle    = m_beamAngles[i];
                // Angles above 2 pi are wrapped once so they can be compared with the Atan2
                // result.
                if (beamAngle > Math.PI * 2)
                {
                    beamAngle -= Math.PI * 2;
                }
                double pointAngle   = beamAngle;


                // A point on the beam origin has no direction; the beam angle itself is used so
                // delta is 0 for that beam.
                if (!PointD.Equals(p, m_beamOffsets[i]))
                {
                    pointAngle = Math.Atan2(p.Y - m_beamOffsets[i].Y, p.X - m_beamOffsets[i].X);

                    // Atan2 returns -pi..pi; moving angles below -pi/2 up by 2 pi gives the range
                    // -pi/2..3pi/2 that the beam angles use.
                    if (pointAngle < -Math.PI / 2)
                    {
                        pointAngle += Math.PI * 2;
                    }
                }

                if( Math.Abs( beamAngle - pointAngle ) < delta )
                {
                    delta = Math.Abs( beamAngle - pointAngle );
                    double radius = Math.Sqrt( Math.Pow( m_beamOffsets[i].Y - p.Y, 2 ) +
                                    Math.Pow( m_beamOffsets[i].X - p.X, 2 ) );
                    index   = i;

                    // The point is snapped onto the chosen beam at the same distance from that
                    // beam's origin, and the caller receives it through the ref parameter.
                    newX    = m_beamOffsets[i].X + radius * Math.Cos( beamAngle );
                    newY    = m_beamOffsets[i].Y + radius * Math.Sin( beamAngle );
                }
            }
            p.X = newX;
            p.Y = newY;
            // The result is always a whole beam index, although the return type is double.
            return index;
        }

        /// <summary>Checks the index of the beam.</summary>
        public bool CheckBeamIndex( ref int index )
        {
            if( index < m_firstIdx )
            {
                // Out-of-range indices are clamped to the layer limits and reported as false, so
                // callers can still use the clamped index.
                index   = m_firstIdx;
                return false;
            }

            if( index > m_lastIdx )
            {
                index   = m_lastIdx;
                return false;
            }

            return true;
        }

        /// <summary>Check beam index between 0 and beam count - 1 </summary>
        public bool CheckBeamIndex270( ref int index )
        {
            if( index < 0 )
            {
                index   = 0;
                return false;
            }
            
            // Unlike CheckBeamIndex this ignores the 180 degree limits and clamps to the full beam
            // count.
            if( index >= m_fieldAccessProfile.BeamCount )
            {
                index   = m_fieldAccessProfile.BeamCount - 1;
                return false;
            }

            return true;
        }

        /// <summary>Convert a point in the XY-plane to an address.</summary>
        public bool MapPoint2Beam( PointD p, ref BeamValue b )
        {
            PointD point = (PointD)p.Clone();
            // A clone is passed because CalcIndexFromXY overwrites the point with its projection
            // onto the beam.
            b.Index     = (int)Math.Round( CalcIndexFromXY( ref point), 0 );

            bool result = CheckBeamIndex( ref b.Index );

            // The radius is measured from the clamped beam's origin to the projected point, so a
            // clamped index gives a radius on a different beam.
            b.Radius    = (ushort)Math.Round( Math.Sqrt(
                            Math.Pow( m_beamOffsets[b.Index].Y - point.Y, 2d ) +
                            Math.Pow( m_beamOffsets[b.Index].X - point.X, 2d ) ) );

            return result;
        }

        public bool MapPoint2Beam270(PointD p, ref BeamValue b)
        {
            PointD point    = (PointD)p.Clone();
            // Same as MapPoint2Beam, but clamped to the full 270 degree range.
            b.Index         = (int)Math.Round(CalcIndexFromXY(ref point), 0);

            bool result     = CheckBeamIndex270(ref b.Index);

            b.Radius        = (ushort)Math.Round(Math.Sqrt(
                                Math.Pow(m_beamOffsets[b.Index].Y - point.Y, 2d) +
                                Math.Pow(m_beamOffsets[b.Index].X - point.X, 2d)));

            return result;
        }

        public bool GetEnclosingBeamsFromXY(PointD p, ref int index1, ref int index2)
        {
            // p is a copy of the struct argument, so the snapping done by CalcIndexFromXY does not
            // reach the caller.
            double calcIndex = CalcIndexFromXY(ref p);

            if( calcIndex < m_firstIdx || calcIndex > m_lastIdx )
            {
                return false;
            }

            // Returns the neighbours on both sides of the nearest beam, clamped to the layer
            // limits.
            int roundIndex  = Convert.ToInt32( calcIndex );

            index1 = roundIndex - 1;
            index2 = roundIndex + 1;

            if( index1 < m_firstIdx )
            {
                index1 = m_firstIdx;
            }

            if( index2 >= m_lastIdx )
            {
                index2 = m_lastIdx;
            }

            return true;
        }

        public void ConnectBeamsLinear(FieldBeams changedBeams, int index1, int index2)
        {
            // idx1 is the smaller index
            int idx1 = Math.Min(index1, index2);
            int idx2 = Math.Max(index1, index2);

            PointD coorIdx1 = Convert2XY(idx1, changedBeams[idx1].Radius);
            // Both end beams must already hold their new radii; their positions define the line
            // that is drawn between them.
            PointD coorIdx2 = Convert2XY(idx2, changedBeams[idx2].Radius);

            // calculate sortedangles for indexes changed in a paint process
            changedBeams[idx1].SortedAngle = CalculateSortedAngleForPoint(coorIdx1);
            changedBeams[idx2].SortedAngle = CalculateSortedAngleForPoint(coorIdx2);

            // idx3 is the closest index which has radius unequal to 0
            // update of idx3 might happen if idx1 has radius 0 because idx1 might be changed to another index
            int idx3Plus = 0;
            int idx3Minus = 0;
            // Near the overlap these find beams reached by turning the end point slightly each
            // way; outside it they return the index itself.
            FindClosestBeamIndices(idx1, changedBeams, ref idx3Plus, ref idx3Minus);

            int idx4Plus = 0;
            int idx4Minus = 0;
            FindClosestBeamIndices(idx2, changedBeams, ref idx4Plus, ref idx4Minus);

            // calculate indices for beams can closer to 0 and 360 degree as changed beam
            int outerIdxMin = (new int[] { idx1, idx3Plus, idx3Minus }).Max();
            // The outer and inner bounds pick the span near the 0 and 360 degree edges and the
            // span near the device side.
            int outerIdxMax = (new int[] { idx4Plus, idx4Minus, idx2 }).Max();
            int innerIdxMin;
            int innerIdxMax;

            // When the second end lies further out than the first, the roles of both ends swap so
            // the loops below still run from low to high.
            if(outerIdxMin <= outerIdxMax)
            {
                innerIdxMin = (new int[] { idx1, idx3Plus, idx3Minus }).Min();
                innerIdxMax = (new int[] { idx4Plus, idx4Minus, idx2 }).Min();
            }
            else
            {
                outerIdxMin = (new int[] { idx4Plus, idx4Minus, idx2 }).Max();
                outerIdxMax = (new int[] { idx1, idx3Plus, idx3Minus }).Max();
                innerIdxMin = (new int[] { idx4Plus, idx4Minus, idx2 }).Min();
                innerIdxMax = (new int[] { idx1, idx3Plus, idx3Minus }).Min();

                // swap idx so distance between idx1 and idx2 don't change but in/outer indices fit for calculation
                int temp = idx1;
                idx1 = idx2;
                idx2 = temp;
            }

            // A beam whose radius reaches its closest intersection crosses the other half, so the
            // line must also be drawn on that other half.
            bool beam1Intersected = changedBeams[idx1].Radius >= m_beamClosestIntersection[idx1];
            bool beam2Intersected = changedBeams[idx2].Radius >= m_beamClosestIntersection[idx2];

            // save indices which needs to change
            HashSet<int> indices = new HashSet<int>();

            if (!beam1Intersected && !beam2Intersected) // no corresponding beams modify indices inbetween only
            {
                for (int i = idx1; i <= idx2; i++)
                {
                    // index including idx1 and idx2
                    indices.Add(i);
                }
            }
            else if (beam1Intersected && beam2Intersected)  // modify indices at 180° and 360° edges
            {
                for (int i = innerIdxMin + 1; i <= innerIdxMax; i++)
                {
                    indices.Add(i);
                }

                for (int i = outerIdxMin; i < outerIdxMax; i++)
                {
                    indices.Add(i);
                }
            }
            else if (!beam1Intersected && beam2Intersected) // modify indices on side of beam 2 only
            {
                for (int i = idx1; i <= innerIdxMax; i++)
                {
                    indices.Add(i);
                }

                // The second half starts at Length / 2, where the beams of the other sector begin.
                for(int i = changedBeams.Length / 2; i < outerIdxMax; i++)
                {
                    indices.Add(i);
                }
            }
            else if (beam1Intersected && !beam2Intersected) // modify indices on side of beam 1 only
            {
                for (int i = innerIdxMin + 1; i < changedBeams.Length / 2; i++)
                {
                    indices.Add(i);
                }

                for (int i = outerIdxMin; i <= idx2; i++)
                {
                    indices.Add(i);
                }
            }

            // check for vertical line
            if ( coorIdx1.X == coorIdx2.X)
            {
                foreach (int i in indices)
                {
                    // The end beams keep their edited values.
                    if (i == idx1 || i == idx2) continue;
                    // calculate new radius from x and tan of angle of beam with index i
                    double y = Math.Tan(m_beamAngles[i]) * coorIdx1.X;
                    changedBeams[i].CalcRadiusFromXY(coorIdx1.X, y, m_beamOffsets[i]);

                    // set readius at maximum allowed radius
                    RestrictBeamRadius(i, changedBeams);

                    // update crc an set changed flag
                    changedBeams[i].SetState(BeamStates.Modified, false);
                    changedBeams[i].Changed = true;
                    changedBeams[i].CalcCrc(i);
                    changedBeams[i].SortedAngle = CalculateSortedAngleForPoint(Convert2XY(i, changedBeams[i].Radius));
                }
            }
            else
            {
                // calculate slope and intercept of line connecting both coordinates
                double slope = (coorIdx1.Y - coorIdx2.Y) / (coorIdx1.X - coorIdx2.X);
                double intercept = coorIdx1.Y - slope * coorIdx1.X;

                foreach (int i in indices)
                {
                    // set equal index to changed beam-values
                    if (i == idx1 || i == idx2) continue;

                    // at 0 to 2 pi direction there needs to be special handling - x changes from positiv to negative dramatically
                    if (intercept < 0 && Math.Sign(coorIdx1.X) != Math.Sign(coorIdx2.X))
                    {
                        changedBeams[i].Radius = 0;
                    }
                    else
                    {
                        //calculate slope and intercept from beam
                        double beamSlope = Math.Sin(m_beamAngles[i]) / Math.Cos(m_beamAngles[i]);
                        double beamIntercept = m_beamOffsets[i].Y - beamSlope * m_beamOffsets[i].X;

                        // calculate x and y-coordinate as intersection of both equations
                        double x = (intercept - beamIntercept) / (beamSlope - slope);
                        double y = slope * x + intercept;

                        // The result is rounded and cast to ushort; RestrictBeamRadius then limits
                        // it to the allowed range.
                        changedBeams[i].Radius = (ushort)Math.Round(Math.Sqrt(Math.Pow(x - m_beamOffsets[i].X, 2d) + Math.Pow(y - m_beamOffsets[i].Y, 2d)));
                    }

                    // add minimum and maximum restriction by beam profile
                    RestrictBeamRadius(i, changedBeams);

                    // update crc an set changed flag
                    changedBeams[i].SetState(BeamStates.Modified, false);
                    changedBeams[i].Changed = true;
                    changedBeams[i].CalcCrc(i);
                    changedBeams[i].SortedAngle = CalculateSortedAngleForPoint(Convert2XY(i, changedBeams[i].Radius));
                }
            }
        }
        #endregion Beam access functions

        /// <summary>Calculate x,y for both minimum and maximum detection area and send them to the owner</summary>
        public void VPSettingsChanged(ITransformVP transformVP, AxisLimits axisLimit)
        {
            // calculate the area based in the measurement values
            PointD p1;

            // for the sight area
            {
                // Square corners at plus and minus MaxBeamRadius; after the transform they give
                // the rectangle of the circle that FillEllipse draws.
                PointD pSP1 = new PointD(-(float)m_fieldAccessProfile.MaxBeamRadius, (float)m_fieldAccessProfile.MaxBeamRadius);
                PointD pSP2 = new PointD((float)m_fieldAccessProfile.MaxBeamRadius, -(float)m_fieldAccessProfile.MaxBeamRadius);

                Point p1Conv, p2Conv;

                // switch use p1/p2 relative to orientation of the device
                if (transformVP.Orientation == eDeviceOrientation.Up
                    || transformVP.Orientation == eDeviceOrientation.Down
                    || transformVP.Orientation == eDeviceOrientation.Left
                    || transformVP.Orientation == eDeviceOrientation.Right)
                {
                    p1Conv = transformVP.TransformE2VP(pSP1).ToPoint();
                    p2Conv = transformVP.TransformE2VP(pSP2).ToPoint();
                }
                else
                {
                    p1Conv = transformVP.TransformGeneralE2VP(pSP1).ToPoint();
                    p2Conv = transformVP.TransformGeneralE2VP(pSP2).ToPoint();
                }

                // Min and max are taken because the transform can flip the axes, which swaps which
                // corner is top-left.
                m_rcSightArea.X         = Math.Min(p1Conv.X, p2Conv.X);
                m_rcSightArea.Y         = Math.Min(p1Conv.Y, p2Conv.Y);
                m_rcSightArea.Width     = Math.Max(p1Conv.X, p2Conv.X) - m_rcSightArea.X;
                m_rcSightArea.Height    = Math.Max(p1Conv.Y, p2Conv.Y) - m_rcSightArea.Y;
            }

            // for the min area
            {
                PointD pMP1 = new PointD(-(float)m_fieldAccessProfile.MinBeamRadius, (float)m_fieldAccessProfile.MinBeamRadius);
                PointD pMP2 = new PointD((float)m_fieldAccessProfile.MinBeamRadius,  -(float)m_fieldAccessProfile.MinBeamRadius);

                Point p1Conv, p2Conv;

                // switch use p1/p2 relative to orientation of the device
                if (transformVP.Orientation == eDeviceOrientation.Up
                    || transformVP.Orientation == eDeviceOrientation.Down
                    || transformVP.Orientation == eDeviceOrientation.Left
                    || transformVP.Orientation == eDeviceOrientation.Right)
                {
                    p1Conv = transformVP.TransformE2VP(pMP1).ToPoint();
                    p2Conv = transformVP.TransformE2VP(pMP2).ToPoint();
                }
                else
                {
                    p1Conv = transformVP.TransformGeneralE2VP(pMP1).ToPoint();
                    p2Conv = transformVP.TransformGeneralE2VP(pMP2).ToPoint();
                }

                m_rcMinArea.X           = Math.Min(p1Conv.X, p2Conv.X);
                m_rcMinArea.Y           = Math.Min(p1Conv.Y, p2Conv.Y);
                m_rcMinArea.Width       = Math.Max(p1Conv.X, p2Conv.X) - m_rcMinArea.X;
                m_rcMinArea.Height      = Math.Max(p1Conv.Y, p2Conv.Y) - m_rcMinArea.Y;
            }
 
            // for the non-sight area
            if( m_ptsNonSightArea == null )
            {
                m_ptsNonSightArea   = new Point[4];
            }
            p1 = m_fieldAccessProfile.FieldsStartPoint;      // position 0
            // The polygon is closed by repeating the start point as its last point.
            m_ptsNonSightArea[0] = m_ptsNonSightArea[3]    = transformVP.TransformE2VP( p1 ).ToPoint();

            // 180 degrees
            p1 = CalcBeamXFromY( 0, -m_fieldAccessProfile.MaxBeamRadius );
            m_ptsNonSightArea[1] = transformVP.TransformE2VP( p1 ).ToPoint();

            // 180 / 270 degrees
            p1 = CalcBeamXFromY( m_beamAngles.Length - 1, -m_fieldAccessProfile.MaxBeamRadius );
            m_ptsNonSightArea[2] = transformVP.TransformE2VP( p1 ).ToPoint();
        }

        /// <summary>Draw the beamarea & the private angled line</summary>
        public void DrawBeamArea(Graphics g, ColorTable colorTable)
        {
            //// beam part area
            using (SolidBrush sb = new SolidBrush(colorTable.GetColor("BeamArea")))
            {
                // The order matters: the minimum area is drawn over the sight area and the blind
                // area is drawn last with the background colour.
                g.FillEllipse(sb, m_rcSightArea);
            }

            //// reduced detection min area
            using (SolidBrush sb = new SolidBrush(colorTable.GetColor("ReducedDetectionMinArea")))
            {
                g.FillEllipse(sb, m_rcMinArea);
            }

            // Beams Not In Area
            DrawNonSightArea(g, colorTable.GetColor("CanvasBack"));
        }

        /// <summary>Draw the not sight area polygon</summary>
        private void DrawNonSightArea(Graphics g, Color canvasBackColor)
        {
            if (m_ptsNonSightArea != null)
            {
                using (SolidBrush sb = new SolidBrush(canvasBackColor))
                {
                    g.FillPolygon(sb, m_ptsNonSightArea);
                }
            }
        }

        #region calculation methods

        /// <summary>Calc the x-point at y with the index. Ignore special handling at x180,0,-x180,180</summary>
        public PointD CalcBeamXFromY( int index, double y, double defX )
        {
            // Exact comparisons catch only angles that are exactly pi/2, 0 or pi; these have no
            // usable tangent for this formula.
            if( m_beamAngles[index] == Math.PI / 2 )
            {
                return new PointD( 0, y );
            }

            if( ( m_beamAngles[index] == 0.0 )
            ||  ( m_beamAngles[index] == Math.PI ) )
            {
                return new PointD( defX, 0 );
            }

            return CalcBeamXFromY( index, y );
        }

        /// <summary>Calc the x-point at y with the index.</summary>
        private PointD CalcBeamXFromY( int index, double y )
        {
            PointD p    = new PointD( 0, y - m_beamOffsets[index].Y );
            double tan  = Math.Tan( m_beamAngles[index] );
            
            // A zero tangent leaves x at 0 relative to the beam origin.
            if( tan != 0d )
            {
                p.X = p.Y / tan;
            }

            p.Y += m_beamOffsets[index].Y;
            p.X += m_beamOffsets[index].X;

            return p;
        }

        /// <summary>Calc the y-point at x with the index.. Ignore special handling at x180,0,-x180,180</summary>
        public PointD CalcBeamYFromX( int index, double x, double defY )
        {
            // For a horizontal beam y is returned as 0 and the beam offset is not added.
            if( ( m_beamAngles[index] == 0.0 ) || ( m_beamAngles[index] == Math.PI ) )
            {
                return new PointD( x, 0.0 );
            }
            if( m_beamAngles[index] == Math.PI / 2 )
            {
                return new PointD( 0, defY );
            }

            return CalcBeamYFromX( index, x );
        }

        /// <summary>Calc the y-point at x with the index.</summary>
        private PointD CalcBeamYFromX( int index, double x )
        {
            PointD p    = new PointD( x - m_beamOffsets[index].X, 0 );
            double tan  = Math.Tan( m_beamAngles[index] );

            p.Y = p.X * tan;
            p.Y = p.Y + m_beamOffsets[index].Y;
            p.X = p.X + m_beamOffsets[index].X;
            return p;
        }

        /// <summary>Calc the x-point with the given tangent on the x or y-axis.</summary>
        public PointD CalcXYForX( ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI)
        {
            if (transformVP.MountingOrientation == eMountingOrientation.Standard)
            {
                switch(transformVP.Orientation )
                {
                    case eDeviceOrientation.Rotated0:
                        pSI = CalcSingleXYForX( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated270:
                        pSI = CalcSingleXYForY( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated180: // invers
                        pSI = CalcSingleXYForX( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated90:
                        pSI = CalcSingleXYForY( tanAngle, -limitVal, pSI );
                        break;
                }
            }
            else // Mirrored
            {
                switch(transformVP.Orientation )
                {
                    case eDeviceOrientation.Rotated0:
                        pSI = CalcSingleXYForY( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated270:
                        pSI = CalcSingleXYForX( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated180: // invers
                        pSI = CalcSingleXYForY( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated90:
                        pSI = CalcSingleXYForX( tanAngle, -limitVal, pSI );
                        break;
                }
            }

            return pSI;
        }

        /// <summary>Calc the y-point with the given tangent on the x or y-axis.</summary>
        public PointD CalcXYForY(ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI)
        {
            if (transformVP.MountingOrientation == eMountingOrientation.Standard)
            {
                switch(transformVP.Orientation)
                {
                    case eDeviceOrientation.Rotated0:
                        pSI = CalcSingleXYForY( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated270:
                        pSI = CalcSingleXYForX( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated180: // invers
                        pSI = CalcSingleXYForY( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated90:
                        pSI = CalcSingleXYForX( tanAngle,  limitVal, pSI );
                        break;
                }
            }
            else // Mirrored
            {
                switch(transformVP.Orientation)
                {
                    case eDeviceOrientation.Rotated0:
                        pSI = CalcSingleXYForX( tanAngle,  limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated270:
                        pSI = CalcSingleXYForY( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated180: // invers
                        pSI = CalcSingleXYForX( tanAngle, -limitVal, pSI );
                        break;

                    case eDeviceOrientation.Rotated90:
                        pSI = CalcSingleXYForY( tanAngle,  limitVal, pSI );
                        break;
                }
            }

            return pSI;
        }

        /// <summary>Calc the x-point for the single given tangent.</summary>
        public PointD CalcSingleXYForX( double tanAngle, double limitVal, PointD pSI )
        {
            // Intersection of y = tanAngle x with the line x + y = limitVal * sqrt(2); for example
            // tan 1 and limit 1 give x = y = 0.707.
            double div      = tanAngle + 1;
            double xyLimit  = limitVal * Math.Sqrt( 2 );

            // tan -1 is parallel to that line, so the point on the y axis is used.
            if( div == 0 )
            {
                pSI.X   = 0;
                pSI.Y   = xyLimit;
            }
            else
            {
                pSI.X   = xyLimit / div;
                pSI.Y   = -pSI.X + xyLimit;
            }

            return pSI;
        }

        /// <summary>Calc the y-point for the single given tangent.</summary>
        public PointD CalcSingleXYForY( double tanAngle, double limitVal, PointD pSI )
        {
            // Intersection with the line y = x + limitVal * sqrt(2); tan 1 is parallel and falls
            // back to the x axis point.
            double div      = tanAngle - 1;
            double xyLimit  = limitVal * Math.Sqrt( 2 );

            if( div == 0 )
            {
                pSI.X   = xyLimit;
                pSI.Y   = 0;
            }
            else
            {
                pSI.X   = xyLimit / div;
                pSI.Y   = pSI.X + xyLimit;
            }

            return pSI;
        }

        /// <summary>calculate sorted angle in Telnelin sorting for a beam with point p</summary>
        public double CalculateSortedAngleForPoint(PointD p)
        {
            // start angle is taken from the device
            double diffX = p.X - m_fieldAccessProfile.FieldsStartPoint.X;

            // calculate angle counter clockwise
            return PolarPointTelnelin.Convert2TelnelinAngle(Math.Atan2(p.Y - m_fieldAccessProfile.FieldsStartPoint.Y, diffX));
        }

        /// <summary>
        /// Sorting indices based on the angle in reference to the device starting point
        /// Sorting based on double values inaccurate calculated like 179.999999°
        /// </summary>
        public void CalculateSortIndices(FieldBeams fieldBeams)
        {
            // Beams that are changed or have a radius; their highest index decides the order in
            // which zero and non-zero beams are placed.
            int[] indicesArray = fieldBeams.Beams.Where(x => x.Changed || x.Radius != 0).Select(x => x.GetIndex()).ToArray();
            // get indices of beams that may end at different sortIndices than their beam indices and are not considered as a special beam - doubled
            // indices will calculated based on their angle in sorting direction. Later they will be arranged to contigend indices
            int[] indicesOfUnsortedBeams = fieldBeams.Beams.Where(x => x.Radius >= m_beamClosestIntersection[x.GetIndex()] || x.GetIndex() != x.SortedIndex).Select(x => x.GetIndex()).ToArray();

            if(indicesOfUnsortedBeams == null || indicesOfUnsortedBeams.Length == 0)
            {
                return;
            }

            int firstUnsortedIndex = indicesOfUnsortedBeams.Min();
            int lastUnsortedIndex = indicesOfUnsortedBeams.Max();


            Dictionary<int, double> dictSortedAnglesRadius = new Dictionary<int, double>();
            Dictionary<int, double> dictSortedAnglesRadius0 = new Dictionary<int, double>();
            // Every beam between the first and last unsorted index gets a new sort index,
            // including beams that need none, so the indices stay contiguous.
            for (int j = firstUnsortedIndex; j <= lastUnsortedIndex; j++)
            {
                if (fieldBeams[j].Radius != 0)
                {
                    dictSortedAnglesRadius.Add(j, fieldBeams[j].SortedAngle);
                }
                else
                {
                    dictSortedAnglesRadius0.Add(j, fieldBeams[j].SortedAngle);
                }
            }

            // order angle dictionaries by their angles counter clockwise. 180° device will be the smallest value getting the smallest sortindex
            Dictionary<int, double> dictRadius = dictSortedAnglesRadius.OrderBy(x => x.Value).ToDictionary(x => x.Key, y => y.Value);
            Dictionary<int, double> dictRadius0 = dictSortedAnglesRadius0.OrderBy(x => x.Value).ToDictionary(x => x.Key, y => y.Value);

            int currentIndex = firstUnsortedIndex;
            // If used beams lie beyond the unsorted range, the zero radius beams come first;
            // otherwise they come after the measured beams.
            if (indicesArray != null && indicesArray.Length != 0 && indicesArray.Max() > lastUnsortedIndex) // hack - for case that multiple areas are set and the 180 and 270° side are not fully overlapped (RSL210 with two areas with one calibration front area)
            {
                foreach (KeyValuePair<int, double> entry in dictRadius0)
                {
                    fieldBeams[entry.Key].SortedIndex = currentIndex;
                    currentIndex++;
                }
                foreach (KeyValuePair<int, double> entry in dictRadius)
                {
                    fieldBeams[entry.Key].SortedIndex = currentIndex;
                    currentIndex++;
                }
            } 
            else
            {
                foreach (KeyValuePair<int, double> entry in dictRadius)
                {
                    fieldBeams[entry.Key].SortedIndex = currentIndex;
                    currentIndex++;
                }
                foreach (KeyValuePair<int, double> entry in dictRadius0)
                {
                    fieldBeams[entry.Key].SortedIndex = currentIndex;
                    currentIndex++;
                }
            }
        }

        /// <summary>rotate a point around another point by an angle</summary>
        private PointD RotatePoint(PointD point, PointD centerPoint, double angle)
        {
            // angle is in degrees; positive values turn counter clockwise around centerPoint.
            double angleInRadians = ConvertAngle.Deg2Rad(angle);
            double cosTheta = Math.Cos(angleInRadians);
            double sinTheta = Math.Sin(angleInRadians);
            return new PointD(
                (point.X - centerPoint.X) * cosTheta - (point.Y - centerPoint.Y) * sinTheta + centerPoint.X,
                (point.X - centerPoint.X) * sinTheta + (point.Y - centerPoint.Y) * cosTheta + centerPoint.Y);
        }

        /// <summary>Find the closest index to a changed beam but with radius unequal to 0</summary>
        public void FindClosestBeamIndices(int beamIndex, FieldBeams fieldBeams, ref int indexPlus, ref int indexMinus)
        {
            // when beam index is not in problematic area search will return never working indices and leads to program crash
            if (m_firstInOverlap < 0 || beamIndex < m_firstInOverlap - 1 || beamIndex > m_lastInOverlap + 1)
            {
                indexPlus = beamIndex;
                indexMinus = beamIndex;
                return;
            }

            // get cartesian coordinates for selected changed beam
            PointD pointMindedOne = Convert2XY(beamIndex, fieldBeams[beamIndex].Radius);

            // use line intersection as fix point for feature slope
            PointD fixPoint = CalculateLinesIntersection(beamIndex, beamIndex - 1);

            // rotate beam p1 by 0.1° to check for closest beam to 180 degree
            PointD rotatedPoint = RotatePoint(pointMindedOne, fixPoint, 0.1);
            BeamValue beamValue = new BeamValue();
            // The result of MapPoint2Beam is ignored; an index outside the layer limits is already
            // clamped.
            MapPoint2Beam(rotatedPoint, ref beamValue);
            indexPlus = beamValue.Index;

            // line intersection as fix point for mapping next iteration
            fixPoint = CalculateLinesIntersection(beamIndex, beamIndex + 1);

            // rotate beam p1 by -0.1° to check for closest beam to 360 degree
            rotatedPoint = RotatePoint(pointMindedOne, fixPoint, -0.1);
            beamValue = new BeamValue();
            MapPoint2Beam(rotatedPoint, ref beamValue);
            indexMinus = beamValue.Index;
        }

        /// <summary>
        /// For each beam, the shortest radius at which its full length line crosses any beam of the
        /// other half; MaxBeamRadius where it crosses none.
        /// </summary>
        private ushort[] CalcMaxRadiusForIntersect()
        {
            ushort maxRadius = m_fieldAccessProfile.MaxBeamRadius;
            FieldBeam tempFieldBeam;
            
            ushort[] resultArray = Enumerable.Repeat(maxRadius, m_fieldAccessProfile.BeamCount).ToArray();

            for (int i = 0; i < (resultArray.Length / 2); i++)
            {
                double x = m_beamOffsets[i].X + maxRadius * Math.Cos(m_beamAngles[i]);
                double y = m_beamOffsets[i].Y + maxRadius * Math.Sin(m_beamAngles[i]);

                Segment tempSegment = new Segment(i.ToString(), m_beamOffsets[i], new PointD { X = x, Y = y });
                // Only first-half against second-half pairs are checked; beams of the same half
                // are treated as not crossing.
                for (int j = resultArray.Length / 2; j < resultArray.Length; j++)
                {
                    double x180 = m_beamOffsets[j].X + maxRadius * Math.Cos(m_beamAngles[j]);
                    double y180 = m_beamOffsets[j].Y + maxRadius * Math.Sin(m_beamAngles[j]);

                    Segment tempSegment180 = new Segment(j.ToString(), m_beamOffsets[j], new PointD { X = x180, Y = y180 });
                    var intersects = tempSegment.Intersection(tempSegment180);
                    if (intersects != null && intersects.Count > 0)
                    {
                        foreach (var intersect in intersects)
                        {
                            tempFieldBeam = new FieldBeam();
                            // Only the first intersection point is used for each pair, even inside
                            // the loop over all points.
                            tempFieldBeam.CalcRadiusFromXY(intersects[0], m_beamOffsets[i]);
                            if (resultArray[i] > tempFieldBeam.Radius)
                            {
                                resultArray[i] = tempFieldBeam.Radius;
                            }

                            tempFieldBeam = new FieldBeam();
                            tempFieldBeam.CalcRadiusFromXY(intersects[0], m_beamOffsets[j]);
                            if (resultArray[j] > tempFieldBeam.Radius)
                            {
                                resultArray[j] = tempFieldBeam.Radius;
                            }
                        }
                    }
                }
            }

            return resultArray;
        }

        public void RestrictBeamRadius(int beamIndex, FieldBeams fieldBeams)
        {
            ushort radius = fieldBeams[beamIndex].Radius;
            // The limits come from the FieldBeams collection, not from the profile.
            RestrictBeamRadius(beamIndex, ref radius, fieldBeams.MinRadius, fieldBeams.MaxRadius);
            fieldBeams[beamIndex].Radius = radius;
        }

        /// <summary>
        /// restrict the beam radius based on the given minimum and maximum radius
        /// </summary> 
        public void RestrictBeamRadius(int beamIndex, ref ushort radius, ushort minRadius, ushort maxRadius)
        {
            PointD pBeamIdx = Convert2XY(beamIndex, radius);
            Segment beamLine = new Segment("", m_beamOffsets[beamIndex], pBeamIdx);

            // calculate min intersection point if minRadius isn't only origin
            if (minRadius != 0)
            {
                // calculate intersection point between the beam and the minimum radius
                Circle minCircle = new Circle("min", m_beamOffsets[beamIndex], minRadius);

                // calculate possible intersects of the beam with the minimum circle
                var minIntersection = minCircle.Intersection(beamLine);

                // if there is no minIntersection => calc the intersection of the beam up to the maximum radius
                if (minIntersection == null || minIntersection.Count == 0)
                {
                    PointD maxPoint = Convert2XY(beamIndex, maxRadius);
                    Segment maxBeamLine = new Segment("", m_beamOffsets[beamIndex], maxPoint);
                    var maxIntersection = minCircle.Intersection(maxBeamLine);
                    if (maxIntersection != null && maxIntersection.Count > 0)
                    {
                        // calculate radius to maximum intersection point
                        PointD maxIntersectionPt = maxIntersection[0];

                        ushort intersectionRadius = (ushort)Math.Round(Math.Sqrt(Math.Pow(maxIntersectionPt.Y - m_beamOffsets[beamIndex].Y, 2) +
                            Math.Pow(maxIntersectionPt.X - m_beamOffsets[beamIndex].X, 2)));

                        radius = intersectionRadius;
                    }
                }
            }

            // calculate possible intersects of the beam with the maximum circle
            Circle maxCircle = new Circle("max", m_beamOffsets[beamIndex], maxRadius);
            // beamLine was built from the original radius, so a radius changed by the minimum
            // check is not checked again here.
            var maxIntersects = maxCircle.Intersection(beamLine);


            // A crossing with the maximum circle means the beam reaches past it and is shortened
            // to the crossing.
            if (maxIntersects != null && maxIntersects.Count > 0)
            {
                // calculate radius to maximum intersection point
                PointD maxIntersectionPt = maxIntersects[0];

                ushort intersectionRadius = (ushort)Math.Round(Math.Sqrt(Math.Pow(maxIntersectionPt.Y - m_beamOffsets[beamIndex].Y, 2) +
                    Math.Pow(maxIntersectionPt.X - m_beamOffsets[beamIndex].X, 2)));
                radius = intersectionRadius;
            }
        }

        /// <summary>
        /// calculate the sorted indices of the beams for the given radius
        /// </summary>
        public void CalculateSortedIndexesForRadius(ref int[] sortedIndecie, ushort radius)
        {
            for (int i = 0; i < sortedIndecie.Length; i++)
            {
                sortedIndecie[i] = i;
            }

            // level is the first beam in the first half whose crossing radius this radius reaches;
            // with none it is Length / 2.
            int level = 0;
            for (; level < (m_beamClosestIntersection.Length / 2); level++)
            {
                if (radius >= m_beamClosestIntersection[level])
                {
                    break;
                }
            }

            int half = sortedIndecie.Length / 2;
            // From level on the two halves are interleaved: the first-half beam j gets odd sort
            // slots and the second-half beam j even slots.
            for (int j = 0; j < half - level; j++)
            {
                sortedIndecie[half + j] = level + 2 * j;
                sortedIndecie[level + j] = level + 2 * j + 1;
            }
        }

        /// <summary>
        /// calculate the beam level (0 not not level, 3 max Radius) for a given radius
        /// </summary>
        public ushort RadiusLevel(int radius)
        {
            int i = 0;
            for (; i < (m_beamClosestIntersection.Length / 2); i++)
            {
                if (radius >= m_beamClosestIntersection[i])
                {
                    break;
                }
            }
            // A radius reaching beam 0's crossing gives the highest level, Length / 2; reaching
            // none gives 0.
            return (ushort)((m_beamClosestIntersection.Length / 2) - i);
        }

        /// <summary>
        /// value of radius for a levelradius inverts <see cref="RadiusLevel(int)"/>
        /// </summary>
        public ushort RadiusValue(int radiusLevel)
        {
            radiusLevel = radiusLevel < 0 ? 0 : radiusLevel;
            // Inverse of RadiusLevel; a level above Length / 2 gives a negative index.
            return m_beamClosestIntersection[(m_beamClosestIntersection.Length / 2) - radiusLevel];
        }

        /// <summary>
        /// every radius should only have an intersection with the next to beam index 0 and 360
        /// </summary>
        public bool HasIntersection(int beamIndex)
        {
            // Beam 0 never counts as crossing.
            return beamIndex > 0 && m_beamClosestIntersection[beamIndex] < m_beamClosestIntersection.Max();
        }

        public ushort LowestIntersectionLevel(int beamIndex)
        {
            // The distance of the beam from the middle index, plus 1 for beams in the second half.
            return (ushort)(Math.Abs(m_beamClosestIntersection.Length / 2 - beamIndex) +
                   (beamIndex / (m_beamClosestIntersection.Length / 2)));
        }

        private PointD CalculateLinesIntersection(int index1, int index2)
        {
            double slope1 = Math.Tan(m_beamAngles[index1]);
            double slope2 = Math.Tan(m_beamAngles[index2]);
            PointD offsetP1 = m_beamOffsets[index1];
            PointD offsetP2 = m_beamOffsets[index2];

            // y = mx + c -> slope = m, intercept = c
            double i1 = offsetP1.Y - slope1 * offsetP1.X;
            double i2 = offsetP2.Y - slope2 * offsetP2.X;

            // The y values of the two lines at their own origins are averaged, and x is taken from
            // the first line; this is an approximation, not the exact crossing.
            double y = (slope1 * offsetP1.X + i1 + slope2 * offsetP2.X + i2) / 2;
            return new PointD((y - i1) / slope1, y);
        }

        #endregion calculation methods
    }
}
