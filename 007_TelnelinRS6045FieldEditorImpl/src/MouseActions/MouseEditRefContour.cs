/*
 * Shares the reference-contour behaviour of the add and reduce actions. CheckVisibility accepts a
 * change polygon only when all its beam points lie inside the view. SetBeamsReferenceStatus copies
 * one beam, found by sorted index, from the field into m_changedBeams with its Mcd state set or
 * cleared. It is then marked Changed and its CRC is recomputed.
 */
namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  using Telnelin.Geometric;
  using Telnelin.RS6045.FieldEditor;

  public class MouseEditRefContour : MouseEditSector
  {

    #region Constructors

    public MouseEditRefContour(IChangeHandler changeHandler)
      : base(changeHandler)
    {
    }

    #endregion Constructors

    #region Methods

    public override bool CheckVisibility(Point[] polylineVP)
    {
      // A polygon with three or fewer points, i.e. a single beam plus the two closing origin
      // points, counts as not visible.
      if (null == polylineVP || polylineVP.Length <= 3)
      {
        return false;
      }

      // durchwandere die Punkte des Polygons auf Sichtbarkeit:
      bool isVisible = true; // beginne optimistisch
      // The first and last points are the origin entries that close the polygon, so only the beam
      // points between them are checked.
      for (int i = 1; i < polylineVP.Length - 1; ++i)
      {
        //test points
        Point p = polylineVP[i];
        // Bounds are half-open: X in [0, Width) and Y in [0, Height). One point outside ends the
        // loop with false.
        if (p.X < 0 || p.X >= m_transformVP.Width || p.Y < 0 || p.Y >= m_transformVP.Height)
        {
          isVisible = false;
          break;
        }
      }

      return isVisible;
    }

    protected void SetBeamsReferenceStatus(int sortedBeamIndex, bool status)
    {
      FieldBeams fieldBeams = m_selectedField.BeamData;
      // Callers pass sorted positions, so the position is converted to the storage index used by
      // both FieldBeams and m_changedBeams.
      int indexInSortedBeam = fieldBeams.GetIndexBySortedIndex(sortedBeamIndex);

      // The stored beam is copied first, so any earlier pending edit to this beam in
      // m_changedBeams is replaced before the state is changed.
      fieldBeams[indexInSortedBeam].CopyTo(m_changedBeams[indexInSortedBeam]);
      m_changedBeams[indexInSortedBeam].SetState(BeamStates.Mcd, status);
      m_changedBeams[indexInSortedBeam].Changed = true;
      m_changedBeams[indexInSortedBeam].CalcCrc(indexInSortedBeam);
    }

    #endregion Methods
  }
}
