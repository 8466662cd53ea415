/*
 * Turns measured distance samples into a contour for the canvas. Each sample's beam index and
 * distance is mapped to XY coordinates, the points are sorted by polar angle, and then they are
 * transformed into viewport pixels. Setting the measured values redoes all of this and asks the
 * canvas to refresh, while a viewport change only redoes the pixel conversion. The start and stop
 * indices are lazy: their getters compare the cached viewport offset, size and canvas size with
 * the current values and recompute the range of beams crossing the visible area only when one of
 * them has changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Telnelin.Geometric;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class MeasureContour : IMeasureContour
    {
        #region Private fields
        /// <summary>
        /// The canvas passed to the constructor serves both as the coordinate transform and as the
        /// refresh target.
        /// </summary>
        private ITransformVP m_transformVP;
        private IUpdateVP m_updateVP;
        private IBeamMapping m_beamLayer;

        private ushort m_startIndex;
        private ushort m_stopIndex;

        /// <summary>
        /// Samples in their input order; m_sortOrder maps each sorted point back to its sample.
        /// </summary>
        private DispMeaVal[] m_dispMeaValues;

        private PointD[] m_meaPointsSI;
        private Point[] m_meaPointsVP;
        /// <summary>
        /// Entry j holds the input index of the point at sorted position j.
        /// </summary>
        private int[] m_sortOrder;
        #endregion

        #region Private auxiliary fields
        /// <summary>
        /// Viewport state seen at the last range calculation; it starts empty, so the first index
        /// read recalculates unless the viewport reports exactly these empty values.
        /// </summary>
        private Point m_lastOffsetVP = Point.Empty;
        private Size m_lastVPSize = Size.Empty;
        private Size m_lastCanvasSize = Size.Empty;
        #endregion


        #region Public properties
        public ushort StartIndex
        {
            get
            {
                if (HasVPChanged())
                {
                    CalcDisplayRange();
                }

                return m_startIndex;
            }
        }

        public ushort StopIndex
        {
            get
            {
                if (HasVPChanged())
                {
                    CalcDisplayRange();
                }

                return m_stopIndex;
            }
        }

        public bool DisplayReflector
        {
            get;
            set;
        }

        public DispMeaVal[] DispMeaValues
        {
            get
            {
                return m_dispMeaValues;
            }

            set
            {
                m_dispMeaValues = value;

                // Points are rebuilt before the refresh, so the repaint shows the new contour.
                CalcPointsSI();

                m_updateVP.Refresh();
            }
        }

        public PointD[] PointsSI
        {
            get
            {
                return m_meaPointsSI;
            }
        }

        public Point[] PointsVP
        {
            get
            {
                return m_meaPointsVP;
            }
        }
        #endregion

        /// <summary>
        /// CalcPointsSI
        /// 
        /// Calculates the XY coordinates of the measured contour points in system of units
        /// </summary>
        public void CalcPointsSI()
        {
            // Null samples clear both point arrays, which makes Draw return without painting.
            if (m_dispMeaValues == null)
            {
                m_meaPointsSI = null;
                m_meaPointsVP = null;
                return;
            }

            // Alloc memory for the points
            m_meaPointsSI = new PointD[m_dispMeaValues.Length];
            // The pixel array is only allocated here; RefreshVPPoints fills it after sorting.
            m_meaPointsVP = new Point[m_dispMeaValues.Length];

            // Convert all points
            for (int i = 0; i < m_meaPointsSI.Length; i++)
            {
                // Convert2XY places the sample on its beam, given by the beam index, at the
                // measured distance.
                m_meaPointsSI[i] = m_beamLayer.Convert2XY(
                    m_dispMeaValues[i].Index,
                    m_dispMeaValues[i].Distance
                );
            }

            SortSIPoints();
            RefreshVPPoints();
        }

        /// <summary>
        /// Orders the SI points by ascending polar angle and records the permutation; for angles
        /// 0.5, 0.1 and 0.3 at inputs 0, 1 and 2, the sorted order is 1, 2, 0, so m_sortOrder
        /// becomes [1, 2, 0].
        /// </summary>
        private void SortSIPoints()
        {
            // Create dictionary where the corresponding angle with the index of the assigned point is located
            // This is possible because the IDs or PointIndexes are not in a fixed order
            Dictionary<int, double> dict = new Dictionary<int, double>();

            if (m_meaPointsSI != null)
            {
                for (int i = 0; i < m_meaPointsSI.Length; i++)
                {
                    PolarPointTelnelin polPtSI = new PolarPointTelnelin(m_meaPointsSI[i]);
                    dict.Add(i, polPtSI.Angle);
                }

                var sortByAngle =
                    from entry in dict orderby entry.Value ascending
                    select entry;

                Dictionary<int, double> dictSorted = sortByAngle.ToDictionary(x => x.Key, y => y.Value);

                PointD[] sortedPoints = new PointD[m_meaPointsSI.Length];
                m_sortOrder = new int[m_meaPointsSI.Length];
                int j = 0;
                foreach (var item in dictSorted)
                {
                    // Each point is cloned, so the sorted array shares no instances with the
                    // unsorted one.
                    sortedPoints[j] = (PointD)m_meaPointsSI[item.Key].Clone();
                    m_sortOrder[j] = item.Key;
                    j++;
                }

                m_meaPointsSI = sortedPoints;
            }
        }

        /// <summary>
        /// RefreshVPPoints
        /// 
        /// Updates the coordinates of the points in the drawing surface, based on current 
        /// SIP points and current transformation settings
        /// </summary>
        public void RefreshVPPoints()
        {
            if (m_meaPointsSI != null && m_meaPointsVP != null)
            {
                // Both limits are checked, so a length mismatch cannot index past either array.
                for (int i = 0; i < m_meaPointsSI.Length && i < m_meaPointsVP.Length; i++)
                {
                    // Pixel point i follows sorted SI point i, so the pixel points are also in
                    // angle order.
                    m_meaPointsVP[i] = m_transformVP.TransformE2VP(m_meaPointsSI[i]).ToPoint();
                }
            }
        }

        public MeasureContour(ICanvas canvas, IBeamMapping beamLayer)
        {
            m_transformVP = canvas;
            m_updateVP = canvas;
            
            m_beamLayer = beamLayer;

            // Until the first recalculation, the range covers every beam.
            ResetDisplayRange();
        }

        /// <summary>
        /// Reports a change when the offset, the viewport width or height, or the canvas size
        /// differs from the values cached by the last CalcDisplayRange.
        /// </summary>
        private bool HasVPChanged()
        {
            bool retval = false;

            if(m_lastOffsetVP != m_transformVP.OffsetVP)
            {
                retval = true;
            }

            if(m_lastVPSize.Width != m_transformVP.Width || m_lastVPSize.Height != m_transformVP.Height)
            {
                retval = true;
            }

            if(m_lastCanvasSize != m_transformVP.CanvasSize)
            {
                retval = true;
            }

            return retval;
        }

        private void ResetDisplayRange()
        {
            m_startIndex = 0;
            // With 360 beams the stop index is 359; the value is narrowed to ushort.
            m_stopIndex = (ushort)(m_beamLayer.BeamAngles.Length - 1);
        }

        /// <summary>
        /// CalcDisplayRange
        /// </summary>
        public void CalcDisplayRange()
        {
            // Caching first keeps HasVPChanged false on later reads until the viewport moves or
            // resizes again.
            m_lastOffsetVP = m_transformVP.OffsetVP;
            m_lastVPSize = new Size(m_transformVP.Width, m_transformVP.Height);
            m_lastCanvasSize = m_transformVP.CanvasSize;

            PointD ptOriginSI = PointD.Empty;

            // The visible rectangle's two corners in canvas pixels, converted below into SI
            // coordinates.
            Point ptMinVP = new Point(m_transformVP.OffsetVP.X, m_transformVP.OffsetVP.Y);
            Point ptMaxVP = new Point(ptMinVP.X + m_transformVP.Width, ptMinVP.Y + m_transformVP.Height);
            PointD ptMinSI = PointD.Empty;
            PointD ptMaxSI = PointD.Empty;

            m_transformVP.TransformCanvas2E((PointD)ptMinVP, ref ptMinSI);
            m_transformVP.TransformCanvas2E((PointD)ptMaxVP, ref ptMaxSI);

            // Minimum and maximum are taken because the transform can flip an axis, so either
            // corner may hold the smaller value.
            double minX = Math.Min(ptMinSI.X, ptMaxSI.X);
            double maxX = Math.Max(ptMinSI.X, ptMaxSI.X); 
            double minY = Math.Min(ptMinSI.Y, ptMaxSI.Y); 
            double maxY = Math.Max(ptMinSI.Y, ptMaxSI.Y); 

            // Every beam is a ray from the SI origin, so when that origin is inside the visible
            // rectangle, all beams cross the view.
            if(ptOriginSI.X >= minX && ptOriginSI.X <= maxX &&
               ptOriginSI.Y >= minY && ptOriginSI.Y <= maxY)
            {
                // It is mandatory to reset the range of display to the maximum, as it would otherwise not be
                // possible to expand the field in the way it is
                ResetDisplayRange();
                return;
            }

            double width = 0;
            double height = 0;

            double sinVal = 0.0;
            double cosVal = 0.0;

            bool[] beamState = new bool[m_beamLayer.BeamAngles.Length];

            // Beam i is treated as a ray from the origin at angle BeamAngles[i]; it is visible if
            // it meets one of the rectangle's edges on its own side of the origin.
            for (int i = 0; i < m_beamLayer.BeamAngles.Length; i++)
            {
                beamState[i] = false;
                double angle = m_beamLayer.BeamAngles[i];

                sinVal = Math.Sin(angle);
                cosVal = Math.Cos(angle);

                // A horizontal beam is visible if the rectangle spans y = 0 and reaches out in the
                // beam's x direction.
                if(sinVal == 0.0)
                {
                    if( maxY >= 0 && minY <= 0 &&
                        ((cosVal < 0 && minX < 0) || (cosVal > 0 && maxX > 0)) )
                    {
                        beamState[i] = true;
                    }
                }
                else if(cosVal == 0.0)
                {
                    // A vertical beam needs the rectangle to span x = 0 and reach out in the
                    // beam's y direction.
                    if(minX <= 0 && maxX >= 0 &&
                       ((sinVal > 0 && maxY > 0) || (sinVal < 0 && minY < 0)))
                    {
                        beamState[i] = true;
                    }
                }
                else
                {
                    // Other beams are tested as y = x·tan(angle) against the left and right edges,
                    // then as x = y/tan(angle) against the top and bottom edges; at 45 degrees
                    // with x from 1 to 3 and y from 2 to 5, the left edge gives y = 1 (outside)
                    // and the right edge gives y = 3 (inside), so the beam is visible.
                    if((cosVal < 0.0 && minX < 0.0) || (cosVal > 0.0 && minX >= 0.0))
                    {
                        height = (sinVal / cosVal) * minX;
                        if(height <= maxY && height >= minY)
                        {
                            beamState[i] = true;
                            // The first edge hit settles the beam, so the remaining edge tests are
                            // skipped.
                            continue;
                        }
                    }

                    if ((cosVal < 0.0 && maxX < 0.0) || (cosVal > 0.0 && maxX >= 0.0))
                    {
                        height = (sinVal / cosVal) * maxX;
                        if (height <= maxY && height >= minY)
                        {
                            beamState[i] = true;
                            continue;
                        }
                    }

                    if ((sinVal > 0.0 && maxY > 0.0) || (sinVal < 0.0 && maxY <= 0.0))
                    {
                        width = (cosVal / sinVal) * maxY;
                        if (width >= minX && width <= maxX)
                        {
                            beamState[i] = true;
                            continue;
                        }
                    }

                    if ((sinVal > 0.0 && minY > 0.0) || (sinVal < 0.0 && minY <= 0.0))
                    {
                        width = (cosVal / sinVal) * minY;
                        if (width >= minX && width <= maxX)
                        {
                            beamState[i] = true;
                            continue;
                        }
                    }                    
                }
            }

            // MaxValue marks that no visible beam has been found yet; the result spans the first
            // to the last visible beam, including any hidden beams between them.
            ushort startIndex = UInt16.MaxValue;
            ushort stopIndex = 0;

            for (ushort i = 0; i < beamState.Length; i++)
            {
                if (beamState[i])
                {
                    if (startIndex == UInt16.MaxValue)
                    {
                        startIndex = i;
                    }

                    stopIndex = i;
                }
            }

            // With no visible beam, both indices end up as 0.
            if(startIndex == UInt16.MaxValue)
            {
                startIndex = 0;
            }

            m_startIndex = startIndex;
            m_stopIndex = stopIndex;
        }

        /// <summary>
        /// Widens the caller's bounds to cover every SI point; a negative coordinate can only lower
        /// a minimum and a non-negative one only raise a maximum, so starting from zeros, the point
        /// (-3, 2) gives minX -3 and maxY 2.
        /// </summary>
        public void GetExtension(ref double minX, ref double maxX, ref double minY, ref double maxY)
        {
            if(m_meaPointsSI != null)
            {
                foreach (var p in m_meaPointsSI)
                {
                    if (p.X < 0)
                    {
                        minX = Math.Min(minX, p.X);
                    }
                    else
                    {
                        maxX = Math.Max(maxX, p.X);
                    }

                    if (p.Y < 0)
                    {
                        minY = Math.Min(minY, p.Y);
                    }
                    else
                    {
                        maxY = Math.Max(maxY, p.Y);
                    }
                }                
            }  
        }

        /// <summary>
        /// Only the pixel positions depend on the viewport; the SI points and their order stay
        /// unchanged.
        /// </summary>
        public void VPSettingsChanged(ITransformVP transformVP)
        {
            RefreshVPPoints();
        }

        public void Draw(Graphics g, ColorTable colorTable)
        {
            // A segment needs two points, so fewer samples or points draw nothing.
            if (m_dispMeaValues == null || m_dispMeaValues.Length < 2 || m_meaPointsVP == null || m_meaPointsVP.Length < 2)
            {
                return;
            }

            // Fetched once as the default colour, restored for segments with no mark and no
            // violation.
            Color mcColor = colorTable.GetColor("MeasureContour");

            using (Pen pen = new Pen(mcColor, 2))
            {
                pen.LineJoin = LineJoin.Bevel;

                // Segment i runs from point i-1 to point i and takes its colour from the sample
                // of point i.
                // Reflector marks take priority over protective-field violations, which take
                // priority over warning-field violations.
                for (int i = 1; i < m_meaPointsVP.Length; i++)
                {
                    DispMeaVal meaVal = m_dispMeaValues[m_sortOrder[i]];
                    if(meaVal.ReflectorMark && DisplayReflector)
                    {
                        pen.Color = colorTable.GetColor("ReflectorLine");
                        pen.Width = 4;
                    }                    
                    else if(meaVal.PfViolated || meaVal.PfRefConViolated)
                    {
                        pen.Color = colorTable.GetColor("MeasureContourPFViolation");
                        pen.Width = 2;
                    }
                    else if(meaVal.WfViolated || meaVal.Wf2Violated || 
                            meaVal.WfRefConViolated || meaVal.Wf2RefConViolated )
                    {
                        pen.Color = colorTable.GetColor("MeasureContourWFViolation");
                        pen.Width = 2;
                    }
                    else
                    {
                        pen.Color = mcColor;
                        pen.Width = 2;
                    }

                    // Values are looked up through the sort order of the points, so each colour
                    // matches its segment whatever order the input arrives in.
                    g.DrawLine(pen, m_meaPointsVP[i - 1], m_meaPointsVP[i]);
                }
            }
        }
    }

}
