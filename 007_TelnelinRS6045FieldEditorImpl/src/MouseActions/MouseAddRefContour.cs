/*
 * Marks a dragged range of beams as reference contour. MouseEditSector supplies the stored and
 * current beams, and the sorted range between them is clipped to the beam layer's first and last
 * index. Only beams with a positive radius get the Mcd state; PrepareFinishChange writes them into
 * m_changedBeams before FinishChange commits.
 */
namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Drawing;

  using Telnelin.RS6045.FieldEditor;

  public class MouseAddRefContour : MouseEditRefContour
  {

    #region Constructors

    public MouseAddRefContour(IChangeHandler changeHandler)
      : base(changeHandler)
    {
    }

    #endregion Constructors

    #region Methods

    // prepends an adddition with the current offset settings. Pass before finish editing.
    public override void PrepareFinishChange()
    {
      if (null == m_curBeam || null == m_storedBeam || null == m_selectedField ||  ! m_selectedField.BeamData.Valid)
      {
        return;
      }
      
      FieldBeams fieldBeams = m_selectedField.BeamData;
      // The beam indices are turned into sorted positions, so the range follows the contour order
      // rather than storage order, whichever end the drag started from.
      int curBeamIndex = m_selectedField.BeamData[m_curBeam.Index].SortedIndex;
      int storedbeamIndex = m_selectedField.BeamData[m_storedBeam.Index].SortedIndex;
      int firstSortedBeamIndex = System.Math.Min(curBeamIndex, storedbeamIndex);
      int lastSortedBeamIndex = System.Math.Max(curBeamIndex, storedbeamIndex);

      // merke alle Punkte zwischen m_startPoint und m_endPoint:
      for (int i = 0; i < m_changedBeams.Length; i++)
      {
        // The loop variable is a sorted index, and it must lie in both the dragged range and the
        // layer range. Example: drag range 2..8 with FirstIdx 4 and LastIdx 10 marks sorted
        // indices 4 to 8.
        if (i >= firstSortedBeamIndex && i >= m_beamLayer.FirstIdx && i <= lastSortedBeamIndex && i <= m_beamLayer.LastIdx)
        {
          int indexInSortedBeams = fieldBeams.GetIndexBySortedIndex(i);
          // Beams with zero or negative radius are left unmarked, so the reference status is only
          // added where the field actually has a contour point.
          if (fieldBeams[indexInSortedBeams].Radius > 0)
          {
            SetBeamsReferenceStatus(i, true);
          }
        }
      }
    }

    public override void DrawChangeLine(Graphics g)
    {
      // The fill colour is looked up under the "AddRefContour" key; the base DrawChangeLine
      // replaces it with the "Invalid" colour when the polygon fails CheckVisibility.
      DrawChangeLine(g, m_changeHandler.ColorTable.GetColor("AddRefContour"));
    }

    #endregion Methods
  }
}
