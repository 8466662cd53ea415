/*
 * Lets the user draw a danger-zone polyline point by point in SI coordinates, or extend an
 * existing one from either end. The first left click starts a new polyline in the danger zone's
 * list. If the pointer is on an end mark of an existing polyline, that click adopts the polyline
 * instead. Mouse moves then drag a rubber-band point, which InsertUpdatePoint adds once and
 * afterwards updates; each further left click fixes that point and writes the zone. Setting
 * m_curIndex back to -1 after a click is what makes the next move add a fresh point. A right click
 * places the last point and ends editing, and Escape drops the rubber-band point through Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Geometric;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class DZMouseEditPolygon : HandleDZMouseAction
    {
        /// <summary>
        /// Polyline being edited; it is non-null exactly while a drawing session runs, which
        /// MouseMove uses to tell edit mode from hover mode.
        /// </summary>
        private PolyLineD m_curPolylineSI;
        /// <summary>
        /// Polyline under the pointer when the session started; together with m_iHitMark == 0 it
        /// makes InsertUpdatePoint prepend new points instead of appending them.
        /// </summary>
        private PolyLineD m_hitLineSI;

        /// <summary>
        /// Index of the rubber-band point inside m_curPolylineSI; -1, or any out-of-range value,
        /// means the next InsertUpdatePoint adds a new point.
        /// </summary>
        private int m_curIndex = -1;

        public DZMouseEditPolygon(IChangeHandler changeHandler)
            :base(changeHandler)
        {
            // MouseMove and KeyPress are already wired by the base constructor, so only clicks are
            // added here.
            m_canvasEvents.MouseClick += new MouseEventHandler(MouseClick);
        }


        /// <summary>
        /// Unlike the base rule, the cursor position is shown whatever the pointer is over.
        /// </summary>
        public override bool DisplayCursorPos
        {
            get { return true;  }
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            // While editing, the base hit test is skipped, so m_iHitMark keeps the end that was
            // picked when the session started.
            if (m_curPolylineSI != null)
            {   // already in edit mode

                Point curPoint = e.Location;
                PointD ptSI = m_transformVP.TransformVP2E((PointD)curPoint);
                InsertUpdatePoint(ptSI);

                // Update PolylineVP
                m_dangerZone.TransformSI2VP(m_transformVP);

                // Update canvas
                m_updateVP.Invalidate();
            }
            else
                base.MouseMove(sender, e);
        }

        public override void MouseClick(object sender, MouseEventArgs e)
        {
            Point curPoint = e.Location;
            PointD ptSI = m_transformVP.TransformVP2E((PointD)curPoint);

            if (e.Button == MouseButtons.Left)
            {   // left mouse button
                // A new session is refused once the zone holds DZMaxCount (20) polylines; clicks
                // inside a running session still pass.
                if (m_dangerZone.PolyLinesSI != null
                    && m_dangerZone.PolyLinesSI.Count >= DZMaxCount
                    && MouseState != Telnelin.FieldEditor.eMouseState.inProgress)
                    return;

                if (m_curPolylineSI == null)
                {   // start change (new picking or connection)
                    m_updateVP.Cursor = Cursors.Cross;
                    MouseState = Telnelin.FieldEditor.eMouseState.inProgress;

                    // hit test for end of existing polyline
                    m_hitLineSI = HitLineSI;
                    // && binds tighter than ||. A new polyline is started when nothing is hit,
                    // when a segment is hit (m_iHitMark is -1) or when an inner mark is hit; only
                    // the first or last mark of a hit line leads to extending it.
                    if (m_hitLineSI == null
                        || m_iHitMark != 0 && m_iHitMark != m_hitLineSI.Count - 1)
                    {   // new structure
                        if (m_dangerZone.PolyLinesSI == null)
                            m_dangerZone.PolyLinesSI = new List<PolyLineD>(5);

                        m_curPolylineSI = new PolyLineD(20);
                        m_dangerZone.PolyLinesSI.Add(m_curPolylineSI);

                        InsertUpdatePoint(ptSI);
                    }
                    else
                    {   // connect model to existing outline
                        // No point is added here; the first mouse move after this click inserts
                        // the new end point.
                        m_curPolylineSI = m_hitLineSI;
                    }
                }
                else
                {   // continue change
                    // Fixes the rubber-band point at the click position, or appends a point if
                    // m_curIndex is still -1 because the pointer has not moved since the last
                    // click.
                    InsertUpdatePoint(ptSI);
                    // Update PolylineVP
                    m_dangerZone.TransformSI2VP(m_transformVP);
                    m_dangerZone.Write();

                    // Update canvas
                    m_updateVP.Invalidate();

                    // Ends the session once the polyline holds DZMaxMarks (50) points.
                    if (m_curPolylineSI.Count >= DZMaxMarks)
                        FinishChange();
                }
                m_curIndex = -1;
            }
            else if (e.Button == MouseButtons.Right && MouseState == Telnelin.FieldEditor.eMouseState.inProgress)
            {   // right mouse button
                // Updates the rubber-band point, or adds one when m_curIndex is -1, before ending
                // the session; FinishChange then transforms and writes the zone.
                InsertUpdatePoint(ptSI);
                FinishChange();
            }
        }

        public override void DrawChangeLine(Graphics g)
        {
            // Only an end mark is highlighted, matching the rule in MouseClick that only ends can
            // be extended.
            PolyLine line = HitLineVP;

            if (line != null)
            {
                if (m_iHitMark == 0 || m_iHitMark == line.Count - 1)
                        DrawMark(g, line[m_iHitMark]);
            }
        }

        private void InsertUpdatePoint(PointD ptSI)
        {
            if (m_curPolylineSI == null)
                return;

            PointD prev = null;
            PointD prev2 = null;

            // Adding a point: when the hit end mark is index 0 the point is prepended, otherwise
            // it is appended. prev is the existing neighbour and prev2 the point beyond it.
            if (m_curIndex < 0 || m_curIndex >= m_curPolylineSI.Count)
            {   // append or insert point
                if (m_hitLineSI != null
                    && m_iHitMark == 0)
                {   // connection to existing outline
                    m_curIndex = 0;

                    prev = m_curPolylineSI[0];
                    if (m_curPolylineSI.Count > 1)
                        prev2 = m_curPolylineSI[1];
                }
                else
                {   // new outline
                    m_curIndex = m_curPolylineSI.Count;

                    if (m_curIndex > 0)
                        prev = m_curPolylineSI[m_curIndex-1];

                    if (m_curIndex > 1)
                        prev2 = m_curPolylineSI[m_curIndex-2];
                }

                if (prev != null)
                {
                    // ptSI is moved in place so that the new segment is at least
                    // DZMinSegmentLength long.
                    ForceMinSegmentLength(prev, ptSI);

                    if (prev2 != null)
                    {
                        // If the new point lands on the point two steps back (compared as Point
                        // values), it is not added and m_curIndex stays -1, so no segment is
                        // created that leads straight back onto that point.
                        if ( prev2.ToPoint().Equals(ptSI.ToPoint()) )
                        {
                            m_curIndex = -1;
                            return;
                        }
                    }
                }

                m_curPolylineSI.Insert(m_curIndex, ptSI);
            }
            else
            {   // update point
                // Updating: the neighbour checked for minimum length is point 1 when the
                // rubber-band point is the first point, otherwise the point before it.
                if (m_curIndex == 0 && m_curPolylineSI.Count > 1)
                    prev = m_curPolylineSI[1];
                else if (m_curIndex > 0)
                    prev = m_curPolylineSI[m_curIndex-1];

                if (prev != null)
                {
                    ForceMinSegmentLength(prev, ptSI);
                }

                m_curPolylineSI[m_curIndex] = ptSI;
            }
        }

        protected override void FinishChange()
        {
            // Clearing m_curPolylineSI returns MouseMove to hover mode; m_hitLineSI is left as it
            // is and replaced when the next session starts.
            m_curIndex = -1;

            m_curPolylineSI = null;
            MouseState = Telnelin.FieldEditor.eMouseState.idle;

            m_updateVP.Cursor = Cursors.Default;

            base.FinishChange();
        }

        public override void Cancel()
        {
            if (MouseState != Telnelin.FieldEditor.eMouseState.idle)
            {
                // Only the uncommitted rubber-band point is removed. A polyline left with one
                // point or none is cleared and taken out of the danger zone.
                if (m_curPolylineSI != null && m_curIndex >= 0 && m_curIndex < m_curPolylineSI.Count)
                {
                    m_curPolylineSI.RemoveAt(m_curIndex);

                    if (m_curPolylineSI.Count <= 1)
                    {
                        m_curPolylineSI.Clear();
                        m_dangerZone.PolyLinesSI.Remove(m_curPolylineSI);
                    }
                }
                // FinishChange runs even when no point was removed, so the session always ends and
                // the zone is written.
                FinishChange();
            }
        }
    }
}
