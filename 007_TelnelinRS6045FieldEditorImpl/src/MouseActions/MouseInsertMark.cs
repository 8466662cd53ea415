namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Telnelin.Geometric;
  using Telnelin.RS6045.FieldEditor;

  /// <summary>
  /// Enables the User to insert a new Mark on the contour of the selected field.
  /// </summary>
  public class MouseInsertMark : HandleMarkAction
  {

    #region Fields

    /// <summary>
    /// Pixel radius within which the cursor must lie over a beam's contour point to select it.
    /// </summary>
    protected const int HitDist = 6;
    protected int m_selectedIndex;

    #endregion Fields

    #region Constructors

    public MouseInsertMark(IChangeHandler changeHandler)
      : base(changeHandler)
    {
      m_selectedIndex = -1;

      if (null != m_canvasEvents)
        m_canvasEvents.MouseClick += MouseClick;

      m_bValid = true;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Standard click operation. Insert a new Mark at the beam under the mouse.
    /// </summary>
    /// <param name="sender">The event that was starts the method.</param>
    /// <param name="e">Stores data describing the current mouse position and state.</param>
    public override void MouseClick(object sender, MouseEventArgs e)
    {
      // Only acts when MouseMove has found a beam to mark; otherwise the click does nothing.
      if (m_selectedField == null || m_selectedIndex < 0)
        return;

      StartChange();
      m_selectedField.BeamData[m_selectedIndex].CopyTo(m_changedBeams[m_selectedIndex]);
      m_changedBeams[m_selectedIndex].SetState(BeamStates.Event, true);
      m_changedBeams[m_selectedIndex].Changed = true;
      m_changedBeams[m_selectedIndex].CalcCrc(m_selectedIndex);
      FinishChange();
    }

    /// <summary>
    /// Standard motion operation.
    /// </summary>
    /// <param name="sender">The event that was starts the method.</param>
    /// <param name="e">Stores data describing the current mouse position and state.</param>
    public override void MouseMove(object sender, MouseEventArgs e)
    {
      GetSelectedField();

      // Reset on every move, so a click only inserts when the cursor is currently over a hit.
      m_selectedIndex = -1;
      PointD p = m_transformVP.TransformVP2E(e.Location);
      BeamValue bv = new BeamValue();
      if (m_selectedField != null && m_beamLayer.MapPoint2Beam270(p, ref bv) && m_selectedField.BeamData.Length > 0)
      {
        FieldBeam selectedBeam = m_selectedField.BeamData[bv.Index];

        // A beam that is already an event mark cannot be selected again.
        if (! selectedBeam.CheckState(BeamStates.Event))
        {
          // VPData is indexed by sorted index, while BeamData uses the beam index.
          if (Trigonometrie.CalcPt2PtDist(m_selectedField.VPData[selectedBeam.SortedIndex], e.Location) <= HitDist)
          {
            m_selectedIndex = bv.Index;
          }
        }

      }
      m_updateVP.Invalidate();
    }

    /// <summary>
    /// Draws still selected marks.
    /// </summary>
    /// <param name="g">The graphic of the DeviceImage.</param>
    public override void DrawChangeLine(Graphics g)
    {
      if (null != m_selectedField && null != m_selectedField.VPData &&
           m_selectedIndex >= 0 && m_selectedIndex < m_selectedField.VPData.Length)
      {
        int beamIndex = m_selectedField.BeamData[m_selectedIndex].SortedIndex;
        Point p = m_selectedField.VPData[beamIndex];
        // An empty point is taken to mean the contour point has no screen position, so no mark is
        // drawn.
        if (!p.IsEmpty)
        {
          g.DrawImage(m_selectedMark, p.X - m_dX, p.Y - m_dY);
        }
      }
    }

    #endregion Methods
  }
}
