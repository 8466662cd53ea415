/*
 * Lets the user drag out a rectangular contour for the selected field. The first left click starts
 * a change and hooks MouseMove, each move rebuilds the shape in m_changedBeams from the pointer
 * position, and the next click unhooks MouseMove and commits through FinishChange. For the Front,
 * Back, TopDown and BottomUp orientations CalcRectangle builds a shape symmetric about the Y axis
 * in E coordinates. For the four side orientations CalcRectangleGeneralCoord builds it in general
 * coordinates on a circle of the field's maximum radius. Both mark the corner beams as events,
 * interpolate linearly between them and recompute sort indices.
 */
namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Telnelin.FieldEditor;
  using Telnelin.Geometric;
  using Telnelin.RS6045.FieldEditor;

  public class MouseEditRectangle : MouseEditField
  {

    #region Fields

    /// <summary>
    /// Smallest allowed half-width, i.e. the minimum |X| of the rectangle corners in CalcRectangle.
    /// It is read once from the change handler's access profile at construction, so later profile
    /// changes are not picked up.
    /// </summary>
    private double MIN_RECTANGLE_WIDTH;

    #endregion Fields

    #region Constructors

    public MouseEditRectangle(IChangeHandler changeHandler)
      : base(changeHandler)
    {
      // Without canvas events the action never receives clicks, so it stays inert.
      if (null != m_canvasEvents)
      {
        m_canvasEvents.MouseClick += MouseClick;
      }
      MIN_RECTANGLE_WIDTH = changeHandler.FieldAccessProfile.MinRectangleWidth;
    }

    #endregion Constructors

    #region Methods

    public override void MouseClick(object sender, MouseEventArgs e)
    {
      // The click acts as a toggle: when idle, a left click begins the drag; while dragging, a
      // click with any button ends it.
      if (eMouseState.None == m_mouseState)
      {
        if (e.Button == MouseButtons.Left)
        {
          // StartChange runs before the field check, so m_selectedField is only known after it. If
          // no field is selected the state stays None and MouseMove is not hooked.
          StartChange();
          if (null == m_selectedField)
          {
            return;
          }
          
          m_mouseState = eMouseState.EditWeiters;
          // MouseMove is only subscribed while a rectangle is being drawn. The matching removal
          // builds a new delegate, which still works because delegates compare equal by target and
          // method.
          m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);

          // The rectangle is computed right away, so a click without any movement already yields a
          // shape at the click point.
          if (m_transformVP.Orientation == eDeviceOrientation.OrientationFront  || 
             m_transformVP.Orientation == eDeviceOrientation.OrientationBack     ||
             m_transformVP.Orientation == eDeviceOrientation.OrientationTopDown  ||
             m_transformVP.Orientation == eDeviceOrientation.OrientationBottomUp)
          {
            CalcRectangle(e.Location);
          }
          else
          {
            CalcRectangleGeneralCoord(e.Location);
          }
        }
      }
      else
      {
        // Unhooking before FinishChange stops further moves from rewriting m_changedBeams after
        // the change is committed.
        m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
        m_mouseState = eMouseState.None;
        FinishChange();
      }
      // Both branches change the drawing, so the view is repainted on every click.
      m_updateVP.Invalidate();
    }

    /// <summary>
    /// Builds an axis-symmetric rectangle in E coordinates. The pointer gives the left corner
    /// (-|x|, y) and its mirror (|x|, y). The first and last beams of the layer are placed at the
    /// corners' X so the sides run straight, and the beams in between are filled by linear
    /// interpolation.
    /// </summary>
    private void CalcRectangle(Point mousePos)
    {
      PointD p = m_transformVP.TransformVP2E(mousePos);
      // Negative Y is clamped to 0, so the corners never lie below the X axis.
      if (p.Y < 0) p.Y = 0;

      // ensure, that the horizontal dimensions are always inside the max extension:
      PointD maxPos = m_beamLayer.Convert2XY(m_beamLayer.FirstIdx, m_selectedField.MaxRadius);
      // |X| is limited to the field's maximum extent at the first beam and raised to
      // MIN_RECTANGLE_WIDTH when smaller. Example: maxPos.X = 5 and MIN = 0.5; a pointer X of -3
      // stays 3, -7 becomes 5, 0.2 becomes 0.5. The sign is dropped just below.
      if (System.Math.Abs(p.X) > System.Math.Abs(maxPos.X)) p.X = maxPos.X;
      else if (System.Math.Abs(p.X) < MIN_RECTANGLE_WIDTH) p.X = MIN_RECTANGLE_WIDTH;

      // The left corner always uses the negative X; the right corner later reuses the same
      // magnitude with a positive sign, which keeps the shape symmetric.
      PointD actual = new PointD(-System.Math.Abs(p.X), p.Y);

      BeamValue actualCont = new BeamValue();

      // Alle links von FirstBeam löschen:
      m_beamLayer.MapPoint2Beam(actual, ref actualCont);
      // Beams before FirstIdx are outside the editable layer and are cleared through
      // HandleMarkAction.RemoveSegment. The guard avoids an empty range when FirstIdx is 0.
      if (m_beamLayer.FirstIdx > 0)
      {
        HandleMarkAction.RemoveSegment(m_changedBeams, m_selectedField.BeamData, 0, m_beamLayer.FirstIdx - 1);
      }

      // Strahl entsprechend korrigieren:
      m_changedBeams[actualCont.Index].Radius = actualCont.Radius;
      // The corner beam's radius is clamped to the layer limits before it is used as the reference
      // for the first beam.
      m_beamLayer.RestrictBeamRadius(actualCont.Index, m_changedBeams);

      // ersten Strahl berechnen, so dass er waagrecht verläuft:
      PointD r = m_beamLayer.Convert2XY(actualCont.Index, m_changedBeams[actualCont.Index].Radius);
      // The Y value is taken from the first beam's line at the corner's X, so the first beam's
      // endpoint sits directly below the corner. CalcRadiusFromXY then derives that beam's radius
      // from the point and the beam's offset.
      double y = m_beamLayer.CalcBeamYFromX(m_beamLayer.FirstIdx, r.X, 0).Y;
      m_changedBeams[m_beamLayer.FirstIdx].CalcRadiusFromXY(r.X, y, m_beamLayer.BeamOffsets[m_beamLayer.FirstIdx]);

      // Nun die aktuelle Position linksseitig spiegeln...
      actual.X = System.Math.Abs(p.X);

      // ...und neue Strahlwerte berechnen:
      BeamValue asd = new BeamValue();
      // The mirrored corner (|x|, y) is mapped to its own beam, which becomes the right corner of
      // the shape.
      m_beamLayer.MapPoint2Beam(actual, ref asd);

      // Strahl entsprechend korrigieren:
      m_changedBeams[asd.Index].Radius = asd.Radius;
      m_beamLayer.RestrictBeamRadius(asd.Index, m_changedBeams);

      // letzten Strahl berechnen, so dass er waagrecht verläuft:
      PointD r2 = m_beamLayer.Convert2XY(asd.Index, m_changedBeams[asd.Index].Radius);
      // This repeats the first-beam construction for the last beam, using the right corner's X.
      y = m_beamLayer.CalcBeamYFromX(m_beamLayer.LastIdx, r2.X, 0).Y;
      m_changedBeams[m_beamLayer.LastIdx].CalcRadiusFromXY(r2.X, y, m_beamLayer.BeamOffsets[m_beamLayer.LastIdx]);

      // prüfen, ob die neuen Wert innerhalb der aktuellen Grenzen liegen:
      m_beamLayer.RestrictBeamRadius(m_beamLayer.FirstIdx, m_changedBeams);
      m_beamLayer.RestrictBeamRadius(m_beamLayer.LastIdx, m_changedBeams);

      // Verbinde die Start- mit der Endstellung:
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, m_beamLayer.FirstIdx, actualCont.Index);
      // The three linear connections run in layer order FirstIdx, left corner, right corner,
      // LastIdx. This relies on the left corner mapping to an earlier beam than its mirror.
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, actualCont.Index, asd.Index);
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, asd.Index, m_beamLayer.LastIdx);

      // Alle rechts von LastBeam btw. LastIdx löschen:
      if (m_beamLayer.LastIdx < m_changedBeams.Length - 1)
      {
        // Beams after LastIdx are cleared, the same as those before FirstIdx. The guard skips this
        // when LastIdx is already the last array entry.
        HandleMarkAction.RemoveSegment(m_changedBeams, m_selectedField.BeamData, m_beamLayer.LastIdx + 1, m_changedBeams.Length - 1);
      }

      // Event-Strahlen markieren:
      m_changedBeams[m_beamLayer.FirstIdx].SetState(BeamStates.Event, true);
      // Each of the four corner beams is flagged as an event, marked Changed, and gets a CRC
      // computed for its own index after its final radius is set.
      m_changedBeams[m_beamLayer.FirstIdx].Changed = true;
      m_changedBeams[m_beamLayer.FirstIdx].CalcCrc(m_beamLayer.FirstIdx);

      m_changedBeams[actualCont.Index].SetState(BeamStates.Event, true);
      m_changedBeams[actualCont.Index].Changed = true;
      m_changedBeams[actualCont.Index].CalcCrc(actualCont.Index);

      m_changedBeams[asd.Index].SetState(BeamStates.Event, true);
      m_changedBeams[asd.Index].Changed = true;
      m_changedBeams[asd.Index].CalcCrc(asd.Index);

      m_changedBeams[m_beamLayer.LastIdx].SetState(BeamStates.Event, true);
      m_changedBeams[m_beamLayer.LastIdx].Changed = true;
      m_changedBeams[m_beamLayer.LastIdx].CalcCrc(m_beamLayer.LastIdx);

      // The sort indices are recomputed last, because the radii changed above and the sorted order
      // is derived from them.
      m_beamLayer.CalculateSortIndices(m_changedBeams);
    }

    /// <summary>
    /// Scales p back onto the circle of the given radius when it lies outside, keeping its
    /// direction and quadrant. Example: p = (-6, 8), radius 5: |p| = 10, alpha = atan(8/6), giving
    /// (3, 4) with the signs restored to (-3, 4). Points on or inside the circle are returned
    /// unchanged.
    /// </summary>
    private PointD TransformIntoRadius(PointD p, double radius)
    {
      if (radius >= System.Math.Sqrt((p.X * p.X) + (p.Y * p.Y)))
      {
        return p;
      }

      // The signs are saved and the angle is computed on absolute values, so Atan only sees the
      // first quadrant and the signs are put back afterwards.
      int sign1 = p.X < 0 ? 1 : 0;
      bool sign2 = p.Y < 0 ? true : false;

      double pX = System.Math.Abs(p.X);
      double pY = System.Math.Abs(p.Y);

      // When pX is 0 the quotient is infinite and Atan returns pi/2, so a point on the Y axis maps
      // to (0, ±radius).
      double alpha = System.Math.Atan(pY / pX);

      double sX = radius * System.Math.Cos(alpha);
      double sY = radius * System.Math.Sin(alpha);

      if (sign1 != 0)
      {
        sX *= -1;
      }

      if (sign2 == true)
      {
        sY *= -1;
      }

      return new PointD(sX, sY);
    }

    /// <summary>
    /// Snaps a point given in general coordinates onto the beam grid. It converts the point to E,
    /// finds the nearest beam, clamps the radius to the field's min and max, and converts that
    /// beam's endpoint back to general coordinates.
    /// </summary>
    private void setPointToRealPlace(ref PointD point)
    {
      BeamValue bv = new BeamValue();
      PointD tmpPoint = m_transformVP.TransformGeneralE2E(point);
      m_beamLayer.MapPoint2Beam(tmpPoint, ref bv);
      m_beamLayer.RestrictBeamRadius(bv.Index, ref bv.Radius, m_selectedField.MinRadius, m_selectedField.MaxRadius);
      point = m_transformVP.TransformE2GeneralE(m_beamLayer.Convert2XY(bv.Index, bv.Radius));
    }

    /// <summary>
    /// Rectangle construction for the side orientations, done in general coordinates on a circle of
    /// radius r = |MaxRadius|. The pointer, pushed into an orientation-specific quadrant, gives
    /// corner point1. Corners point2 and lowestLeftPoint lie on the circle at point1's Y and X. Two
    /// axis points fix the first and last beams. Which corner goes where depends on the mounting
    /// orientation.
    /// </summary>
    private void CalcRectangleGeneralCoord(Point mousePos)
    {
      // The pointer is converted to general coordinates, unlike CalcRectangle, which works in E
      // coordinates.
      PointD p = m_transformVP.TransformVP2GeneralE(mousePos);

      // All corner construction uses the absolute maximum radius, so a negative MaxRadius still
      // gives a valid circle.
      double r = System.Math.Abs(m_selectedField.MaxRadius);
      PointD point1 = PointD.Empty;
      PointD point2 = PointD.Empty;
      PointD lowestLeftPoint = PointD.Empty;
      PointD lowestRightPoint = PointD.Empty;
      PointD point2UntilLowestLeftPoint = PointD.Empty;
      PointD point2UntilLowestRightPoint = PointD.Empty;

      BeamValue bv = new BeamValue();
      BeamValue bvMaxLeft = new BeamValue();
      BeamValue bvMaxRight = new BeamValue();
      // Any other orientation falls through to default, which leaves every point at PointD.Empty,
      // so the code below maps the origin.
      switch (m_transformVP.Orientation)
      {
        case eDeviceOrientation.OrientationLeft:
          // For OrientationLeft the pointer is held in the quadrant with Y >= 0 and X <= 0.
          if (p.Y < 0)
          {
            p.Y = 0;
          }

          if (p.X > 0)
          {
            p.X = 0;
          }

          point1 = this.TransformIntoRadius(p, r);
          this.setPointToRealPlace(ref point1);
          // tmpNumberPoint2Y is the |X| at which the circle reaches point1's Y, and
          // tmpNumberPoint2X is the |Y| at which it reaches point1's X. Example: r = 10 and point1
          // = (-6, 8) give 6 and 8. Point1 is already snapped here, so these use its beam
          // position.
          double tmpNumberPoint2Y = System.Math.Sqrt((r * r) - (point1.Y * point1.Y));
          double tmpNumberPoint2X = System.Math.Sqrt((r * r) - (point1.X * point1.X));

          // With Right mounting, point2 lies on the circle straight below point1 and
          // lowestLeftPoint lies at point1's height on the opposite side. The else branch swaps
          // these two roles.
          if (m_transformVP.MountingOrientation == eMountingOrientation.Right)
          {
            point2 = new PointD(point1.X, tmpNumberPoint2X * -1);
            this.setPointToRealPlace(ref point2);

            lowestLeftPoint = new PointD(tmpNumberPoint2Y, point1.Y);
            this.setPointToRealPlace(ref lowestLeftPoint);

            // These axis points keep only the Y of point2 or the X of lowestLeftPoint. They are
            // converted to E and later set the radii of the first and last beams.
            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(0, point2.Y));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(lowestLeftPoint.X, 0));
          }
          else
          {
            lowestLeftPoint = new PointD(point1.X, tmpNumberPoint2X * -1);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2 = new PointD(tmpNumberPoint2Y, point1.Y);
            this.setPointToRealPlace(ref point2);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(point2.X, 0));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(0, lowestLeftPoint.Y));
          }
          break;
        // The mirrored left orientation holds the pointer at X >= 0 and Y >= 0 and flips the sign
        // of the X-derived corner.
        case eDeviceOrientation.OrientationLeftMirrored:
          if (p.Y < 0)
          {
            p.Y = 0;
          }

          if (p.X < 0)
          {
            p.X = 0;
          }

          point1 = this.TransformIntoRadius(p, r);
          this.setPointToRealPlace(ref point1);
          tmpNumberPoint2Y = System.Math.Sqrt((r * r) - (point1.Y * point1.Y));
          tmpNumberPoint2X = System.Math.Sqrt((r * r) - (point1.X * point1.X));

          if (m_transformVP.MountingOrientation == eMountingOrientation.Right)
          {
            point2 = new PointD(tmpNumberPoint2Y * -1, point1.Y);
            this.setPointToRealPlace(ref point2);

            lowestLeftPoint = new PointD(point1.X, tmpNumberPoint2X * -1);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(point2.X, 0));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(0, lowestLeftPoint.Y));
          }
          else
          {
            lowestLeftPoint = new PointD(tmpNumberPoint2Y * -1, point1.Y);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2 = new PointD(point1.X, tmpNumberPoint2X * -1);
            this.setPointToRealPlace(ref point2);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(0, point2.Y));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(lowestLeftPoint.X, 0));
          }
          break;
        // OrientationRight clamps the pointer to X <= 0 and Y <= 0, so the Y-derived corner keeps
        // a positive sign here.
        case eDeviceOrientation.OrientationRight:
          if (p.Y > 0)
          {
            p.Y = 0;
          }

          if (p.X > 0)
          {
            p.X = 0;
          }

          point1 = this.TransformIntoRadius(p, r);
          this.setPointToRealPlace(ref point1);
          tmpNumberPoint2Y = System.Math.Sqrt((r * r) - (point1.Y * point1.Y));
          tmpNumberPoint2X = System.Math.Sqrt((r * r) - (point1.X * point1.X));

          if (m_transformVP.MountingOrientation == eMountingOrientation.Right)
          {
            point2 = new PointD(tmpNumberPoint2Y, point1.Y);
            this.setPointToRealPlace(ref point2);

            lowestLeftPoint = new PointD(point1.X, tmpNumberPoint2X);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(point2.X, 0));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(0, lowestLeftPoint.Y));
          }
          else
          {
            lowestLeftPoint = new PointD(tmpNumberPoint2Y, point1.Y);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2 = new PointD(point1.X, tmpNumberPoint2X);
            this.setPointToRealPlace(ref point2);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(0, point2.Y));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(lowestLeftPoint.X, 0));
          }
          break;
        // OrientationRightMirrored clamps to X >= 0 and Y <= 0 and combines the mirrored sign of
        // the X corner with a positive Y corner.
        case eDeviceOrientation.OrientationRightMirrored:
          if (p.Y > 0)
          {
            p.Y = 0;
          }

          if (p.X < 0)
          {
            p.X = 0;
          }

          point1 = this.TransformIntoRadius(p, r);
          this.setPointToRealPlace(ref point1);
          tmpNumberPoint2Y = System.Math.Sqrt((r * r) - (point1.Y * point1.Y));
          tmpNumberPoint2X = System.Math.Sqrt((r * r) - (point1.X * point1.X));

          if (m_transformVP.MountingOrientation == eMountingOrientation.Right)
          {
            point2 = new PointD(point1.X, tmpNumberPoint2X);
            this.setPointToRealPlace(ref point2);

            lowestLeftPoint = new PointD(tmpNumberPoint2Y * -1, point1.Y);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(0, point2.Y));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(lowestLeftPoint.X, 0));
          }
          else
          {
            lowestLeftPoint = new PointD(point1.X, tmpNumberPoint2X);
            this.setPointToRealPlace(ref lowestLeftPoint);

            point2 = new PointD(tmpNumberPoint2Y * -1, point1.Y);
            this.setPointToRealPlace(ref point2);

            point2UntilLowestLeftPoint = m_transformVP.TransformGeneralE2E(new PointD(point2.X, 0));
            lowestRightPoint = m_transformVP.TransformGeneralE2E(new PointD(0, lowestLeftPoint.Y));
          }
          break;
        default:
          break;
      }

      // The three corners are converted from general back to E coordinates, because the beam layer
      // maps points in E.
      PointD firstPoint = m_transformVP.TransformGeneralE2E(point1);
      PointD secondPoint = m_transformVP.TransformGeneralE2E(point2);
      PointD lowestLeftPointTransformed = m_transformVP.TransformGeneralE2E(lowestLeftPoint);

      // bvMaxLeft comes from point2, bv from the pointer corner and bvMaxRight from
      // lowestLeftPoint. They are connected in that order, so the four segments run FirstIdx,
      // bvMaxLeft, bv, bvMaxRight, LastIdx.
      m_beamLayer.MapPoint2Beam(secondPoint, ref bvMaxLeft);
      m_beamLayer.MapPoint2Beam(firstPoint, ref bv);
      m_beamLayer.MapPoint2Beam(lowestLeftPointTransformed, ref bvMaxRight);

      // The first and last beams take their radius from the axis points, then get clamped to the
      // layer's limits.
      m_changedBeams[m_beamLayer.FirstIdx].CalcRadiusFromXY(point2UntilLowestLeftPoint);
      m_beamLayer.RestrictBeamRadius(m_beamLayer.FirstIdx, m_changedBeams);

      m_changedBeams[m_beamLayer.LastIdx].CalcRadiusFromXY(lowestRightPoint);
      m_beamLayer.RestrictBeamRadius(m_beamLayer.LastIdx, m_changedBeams);

      // markieren
      m_changedBeams[m_beamLayer.FirstIdx].SetState(BeamStates.Event, true);
      m_changedBeams[m_beamLayer.FirstIdx].Changed = true;
      m_changedBeams[m_beamLayer.FirstIdx].CalcCrc(m_beamLayer.FirstIdx);

      m_changedBeams[m_beamLayer.LastIdx].SetState(BeamStates.Event, true);
      m_changedBeams[m_beamLayer.LastIdx].Changed = true;
      m_changedBeams[m_beamLayer.LastIdx].CalcCrc(m_beamLayer.LastIdx);

      // Each corner beam is flagged as an event, given its mapped radius, clamped, and marked
      // Changed before its CRC is computed, so the CRC covers the final radius.
      m_changedBeams[bvMaxLeft.Index].SetState(BeamStates.Event, true);
      m_changedBeams[bvMaxLeft.Index].Radius = bvMaxLeft.Radius;
      m_beamLayer.RestrictBeamRadius(bvMaxLeft.Index, m_changedBeams);
      m_changedBeams[bvMaxLeft.Index].Changed = true;
      m_changedBeams[bvMaxLeft.Index].CalcCrc(bvMaxLeft.Index);

      m_changedBeams[bv.Index].SetState(BeamStates.Event, true);
      m_changedBeams[bv.Index].Radius = bv.Radius;
      m_beamLayer.RestrictBeamRadius(bv.Index, m_changedBeams);
      m_changedBeams[bv.Index].Changed = true;
      m_changedBeams[bv.Index].CalcCrc(bv.Index);

      m_changedBeams[bvMaxRight.Index].SetState(BeamStates.Event, true);
      m_changedBeams[bvMaxRight.Index].Radius = bvMaxRight.Radius;
      m_beamLayer.RestrictBeamRadius(bvMaxRight.Index, m_changedBeams);
      m_changedBeams[bvMaxRight.Index].Changed = true;
      m_changedBeams[bvMaxRight.Index].CalcCrc(bvMaxRight.Index);

      // Linear interpolation fills every beam between consecutive corners; it reads the corner
      // radii, so it must run after they are set.
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, m_beamLayer.FirstIdx, bvMaxLeft.Index);
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, bvMaxLeft.Index, bv.Index);
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, bv.Index, bvMaxRight.Index);
      m_beamLayer.ConnectBeamsLinear(m_changedBeams, bvMaxRight.Index, m_beamLayer.LastIdx);

      // The sorted order depends on the new radii, so it is rebuilt after all beams are final.
      m_beamLayer.CalculateSortIndices(m_changedBeams);
    }

    /// <summary>
    /// Only subscribed between the first and second click, so each move while dragging reshapes the
    /// rectangle using the same orientation choice as MouseClick.
    /// </summary>
    public override void MouseMove(object sender, MouseEventArgs e)
    {
      if (m_transformVP.Orientation == eDeviceOrientation.OrientationFront  || 
            m_transformVP.Orientation == eDeviceOrientation.OrientationBack ||
            m_transformVP.Orientation == eDeviceOrientation.OrientationTopDown  ||
            m_transformVP.Orientation == eDeviceOrientation.OrientationBottomUp)
      {
        CalcRectangle(e.Location);
      }
      else
      {
        CalcRectangleGeneralCoord(e.Location);
      }
      m_updateVP.Invalidate();
    }

    #endregion Methods
  }
}
