/*
 * Builds the reference contour from the field's beam data. Each run of consecutive active beams,
 * taken in sorted beam order, becomes one polyline in SI coordinates. LoadObjects builds these
 * lines and allocates matching pixel arrays, Refresh fills the pixel arrays from the current
 * transform, and the draw methods then fill or stroke them. Refresh must run after each load,
 * because the new pixel arrays hold default points until then.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class RefContour
    {
        /// <summary>
        /// One open polyline per run of active beams, matched to m_polyLinesVP index by index.
        /// </summary>
        List<PolyLineD> m_polyLinesSI;
        Point[][] m_polyLinesVP;
        FieldAccessProfile m_fieldAccessProfile;

        public RefContour(FieldAccessProfile fieldAccessProfile)
        {
            m_fieldAccessProfile = fieldAccessProfile;
            m_polyLinesSI = new List<PolyLineD>(5);
        }

        public void LoadObjects(IBeamMapping beamLayer, FieldBeams beamData)
        {
            m_polyLinesSI.Clear();

            PolyLineD polyLine = null;

            // Without a beam layer or beam data the SI list stays empty, the pixel arrays are
            // dropped, and nothing is drawn.
            if (beamLayer == null || beamData == null)
            {
                m_polyLinesVP = null;
                return;
            }

            for (int i = 0; i < beamData.Length; i++)
            {
                int index = beamData.GetIndexBySortedIndex(i);
                int indexBefore = beamData.GetIndexBySortedIndex(i - 1);
                if (beamData[index].CheckState(BeamStates.Active))
                {
                    // A run begins at an active beam whose predecessor is inactive, or at beam
                    // index 0.
                    if ((index > 0 && !beamData[indexBefore].CheckState(BeamStates.Active)) || index == 0)
                    {
                        polyLine = new PolyLineD(100);
                        // A run that starts past index 0 opens at the beam's own radius point; a
                        // run at index 0 opens at PointD.Empty.
                        if (index > 0)
                        {
                            polyLine.Add(beamLayer.Convert2XY(index, beamData[index].Radius));
                        }
                        else
                        {
                            polyLine.Add(PointD.Empty);
                        }
                    }

                    // Each active beam adds a point pushed outward by the profile's gap, so a
                    // radius of 500 with a gap of 20 is plotted at 520.
                    ushort length = beamData[index].Radius;
                    length += m_fieldAccessProfile.RefContGap;

                    if (polyLine != null)
                    {
                        polyLine.Add(
                            beamLayer.Convert2XY(
                                index,
                                length
                            )
                        );
                    }
                }
                else
                {
                    // An inactive beam closes the open run with the previous beam's radius point;
                    // for active beams 2 and 3 followed by inactive beam 4, the line holds the
                    // radius point of 2, the gap points of 2 and 3, and the radius point of 3.
                    if (index > 0 && polyLine != null)
                    {
                        polyLine.Add(
                            beamLayer.Convert2XY(
                                indexBefore,
                                beamData[indexBefore].Radius
                            )
                        );
                        m_polyLinesSI.Add(polyLine);
                        polyLine = null;
                    }
                }
            }

            // Finish last contour
            if (polyLine != null)
            {
                // A run still open after the last beam is closed at PointD.Empty.
                polyLine.Add(PointD.Empty);
                m_polyLinesSI.Add(polyLine);
                polyLine = null;
            }

            CreatePolyLineVP();
        }

        /// <summary>
        /// Only sizes one pixel array per SI polyline; the coordinates are written later by
        /// Refresh.
        /// </summary>
        public void CreatePolyLineVP()
        {
            if (m_polyLinesSI.Count <= 0)
            {
                m_polyLinesVP = null;
                return;
            }

            m_polyLinesVP = new Point[m_polyLinesSI.Count][];

            PolyLineD polyLineSI = null;

            for (int i = 0; i < m_polyLinesVP.Length && i < m_polyLinesSI.Count; i++)
            {
                polyLineSI = m_polyLinesSI[i];
                m_polyLinesVP[i] = new Point[polyLineSI.Count];
            }
        }

        public void Refresh(ITransformVP transformVP)
        {
            // Does nothing when no lines were loaded or no pixel arrays were allocated.
            if (m_polyLinesSI.Count <= 0 || m_polyLinesVP == null)
            {
                return;
            }

            PolyLineD polyLineSI = null;
            Point[] polyLineVP = null;

            for (int i = 0; i < m_polyLinesSI.Count && i < m_polyLinesVP.Length; i++)
            {
                polyLineSI = m_polyLinesSI[i];
                polyLineVP = m_polyLinesVP[i];
                if(polyLineVP != null)
                {
                    for (int j = 0; j < polyLineVP.Length && j < polyLineSI.Count; j++)
                    {
                        polyLineVP[j] = transformVP.TransformE2VP(polyLineSI[j]).ToPoint();
                    }
                }
            }
        }

        /// <summary>
        /// Copies each polyline into an array one longer whose last entry is pTZ, so the filled
        /// polygon closes through that point instead of straight back to the line's start.
        /// </summary>
        public void DrawActiveArea(Graphics g, Color color, Point pTZ)
        {
            if (m_polyLinesVP == null)
            {
                return;
            }

            Point[] polyLineVP = null;

            using (SolidBrush brush = new SolidBrush(color))
            {
                for (int i = 0; i < m_polyLinesVP.Length; i++)
                {
                    polyLineVP = m_polyLinesVP[i];

                    if(polyLineVP != null)
                    {
                        Point[] noBubblePolyLineVP = new Point[polyLineVP.Length + 1];
                        polyLineVP.CopyTo(noBubblePolyLineVP, 0);
                        noBubblePolyLineVP[noBubblePolyLineVP.Length - 1] = pTZ;

                        g.FillPolygon(
                            brush,
                            noBubblePolyLineVP
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Lines are stroked open, without the closing point that DrawActiveArea adds.
        /// </summary>
        public void DrawActiveLine(Graphics g, Color color)
        {
            if (m_polyLinesVP == null)
            {
                return;
            }

            using (Pen pen = new Pen(color, 2))
            {
                pen.LineJoin = LineJoin.Bevel;

                Point[] polyLineVP = null;
                for (int i = 0; i < m_polyLinesVP.Length; i++)
                {
                    polyLineVP = m_polyLinesVP[i];

                    if (polyLineVP != null)
                    {
                        g.DrawLines(
                            pen,
                            polyLineVP
                        );
                    }
                }
            }
        }
    }
}
