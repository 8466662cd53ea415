/*
 * Removes the reference state from a dragged range of beams. PrepareFinishChange clears Mcd for
 * every beam whose sorted index lies between the stored and current beams. It then checks the beam
 * just before and just after the range: one still marked in the field data whose outer neighbour
 * is unmarked or absent would be left as a lone reference beam, so it is cleared too.
 */
namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;

  using Telnelin.Geometric;
  using Telnelin.RS6045.FieldEditor;

  public class MouseReduceRefContour : MouseEditRefContour
  {

    #region Constructors

    public MouseReduceRefContour(IChangeHandler changeHandler)
      : base(changeHandler)
    {
    }

    #endregion Constructors

    #region Methods

    // prepends an reduction with the current offset settings. Pass before finish editing.
    public override void PrepareFinishChange()
    {
      if (null == m_curBeam || null == m_storedBeam || null == m_selectedField || ! m_selectedField.BeamData.Valid)
      {
        return;
      }
      
      int curBeamIndex = m_selectedField.BeamData[m_curBeam.Index].SortedIndex;
      int storedbeamIndex = m_selectedField.BeamData[m_storedBeam.Index].SortedIndex;
      int firstSortedBeamIndex = System.Math.Min(curBeamIndex, storedbeamIndex);
      int lastSortedBeamIndex = System.Math.Max(curBeamIndex, storedbeamIndex);

      // markiere alle Punkte zwischen m_startPoint und m_endPoint:
      for (int i = 0; i < m_changedBeams.Length; i++)
      {
        // Unlike the add action, the range is neither clipped to the beam layer nor filtered by
        // radius; every beam in it is cleared.
        if (i >= firstSortedBeamIndex && i <= lastSortedBeamIndex)
        {
          SetBeamsReferenceStatus(i, false);
        }
      }

      // The neighbour checks read the field's stored beam states, not m_changedBeams, so they see
      // the states from before this reduction.
      PreventHangingReferenceBeamBeforeIndex(firstSortedBeamIndex);
      PreventHangingReferenceBeamAfterIndex(lastSortedBeamIndex);
    }

    public override void DrawChangeLine(Graphics g)
    {
      // The fill colour is looked up under the "ReduceRefContour" key; the base may still swap it
      // for "Invalid".
      DrawChangeLine(g, m_changeHandler.ColorTable.GetColor("ReduceRefContour"));
    }

    /// <summary>
    /// Clears the beam at sortedIndex - 1 when it holds Mcd but the beam at sortedIndex - 2 does
    /// not. Example: reducing 3..5 with beam 2 marked and beam 1 unmarked clears beam 2. If beam 1
    /// is marked too, beam 2 stays.
    /// </summary>
    private void PreventHangingReferenceBeamBeforeIndex(int sortedIndex)
    {
      FieldBeams fieldBeams = m_selectedField.BeamData;

      int sortedBeamIndex = sortedIndex - 1;
      int beamIndexUnsortedBeam = fieldBeams.GetIndexBySortedIndex(sortedBeamIndex);

      // A negative lookup result is treated as no beam at that position, so nothing happens before
      // the first sorted beam.
      if (beamIndexUnsortedBeam >= 0)
      {
        if (fieldBeams[beamIndexUnsortedBeam].CheckState(BeamStates.Mcd))
        {
          int sortedBeamIndexLower = sortedIndex - 2;
          int beamIndexUnsortedBeamLower = fieldBeams.GetIndexBySortedIndex(sortedBeamIndexLower);

          if (beamIndexUnsortedBeamLower >= 0)
          {
            if (! fieldBeams[beamIndexUnsortedBeamLower].CheckState(BeamStates.Mcd))
            {
              SetBeamsReferenceStatus(sortedBeamIndex, false);
            }
          }
          else
          {
            // When no beam exists at sortedIndex - 2, the marked neighbour has no marked partner
            // either and is cleared.
            SetBeamsReferenceStatus(sortedBeamIndex, false);
          }
        }
      }
    }

    /// <summary>
    /// Mirror of the check before the range: clears sortedIndex + 1 when it is marked and
    /// sortedIndex + 2 is unmarked or absent.
    /// </summary>
    private void PreventHangingReferenceBeamAfterIndex(int sortedIndex)
    {
      FieldBeams fieldBeams = m_selectedField.BeamData;

      int sortedBeamIndex = sortedIndex + 1;
      int beamIndexUnsortedBeam = fieldBeams.GetIndexBySortedIndex(sortedBeamIndex);

      // The lookup result must be a valid storage index, which guards against positions beyond the
      // last sorted beam.
      if (beamIndexUnsortedBeam < fieldBeams.Length && beamIndexUnsortedBeam >= 0)
      {
        if (fieldBeams[beamIndexUnsortedBeam].CheckState(BeamStates.Mcd))
        {
          int sortedBeamIndexHigher = sortedIndex + 2;
          int beamIndexUnsortedBeamHigher = fieldBeams.GetIndexBySortedIndex(sortedBeamIndexHigher);

          if (beamIndexUnsortedBeamHigher < fieldBeams.Length && beamIndexUnsortedBeamHigher >= 0)
          {
            if (!fieldBeams[beamIndexUnsortedBeamHigher].CheckState(BeamStates.Mcd))
            {
              SetBeamsReferenceStatus(sortedBeamIndex, false);
            }
          }
          else
          {
            SetBeamsReferenceStatus(sortedBeamIndex, false);
          }
        }
      }
    }
    #endregion Methods
  }
}
