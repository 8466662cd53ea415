using System;
using System.Windows.Forms;

using Telnelin.Geometric;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
	///<summary>
	///Manages the real mouse interaction with a mark.
	///The mark changes position, and lines are connected to the neighbour marks.
	///This class changes the view.
	///</summary>
	public class MouseMoveMark : HandleMarkAction
	{
		#region construction and initialisation

		/// <summary>
		/// Only MouseDown is subscribed here; MouseUp is attached per drag in MouseDown and
		/// detached again in MouseUp, so no handler stays attached between drags.
		/// </summary>
		public MouseMoveMark(IChangeHandler changeHandler)
			: base(changeHandler)
		{
			if (m_canvasEvents != null)
			{
				m_canvasEvents.MouseDown += new MouseEventHandler(MouseDown);
			}
		}

		#endregion //construction and initialisation

		#region event handling

		///<summary>
		///The mouse button is pressed while the mark is nearby.
		///</summary>
		public override void MouseDown(object sender, MouseEventArgs e)
		{
			// A drag starts only when a mark is under the cursor and marked valid; otherwise the
			// press is ignored and no change is opened.
			if (m_markIndex >= 0 && m_bValid)
			{
				StartChange();

				//Don't care for the focus. The mark will be dragged, if the cursor moved out of the canvas
				MouseState = eMouseState.MouseHandle;
				// MouseUp is subscribed per drag so a release only finishes a change that
				// MouseDown started.
				m_canvasEvents.MouseUp += new MouseEventHandler(MouseUp);

				// The enclosing marks are looked up once per drag and reused by every MouseMove; a
				// value below zero means there is no neighbour on that side.
				GetEnclosingMarks(m_selectedField.BeamData, m_markIndex, ref m_lowerMark, ref m_upperMark);

				// The mark keeps its own index and radius, so the neighbour lines are drawn before
				// the first move.
				BeamValue bNew = new BeamValue();
				bNew.Radius = m_selectedField.BeamData[m_markIndex].Radius;
				bNew.Index = m_markIndex;
				ConnectMarks(bNew, m_lowerMark, m_upperMark);

				m_updateVP.Invalidate();
			}
		}

		///<summary>
		///The mouse moves on the canvas. The mark changes
		///its position and lines are connected to the neighbor marks.
		///</summary>
		public override void MouseMove(object sender, MouseEventArgs e)
		{
			// Without an active drag the event goes to the base class, which handles hovering and
			// mark selection.
			if (MouseState != eMouseState.MouseHandle)
			{
				base.MouseMove(sender, e);
				return;
			}

			//If the location is outside the OVP, go on connecting to the next mark to left or right
			if (e.Location.X < 0 || e.Location.X >= m_updateVP.Width
				|| e.Location.Y < 0 || e.Location.Y >= m_updateVP.Height)
			{
				// Positions outside the viewport are dropped, so the mark keeps its last valid
				// place while the cursor is outside.
				return;
			}
			StartChange();

			BeamValue bNew = new BeamValue();
			PointD p = m_transformVP.TransformVP2E(e.Location);
			m_beamLayer.MapPoint2Beam(p, ref bNew);	// new index and radius

			// The mapped index is clamped to the layer's first and last beam, so the BeamData
			// lookups below stay in range.
			if (bNew.Index < m_beamLayer.FirstIdx)
			{
				bNew.Index = m_beamLayer.FirstIdx;
			}
			if (bNew.Index > m_beamLayer.LastIdx)
			{
				bNew.Index = m_beamLayer.LastIdx;
			}

			// BeamData holds two laser systems of equal size, so an index divided by this gives 0
			// for the left system and 1 for the right. With 1080 beams, index 700 / 540 = 1.
			int beamsPerLS = m_selectedField.BeamData.Length / 2;
			// These local copies replace a missing neighbour with the layer bounds, so array
			// lookups still work when m_lowerMark or m_upperMark is -1.
			int lowerMark = m_lowerMark < 0 ? 0 : m_lowerMark;
			int upperMark = m_upperMark < 0 ? m_beamLayer.LastIdx : m_upperMark;
			bool isLowNeighbourValid = false;
			bool isUppNeighbourValid = false;
			int lowMarkLSystem = 0;
			int lowMarkRadLevel = 0;
			int uppMarkRadLevel = 0;

			if (m_lowerMark >= 0)
			{
				int lowMarkRadius = m_selectedField.BeamData[m_lowerMark].Radius;
				lowMarkLSystem = m_lowerMark / beamsPerLS;
				lowMarkRadLevel = m_beamLayer.RadiusLevel(lowMarkRadius);

				// A neighbour counts as valid when a beam next to it is out of polygon order,
				// meaning its sorted index differs from its array index.
				isLowNeighbourValid = (lowerMark + 1 != m_selectedField.BeamData[lowerMark+1].SortedIndex)
					|| (lowerMark > 0 && lowerMark - 1 != m_selectedField.BeamData[lowerMark-1].SortedIndex);
			}

			// With no upper mark it is treated as lying in the right laser system.
			int uppMarkLSystem = 1;
			if (m_upperMark >= 0)
			{
				int uppMarkRadius = m_selectedField.BeamData[m_upperMark].Radius;
				uppMarkLSystem = m_upperMark / beamsPerLS;
				uppMarkRadLevel = m_beamLayer.RadiusLevel(uppMarkRadius);

				isUppNeighbourValid = (upperMark < m_beamLayer.LastIdx && upperMark + 1 != m_selectedField.BeamData[upperMark+1].SortedIndex)
					|| (upperMark - 1 != m_selectedField.BeamData[upperMark-1].SortedIndex);
			}

			// full scope radius unit
			int higherRadLevel = Math.Max(lowMarkRadLevel, uppMarkRadLevel);
			int lowerRadLevel = Math.Min(lowMarkRadLevel, uppMarkRadLevel);
			// count of intermediate beams
			int intBeamCount = (int)Math.Floor((m_selectedField.BeamData[upperMark].SortedIndex - m_selectedField.BeamData[lowerMark].SortedIndex - 1) / 2d);
			ushort actMaxRadius = m_selectedField.MaxRadius;
			ushort actMinRadius = m_selectedField.MinRadius;
			// newSortedIndecie holds the order for the candidate radius; tempSortedIndecie keeps
			// the order before this move, for comparison.
			int[] newSortedIndecie = new int[m_selectedField.BeamData.Length];
			int[] tempSortedIndecie = new int[m_selectedField.BeamData.Length];
			for (int i = 0; i < m_selectedField.BeamData.Length; i++)
			{
				tempSortedIndecie[i] = m_selectedField.BeamData[i].SortedIndex;
			}

			// sonderfall, mittlerer punkt rüberziehen
			bool wasOnTheSideLine = false;
			// The dragged index lies between the marks but out of polygon order, so the mark is
			// being pulled across a side line.
			if (bNew.Index > m_lowerMark && bNew.Index < m_upperMark && tempSortedIndecie[bNew.Index] != bNew.Index)
			{
				wasOnTheSideLine = true;
			}

			if (wasOnTheSideLine && (isLowNeighbourValid || isUppNeighbourValid))
			{
				int lowMarkEqUpMark = 0;
				if (lowMarkLSystem == uppMarkLSystem)
				{
					lowMarkEqUpMark = 1;
				}
				// When dragging across a side line, the radius is bounded by the radius levels
				// reachable over the intermediate beams. The 3 units keep the mark clear of the
				// tick drawn on the line.
				actMaxRadius = m_beamLayer.RadiusValue(lowerRadLevel + intBeamCount + lowMarkEqUpMark);
				actMaxRadius -= 3;	// length of tick
				
				int added = 0;
				if (isLowNeighbourValid && isUppNeighbourValid && lowMarkLSystem != uppMarkLSystem)
				{
					added = 1;
				}
				else if (isLowNeighbourValid || isUppNeighbourValid || !wasOnTheSideLine)
				{
					added = 1;
				}

				actMinRadius = m_beamLayer.RadiusValue(higherRadLevel - intBeamCount + added);
				actMinRadius += 3;	// length of tick
			}

			// A clamp is applied only when the bound differs from the field's own limit, so a
			// normal drag keeps the mapped radius.
			if (actMinRadius != m_selectedField.MinRadius)
			{
				bNew.Radius = bNew.Radius < actMinRadius ? actMinRadius : bNew.Radius;
			}

			if (actMaxRadius != m_selectedField.MaxRadius)
			{
				bNew.Radius = bNew.Radius > actMaxRadius ? actMaxRadius : bNew.Radius;
			}

			// Below both neighbours the sort order is computed one unit lower, matching the
			// addPolyIdxBy = -1 shift used for the radius levels below.
			ushort chkRadius = bNew.Radius;
			if (bNew.Radius < Math.Min(m_selectedField.BeamData[lowerMark].Radius, m_selectedField.BeamData[upperMark].Radius))
			{
				chkRadius--;
			}

			m_beamLayer.CalculateSortedIndexesForRadius(ref newSortedIndecie, chkRadius);

			// Lower bound: the new index must sort after the lower mark and after the beam before
			// it in polygon order.
			if (m_lowerMark >= 0)
			{
				if (m_lowerMark == m_beamLayer.FirstIdx)
				{	// prevent move below first mark
					if (bNew.Index <= m_lowerMark)
					{
						bNew.Index = m_lowerMark;
					}
				}
				else
				{
					int prevPolygonIndex = m_lowerMark > 0 ? Array.IndexOf(tempSortedIndecie, tempSortedIndecie[m_lowerMark] - 1) : m_lowerMark;

					int nextBeamIndex = Array.IndexOf(newSortedIndecie, newSortedIndecie[bNew.Index] + 1);
					int polygonIndex = m_selectedField.BeamData[m_lowerMark].SortedIndex;
					// polygon index is higher then field beam count or is lower then last polygon index

					// prevent move below lower mark
					if (newSortedIndecie[bNew.Index] <= newSortedIndecie[m_lowerMark] || (prevPolygonIndex > 0 && newSortedIndecie[bNew.Index] <= newSortedIndecie[prevPolygonIndex])
						|| (nextBeamIndex > 0 && m_selectedField.BeamData[nextBeamIndex].SortedIndex <= polygonIndex))
					{
						// draged mark is on the same side line or has no valid neighbours
						if (newSortedIndecie[bNew.Index] != bNew.Index || isLowNeighbourValid)
						{
							// Array.IndexOf returns -1 when no beam has that sorted index; later
							// BeamData[bNew.Index] lookups depend on a match being found.
							bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_lowerMark] + 1);
						}
						else
						{	// normal move
							bNew.Index = m_lowerMark + 1;
						}
					}

					int addPolyIdxBy = 0;
					if (m_upperMark >= 0)
					{	// prevent crossing of marks
						if (bNew.Radius < Math.Min(m_selectedField.BeamData[m_lowerMark].Radius, m_selectedField.BeamData[m_upperMark].Radius))
						{
							addPolyIdxBy = -1;
						}
						// radLvlDif is the larger radius-level gap to either neighbour; every step
						// of level needs two sorted positions of spacing.
						int radLvlDif = Math.Max(Math.Abs(m_beamLayer.RadiusLevel(m_selectedField.BeamData[m_lowerMark].Radius) - m_beamLayer.RadiusLevel(bNew.Radius + addPolyIdxBy)),
							Math.Abs(m_beamLayer.RadiusLevel(m_selectedField.BeamData[m_upperMark].Radius) - m_beamLayer.RadiusLevel(bNew.Radius + addPolyIdxBy)));

						if (m_selectedField.BeamData[m_lowerMark].SortedIndex != m_lowerMark)	// mark is on the same side line
						{ // hole das segment übers segment ziehen
							if (m_selectedField.BeamData[bNew.Index].SortedIndex <= polygonIndex || newSortedIndecie[bNew.Index] <= polygonIndex
								|| newSortedIndecie[bNew.Index] <= newSortedIndecie[m_lowerMark]
								|| (newSortedIndecie[bNew.Index] == bNew.Index && bNew.Index / beamsPerLS == 0))
							{
								bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_lowerMark] + 2 * radLvlDif);
							}
						}

						// _wird vom oberen punkt runtergezogen_ -> halte mehrere radlevel abstand zum oberen punkt 
						if (isLowNeighbourValid && !isUppNeighbourValid && wasOnTheSideLine && newSortedIndecie[bNew.Index] < polygonIndex + 2 * (radLvlDif + 1))
						{
							bNew.Index = Array.IndexOf(newSortedIndecie, polygonIndex + 2 * (radLvlDif + 1));
						}
					}
				}
			}
			
			// Upper bound: the mirror of the lower-mark block, with the comparisons reversed.
			if(m_upperMark >= 0)
			{
				if (m_upperMark == m_beamLayer.LastIdx)
				{	// prevent move over last mark
					if (bNew.Index >= m_upperMark)
					{
						bNew.Index = m_upperMark;
					}
				}
				else
				{
					int followingPolygonIndex = m_upperMark < m_beamLayer.LastIdx ? Array.IndexOf(tempSortedIndecie, tempSortedIndecie[m_upperMark] + 1) : m_upperMark;
					int nextBeamIndex = Array.IndexOf(newSortedIndecie, newSortedIndecie[bNew.Index] - 1);
					int polygonIndex = m_selectedField.BeamData[m_upperMark].SortedIndex;
					// polygon index is higher then field beam count or is lower then last polygon index

					// prevent move over upper mark
					if (newSortedIndecie[bNew.Index] >= newSortedIndecie[m_upperMark] || (followingPolygonIndex > 0 && newSortedIndecie[bNew.Index] >= newSortedIndecie[followingPolygonIndex])
						|| (nextBeamIndex > 0 && m_selectedField.BeamData[nextBeamIndex].SortedIndex >= polygonIndex))
					{
						// draged mark is on the same side line or has no valid neighbours
						if (newSortedIndecie[bNew.Index] != bNew.Index || isUppNeighbourValid)
						{
							bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_upperMark] - 1);
						}
						else
						{	// normal move
							bNew.Index = m_upperMark - 1;
						}
					}

					int addPolyIdxBy = 0;
					if (m_lowerMark >= 0)
					{	// prevent crossing of marks
						if (bNew.Radius < Math.Min(m_selectedField.BeamData[m_lowerMark].Radius, m_selectedField.BeamData[m_upperMark].Radius))
						{
							addPolyIdxBy = -1;
						}
						int radLvlDif = Math.Max(Math.Abs(m_beamLayer.RadiusLevel(m_selectedField.BeamData[m_lowerMark].Radius) - m_beamLayer.RadiusLevel(bNew.Radius + addPolyIdxBy)),
							Math.Abs(m_beamLayer.RadiusLevel(m_selectedField.BeamData[m_upperMark].Radius) - m_beamLayer.RadiusLevel(bNew.Radius + addPolyIdxBy)));

						if (m_selectedField.BeamData[m_upperMark].SortedIndex != m_upperMark)	// mark is on the same side line
						{ // hole das segment übers segment ziehen
							if (m_selectedField.BeamData[bNew.Index].SortedIndex >= polygonIndex || newSortedIndecie[bNew.Index] >= polygonIndex
								|| newSortedIndecie[bNew.Index] >= newSortedIndecie[m_upperMark]
								|| (newSortedIndecie[bNew.Index] == bNew.Index && bNew.Index / beamsPerLS == 1))
							{
								bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_upperMark] - 2 * radLvlDif);
							}
						}

						// _wird vom unteren punkt hochgezogen_ -> halte mehrere radlevel abstand zum oberen punkt 
						if (!isLowNeighbourValid && isUppNeighbourValid && wasOnTheSideLine && newSortedIndecie[bNew.Index] > polygonIndex - 2 * (radLvlDif + 1))
						{
							bNew.Index = Array.IndexOf(newSortedIndecie, polygonIndex - 2 * (radLvlDif + 1));
						}
					}
				}
			}

			// no needNeighbour dragging on the same line, because it's not beautiful
			if (!isLowNeighbourValid && !isUppNeighbourValid && lowMarkLSystem == uppMarkLSystem)
			{
				if (IsInLeftLaserSystem(upperMark) && newSortedIndecie[bNew.Index+1] != bNew.Index+1)
				{
					int opositeMark = (beamsPerLS - (m_beamLayer.RadiusLevel(bNew.Radius) + 1));
					bNew.Index = opositeMark - 1;
				}
				else if (!IsInLeftLaserSystem(upperMark) && newSortedIndecie[bNew.Index - 1] != bNew.Index -1)
				{
					int opositeMark = beamsPerLS + m_beamLayer.RadiusLevel(bNew.Radius);
					bNew.Index = opositeMark + 1;
				}
			}

			// Last guard after all adjustments: the mark must end strictly between its neighbours
			// in sort order.
			if (m_lowerMark >= 0 && newSortedIndecie[bNew.Index] <= newSortedIndecie[m_lowerMark])
			{
				if (newSortedIndecie[bNew.Index] != bNew.Index)
				{
					bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_lowerMark] + 1);
				}
				else
				{	// normal move
					bNew.Index = m_lowerMark + 1;
				}
			}
			if (m_upperMark >= 0 && newSortedIndecie[bNew.Index] >= newSortedIndecie[m_upperMark])
			{
				if (newSortedIndecie[bNew.Index] != bNew.Index)
				{
					bNew.Index = Array.IndexOf(newSortedIndecie, newSortedIndecie[m_upperMark] - 1);
				}
				else
				{	// normal move
					bNew.Index = m_upperMark - 1;
				}
			}

			// Without a neighbour on one side, the adjacent stretch on that side is removed before
			// reconnecting.
			int newBeamIndex = m_selectedField.BeamData[bNew.Index].SortedIndex;
			int prevFieldIdx = m_selectedField.BeamData.GetIndexBySortedIndex(newBeamIndex - 1);
			int nextFieldIdx = m_selectedField.BeamData.GetIndexBySortedIndex(newBeamIndex + 1);
			if (m_lowerMark < 0 && prevFieldIdx >= 0)
			{
				RemoveSegment(m_changedBeams, m_selectedField.BeamData, m_markIndex, prevFieldIdx);
			}

			if (m_upperMark < 0 && nextFieldIdx >= 0)
			{
				RemoveSegment(m_changedBeams, m_selectedField.BeamData, nextFieldIdx, m_markIndex);
			}

			// This connects the mark at its new position to both neighbours.
			ConnectMarks(bNew, m_lowerMark, m_upperMark);
			m_updateVP.Invalidate();
		}

		///<summary>
		///The mouse button is released and the mark ist dropped.
		///</summary>
		public override void MouseUp(object sender, MouseEventArgs e)
		{
			// The unsubscription must match the one made in MouseDown, or the next release would
			// finish the change twice.
			m_canvasEvents.MouseUp -= new MouseEventHandler(MouseUp);
			MouseState = eMouseState.Inactive;

			FinishChange();

			// Resetting index and validity makes the next MouseDown wait for a fresh hover hit.
			m_markIndex = -1;
			m_bValid = false;

			m_updateVP.Invalidate();
		}

		private bool IsInLeftLaserSystem(int beamIndex)
		{
			int beamsPerLS = m_selectedField.BeamData.Length / 2;
			return beamIndex / beamsPerLS == 0;
		}

		#endregion //event handling

	}
}
