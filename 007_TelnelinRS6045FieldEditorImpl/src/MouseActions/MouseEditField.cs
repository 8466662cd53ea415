/*
 * Base behaviour for mouse edits of a field's beam contour: a working copy of the selected field's
 * beams is kept, drawn as a trace, and then committed or discarded. StartChange fills
 * m_changedBeams from the selected field, derived edits alter that copy, and DrawChangeLine turns
 * the changed beams, in SortedIndex order, into a viewport polyline whose visibility sets
 * m_bValid. FinishChange hands the copy to the change handler when m_bValid is true and otherwise
 * falls back to Cancel, so a paint has to run between the last change and FinishChange. Escape
 * cancels through KeyPress.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class MouseEditField : HandleMouseAction
    {
        /// <summary>
        /// Subscribes KeyPress and reads the current selection at once, so m_selectedField may
        /// already be set before the first StartChange.
        /// </summary>
        public MouseEditField(IChangeHandler changeHandler)
            : base(changeHandler.Canvas)
        {
            m_changeHandler = changeHandler;
            m_beamLayer = changeHandler.BeamLayer;

            m_changedBeams = new FieldBeams(changeHandler.FieldAccessProfile);
            m_canvasEvents.KeyPress += new KeyPressEventHandler(KeyPress);
            GetSelectedField();
        }
        /// <summary>
        /// Working copy of the beams, sized by the field access profile; edits go here and only
        /// FinishChange passes it on.
        /// </summary>
        protected FieldBeams m_changedBeams;
        protected Field m_selectedField;
        protected IChangeHandler m_changeHandler;
        protected IBeamMapping m_beamLayer;
        /// <summary>
        /// True only after DrawChangeLine found the current trace inside the viewport; StartChange
        /// clears it.
        /// </summary>
        protected bool m_bValid;

        /// <summary>
        /// Get selected field from collection.
        /// </summary>
        public virtual void GetSelectedField()
        {
            // A missing link leaves m_selectedField as it was rather than null, so an earlier
            // selection stays in use.
            if(m_changeHandler != null && 
                m_changeHandler.FieldCollection != null && 
                m_changeHandler.FieldCollection.SelRecord != null)
            {
                m_selectedField = m_changeHandler.FieldCollection.SelRecord.SelField;
            }
        }

        /// <summary>
        /// Copy currently selected field to internal field (m_changedBeams).
        /// </summary>
        public virtual void StartChange()
        {
            GetSelectedField();
            // Reset comes first so beams the field has not changed hold nothing from an earlier
            // edit.
            m_changedBeams.Reset();
            m_bValid = false;

            if (m_selectedField != null)
            {
                m_changedBeams.MinRadius = m_selectedField.MinRadius;
                m_changedBeams.MaxRadius = m_selectedField.MaxRadius;

                // The loop stops at the shorter array; beams the field has changed are copied
                // whole and flagged, the others only take over their Status.
                for (int i = 0; i < m_selectedField.BeamData.Length && i < m_changedBeams.Length; i++)
                {
                    if (m_selectedField.BeamData[i].Changed)
                    {
                        m_selectedField.BeamData[i].CopyTo(m_changedBeams[i]);
                        m_changedBeams[i].Changed = true;
                    }
                    else
                    {
                        m_changedBeams[i].Status = m_selectedField.BeamData[i].Status;
                    }
                }
            }
        }

        public override void KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            { // Abort with ESC-Key
                Cancel();
            }
        }

        /// <summary> Cancel </summary>
        public virtual void Cancel()
        {
            // Removing a handler that is not attached does nothing, so Cancel can run in any
            // state.
            m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
            MouseState = eMouseState.ExpectationOfInput;

            // Only the working copy is discarded; the selected field is not touched here.
            m_changedBeams.Reset();
            if(m_updateVP != null)
                m_updateVP.Invalidate();
        }

        public virtual void FinishChange()
        {
            // An unchecked or invisible trace is discarded instead of committed.
            if(!m_bValid)
            {
                Cancel();
                return;
            }

            FieldIdent field = m_selectedField.Ident;
            m_changeHandler.FinishPartialFieldChange(field, m_changedBeams, false);
        }

        /// <summary>
        /// Sorts the changed beams by SortedIndex; startIdx gets the beam index of the first one
        /// and count their number. Slots 0 and last are left for SetEndPoints: for sorted indices
        /// 3, 4 and 5 the result is the beam at sorted 3, count 3 and five slots. With nothing
        /// changed it returns null, startIdx -1 and count 0.
        /// </summary>
        public virtual System.Drawing.Point[] CreatePolyLine(ref int startIdx, ref int count)
        {
            startIdx = -1;
            count = 0;
            System.Drawing.Point[] polyLineVP = null;

            
            var beams = from beam in m_changedBeams.Beams where beam.Changed select beam;
            FieldBeam[] changedBeams = (from item in beams select item).OrderBy(item => item.SortedIndex).ToArray();
            
            if (changedBeams.Length == 0)
                return null;

            startIdx = m_changedBeams.GetIndexBySortedIndex(changedBeams[0].SortedIndex);
            count = changedBeams.Length;
            polyLineVP = new Point[count + 2];

            return polyLineVP;
        }

        public virtual void FillPolyLine(Point[] polyLineVP, int startIdx)
        {
            // fill the changed beams
            int sortedIdx = m_changedBeams[startIdx].SortedIndex;
            // Walks consecutive sorted positions from the start beam, filling slots 1 to Length -
            // 2 and stopping early if the beams run out.
            for (int arrayIdx = 1; sortedIdx < m_changedBeams.Length && arrayIdx < polyLineVP.Length - 1; sortedIdx++, arrayIdx++)
            {
                int idx = m_changedBeams.GetIndexBySortedIndex(sortedIdx);
                polyLineVP[arrayIdx] = TransformBeam2VP(idx, m_changedBeams[idx].Radius);
            }
        }

        public virtual void SetEndPoints(Point[] polyLineVP, int startIdx, int count)
        {
            // Calculate Start & End-Point of line 
            var fieldStartVP = m_transformVP.TransformE2VP(m_changeHandler.FieldAccessProfile.FieldsStartPoint).ToPoint();

            // The trace starts at the beam just before the run in sort order when there is one and
            // the working beams are Valid; otherwise at the field start point.
            if (m_changedBeams[startIdx].SortedIndex != 0 && m_changedBeams.Valid)
            {
                int idx = m_changedBeams.GetIndexBySortedIndex(m_changedBeams[startIdx].SortedIndex - 1);
                polyLineVP[0] = TransformBeam2VP(idx, m_changedBeams[idx].Radius);
            }
            else
            {
                polyLineVP[0] = fieldStartVP;
            }

            // endIdx is the first sorted position after the run: start 3 with count 3 gives 6,
            // used only if 6 < Length - 1, otherwise the trace closes at the field start point.
            int endIdx = m_changedBeams[startIdx].SortedIndex + count;
            if (endIdx < m_changedBeams.Length - 1 && m_changedBeams.Valid)
            {
                int idx = m_changedBeams.GetIndexBySortedIndex(endIdx);
                polyLineVP[polyLineVP.Length - 1] = TransformBeam2VP(idx, m_changedBeams[idx].Radius);
            }
            else
            {
                polyLineVP[polyLineVP.Length - 1] = fieldStartVP;
            }
        }

        public Point TransformBeam2VP(int index, ushort radius)
        {
            // The beam layer turns index and radius into field coordinates, which are then mapped
            // to an integer viewport point.
            return m_transformVP.TransformE2VP(m_beamLayer.Convert2XY(index, radius)).ToPoint();
        }

        public virtual bool CheckVisibility(Point[] polylineVP)
        {
            bool isVisible = true;
            { // Check if line is visible
                foreach (Point pt in polylineVP)
                {
                    // One point outside 0..Width-1 or 0..Height-1 makes the whole line invisible;
                    // with Width 800 a point at X = 800 already fails.
                    if (pt.X < 0 || pt.X >= m_transformVP.Width || pt.Y < 0 || pt.Y >= m_transformVP.Height)
                    {
                        isVisible = false;
                        break;
                    }
                }
            }

            return isVisible;
        }

        public override void DrawChangeLine(System.Drawing.Graphics g)
        {
            // Without a transform or selected field nothing is drawn and m_bValid keeps its value.
            if (m_transformVP == null || m_selectedField == null)
            {
                return;
            }
        
            int count = 0;
            int startIdx = -1;
            Point[] polyLineVP = CreatePolyLine(ref startIdx, ref count);
            if (polyLineVP == null)
                return;


            FillPolyLine(polyLineVP, startIdx);

            SetEndPoints(polyLineVP, startIdx, count);

            // This is the only place m_bValid can become true, which is why FinishChange depends
            // on a paint after the last edit.
            m_bValid = CheckVisibility(polyLineVP);

            // Draw trace only if line is valid
            System.Drawing.Color color = m_changeHandler.ColorTable.GetColor("Change");
            // An invisible trace is still drawn, only in the Invalid colour.
            if (!m_bValid)
            {
                color = m_changeHandler.ColorTable.GetColor("Invalid");
            }

            Telnelin.UIControlLibrary.GDIWrapper.DrawPolyline(g, polyLineVP, color);
        }

    }
}
