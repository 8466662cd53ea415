/*
 * Clears a dragged-out range of beams from the selected field when the edit finishes, changing
 * only the change buffer, not the view. PrepareFinishChange turns both endpoint beams into sorted
 * polygon positions, resets every beam between them and flags the non-empty neighbours just
 * outside the range for a new end state.
 */
using System;
using System.Drawing;

using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
	///<summary>
	///Manages the real mouse interaction with
	///the dragged out sector to edit.
	///Doesn't change the view. Just the data.
	///</summary>
	public class MouseRemoveSegment : MouseEditSector
	{
		#region construction and initialisation

		public MouseRemoveSegment(IChangeHandler changeHandler, IDeviceIdentityService<IdentParamsRsl200> identityServiceRsl200)
			: base(changeHandler)
		{
            // May be null; null skips the range widening below.
            _identityServiceRsl200 = identityServiceRsl200;
		}

		#endregion //construction and initialisation

		#region event handling

		/// <summary>
		/// Finals calculations in case of MouseUp event.
		/// </summary>
		public override void PrepareFinishChange()
		{
			// Without both endpoints, a field and valid beam data, nothing is changed.
			if (m_curBeam == null || m_storedBeam == null || m_selectedField == null || !m_selectedField.BeamData.Valid)
			{
				return;
			}

			// Sorted positions let the range follow polygon order rather than raw beam order.
			int curSorted = m_selectedField.BeamData[m_curBeam.Index].SortedIndex;
			int storedSorted = m_selectedField.BeamData[m_storedBeam.Index].SortedIndex;
			int firstIdx = Math.Min(curSorted, storedSorted);
			int lastIdx = Math.Max(curSorted, storedSorted);

		    if (_identityServiceRsl200 != null)
		    {
                // With the service present, an endpoint strictly between 678 and 721 widens
                // outward, e.g. firstIdx 700 becomes 678 and lastIdx 690 becomes 721.
                if ((firstIdx > 678) && (firstIdx < 721))
                    firstIdx = 678;

                if ((lastIdx > 678) && (lastIdx < 721))
                    lastIdx = 721;
		    }

			FieldBeams fieldBeams = m_selectedField.BeamData;
			for (int i = firstIdx; i <= lastIdx && i < m_changedBeams.Length; i++)
			{
				// m_changedBeams is indexed by field index, so each sorted position is mapped back
				// first.
				int goodidx = fieldBeams.GetIndexBySortedIndex(i);
				m_changedBeams[goodidx].Reset();
				m_changedBeams[goodidx].Changed = true;
				m_changedBeams[goodidx].CalcCrc(goodidx);
			}

			// ramd anpassen
			if (firstIdx > 0)
			{
				// The beam just before the range keeps its data but is flagged so its end state is
				// recomputed.
				int goodidx = fieldBeams.GetIndexBySortedIndex(firstIdx - 1);
				if (fieldBeams[goodidx].Radius > 0)
				{
					fieldBeams[goodidx].CopyTo(m_changedBeams[goodidx]);
					m_changedBeams[goodidx].SetState(BeamStates.LastBeamEndStateChanged, true);
					m_changedBeams[goodidx].Changed = true;
					m_changedBeams[goodidx].CalcCrc(goodidx);
				}
			}
			// Bounded by the angle count so lastIdx + 1 stays a valid sorted position.
			if (lastIdx < m_beamLayer.BeamAngles.Length - 1)
			{
				int goodidx = fieldBeams.GetIndexBySortedIndex(lastIdx + 1);
				if (fieldBeams[goodidx].Radius > 0)
				{
					fieldBeams[goodidx].CopyTo(m_changedBeams[goodidx]);
					m_changedBeams[goodidx].SetState(BeamStates.LastBeamEndStateChanged, true);
					m_changedBeams[goodidx].Changed = true;
					m_changedBeams[goodidx].CalcCrc(goodidx);
				}
			}
		}

		///<summary>
		///Necessary to forget to draw the selected line.
		///</summary>
		public override void DrawChangeLine(Graphics g)
		{
			DrawChangeLine(g, m_changeHandler.ColorTable.GetColor("Change"));
		}

		#endregion //event handling

        #region Copy-Paste 

        private IDeviceIdentityService<IdentParamsRsl200> _identityServiceRsl200;

        #endregion
    }
}
