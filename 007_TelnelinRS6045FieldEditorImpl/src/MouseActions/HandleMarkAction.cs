/*
 * Provides hover and editing support for the outline marks of the selected field's beams. Each
 * beam has a raw index and a sort position. Viewport points in VPData are looked up by sort
 * position, while m_markIndex, m_lowerMark and m_upperMark hold raw indices. MouseMove finds the
 * outline beam under the pointer and its outline neighbours in sort order, and checks that both
 * neighbours lie inside the viewport. DrawChangeLine shows that result together with the pending
 * changes in m_changedBeams. The static helpers connect, reconnect or reset ranges of beams in a
 * destination set, reading sort positions from a source set, and Cancel discards the pending
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl.Properties;
using Telnelin.UIControlLibrary;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class HandleMarkAction : MouseEditField
    {
        /// <summary>
        /// Half size of the selected-mark image; it centres both mark images and gives the hit box
        /// used in FindMark.
        /// </summary>
        protected int m_dX;
        protected int m_dY;
        protected Image m_selectedMark;
        protected Image m_refuseMark;

        public HandleMarkAction(IChangeHandler changeHandler)
            : base(changeHandler)
        {
            // -1 means no hovered mark and no neighbours yet.
            m_lowerMark = -1;
            m_upperMark = -1;

            m_markIndex = -1;

            m_refuseMark = new Bitmap(Resources.MarkOutside);
            m_selectedMark = new Bitmap(Resources.MarkSelected);

            m_dX = m_selectedMark.Width / 2;
            m_dY = m_selectedMark.Height / 2;

            if (m_canvasEvents != null)
            {
                m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);
            }

            GetSelectedField();
        }

        /// <summary>
        /// Raw beam indices of the lower and upper neighbours and of the hovered mark, all set by
        /// MouseMove; -1 when unset.
        /// </summary>
        protected int m_lowerMark;
        protected int m_upperMark;
        protected int m_markIndex;

        public static void GetEnclosingMarks(FieldBeams fieldBeams, int markIndex, ref int lowerIndex, ref int upperIndex)
        {
            // Both results start at -1, which remains the answer on a side where no outline beam
            // lies.
            lowerIndex = -1;
            upperIndex = -1;

            // check correct beam number
            if (fieldBeams == null || fieldBeams.Length <= 0)
                return;

            int lowerBound = -1;
            int upperBound = fieldBeams.Length;

            // get lower and upper mark
            int curSortIndex = fieldBeams[markIndex].SortedIndex;

            // Sort lower index ascending, upper index descending
            for (int i = 0; i < fieldBeams.Length; i++)
            {
                // Keeps the outline beam with the largest sort position below the current one and
                // the one with the smallest sort position above it; the current beam fails both
                // strict tests. Example: with the current beam at 10 and outline beams at 4, 7, 15
                // and 20, lower is the beam at 7 and upper the beam at 15, both returned as raw
                // indices.
                if (fieldBeams[i].CheckState(BeamStates.IsDefiningOutline))
                {
                    int newSortIndex = fieldBeams[i].SortedIndex;

                    if ((newSortIndex < curSortIndex) && (newSortIndex > lowerBound))
                    {
                        lowerIndex = i;
                        lowerBound = newSortIndex;
                    }
                    else if ((newSortIndex > curSortIndex) && (newSortIndex < upperBound))
                    {
                        upperIndex = i;
                        upperBound = newSortIndex;
                    }
                }
            }
        }

        public static void ConnectMarks(IBeamMapping beamMapping, FieldBeams srcBeams, FieldBeams destBeams, BeamValue curBeam, int lowerBound, int upperBound)
        {
            // The current beam takes its new radius, is restricted by the mapping, flagged as
            // outline and changed, and has its CRC recomputed before any neighbour is touched.
            destBeams[curBeam.Index].Radius = curBeam.Radius;
            beamMapping.RestrictBeamRadius(curBeam.Index, destBeams);

            destBeams[curBeam.Index].SetState(BeamStates.IsDefiningOutline, true);
            destBeams[curBeam.Index].Changed = true;
            destBeams[curBeam.Index].CalcCrc(curBeam.Index);

            int curBeamSortIndex = srcBeams[curBeam.Index].SortedIndex;

            // Each neighbour is used only if it exists and lies on the proper side in sort order.
            // Its radius is restored from srcBeams and restricted before the span to the current
            // beam is connected linearly.
            if (lowerBound >= 0)
            {
                int lowerBeamSortIndex = srcBeams[lowerBound].SortedIndex;
                // Update beams
                if ((lowerBeamSortIndex > -1) && (lowerBeamSortIndex < curBeamSortIndex))
                {
                    destBeams[lowerBound].Radius = srcBeams[lowerBound].Radius;
                    beamMapping.RestrictBeamRadius(lowerBound, destBeams);

                    beamMapping.ConnectBeamsLinear(destBeams, lowerBound, curBeam.Index);
                }
            }

            if (upperBound >= 0)
            {
                int upperBeamSortIndex = srcBeams[upperBound].SortedIndex;
                if ((upperBeamSortIndex > -1) && (upperBeamSortIndex > curBeamSortIndex))
                {
                    destBeams[upperBound].Radius = srcBeams[upperBound].Radius;
                    beamMapping.RestrictBeamRadius(upperBound, destBeams);

                    beamMapping.ConnectBeamsLinear(destBeams, curBeam.Index, upperBound);
                }
            }
            // Sort positions of destBeams are recalculated after every connect, including when
            // neither neighbour was used.
            beamMapping.CalculateSortIndices(destBeams);
        }

        public static void ConnectMarks(IBeamMapping beamMapping, FieldBeams srcBeams, FieldBeams destBeams, int lowerBound, int upperBound)
        {
            // Joins two marks directly across whatever lay between them; when either bound is
            // missing, only the sort positions are recalculated.
            if (lowerBound > -1 && upperBound > -1)
            {
                destBeams[lowerBound].Radius = srcBeams[lowerBound].Radius;
                beamMapping.RestrictBeamRadius(lowerBound, destBeams);

                destBeams[upperBound].Radius = srcBeams[upperBound].Radius;
                beamMapping.RestrictBeamRadius(upperBound, destBeams);

                beamMapping.ConnectBeamsLinear(destBeams, lowerBound, upperBound);
            }
            beamMapping.CalculateSortIndices(destBeams);
        }

        public static void RemoveSegment(FieldBeams fieldBeams, FieldBeams srcBeams, int fromIndex, int toIndex)
        {
            // Sort positions are read from srcBeams, while the resets are written to fieldBeams;
            // nothing happens if the range is reversed.
            int fromSortIndex = srcBeams.Beams[fromIndex].SortedIndex;
            int toSortIndex = srcBeams.Beams[toIndex].SortedIndex;

            if (fieldBeams == null || fromSortIndex > toSortIndex)
                return;

            // index runs over sort positions; each one inside [fromSortIndex, toSortIndex] is
            // mapped back to its raw beam and reset. Example: positions 3 to 6 reset four beams.
            for (int index = 0; index < fieldBeams.Length; index++)
            {
                if (fromSortIndex <= index && toSortIndex >= index)
                {
                    int markIndex = srcBeams.GetIndexBySortedIndex(index);
                    fieldBeams[markIndex].Reset();
                    fieldBeams[markIndex].Changed = true;
                    fieldBeams[markIndex].CalcCrc(markIndex);
                }
            }
        }

        public static void RemoveMark(IBeamMapping beamMapping, Field selectedField, FieldBeams destBeams, int curIndex)
        {
            if (beamMapping == null || selectedField == null || destBeams == null)
                return;

            // Parameters for shape
            int lowerIndex = -1;
            int upperIndex = -1;

            // Neighbours come from the field's stored beam data, not from destBeams, so pending
            // changes do not affect which case is chosen.
            GetEnclosingMarks(selectedField.BeamData, curIndex, ref lowerIndex, ref upperIndex);

            // There are four cases. With no neighbours, only this beam is reset. With only a lower
            // neighbour, beams are cleared from the one after it up to this one, and with only an
            // upper neighbour, from this one up to the beam before it. With both, the two are
            // joined directly. Example: with the lower mark at sort 4, the current at 9 and no
            // upper mark, positions 5 to 9 are reset.
            if (lowerIndex < 0 && upperIndex < 0)
            {
                destBeams[curIndex].Reset();
                destBeams[curIndex].Changed = true;
                destBeams[curIndex].CalcCrc(curIndex);
            }
            else if (lowerIndex >= 0 && upperIndex < 0)
            {
                // The segment starts at the beam that follows lowerIndex in sort order.
                RemoveSegment(destBeams, selectedField.BeamData,
                    selectedField.BeamData.GetIndexBySortedIndex(selectedField.BeamData[lowerIndex].SortedIndex + 1), curIndex);
            }
            else if (lowerIndex < 0 && upperIndex >= 0)
            {
                // The range ends at the beam just before the upper mark in sort order, so the
                // upper mark itself keeps its value; the lower-only case likewise starts just
                // after the lower mark.
                RemoveSegment(destBeams, selectedField.BeamData, curIndex,
                    selectedField.BeamData.GetIndexBySortedIndex(selectedField.BeamData[upperIndex].SortedIndex - 1));
            }
            else
            {
                ConnectMarks(beamMapping, selectedField.BeamData, destBeams, lowerIndex, upperIndex);
            }
        }

        /// <summary>
        /// Discards all pending beam changes and repaints when a viewport is attached.
        /// </summary>
        public override void Cancel()
        {
            // Delete lastly changed path
            m_changedBeams.Reset();

            if (m_updateVP != null)
                m_updateVP.Invalidate();
        }

        public override void StartChange()
        {
            base.StartChange();
            // Set after the base call, so a new change starts as valid; MouseMove clears the flag
            // again on the next move.
            m_bValid = true;
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            // Stays invalid until both neighbours pass the checks below, so an early return leaves
            // the state invalid.
            m_bValid = false;
            GetSelectedField();

            int markIndex = FindMark(e.Location);
            if (markIndex < 0)
            {
                // Repaints only when a previously hovered mark is lost.
                if (m_markIndex >= 0)
                {
                    m_markIndex = markIndex;
                    m_updateVP.Invalidate();
                }
                return;
            }
            m_markIndex = markIndex;
            
            GetEnclosingMarks(m_selectedField.BeamData, m_markIndex, ref m_lowerMark, ref m_upperMark);

            // Check validity
            int curSortedIndex = m_selectedField.BeamData[m_markIndex].SortedIndex;
            // Without a lower outline neighbour, the beam just before in sort order is used, or
            // raw index 0 when the mark is first in sort order; the upper side likewise falls back
            // to the next beam or to the last raw index.
            if (m_lowerMark < 0)
            {
                if (curSortedIndex > 0)
                {
                    m_lowerMark = m_selectedField.BeamData.GetIndexBySortedIndex(curSortedIndex - 1);
                }
                else
                {
                    m_lowerMark = 0;
                }
            }

            bool lowerBoundary = CheckBoundary(m_selectedField.BeamData[m_lowerMark].SortedIndex);
            
            if (m_upperMark < 0)
            {
                if (curSortedIndex < (m_selectedField.BeamData.Length - 1))
                {
                    m_upperMark = m_selectedField.BeamData.GetIndexBySortedIndex(curSortedIndex + 1);
                }
                else
                {
                    m_upperMark = m_selectedField.BeamData.Length - 1;
                }
            }

            bool upperBoundary = CheckBoundary(m_selectedField.BeamData[m_upperMark].SortedIndex);

            // Valid only when the viewport points of both neighbours lie inside the viewport; &
            // evaluates both sides.
            m_bValid = lowerBoundary & upperBoundary;

            m_updateVP.Invalidate();
        }

        private bool CheckBoundary(int index)
        {
            // index is a sort position into VPData; the test is inclusive at 0 and exclusive at
            // Width and Height.
            Point vp = m_selectedField.VPData[index];
            IVPSettings vpSettings = m_transformVP;
            if (vp.X >= 0 && vp.X < vpSettings.Width && vp.Y >= 0 && vp.Y < vpSettings.Height)
                return true;

            return false;
        }

        public virtual void ConnectMarks(BeamValue curBeam, int lowerMark, int upperMark)
        {
            // The instance forms pass m_beamLayer as the mapping, the selected field's beam data
            // as the source and the pending m_changedBeams as the destination.
            ConnectMarks(m_beamLayer, m_selectedField.BeamData, m_changedBeams, curBeam, lowerMark, upperMark);
        }

        public virtual void ConnectMarks(int lowerBound, int upperBound)
        {
            ConnectMarks(m_beamLayer, m_selectedField.BeamData, m_changedBeams, lowerBound, upperBound);
        }

        public virtual int FindMark(Point mousePos)
        {
            int index = -1;

            // Returns -1 when no field is selected or the viewport data is invalid.
            if (m_selectedField != null && m_selectedField.VPData.Valid)
            {
                Point markVP;
                FieldBeams m_FieldBeams = m_selectedField.BeamData;

                for (int i = 0; i < m_FieldBeams.Length; i++)
                {
                    // Only outline beams count, and each is placed by its sort position in VPData;
                    // the first match in raw order wins, and its raw index is returned.
                    if (m_FieldBeams[i].CheckState(BeamStates.IsDefiningOutline))
                    {
                        int pos = m_FieldBeams[i].SortedIndex;
                        markVP = m_selectedField.VPData[pos];
                        if ((mousePos.X >= markVP.X - m_dX)
                            && (mousePos.X <= markVP.X + m_dX)
                            && (mousePos.Y >= markVP.Y - m_dY)
                            && (mousePos.Y <= markVP.Y + m_dY))
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }
            return index;
        }

        public override void DrawChangeLine(Graphics g)
        {
            if (m_selectedField == null
                || m_selectedField.VPData == null)
                return;

            Point[] polyLine;
            int index;
            int end;
            int start;

            // Draw mark
            if (m_markIndex >= 0)
            {
                int markIndex = m_selectedField.BeamData[m_markIndex].SortedIndex;
                Point vp = m_selectedField.VPData[markIndex];

                // A valid mark uses the selected image and an invalid one the refuse image; both
                // are centred with the selected image's half size.
                if (m_bValid)
                    g.DrawImage(m_selectedMark, vp.X - m_dX, vp.Y - m_dY);
                else
                    g.DrawImage(m_refuseMark, vp.X - m_dX, vp.Y - m_dY);
            }

            start = 0;
            end = -1;

            // end and start are filled by reference; a null polyline means nothing more is drawn.
            polyLine = CreatePolyLine(ref end, ref start);
            if (polyLine == null)
                return; 
            
            FillPolyLine(polyLine, end);
            SetEndPoints(polyLine, end, start);

            // Polyline point i, for 1 ≤ i ≤ Length − 2, is matched to the beam at sort position
            // index + i − 1, and a mark is drawn only where that beam is an outline beam; both end
            // points are skipped. Example: with index 10, point 1 is sort 10 and point 2 is sort
            // 11.
            index = m_changedBeams[end].SortedIndex;

            // Draw marks of polyline
            for (int i = 1; i < polyLine.Length - 1; i++ )
            {
                int newIndex = m_changedBeams.GetIndexBySortedIndex(index + i - 1);
                if (m_changedBeams[newIndex].CheckState(BeamStates.IsDefiningOutline))
                {
                    g.DrawImage(m_selectedMark, polyLine[i].X - m_dX, polyLine[i].Y - m_dY);
                }
            }

            // The change polyline is drawn over the marks, in the colour table's "Change" colour.
            GDIWrapper.DrawPolyline(g, polyLine, m_changeHandler.ColorTable.GetColor("Change"));
        }
    }
}
