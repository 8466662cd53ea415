/*
 * Lets the user redraw part of the selected field's contour as a chain of straight segments. The
 * first left click starts an edit and stores the clicked beam; while the mouse moves, the working
 * beams are rebuilt from the field and joined linearly from the stored beam to the beam under the
 * cursor. Each further left click commits that segment and makes the clicked beam the new start,
 * and a right click commits the last previewed segment and ends the chain. Cancel, also reached
 * through Escape, clears the chain state.
 */
using System;
using System.Linq;
using System.Windows.Forms;


using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class MouseEditPolygon : MouseEditField
    {
        /// <summary>
        /// Beam of the last left click, the start of the segment being previewed; null until the
        /// first click of a chain.
        /// </summary>
        private BeamValue m_storedBeam = null;
        /// <summary>
        /// Beam under the latest click or move, the other end of the segment.
        /// </summary>
        private BeamValue m_curBeam;

        public MouseEditPolygon(IChangeHandler changeHandler)
            : base(changeHandler)
        {
            m_bFirstLine = true;
            if (m_canvasEvents != null)
            {
                m_canvasEvents.MouseClick += new MouseEventHandler(MouseClick);
            }
        }
        
        /// <summary>
        /// True until the first segment of a chain is committed; PrepareFinishChange clears it,
        /// while a right click and Cancel set it again.
        /// </summary>
        private bool m_bFirstLine;

        /// <summary>
        /// Needs both beams set, which holds in the Changing state. Past each outer end of the
        /// segment it copies the field's neighbouring beam into the working beams, switched on and
        /// flagged, if its radius is positive. After the first segment the stored beam's side is
        /// skipped unless it is at the range end: stored beam 10, current beam 20 takes over only
        /// beam 21.
        /// </summary>
        public void PrepareFinishChange(ref bool firstLine)
        { // Preparation: Change without Lines if Start/End of the two beams is inside already edited 
            // contour part
            int startIdx = Math.Min(m_curBeam.Index, m_storedBeam.Index);
            int endIdx = Math.Max(m_curBeam.Index, m_storedBeam.Index);
            // Beam 0 has no lower neighbour, and below the last angle index there is no upper one.
            if (startIdx > 0)
            {
                if ((startIdx != m_storedBeam.Index) || firstLine || startIdx == m_beamLayer.LastIdx)
                {
                    if (m_selectedField.BeamData.Length > 0 && m_selectedField.BeamData[startIdx-1].Radius > 0)
                    {
                        m_selectedField.BeamData[startIdx-1].CopyTo(m_changedBeams[startIdx - 1]);
                        m_changedBeams[startIdx - 1].SetState(BeamStates.SwitchOnOff, true);
                        m_changedBeams[startIdx - 1].Changed = true;
                        m_changedBeams[startIdx - 1].CalcCrc(startIdx - 1);
                    }
                }
            }

            if (endIdx < m_beamLayer.BeamAngles.Length - 1)
            {
                if ((endIdx != m_storedBeam.Index) || firstLine || endIdx == m_beamLayer.FirstIdx)
                {
                    if (m_selectedField.BeamData.Length > 0 && m_selectedField.BeamData[endIdx+1].Radius > 0)
                    {
                        m_selectedField.BeamData[endIdx+1].CopyTo(m_changedBeams[endIdx + 1]);
                        m_changedBeams[endIdx + 1].SetState(BeamStates.SwitchOnOff, true);
                        m_changedBeams[endIdx + 1].Changed = true;
                        m_changedBeams[endIdx + 1].CalcCrc(endIdx + 1);
                    }
                }
            }
            
            // Sort indices are rebuilt because neighbours may have joined the changed set.
            m_beamLayer.CalculateSortIndices(m_changedBeams);
            firstLine = false;
        }

        #region MouseActions
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification="Throws exception if not wanted")]
        public override void MouseClick(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click uses the segment from the last mouse move; its own position is not
            // mapped to a beam.
            if (e.Button == MouseButtons.Right && MouseState == eMouseState.Changing)
            {
                PrepareFinishChange(ref m_bFirstLine);

                FinishChange();

                m_curBeam = null;
                m_storedBeam = null;

                m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
                MouseState = eMouseState.ExpectationOfInput;

                m_bFirstLine = true;
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Only the first left click of a chain starts an edit and attaches the move
                // handler.
                if (MouseState != eMouseState.Changing)
                {
                    StartChange();

                    if (m_selectedField == null)
                        return;

                    MouseState = eMouseState.Changing;
                    m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);
                }

                m_curBeam = new BeamValue();
                PointD pT = m_transformVP.TransformVP2E(e.Location);
                m_beamLayer.MapPoint2Beam(pT, ref m_curBeam);

                // The clicked beam's radius is bounded by the field's MinRadius and MaxRadius
                // before use.
                m_beamLayer.RestrictBeamRadius(m_curBeam.Index, ref m_curBeam.Radius,
                    m_selectedField.MinRadius, m_selectedField.MaxRadius);

                if (m_storedBeam != null)
                {
                    // m_bValid is set only when the trace is drawn, so with it false the viewport
                    // is refreshed before FinishChange reads it.
                    if (!m_bValid)
                    {
                        m_updateVP.Refresh();
                    }

                    PrepareFinishChange(ref m_bFirstLine);
                    FinishChange();

                    // StartChange takes a fresh copy for the next segment and clears m_bValid.
                    StartChange();
                }
                // The clicked beam becomes the start of the next segment; on the first click of a
                // chain nothing else happens.
                m_storedBeam = m_curBeam;
            }
        }

        public override void MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_curBeam = new BeamValue();
            PointD pT = m_transformVP.TransformVP2E((Telnelin.Geometric.PointD)(e.Location));
            m_beamLayer.MapPoint2Beam(pT, ref m_curBeam);

            m_beamLayer.RestrictBeamRadius(m_curBeam.Index, ref m_curBeam.Radius,
                m_selectedField.MinRadius, m_selectedField.MaxRadius);

            if(m_storedBeam != null)
            {
                // The working copy is rebuilt on every move, so an earlier preview does not
                // linger.
                StartChange();

                m_changedBeams[m_storedBeam.Index].SetState(BeamStates.SwitchOnOff, true);
                m_changedBeams[m_storedBeam.Index].Radius = m_storedBeam.Radius;
                m_changedBeams[m_storedBeam.Index].Changed = true;
                m_changedBeams[m_storedBeam.Index].CalcCrc(m_storedBeam.Index);

                m_changedBeams[m_curBeam.Index].SetState(BeamStates.SwitchOnOff, true);
                m_changedBeams[m_curBeam.Index].Radius = m_curBeam.Radius;
                m_changedBeams[m_curBeam.Index].Changed = true;
                m_changedBeams[m_curBeam.Index].CalcCrc(m_curBeam.Index);

                // ConnectBeamsLinear fills the beams between the two ends once both are set, and
                // the sort indices are then rebuilt for drawing.
                m_beamLayer.ConnectBeamsLinear(m_changedBeams, m_storedBeam.Index, m_curBeam.Index);

                m_beamLayer.CalculateSortIndices(m_changedBeams);
            }

            // Invalidation leads to DrawChangeLine, which also sets m_bValid for the next click.
            m_updateVP.Invalidate();
        }

        public override void Cancel()
        {
            // Chain state is cleared before the base class resets the working beams and mouse
            // state, so the next left click starts a new chain.
            m_storedBeam = null;
            m_curBeam = null;
            m_bFirstLine = true;
            base.Cancel();
        }
        #endregion MouseActions
    }
}
