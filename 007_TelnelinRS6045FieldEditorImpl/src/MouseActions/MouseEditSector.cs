/*
 * Base for drag actions over a range of beams. The first left click records the beam under the
 * pointer in m_storedBeam and hooks MouseMove. Each move sets m_curBeam. The next click runs
 * PrepareFinishChange and then FinishChange, which clears both beams. DrawChangeLine fills the
 * polygon from the origin through the beams between the two in sorted order, colouring it
 * "Invalid" when CheckVisibility fails. Derived classes apply their edit in PrepareFinishChange.
 */
namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Telnelin.FieldEditor;
  using Telnelin.Geometric;
  using Telnelin.RS6045.FieldEditor;
  using Telnelin.UIControlLibrary;

  public abstract class MouseEditSector : MouseEditField
  {
    #region Fields
    
    /// <summary>
    /// m_storedBeam is the beam at the first click and m_curBeam the beam under the pointer. Both
    /// are null when no drag is active, and m_curBeam stays null until the first move.
    /// </summary>
    protected BeamValue m_curBeam, m_storedBeam;

    #endregion Fields

    #region Constructors

    public MouseEditSector(IChangeHandler changeHandler)
      : base(changeHandler)
    {
      if (null != m_canvasEvents)
      {
        m_canvasEvents.MouseClick += MouseClick;
      }
    }

    #endregion Constructors

    #region Methods

    public override void MouseClick( Object sender, MouseEventArgs e )
    {
      if( m_mouseState == eMouseState.None )
      {
        if( e.Button == System.Windows.Forms.MouseButtons.Left )
        {
          StartChange();
          if( m_selectedField == null || ! m_selectedField.BeamData.Valid )
            return;

          // The edit state is only entered when the field's beam data is valid; otherwise
          // StartChange has run but no drag begins.
          m_mouseState = eMouseState.EditWeiters;
          m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);

          m_storedBeam = new BeamValue();
          PointD ep = m_transformVP.TransformVP2E(e.Location);
          // MouseAddRefContour maps the point with MapPoint2Beam; all other subclasses use
          // MapPoint2Beam270. MouseMove makes the same choice, so both ends of the range are found
          // the same way.
          if( this is MouseAddRefContour )
            m_beamLayer.MapPoint2Beam( ep, ref m_storedBeam );
          else
            m_beamLayer.MapPoint2Beam270( ep, ref m_storedBeam );
          }
      }
      else
      {
        // The closing click is accepted from any button, not only the left.
        m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);

        m_mouseState = eMouseState.None;
        // PrepareFinishChange must run before FinishChange, because FinishChange sets m_curBeam
        // and m_storedBeam to null and the preparation reads them.
        PrepareFinishChange();
        FinishChange();
      }
      m_updateVP.Invalidate();
    }

    public override void MouseMove( Object sender, MouseEventArgs e )
    {
      m_curBeam = new BeamValue();
      PointD ep = m_transformVP.TransformVP2E(e.Location);
      if( this is MouseAddRefContour )
        m_beamLayer.MapPoint2Beam( ep, ref m_curBeam );
      else
        m_beamLayer.MapPoint2Beam270(ep, ref m_curBeam);
      m_updateVP.Invalidate();
    }

    public override void FinishChange()
    {
      base.FinishChange();
      // The beams are cleared after the base commit, so a later DrawChangeLine or
      // PrepareFinishChange returns early.
      m_storedBeam = null;
      m_curBeam = null;
    }

    /// <summary>
    /// Empty hook; subclasses override it to write their edits into m_changedBeams while the drag
    /// beams are still set.
    /// </summary>
    public virtual void PrepareFinishChange()
    {
    }

    public override void Cancel()
    {
      m_curBeam = null;
      m_storedBeam = null;
      base.Cancel();
    }

    public void DrawChangeLine(Graphics g, Color foreColor)
    {
      if( m_curBeam == null || m_storedBeam == null || m_selectedField == null || ! m_selectedField.BeamData.Valid )
      {
        return;
      }

      var fieldBeams = m_selectedField.BeamData;
      int curBeamIndex = m_selectedField.BeamData[m_curBeam.Index].SortedIndex;
      int storedbeamIndex = m_selectedField.BeamData[m_storedBeam.Index].SortedIndex;
      int firstSortedBeamIndex = System.Math.Min(curBeamIndex, storedbeamIndex);
      int lastSortedBeamIndex = System.Math.Max(curBeamIndex, storedbeamIndex);

      // One slot per beam in the sorted range plus two for the origin. Example: sorted range 4..6
      // gives 5 points: origin, beams 4, 5, 6, origin.
      var polyLine = new Point[(lastSortedBeamIndex - firstSortedBeamIndex) + 3];
      // The loop also stops at the end of the beam array; any slots left unfilled keep
      // Point.Empty.
      for (int i = 1, j = firstSortedBeamIndex; j <= lastSortedBeamIndex && j < fieldBeams.Length && i < polyLine.Length - 1; ++i, ++j)
      {
        int beamIndex = fieldBeams.GetIndexBySortedIndex(j);
        polyLine[i] = TransformBeam2VP(beamIndex, fieldBeams[beamIndex].Radius);
      }

      //add the two missing points closing the polygon:
      polyLine[0] = polyLine[polyLine.Length - 1] = m_transformVP.TransformE2VP(PointD.Empty).ToPoint();

      // The visibility result is stored in m_bValid as well as choosing the colour.
      m_bValid = CheckVisibility(polyLine);
      if( ! m_bValid )
      {
        foreColor = m_changeHandler.ColorTable.GetColor("Invalid");
      }
      GDIWrapper.FillPolygon(g, foreColor, polyLine);
    }
    #endregion Methods
  }
}
