/*
 * Drags a whole danger-zone polyline or a single mark of it. MouseDown picks the target from the
 * base hit test and subscribes MouseUp for that drag only. Each MouseMove then offsets the target
 * by the SI distance moved since the previous event. MouseUp unsubscribes, clears the drag state
 * and writes the zone through FinishChange. During the drag the base hit test does not run, so the
 * hit indices stay fixed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Geometric;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class DZMouseMove : HandleDZMouseAction
    {
        /// <summary>
        /// SI position of the previous pointer event; non-null only during a drag.
        /// </summary>
        private PointD m_ptStart;
        private PolyLineD m_hitLineSI;


        public DZMouseMove(IChangeHandler changeHandler)
             : base(changeHandler)
        {
            m_canvasEvents.MouseDown += new MouseEventHandler(MouseDown);
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            m_hitLineSI = HitLineSI;
            if (m_hitLineSI == null)    // line hit test
                return;

            // A drag starts only on a hit segment or on a mark index inside the line. MouseUp is
            // subscribed here and removed again in MouseUp, so handlers do not pile up across
            // drags.
            if (m_iHitShape >= 0        // shape hit test
                || m_iHitMark >= 0 && m_iHitMark < m_hitLineSI.Count)
            {
                Point curPoint = e.Location;

                m_ptStart = m_transformVP.TransformVP2E((PointD)curPoint);
                MouseState = Telnelin.FieldEditor.eMouseState.inProgress;

                m_canvasEvents.MouseUp += new MouseEventHandler(MouseUp);
            }
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseState == Telnelin.FieldEditor.eMouseState.inProgress)
            {
                if (m_ptStart != null)
                {
                    Point curPoint = e.Location;

                    // translate mouse coords to SI coords
                    PointD ptMoveTo = m_transformVP.TransformVP2E((PointD)curPoint);

                    // The offset is relative to the previous event, not to the drag start, so each
                    // move applies only the latest step.
                    PointD vector = new PointD(ptMoveTo.X - m_ptStart.X, ptMoveTo.Y - m_ptStart.Y);
                    MoveObject(vector);

                    // m_ptStart advances even when MoveObject refused a mark move, so a rejected
                    // step is dropped and the mark then trails the pointer by that amount.
                    m_ptStart = ptMoveTo;

                    // Update PolylineVP
                    m_dangerZone.TransformSI2VP(m_transformVP);

                    // Update canvas
                    m_updateVP.Invalidate();
                }
            }
            else
                base.MouseMove(sender, e);
        }

        private void MoveObject(PointD vector)
        {
            if (m_hitLineSI == null)
                return;

            if (m_iHitShape >= 0)
            {   // Move complete structure
                for (int l = 0; l < m_hitLineSI.Count; l++)
                    m_hitLineSI[l].Offset(vector);
            }
            else if (m_iHitMark >= 0 && m_iHitMark < m_hitLineSI.Count)
            {   // Move mark
                // The move is tried on a copy, so the stored point stays unchanged when a check
                // fails. Example: with the neighbour at (70,0), the mark at (100,0) and a step of
                // (-10,0), the new segment would be 20 long, below 25, so nothing moves.
                PointD ptmp = m_hitLineSI[m_iHitMark].Clone() as PointD;
                ptmp.Offset(vector);

                // Check outline / min. segment lengtehs
                if (m_iHitMark > 0
                    && !CheckMinSegmentLength(m_hitLineSI[m_iHitMark-1], ptmp) )
                    return;

                if (m_iHitMark < m_hitLineSI.Count - 1
                    && !CheckMinSegmentLength(m_hitLineSI[m_iHitMark+1], ptmp))
                    return;

                m_hitLineSI[m_iHitMark] = ptmp;
            }
        }

        public override void MouseUp(object sender, MouseEventArgs e)
        {
            MouseState = Telnelin.FieldEditor.eMouseState.idle;
            // Removing the handler ends the drag; the next MouseDown subscribes it again.
            m_canvasEvents.MouseUp -= MouseUp;

            m_ptStart = null;
            m_hitLineSI = null;

            FinishChange();
        }
    }
}
