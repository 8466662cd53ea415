/*
 * Shared base for the danger-zone mouse tools. Its MouseMove hit-tests the pointer against the
 * viewport polylines and stores line, mark and segment indices. Subclasses use those indices with
 * both PolyLinesVP and PolyLinesSI, so the two lists must stay index-parallel. Subclasses change
 * SI points and then call FinishChange, which recomputes the viewport polylines from SI, writes
 * the zone and repaints. The class also supplies the mark image, hover drawing, Escape handling
 * and the minimum-segment-length helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Geometric;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl.Properties;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class HandleDZMouseAction : HandleMouseAction
    {
        /// <summary>
        /// Minimum distance between neighbouring points, measured in SI coordinates.
        /// </summary>
        public const uint DZMinSegmentLength = 25;

        /// <summary>
        /// Most points per polyline (50) and most polylines per danger zone (20) that the editing
        /// tools accept.
        /// </summary>
        public const uint DZMaxMarks = 50;
        public const uint DZMaxCount = 20;

        /// <summary>
        /// Image drawn at each highlighted mark; its half width and half height, held in m_dX and
        /// m_dY, centre the image and also set the hit box for marks.
        /// </summary>
        protected Image m_Mark;

        protected IChangeHandler m_changeHandler;
        protected DangerZone m_dangerZone;
        protected int m_dX;
        protected int m_dY;

        /// <summary>
        /// Hit results of the last MouseMove, with -1 meaning none; m_iHitShape is the index of the
        /// end point of the hit segment.
        /// </summary>
        protected int m_iHitLine = -1;
        protected int m_iHitMark = -1;
        protected int m_iHitShape = -1;


        public HandleDZMouseAction(IChangeHandler changeHandler)
            :base(changeHandler.Canvas)
        {
            m_changeHandler = changeHandler;

            // Load mark image
            m_Mark = new Bitmap(Resources.Mark6Trans);

            m_dX = m_Mark.Width / 2;
            m_dY = m_Mark.Height / 2;

            m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);
            m_canvasEvents.KeyPress += new KeyPressEventHandler(KeyPress);

            // The danger zone is fetched once here and is not reassigned by these tool classes.
            m_dangerZone = GetCurrentDangerZone();
        }

        public override bool DisplayCursorPos
        {
            get 
            {
                // Display cursor position above mouse pointer, if pointer is over a polyline
                if (m_iHitShape < 0 && m_iHitMark < 0)
                    return false;
            
                return true;
            }
        }

        public DangerZone GetCurrentDangerZone()
        {
            // Without a change handler there is no zone, and the hit tests and FinishChange skip
            // it.
            if (m_changeHandler != null)
            {
                return m_changeHandler.DangerZone;
            }
            return null;
        }

        public override void DrawChangeLine(Graphics g)
        {
            PolyLine curLine = this.HitLineVP;
            if (curLine != null)
            {
                // A hovered mark draws only itself; a hovered segment draws every mark of its
                // polyline.
                if (m_iHitMark >= 0 && m_iHitMark < curLine.Count)
                    DrawMark(g, curLine[m_iHitMark]);
                else if (m_iHitShape >= 0)
                {   // draw all marks of structure
                    for (int k = 0; k < curLine.Count; k++)
                    {
                        DrawMark(g, curLine[k]);
                    }
                }
            }
        }

        protected void DrawMark(Graphics g, Point pos)
        {
            // Offsetting by half the image size places the image centre on the point.
            g.DrawImage(m_Mark, pos.X - m_dX, pos.Y - m_dY);
        }

        public override void KeyPress(object sender, KeyPressEventArgs e)
        {
            // break on ESCAPE pressed
            if (e.KeyChar == 0x1b)
            {
                // Cancel does nothing in this class and is overridden by tools that keep an edit
                // session.
                Cancel();
            }
        }

        public virtual void Cancel()
        {
        }

        protected virtual void FinishChange()
        {
            // Transform SI dangerzone to VP coordinates
            if (m_dangerZone != null)
            {
                // The order is SI to viewport, then Write, then repaint; without TransformSI2VP,
                // hit testing and drawing would keep using the old viewport polylines.
                m_dangerZone.TransformSI2VP(m_transformVP);
                m_dangerZone.Write();
            }

            // Update canvas
            m_updateVP.Invalidate();
        }

        protected virtual PolyLine HitLineVP
        {
            get
            {
                // A stale or out-of-range m_iHitLine, or missing lists, yields null here rather
                // than an exception.
                if (m_dangerZone != null
                    && m_dangerZone.PolyLinesVP != null
                    && m_iHitLine >= 0 && m_iHitLine < m_dangerZone.PolyLinesVP.Count)
                    return m_dangerZone.PolyLinesVP[m_iHitLine];
                else
                    return null;
            }
        }

        protected virtual PolyLineD HitLineSI
        {
            get
            {
                if ( m_dangerZone != null
                    && m_dangerZone.PolyLinesSI != null
                    && m_iHitLine >= 0 && m_iHitLine < m_dangerZone.PolyLinesSI.Count)
                    return m_dangerZone.PolyLinesSI[m_iHitLine];
                else
                    return null;
            }
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            int lineToHit = -1;
            int hitMark = -1;
            int hitShape = -1;

            Point curPoint = e.Location;

            // Hit testing runs only when idle; in any other state all three indices are reset to
            // -1, which clears the hover.
            if (MouseState == Telnelin.FieldEditor.eMouseState.idle)
            {   // hit test
                if (m_dangerZone != null 
                    && m_dangerZone.PolyLinesVP != null)
                {
                    // Polylines are tried in list order, with marks tested before segments inside
                    // each one; the first polyline with a hit wins.
                    for (int k = 0; k < m_dangerZone.PolyLinesVP.Count; k++)
                    {
                        if (m_dangerZone.PolyLinesVP[k] != null)
                        {
                            hitMark = HitTestMark(m_dangerZone.PolyLinesVP[k], curPoint);
                            if (hitMark >=0)
                            {
                                lineToHit = k;
                                break;
                            }

                            hitShape = HitTestShape(m_dangerZone.PolyLinesVP[k], curPoint);
                            if (hitShape >= 0)
                            {
                                lineToHit = k;
                                break;
                            }
                        }
                    }
                }
            }

            // Repaints only when the hover result changes, not on every move.
            if (lineToHit != m_iHitLine || hitShape != m_iHitShape || hitMark != m_iHitMark)
            {
                m_iHitLine = lineToHit;
                m_iHitShape = hitShape;
                m_iHitMark = hitMark;
                m_updateVP.Invalidate();
            }
        }

        private int HitTestMark(PolyLine polylineVP, Point mousePos)
        {
            Point p;
            for (int i = 0; i < polylineVP.Count; i++)
            {
                p = polylineVP[i];
                // Inclusive box of ±m_dX by ±m_dY around the mark; the first mark in point order
                // wins.
                if ((mousePos.X >= p.X - m_dX)
                    && (mousePos.X <= p.X + m_dX)
                    && (mousePos.Y >= p.Y - m_dY)
                    && (mousePos.Y <= p.Y + m_dY))
                {
                    return i;
                }
            }
            return -1;
        }

        private int HitTestShape(PolyLine polylineVP, Point mousePos)
        {
            int index = -1;

            // A polyline with fewer than two points never reports a segment. The result is i + 1,
            // the end point of the first segment closer than 2 pixels; for example, a hit between
            // points 2 and 3 returns 3.
            for (int i = 0; i < polylineVP.Count - 1; i++)
            {
                if (Trigonometrie.CalcPt2LineDist(polylineVP[i], polylineVP[i + 1], mousePos) < 2)
                {
                    index = i + 1;
                    break;
                }
            }

            return index;
        }

        protected bool CheckMinSegmentLength(PointD ptAnchor, PointD ptSI)
        {
            bool valid = false;

            // Euclidean distance. Example: anchor (0,0) and point (15,20) are 25 apart, which just
            // passes.
            double segLength = Math.Sqrt(Math.Pow(ptSI.X - ptAnchor.X, 2)
                            + Math.Pow(ptSI.Y - ptAnchor.Y, 2));

            if (segLength >= DZMinSegmentLength)
                valid = true;

            return valid;
        }

        /// <summary>
        /// Moves ptSI in place, along its direction from ptAnchor, so that it ends exactly
        /// DZMinSegmentLength away; points that are already far enough are left alone.
        /// </summary>
        protected void ForceMinSegmentLength(PointD ptAnchor, PointD ptSI)
        {
            // Ist der Mindestabstand erreicht?
            if (CheckMinSegmentLength(ptAnchor, ptSI))
                return;

            // Nein: verlängen
            if (ptSI.Y == ptAnchor.Y)
            {   // horizontal
                // A point that coincides with the anchor also lands here and is pushed 25 units in
                // +X.
                if (ptSI.X >= ptAnchor.X)
                    ptSI.X = ptAnchor.X + DZMinSegmentLength;
                else
                    ptSI.X = ptAnchor.X - DZMinSegmentLength;
            }
            else if (ptSI.X == ptAnchor.X)
            {   // vertical
                if (ptSI.Y >= ptAnchor.Y)
                    ptSI.Y = ptAnchor.Y + DZMinSegmentLength;
                else
                    ptSI.Y = ptAnchor.Y - DZMinSegmentLength;
            }
            else
            {   // diagonal
                // The point stays on the line y = m·x + t through both points, with |Δx| = 25 /
                // sqrt(1 + m²). Example: anchor (0,0) and point (3,4) give m = 4/3 and Δx = 15, so
                // the point becomes (15,20), 25 away. dx is nonzero here because the equal-X case
                // is handled above.
                double dx = ptSI.X - ptAnchor.X;
                double dy = ptSI.Y - ptAnchor.Y;

                double m = dy / dx;     // m = (y2-y1) / (x2-x1)
                double t = ptAnchor.Y - m * ptAnchor.X;

                double x_new = Math.Sqrt(Math.Pow(DZMinSegmentLength, 2) / (1 + Math.Pow(m, 2)));
                if (ptSI.X > ptAnchor.X)
                    ptSI.X = ptAnchor.X + x_new;
                else
                    ptSI.X = ptAnchor.X - x_new;

                ptSI.Y = m * ptSI.X + t;
            }
        }
    }
}
