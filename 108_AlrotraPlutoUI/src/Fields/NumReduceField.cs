/*
 * Lets the user cap the selected field's beams at front, back, left and right limits and writes
 * the shortened beams back through the change handler. Construction reads the canvas orientation
 * and mounting once, gives each limit control a range from zero to plus or minus MaxRadius on the
 * side the orientation dictates, and shows the field's present extent. Every value change is
 * validated into an error provider on the limit's checkbox, and those errors gate the OK button.
 * On OK, CutField shortens beams and fills m_pointsSI, which SetEndPoints then reads to mark end
 * points, so that order is required. isGlobal, set by GetCurBounds for diagonal orientations,
 * switches both steps to general coordinates.
 */
using System;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.FieldEditor;

namespace Alrotra.PlutoUI.Fields
{
    using Math = System.Math;
  /// <summary>
  /// Überschreibendes Bildfenster zur Feldbearbeitung
  /// </summary>
  internal partial class NumReduceField : NumChangeField
  {
    #region Fields ======================================================================

    /// <summary>
    /// Read once from the canvas in InitializeContents. It selects the limit ranges, which extent
    /// axis feeds which bound, and which comparison cuts a beam. Diagonal values route bounds and
    /// cutting through the global path, though their ranges come from the final else branch of the
    /// range setters.
    /// </summary>
    private eDeviceOrientation deviceOrientation;
    /// <summary>
    /// Also read once from the canvas. Top selects SetMinMaxStandard and any other value selects
    /// SetMinMaxUpsideDown, and it also decides which side of the extent counts as left/right or
    /// front/back.
    /// </summary>
    private eMountingOrientation mountingOrientation;
    /// <summary>
    /// Assigned only in GetCurBounds, and only when the orientation is diagonal. CutField and
    /// SetEndPoints test it, so GetCurBounds, reached from the constructor through DisplayBounds,
    /// has to run before OK is handled.
    /// </summary>
    private bool isGlobal;
    /// <summary>
    /// Holds the per-beam points after cutting, in the field's own coordinates, as a new array
    /// built by each CutField run. SetEndPoints reads it by beam index, so it holds nothing useful
    /// until CutField has run.
    /// </summary>
    private PointD[] m_pointsSI;

    #endregion Fields

    #region Default construction ========================================================

    /// <summary>
    /// Creates the form without calling InitializeComponent or InitializeContents, so none of the
    /// controls exist and no field data is read.
    /// </summary>
    public NumReduceField()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NumReduceField"/> class. 
    /// </summary>
    /// <param name="lookup">Der zur Übersetzung der Bildschirmansicht verwendete Lookup</param>
    /// <param name="changeHandler">Schnittstelle zum Schreiben in die FieldEditor-Steuerung</param>
    public NumReduceField(Lookup lookup, IChangeHandler changeHandler) : base(lookup, changeHandler)
    {
      // The controls must exist before InitializeContents, which configures them and fills them
      // from m_selectedField and m_changeHandler.Canvas.
      InitializeComponent();
      InitializeContents();
      // Applied last so the language change reaches every control created above.
      m_cultureSwitcher.ApplyLanguage(this);
    }
    #endregion Default construction

    #region Initialization ===============================================================

    // initialize checkboxes and numericupdown controls
    private void InitializeContents()
    {
      // Errors are attached to the checkboxes rather than to the numeric controls, with the icon
      // to the left of each box, and SetBtnOKEnabled reads them back from the same checkboxes.
      // Each numeric control stays disabled until its box is ticked.
      m_epFront.SetIconAlignment(m_chkLimitFront, ErrorIconAlignment.MiddleLeft);
      m_epFront.SetIconPadding(m_chkLimitFront, 5);
      m_numLimitFront.Enabled = false;
      m_epBack.SetIconAlignment(m_chkLimitBack, ErrorIconAlignment.MiddleLeft);
      m_epBack.SetIconPadding(m_chkLimitBack, 5);
      m_numLimitBack.Enabled = false;
      m_epLeft.SetIconAlignment(m_chkLimitLeft, ErrorIconAlignment.MiddleLeft);
      m_epLeft.SetIconPadding(m_chkLimitLeft, 5);
      m_numLimitLeft.Enabled = false;
      m_epRight.SetIconAlignment(m_chkLimitRight, ErrorIconAlignment.MiddleLeft);
      m_epRight.SetIconPadding(m_chkLimitRight, 5);
      m_numLimitRight.Enabled = false;

      // Orientation and mounting are captured once here, so later changes on the canvas do not
      // reach this dialog.
      deviceOrientation = m_changeHandler.Canvas.Orientation;
      mountingOrientation = m_changeHandler.Canvas.MountingOrientation;
      // Mounting Top uses the standard ranges, and any other mounting value uses the mirrored
      // ranges.
      if (mountingOrientation.Equals(eMountingOrientation.Top))
      {
        SetMinMaxStandard();
      }
      else
      {
        SetMinMaxUpsideDown();
      }

      // Setting the four Values fires their ValueChanged handlers, so the error providers are
      // already filled even for unticked limits. SetBtnOKEnabled only looks at ticked ones.
      DisplayBounds();
      // Forced off after DisplayBounds, so the dialog always opens with OK disabled, whatever the
      // handlers fired above decided.
      m_btnOK.Enabled = false;
    }

    // setting min and max to TopMounting
    private void SetMinMaxStandard()
    {
      // Every limit gets a range with zero at one end and MaxRadius at the other, and the sign
      // shows on which side that limit lies. With MaxRadius 5000 and orientation Right, front and
      // right accept -5000..0, while back and left accept 0..5000.
      if (deviceOrientation.Equals(eDeviceOrientation.Right))
      {
        m_numLimitFront.Minimum = -m_selectedField.MaxRadius;
        m_numLimitFront.Maximum = 0;
        m_numLimitBack.Minimum = 0;
        m_numLimitBack.Maximum = m_selectedField.MaxRadius;
        m_numLimitLeft.Minimum = 0;
        m_numLimitLeft.Maximum = m_selectedField.MaxRadius;
        m_numLimitRight.Minimum = -m_selectedField.MaxRadius;
        m_numLimitRight.Maximum = 0;
      }
      else if (deviceOrientation.Equals(eDeviceOrientation.Bottom))
      {
        m_numLimitFront.Minimum = 0;
        m_numLimitFront.Maximum = m_selectedField.MaxRadius;
        m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
        m_numLimitBack.Maximum = 0;
        m_numLimitLeft.Minimum = 0;
        m_numLimitLeft.Maximum = m_selectedField.MaxRadius;
        m_numLimitRight.Minimum = -m_selectedField.MaxRadius;
        m_numLimitRight.Maximum = 0;
      }
      else if (deviceOrientation.Equals(eDeviceOrientation.Top))
      {
        m_numLimitFront.Minimum = -m_selectedField.MaxRadius;
        m_numLimitFront.Maximum = 0;
        m_numLimitBack.Minimum = 0;
        m_numLimitBack.Maximum = m_selectedField.MaxRadius;
        m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
        m_numLimitLeft.Maximum = 0;
        m_numLimitRight.Minimum = 0;
        m_numLimitRight.Maximum = m_selectedField.MaxRadius;
      }
      else
      {
        // Reached for Left and for every orientation not tested above, including the diagonal
        // ones.
        m_numLimitFront.Minimum = 0;
        m_numLimitFront.Maximum = m_selectedField.MaxRadius;
        m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
        m_numLimitBack.Maximum = 0;
        m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
        m_numLimitLeft.Maximum = 0;
        m_numLimitRight.Minimum = 0;
        m_numLimitRight.Maximum = m_selectedField.MaxRadius;
      }
    }

    // setting min and max to BottomMounting
    private void SetMinMaxUpsideDown()
    {
      // Compared with the standard ranges, Left and Right swap the signs of left and right, Top
      // and Bottom swap the signs of front and back, and the final branch is identical.
      if (deviceOrientation.Equals(eDeviceOrientation.Left))
      {
        m_numLimitFront.Minimum = 0;
        m_numLimitFront.Maximum = m_selectedField.MaxRadius;
        m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
        m_numLimitBack.Maximum = 0;
        m_numLimitLeft.Minimum = 0;
        m_numLimitLeft.Maximum = m_selectedField.MaxRadius;
        m_numLimitRight.Minimum = -m_selectedField.MaxRadius;
        m_numLimitRight.Maximum = 0;
      }
      else if (deviceOrientation.Equals(eDeviceOrientation.Right))
      {
        m_numLimitFront.Minimum = -m_selectedField.MaxRadius;
        m_numLimitFront.Maximum = 0;
        m_numLimitBack.Minimum = 0;
        m_numLimitBack.Maximum = m_selectedField.MaxRadius;
        m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
        m_numLimitLeft.Maximum = 0;
        m_numLimitRight.Minimum = 0;
        m_numLimitRight.Maximum = m_selectedField.MaxRadius;
      }
      else if (deviceOrientation.Equals(eDeviceOrientation.Bottom))
      {
        m_numLimitFront.Minimum = -m_selectedField.MaxRadius;
        m_numLimitFront.Maximum = 0;
        m_numLimitBack.Minimum = 0;
        m_numLimitBack.Maximum = m_selectedField.MaxRadius;
        m_numLimitLeft.Minimum = 0;
        m_numLimitLeft.Maximum = m_selectedField.MaxRadius;
        m_numLimitRight.Minimum = -m_selectedField.MaxRadius;
        m_numLimitRight.Maximum = 0;
      }
      else if (deviceOrientation.Equals(eDeviceOrientation.Top))
      {
        m_numLimitFront.Minimum = 0;
        m_numLimitFront.Maximum = m_selectedField.MaxRadius;
        m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
        m_numLimitBack.Maximum = 0;
        m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
        m_numLimitLeft.Maximum = 0;
        m_numLimitRight.Minimum = 0;
        m_numLimitRight.Maximum = m_selectedField.MaxRadius;
      }
      else
      {
        m_numLimitFront.Minimum = 0;
        m_numLimitFront.Maximum = m_selectedField.MaxRadius;
        m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
        m_numLimitBack.Maximum = 0;
        m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
        m_numLimitLeft.Maximum = 0;
        m_numLimitRight.Minimum = 0;
        m_numLimitRight.Maximum = m_selectedField.MaxRadius;
      }
    }

    #endregion Initialization

    // getting the current bounds
    private void GetCurBounds(ref int front, ref int back, ref int left, ref int right)
    {
      // Without a field, the ref values are left as the caller passed them. Every caller here
      // passes zeros.
      if (m_selectedField == null) return;

      // Diagonal orientations take the field's extent in global coordinates from the canvas. All
      // other orientations use the field's own rectangle extent and map its axes per orientation.
      if (deviceOrientation.Equals(eDeviceOrientation.BottomLeft) || deviceOrientation.Equals(eDeviceOrientation.BottomRight) ||
          deviceOrientation.Equals(eDeviceOrientation.TopLeft) || deviceOrientation.Equals(eDeviceOrientation.TopRight))
      {
        isGlobal = true;
        GlobalFieldLimits maxFieldLimits = m_selectedField.GetExtensionGlobal(m_changeHandler.Canvas);
        // Each bound is rounded to whole units with Math.Round's default midpoint-to-even rule, so
        // 12.5 becomes 12 and 13.5 becomes 14, and is then converted to int.
        back = Convert.ToInt32(Math.Round(maxFieldLimits.MinY.Y, 0));
        front = Convert.ToInt32(Math.Round(maxFieldLimits.MaxY.Y, 0));
        left = Convert.ToInt32(Math.Round(maxFieldLimits.MinX.X, 0));
        right = Convert.ToInt32(Math.Round(maxFieldLimits.MaxX.X, 0));

        // Only the outer side of each bound is clamped, to the MaxRadius the controls allow. A
        // bound on the wrong side of zero is left as it is.
        if (front > m_selectedField.MaxRadius) front = m_selectedField.MaxRadius;
        if (back < -m_selectedField.MaxRadius) back = -m_selectedField.MaxRadius;
        if (left < -m_selectedField.MaxRadius) left = -m_selectedField.MaxRadius;
        if (right > m_selectedField.MaxRadius) right = m_selectedField.MaxRadius;
      }
      else
      {

        // In the local branches, the rectangle's Y feeds front/back for Left and Right and
        // left/right for Bottom and Top. X feeds the other pair through the helper methods below.
        RectangleD m_maxFieldExtension = m_selectedField.GetExtension();

        if (deviceOrientation.Equals(eDeviceOrientation.Left))
        {
          // For Left, back is the rectangle's low Y and front its high Y. With Y = -300 and Height
          // = 800, back = -300 and front = 500, and front is then capped at MaxRadius.
          back = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y, 0));
          front = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y + m_maxFieldExtension.Height, 0));
          if (front > m_selectedField.MaxRadius) front = m_selectedField.MaxRadius;
          if (back < -m_selectedField.MaxRadius) back = -m_selectedField.MaxRadius;

          if (mountingOrientation.Equals(eMountingOrientation.Top))
          {
            GetCurrBoundsForLeftRightInTopOrientation(m_maxFieldExtension, out left, out right);
          }
          else
          {
            GetCurrBoundsForLeftRightInBottomOrientation(m_maxFieldExtension, out left, out right);
          }
        }
        else if (deviceOrientation.Equals(eDeviceOrientation.Right))
        {
          // Right reverses the Y mapping of Left, so front is the low Y and back the high Y. The
          // left/right helper is also picked the other way round for each mounting.
          back = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y + m_maxFieldExtension.Height, 0));
          front = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y, 0));
          if (front < -m_selectedField.MaxRadius) front = -m_selectedField.MaxRadius;
          if (back > m_selectedField.MaxRadius) back = m_selectedField.MaxRadius;

          if (mountingOrientation.Equals(eMountingOrientation.Top))
          {
            GetCurrBoundsForLeftRightInBottomOrientation(m_maxFieldExtension, out left, out right);
          }
          else
          {
            GetCurrBoundsForLeftRightInTopOrientation(m_maxFieldExtension, out left, out right);
          }
        }
        else if (deviceOrientation.Equals(eDeviceOrientation.Bottom))
        {
          // Bottom maps the high Y to left and the low Y to right. Front/back come from X, with
          // the helper chosen by mounting.
          left = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y + m_maxFieldExtension.Height, 0));
          right = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y, 0));
          if (left > m_selectedField.MaxRadius) left = m_selectedField.MaxRadius;
          if (right < -m_selectedField.MaxRadius) right = -m_selectedField.MaxRadius;

          if (mountingOrientation.Equals(eMountingOrientation.Top))
          {
            GetCurrBoundsForFrontBackInLeftOrientation(m_maxFieldExtension, out front, out back);
          }
          else
          {
            GetCurrBoundsForFrontBackInRightOrientation(m_maxFieldExtension, out front, out back);
          }
        }
        else if (deviceOrientation.Equals(eDeviceOrientation.Top))
        {
          // Top maps the low Y to left and the high Y to right, the reverse of Bottom, and also
          // swaps which front/back helper each mounting uses.
          left = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y, 0));
          right = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y + m_maxFieldExtension.Height, 0));
          if (left < -m_selectedField.MaxRadius) left = -m_selectedField.MaxRadius;
          if (right > m_selectedField.MaxRadius) right = m_selectedField.MaxRadius;

          if (mountingOrientation.Equals(eMountingOrientation.Top))
          {
            GetCurrBoundsForFrontBackInRightOrientation(m_maxFieldExtension, out front, out back);
          }
          else
          {
            GetCurrBoundsForFrontBackInLeftOrientation(m_maxFieldExtension, out front, out back);
          }
        }
      }
    }

    // determine left/right for m_selectedFields Xmin/Xmax
    private void GetCurrBoundsForLeftRightInTopOrientation(RectangleD m_maxFieldExtension, out int left, out int right)
    {
      // Left is the low X and right the high X. With X = -120.4 and Width = 300, left = -120 and
      // right = 180 (179.6 rounded), and right is then capped at MaxRadius.
      left = Convert.ToInt32(Math.Round(m_maxFieldExtension.X, 0));
      right = Convert.ToInt32(Math.Round(m_maxFieldExtension.X + m_maxFieldExtension.Width, 0));
      if (left < -m_selectedField.MaxRadius) left = -m_selectedField.MaxRadius;
      if (right > m_selectedField.MaxRadius) right = m_selectedField.MaxRadius;
    }

    // determine left/right for m_selectedFields Xmax/Xmin
    private void GetCurrBoundsForLeftRightInBottomOrientation(RectangleD m_maxFieldExtension, out int left, out int right)
    {
      // Mirror of the helper above: left takes the high X and right the low X, and the clamps
      // follow the signs.
      left = Convert.ToInt32(Math.Round(m_maxFieldExtension.X + m_maxFieldExtension.Width, 0));
      right = Convert.ToInt32(Math.Round(m_maxFieldExtension.X, 0));
      if (left > m_selectedField.MaxRadius) left = m_selectedField.MaxRadius;
      if (right < -m_selectedField.MaxRadius) right = -m_selectedField.MaxRadius;
    }

    // determine front/back for m_selectedFields Xmin/Xmax
    private void GetCurrBoundsForFrontBackInLeftOrientation(RectangleD m_maxFieldExtension, out int front, out int back)
    {
      // Back takes the low X and front the high X, each clamped on its outer side to MaxRadius.
      back = Convert.ToInt32(Math.Round(m_maxFieldExtension.X, 0));
      front = Convert.ToInt32(Math.Round(m_maxFieldExtension.X + m_maxFieldExtension.Width, 0));
      if (front > m_selectedField.MaxRadius) front = m_selectedField.MaxRadius;
      if (back < -m_selectedField.MaxRadius) back = -m_selectedField.MaxRadius;
    }

    // determine front/back for m_selectedFields Xmax/Xmin
    private void GetCurrBoundsForFrontBackInRightOrientation(RectangleD m_maxFieldExtension, out int front, out int back)
    {
      // Mirror of the helper above: front takes the low X and back the high X.
      back = Convert.ToInt32(Math.Round(m_maxFieldExtension.X + m_maxFieldExtension.Width, 0));
      front = Convert.ToInt32(Math.Round(m_maxFieldExtension.X, 0));
      if (front < -m_selectedField.MaxRadius) front = -m_selectedField.MaxRadius;
      if (back > m_selectedField.MaxRadius) back = m_selectedField.MaxRadius;
    }

    // displaying the max bounds of all fields
    private void DisplayBounds()
    {
      // Zeros stay in place for any side GetCurBounds does not set, including the case with no
      // selected field.
      int front = 0;
      int back = 0;
      int left = 0;
      int right = 0;

      // get current bounds
      GetCurBounds(ref front, ref back, ref left, ref right);

      // A NumericUpDown throws when Value lies outside Minimum..Maximum. The exception is
      // swallowed here, and because the assignments run in sequence, those after the failing line
      // are skipped and their controls keep their earlier values.
      try
      {
        m_numLimitFront.Value = front;
        m_numLimitBack.Value = back;
        m_numLimitLeft.Value = left;
        m_numLimitRight.Value = right;
      }
      catch (System.Exception){}
    }

    // sets the endpoints
    private void SetEndPoints()
    {
      // Runs after CutField and uses the m_pointsSI it built. Each beam's point is compared with
      // the point of the beam before it in sort order. Either or both are flagged as end points
      // when one sits exactly on a ticked limit with the other past it, or when one sits at its
      // beam offset.
      PointD pCur;
      PointD pPrev = null;
      bool setCur;
      bool setPrev = false;

      double back = Convert.ToDouble(m_numLimitBack.Value);
      double front = Convert.ToDouble(m_numLimitFront.Value);
      double left = Convert.ToDouble(m_numLimitLeft.Value);
      double right = Convert.ToDouble(m_numLimitRight.Value);
      for (int i = 0; i < m_changedBeams.Length; i++)
      {
        // Flags are cleared per beam. The helper calls below only ever set them, so several ticked
        // limits can add flags in one iteration.
        setCur = setPrev = false;

        // The first and last array entries skip the neighbour checks. They are flagged only if
        // already changed and of positive radius.
        if (i == 0 || i == (m_changedBeams.Length - 1))
        {
          // first and last point --> just set end point
          if (m_changedBeams[i].Changed && (m_changedBeams[i].Radius > 0))
          {
            m_changedBeams[i].SetState(BeamStates.isEndPoint, true);
            m_changedBeams[i].CalcCrc(i);
          }
        }
        else
        {
          // store indizes of connection points
          int indexPrev = m_selectedField.BeamData.GetIndexBySortedIndex(m_selectedField.BeamData[i].SortedIndex - 1);

          // indexPrev is the array index of the beam whose SortedIndex is one below beam i's, so
          // neighbours follow sort order, not array order. In global mode both points are moved
          // into the general system, the same system CutField compares the limits in.
          if (isGlobal)
          {
            pPrev = m_transformVP.TransformE2GeneralE(m_pointsSI[indexPrev]);
            pCur = m_transformVP.TransformE2GeneralE(m_pointsSI[i]);
          }
          else
          {
            pPrev = m_pointsSI[indexPrev];
            pCur = m_pointsSI[i];
          }

          // Each orientation and mounting sends every ticked limit to the helper whose axis and
          // comparison fit where that limit lies. For example, with Right and mounting Top, the
          // left limit is tested as a right-type X limit and the right limit as a left-type one.
          if (deviceOrientation.Equals(eDeviceOrientation.Right))
          {
            if (m_chkLimitFront.Checked)
            {
              SetEndPointsBackType(front, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (m_chkLimitBack.Checked)
            {
              SetEndPointsFrontType(back, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (mountingOrientation.Equals(eMountingOrientation.Bottom))
            {
              if (m_chkLimitLeft.Checked)
              {
                SetEndPointsLeftType(left, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitRight.Checked)
              {
                SetEndPointsRightType(right, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
            else
            {
              if (m_chkLimitLeft.Checked)
              {
                SetEndPointsRightType(left, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitRight.Checked)
              {
                SetEndPointsLeftType(right, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
          }
          else if (deviceOrientation.Equals(eDeviceOrientation.Bottom))
          {
            if (mountingOrientation.Equals(eMountingOrientation.Bottom))
            {
              if (m_chkLimitFront.Checked)
              {
                SetEndPointsLeftType(front, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitBack.Checked)
              {
                SetEndPointsRightType(back, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
            else
            {
              if (m_chkLimitFront.Checked)
              {
                SetEndPointsRightType(front, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitBack.Checked)
              {
                SetEndPointsLeftType(back, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
            if (m_chkLimitLeft.Checked)
            {
              SetEndPointsFrontType(left, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (m_chkLimitRight.Checked)
            {
              SetEndPointsBackType(right, pCur, pPrev, ref setCur, ref setPrev);
            }
          }
          else if (deviceOrientation.Equals(eDeviceOrientation.Top))
          {
            if (mountingOrientation.Equals(eMountingOrientation.Bottom))
            {
              if (m_chkLimitFront.Checked)
              {
                SetEndPointsRightType(front, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitBack.Checked)
              {
                SetEndPointsLeftType(back, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
            else
            {
              if (m_chkLimitFront.Checked)
              {
                SetEndPointsLeftType(front, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitBack.Checked)
              {
                SetEndPointsRightType(back, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
            if (m_chkLimitLeft.Checked)
            {
              SetEndPointsBackType(left, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (m_chkLimitRight.Checked)
            {
              SetEndPointsFrontType(right, pCur, pPrev, ref setCur, ref setPrev);
            }
          }
          else
          {
            // Left, the diagonal orientations and any other value land here. Front and back test Y
            // directly, and only Left with mounting Bottom mirrors left and right.
            if (m_chkLimitFront.Checked)
            {
              SetEndPointsFrontType(front, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (m_chkLimitBack.Checked)
            {
              SetEndPointsBackType(back, pCur, pPrev, ref setCur, ref setPrev);
            }
            if (deviceOrientation.Equals(eDeviceOrientation.Left) && mountingOrientation.Equals(eMountingOrientation.Bottom))
            {
              if (m_chkLimitLeft.Checked)
              {
                SetEndPointsRightType(left, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitRight.Checked)
              {
                SetEndPointsLeftType(right, pCur, pPrev, ref setCur, ref setPrev);
              }

            }
            else
            {
              if (m_chkLimitLeft.Checked)
              {
                SetEndPointsLeftType(left, pCur, pPrev, ref setCur, ref setPrev);
              }
              if (m_chkLimitRight.Checked)
              {
                SetEndPointsRightType(right, pCur, pPrev, ref setCur, ref setPrev);
              }
            }
          }

          // prev is built from beam i's offset and cur from indexPrev's, so below each point is
          // compared with its own beam's offset. A point sitting on its offset while its neighbour
          // does not flags the neighbour.
          PointD prev = PointD.Empty;
          prev.X += m_beamLayer.BeamOffsets[i].X;
          prev.Y += m_beamLayer.BeamOffsets[i].Y;
          PointD cur = PointD.Empty;
          cur.X += m_beamLayer.BeamOffsets[indexPrev].X;
          cur.Y += m_beamLayer.BeamOffsets[indexPrev].Y;
          if (pPrev.Equals(cur) && !pCur.Equals(prev))
          {
            setCur = true;
          }
          if (pCur.Equals(prev) && !pPrev.Equals(cur))
          {
            setPrev = true;
          }
          // SetEndPointSub also takes in beams that CutField did not change, copying their
          // original data first.
          if (setPrev) SetEndPointSub(indexPrev);
          if (setCur) SetEndPointSub(i);
        }
      }
    }

    /// <summary>
    /// Left type: one point exactly on value, with the other at a larger X, flags both points
    /// whatever the value. Matching uses exact equality, so only points placed exactly on the limit
    /// count.
    /// </summary>
    private void SetEndPointsLeftType(double value, PointD pCur, PointD pPrev, ref bool setCur, ref bool setPrev)
    {
      if (pCur.X == value && pPrev.X > value)
      {
        setCur = setPrev = true;
      }
      if (pPrev.X == value && pCur.X > value)
      {
        setPrev = setCur = true;
      }
    }

    /// <summary>
    /// Right type: one point exactly on value, with the other at a smaller X, flags the point on
    /// the line, and also flags the neighbour unless value is 0. With value 0, pCur.X = 0 and
    /// pPrev.X = -40, only setCur becomes true.
    /// </summary>
    private void SetEndPointsRightType(double value, PointD pCur, PointD pPrev, ref bool setCur, ref bool setPrev)
    {
      if (pCur.X == value && pPrev.X < value)
      {
        setCur = true;
        if (value != 0) { setPrev = true; }
      }
      if (pPrev.X == value && pCur.X < value)
      {
        setPrev = true;
        if (value != 0) { setCur = true; }
      }
    }

    /// <summary>
    /// Front type: the same rule as the right type, but on Y, with the neighbour at a smaller Y.
    /// </summary>
    private void SetEndPointsFrontType(double value, PointD pCur, PointD pPrev, ref bool setCur, ref bool setPrev)
    {
      if (pCur.Y == value && pPrev.Y < value)
      {
        setCur = true;
        if (value != 0) { setPrev = true; }
      }
      if (pPrev.Y == value && pCur.Y < value)
      {
        setPrev = true;
        if (value != 0) { setCur = true; }
      }
    }

    /// <summary>
    /// Back type: one point exactly on value with the neighbour at a larger Y. When pCur is on the
    /// line, the neighbour is spared for value 0, but when pPrev is on the line both are always
    /// flagged.
    /// </summary>
    private void SetEndPointsBackType(double value, PointD pCur, PointD pPrev, ref bool setCur, ref bool setPrev)
    {
      if (pCur.Y == value && pPrev.Y > value)
      {
        setCur = true;
        if (value != 0) { setPrev = true; }
      }
      if (pPrev.Y == value && pCur.Y > value)
      {
        setPrev = setCur = true;
      }
    }

    /// <summary>
    /// Marks a beam as an end point in m_changedBeams. Beams with radius 0 are never marked.
    /// </summary>
    private void SetEndPointSub(int index)
    {
      // An already changed beam is marked in place and its CRC recalculated.
      if (m_changedBeams[index].Changed)
      {
        if (m_changedBeams[index].Radius > 0)
        {
          m_changedBeams[index].SetState(BeamStates.isEndPoint, true);
          m_changedBeams[index].CalcCrc(index);
        }
      }
      else
      {
        // An unchanged beam is first copied from the field's original data into its slot, then
        // marked and flagged as changed, so it counts as changed like the cut beams.
        if (m_selectedField.BeamData[index].Radius > 0)
        {
          m_selectedField.BeamData[index].CopyTo(m_changedBeams[index]);
          m_changedBeams[index].SetState(BeamStates.isEndPoint, true);
          m_changedBeams[index].Changed = true;
          m_changedBeams[index].CalcCrc(index);
        }
      }
    }

    // cutting the field to a max value of front/back and left/right
    private void CutField()
    {
      // bool out
      bool bChanged = false;

      // getting cut values
      double back = Convert.ToDouble(m_numLimitBack.Value);
      // The limits are read once from the controls, so the values shown at OK time govern the
      // whole cut, while the checkboxes decide whether each limit applies.
      double front = Convert.ToDouble(m_numLimitFront.Value);
      double left = Convert.ToDouble(m_numLimitLeft.Value);
      double right = Convert.ToDouble(m_numLimitRight.Value);

      // point
      PointD pSI = null;

      // new array to avoid cashing error due to copy by reference
      m_pointsSI = new PointD[m_selectedField.PointsSI.Length];

      // The loop stops at the shorter of the field's points and m_changedBeams, and when PointsSI
      // is longer the extra m_pointsSI slots stay null. Each point is tested against the ticked
      // limits in turn. A cut replaces the point with where the beam meets that limit, and the
      // next test sees the already cut point.
      for (int i = 0; i < m_pointsSI.Length && i < m_changedBeams.Length; i++)
      {
        bChanged = false;
        // A clone keeps the field's own PointsSI untouched, which matters because the Limit
        // helpers read the original points while pSI is being changed.
        pSI = (PointD)m_selectedField.PointsSI[i].Clone();

        // execute cutting in general coordinate system
        if (isGlobal)
        {
          // Global path: limits are compared in the general system, while pSI stays in the field's
          // system so it can be stored and turned into a radius.
          PointD pGeneral = m_transformVP.TransformE2GeneralE(pSI);

          // The beam's direction as a slope for the intersection helpers. The angle goes straight
          // into Math.Tan, so it is taken in radians.
          double slope = Math.Tan(m_beamLayer.BeamAngles[i]);
          // cutting back
          if (m_chkLimitBack.Checked && pGeneral.Y < back)
          {
            // After each cut the general point is recomputed, so the later tests judge the
            // shortened point. The order is back, left, front, right.
            pSI = m_beamLayer.CalcXYForY(m_transformVP, slope, back, pSI);
            pGeneral = m_transformVP.TransformE2GeneralE(pSI);
            bChanged = true;
          }
          // cutting left
          if (m_chkLimitLeft.Checked && pGeneral.X < left)
          {
            pSI = m_beamLayer.CalcXYForX(m_transformVP, slope, left, pSI);
            pGeneral = m_transformVP.TransformE2GeneralE(pSI);
            bChanged = true;
          }
          // cutting front
          if (m_chkLimitFront.Checked && pGeneral.Y > front)
          {
            pSI = m_beamLayer.CalcXYForY(m_transformVP, slope, front, pSI);
            pGeneral = m_transformVP.TransformE2GeneralE(pSI);
            bChanged = true;
          }
          // cutting right
          if (m_chkLimitRight.Checked && pGeneral.X > right)
          {
            pSI = m_beamLayer.CalcXYForX(m_transformVP, slope, right, pSI);
            pGeneral = m_transformVP.TransformE2GeneralE(pSI);
            bChanged = true;
          }
        }
        else
        {
          // Local path: for Left, back lies at negative Y and front at positive Y, matching the
          // ranges set earlier, and X is cut against left/right according to mounting.
          if (deviceOrientation.Equals(eDeviceOrientation.Left))
          {
            // cutting back
            if (m_chkLimitBack.Checked && pSI.Y < back)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, back, pSI.X);
              // The intersection is then clamped so it moves no farther out than either the cut
              // value or the original point.
              LimitPointToCutValueOnY(i, back, ref pSI);
              bChanged = true;
            }
            // cutting front
            if (m_chkLimitFront.Checked && pSI.Y > front)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, front, pSI.X);
              LimitPointToCutValueOnY(i, front, ref pSI);
              bChanged = true;
            }
            if (mountingOrientation.Equals(eMountingOrientation.Top))
            {
              CalcLeftRightForTopOrientation(ref pSI, ref bChanged, i, left, right);
            }
            else
            {
              CalcLeftRightForBottomOrientation(ref pSI, ref bChanged, i, left, right);
            }
          }
          else if (deviceOrientation.Equals(eDeviceOrientation.Right))
          {
            // cutting back
            if (m_chkLimitBack.Checked && pSI.Y > back)
            {
              // Right reverses the comparisons of Left: back is cut when Y exceeds it, and front
              // when Y falls below it.
              pSI = m_beamLayer.CalcBeamXFromY(i, back, pSI.X);
              LimitPointToCutValueOnY(i, back, ref pSI);
              bChanged = true;
            }
            // cutting front
            if (m_chkLimitFront.Checked && pSI.Y < front)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, front, pSI.X);
              LimitPointToCutValueOnY(i, front, ref pSI);
              bChanged = true;
            }
            if (mountingOrientation.Equals(eMountingOrientation.Top))
            {
              CalcLeftRightForBottomOrientation(ref pSI, ref bChanged, i, left, right);
            }
            else
            {
              CalcLeftRightForTopOrientation(ref pSI, ref bChanged, i, left, right);
            }
          }
          else if (deviceOrientation.Equals(eDeviceOrientation.Bottom))
          {
            // Bottom and Top cut front/back on X through the helpers and left/right on Y directly,
            // with opposite comparison directions between the two orientations.
            if (mountingOrientation.Equals(eMountingOrientation.Top))
            {
              CalcFrontBackForLeftOrientation(ref pSI, ref bChanged, i, front, back);
            }
            else
            {
              CalcFrontBackForRightOrientation(ref pSI, ref bChanged, i, front, back);
            }
            // cutting left
            if (m_chkLimitLeft.Checked && pSI.Y > left)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, left, pSI.X);
              LimitPointToCutValueOnY(i, left, ref pSI);
              bChanged = true;
            }
            // cutting right
            if (m_chkLimitRight.Checked && pSI.Y < right)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, right, pSI.X);
              LimitPointToCutValueOnY(i, right, ref pSI);
              bChanged = true;
            }
          }
          else if (deviceOrientation.Equals(eDeviceOrientation.Top))
          {
            if (mountingOrientation.Equals(eMountingOrientation.Top))
            {
              CalcFrontBackForRightOrientation(ref pSI, ref bChanged, i, front, back);
            }
            else
            {
              CalcFrontBackForLeftOrientation(ref pSI, ref bChanged, i, front, back);
            }
            // cutting left
            if (m_chkLimitLeft.Checked && pSI.Y < left)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, left, pSI.X);
              LimitPointToCutValueOnY(i, left, ref pSI);
              bChanged = true;
            }
            // cutting right
            if (m_chkLimitRight.Checked && pSI.Y > right)
            {
              pSI = m_beamLayer.CalcBeamXFromY(i, right, pSI.X);
              LimitPointToCutValueOnY(i, right, ref pSI);
              bChanged = true;
            }
          }
        }
        // Only cut beams are rewritten. The radius is recomputed from the new point relative to
        // the beam's offset and restricted through the beam layer. The end point state is cleared
        // so SetEndPoints can decide afresh, and the CRC is recalculated after the other changes.
        if (bChanged)
        {
          m_changedBeams[i].CalcRadiusFromXY(pSI, m_beamLayer.BeamOffsets[i]);
          m_beamLayer.RestrictBeamRadius(i, m_changedBeams);
          m_changedBeams[i].SetState(BeamStates.isEndPoint, false);
          m_changedBeams[i].Changed = true;
          m_changedBeams[i].CalcCrc(i);
        }

        // Uncut points are stored too, so SetEndPoints finds a point for every processed beam.
        m_pointsSI[i] = pSI;
      }
    }

    /// <summary>
    /// Left/right on X in the standard sense: left cuts below leftVal and right cuts above
    /// rightVal.
    /// </summary>
    private void CalcLeftRightForTopOrientation(ref PointD pSI, ref bool bChanged, int i, double leftVal, double rightVal)
    {
      // cutting left
      if (m_chkLimitLeft.Checked && pSI.X < leftVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, leftVal, pSI.Y);
        LimitPointToCutValueOnX(i, leftVal, ref pSI);
        bChanged = true;
      }
      // cutting right
      if (m_chkLimitRight.Checked && pSI.X > rightVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, rightVal, pSI.Y);
        LimitPointToCutValueOnX(i, rightVal, ref pSI);
        bChanged = true;

      }
    }

    /// <summary>
    /// Mirrored sense: left cuts above leftVal and right cuts below rightVal.
    /// </summary>
    private void CalcLeftRightForBottomOrientation(ref PointD pSI, ref bool bChanged, int i, double leftVal, double rightVal)
    {
      // cutting left
      if (m_chkLimitLeft.Checked && pSI.X > leftVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, leftVal, pSI.Y);
        LimitPointToCutValueOnX(i, leftVal, ref pSI);
        bChanged = true;
      }
      // cutting right
      if (m_chkLimitRight.Checked && pSI.X < rightVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, rightVal, pSI.Y);
        LimitPointToCutValueOnX(i, rightVal, ref pSI);
        bChanged = true;
      }
    }

    /// <summary>
    /// Front/back on X: back cuts below backVal and front cuts above frontVal.
    /// </summary>
    private void CalcFrontBackForLeftOrientation(ref PointD pSI, ref bool bChanged, int i, double frontVal, double backVal)
    {
      // cutting back
      if (m_chkLimitBack.Checked && pSI.X < backVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, backVal, pSI.Y);
        LimitPointToCutValueOnX(i, backVal, ref pSI);
        bChanged = true;
      }
      // cutting front
      if (m_chkLimitFront.Checked && pSI.X > frontVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, frontVal, pSI.Y);
        LimitPointToCutValueOnX(i, frontVal, ref pSI);
        bChanged = true;
      }
    }

    /// <summary>
    /// Mirrored: back cuts above backVal and front cuts below frontVal.
    /// </summary>
    private void CalcFrontBackForRightOrientation(ref PointD pSI, ref bool bChanged, int i, double frontVal, double backVal)
    {
      // cutting back
      if (m_chkLimitBack.Checked && pSI.X > backVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, backVal, pSI.Y);
        LimitPointToCutValueOnX(i, backVal, ref pSI);
        bChanged = true;
      }
      // cutting front
      if (m_chkLimitFront.Checked && pSI.X < frontVal)
      {
        pSI = m_beamLayer.CalcBeamYFromX(i, frontVal, pSI.Y);
        LimitPointToCutValueOnX(i, frontVal, ref pSI);
        bChanged = true;
      }
    }

    // limits the point to the m_selectedFields cut-value on x
    public void LimitPointToCutValueOnX(int index, double cutValue, ref PointD point)
    {
      // if the point lies beyond the cut value, then x is limited to the cut value
      if (Math.Abs(point.X) > Math.Abs(cutValue))
      {
        // Both clamps compare magnitudes. With cutValue 100, a computed point (130, 40) and an
        // original point (150, 35), the result is (100, 35).
        point.X = cutValue;
      }

      // if the cutValue is greater than the cut point, then the cut point is limited to the field point
      if (Math.Abs(point.Y) > Math.Abs(m_selectedField.PointsSI[index].Y))
      {
        point.Y = m_selectedField.PointsSI[index].Y;
      }
    }

    // limits the point to the m_selectedFields cut-value on y
    public void LimitPointToCutValueOnY(int index, double cutValue, ref PointD point)
    {
      // If the cutValue is greater than the cut point, then the cut point
      // is limited to the m_selectedField point.
      if (Math.Abs(point.X) > Math.Abs(m_selectedField.PointsSI[index].X))
      {
        // The same magnitude clamps with the axes swapped: X may not exceed the original point's X
        // in size, and Y may not exceed the cut value. With cutValue -200, computed (60, -230) and
        // original (50, -260), the result is (50, -200).
        point.X = m_selectedField.PointsSI[index].X;
      }

      // If the point lies beyond the cut value, then y
      // is limited to the cut value.
      if (Math.Abs(point.Y) > Math.Abs(cutValue))
      {
        point.Y = cutValue;
      }
    }

    #region Event handling ===============================================================

    // cutting the m_selectedFIeld and sets the field-points
    private void OkButton_Click(object sender, EventArgs e)
    {
      // StartChange runs before the checks, while FinishChange runs only when the field is present
      // and its beam data is valid.
      StartChange();

      if (m_selectedField != null && m_selectedField.BeamData.Valid)
      {
        // CutField must run first, since SetEndPoints reads the m_pointsSI it builds.
        CutField();
        SetEndPoints();

        FinishChange();
      }

      // The dialog closes whether or not a change was applied.
      Close();
    }

    // closing without doing anything
    private void cancelButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    // enable ok button if at least one cell is checked, but only if no cell contains a value, that is out of range
    private void SetBtnOKEnabled()
    {
      // At least one ticked limit is required.
      m_btnOK.Enabled = (m_chkLimitFront.Checked || m_chkLimitBack.Checked || m_chkLimitLeft.Checked || m_chkLimitRight.Checked);
      if (m_btnOK.Enabled)
      {
        // check for value at each checked cell
        if ((m_chkLimitFront.Checked && !String.IsNullOrEmpty(m_epFront.GetError(m_chkLimitFront)))
        ||  (m_chkLimitBack.Checked && !String.IsNullOrEmpty(m_epBack.GetError(m_chkLimitBack)))
        ||  (m_chkLimitRight.Checked && !String.IsNullOrEmpty(m_epRight.GetError(m_chkLimitRight)))
        ||  (m_chkLimitLeft.Checked && !String.IsNullOrEmpty(m_epLeft.GetError(m_chkLimitLeft))))
        {
          // A ticked limit whose checkbox carries any error text blocks OK. Errors on unticked
          // limits are ignored.
          m_btnOK.Enabled = false;
        }
      }
    }

    // parsing value of textbox and check if in range
    private void CheckValue(NumericUpDown numUpDown, TextBox textBox, ErrorProvider provider, Control assignedCtrl)
    {
      // Validates the raw text of the control's text box as it changes, before it is reflected in
      // Value.
      int value = 0;
      String message = String.Empty;
      // A failed parse, such as empty text, a decimal value or a minus sign alone, sets the
      // integer hint instead of a range message.
      if (Int32.TryParse(textBox.Text, out value))
      {
        CheckValue(numUpDown, value, provider, assignedCtrl);
      }
      else
      {
        message = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("TipIntegerValue", m_cultureSwitcher.Language);
        SetErrorMessage(provider, assignedCtrl, message);
      }
    }

    // check if value is in range
    private bool CheckValue(NumericUpDown numUpDown, ErrorProvider provider, Control assignedCtrl)
    {
      // Decimal.ToInt32 truncates toward zero, so 12.9 would become 12.
      int value = Decimal.ToInt32(numUpDown.Value);
      return CheckValue(numUpDown, value, provider, assignedCtrl);
    }

    // check if value is in range
    private bool CheckValue(NumericUpDown numUpDown, int value, ErrorProvider provider, Control assignedCtrl)
    {
      String message = string.Empty;
      // minValue and maxValue cannot use unsigned values, since this causes wrong message outputs, e.g.
      // if m_selectedField.MinRadius is not 0 and numUpDown.Maximum is negativ e.G.: value = -1000; max = -500; abs(max) = 500 
      // --> if max = abs(max), then m_selectedField.MinRadius > max and hence cutting point cannot be set to m_selectedField.MinRadius
      // and to appropriate message that states value must be smaller/equal than abs(max) = 500
      decimal minValue = Math.Abs((numUpDown.Minimum)) > m_selectedField.MinRadius ? numUpDown.Minimum : m_selectedField.MinRadius;
      // The permitted span keeps a gap of MinRadius around zero. With MinRadius 200 and a range of
      // -5000..0, the bounds become -5000 and -200, and with 0..5000 they become 200 and 5000.
      // With MinRadius 0, the control's own range applies.
      decimal maxValue = Math.Abs((numUpDown.Maximum)) > m_selectedField.MinRadius ? numUpDown.Maximum : -m_selectedField.MinRadius;
      // In the negative case above, a value of -150 fails the upper test and gets the
      // TipLessOrEqual message with -200. Values equal to a bound pass.
      if (value < minValue)
      {
        message = String.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("TipGreaterOrEqual", m_cultureSwitcher.Language), minValue);
      }
      else if (value > maxValue)
      {
        message = String.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("TipLessOrEqual", m_cultureSwitcher.Language), maxValue);
      }
      // An empty message clears any earlier error, which is what lets SetBtnOKEnabled turn OK back
      // on.
      SetErrorMessage(provider, assignedCtrl, message);

      // True means the value is inside the adjusted bounds.
      return string.IsNullOrEmpty(message);
    }

    private void SetErrorMessage(ErrorProvider provider, Control assignedCtrl, string message)
    {
      // SetError is called to clear only if an error is currently shown.
      if (String.IsNullOrEmpty(message))
      {
        if (!String.IsNullOrEmpty(provider.GetError(assignedCtrl)))
        {
          provider.SetError(assignedCtrl, String.Empty);
        }
      }
      else
      {
        provider.SetError(assignedCtrl, message);
      }
    }

    // front-cell (de-) selected
    private void LimitFront_CheckedChanged(object sender, EventArgs e)
    {
      // Ticking and unticking both reload the front value from the field's current extent, so an
      // edited value is discarded when the box is cleared.
      int front = 0;
      int back = 0;
      int left = 0;
      int right = 0;

      // get current bounds
      GetCurBounds(ref front, ref back, ref left, ref right);

      // set max and current value depending on selection state
      if (m_chkLimitFront.Checked && m_selectedField.MinRadius > 0 && Math.Abs(front) < m_selectedField.MinRadius)
      {
        // The preset only moves away from zero when a positive MinRadius exists and the current
        // bound lies inside it, taking the sign of the control's range. With MinRadius = 200 and
        // front = 50, front becomes 200, or -200 when the range is negative.
        front = m_numLimitFront.Maximum > 0 ? m_selectedField.MinRadius : -m_selectedField.MinRadius;
      }
      // changing value order needed, otherwise exceptions are thrown for negative values
      m_numLimitFront.Value = m_numLimitFront.Maximum;
      // Each Value assignment that changes the value raises ValueChanged, which revalidates the
      // limit and updates OK before this handler does so again below.
      m_numLimitFront.Value = front;
      // The control is editable only while its box is ticked.
      m_numLimitFront.Enabled = m_chkLimitFront.Checked;

      // Called again after Enabled changes, so a box that was just unticked no longer counts.
      SetBtnOKEnabled();
    }

    // back-cell (de-) selected
    private void LimitBack_CheckedChanged(object sender, EventArgs e)
    {
      // Same flow as the front handler, applied to back.
      int front = 0;
      int back = 0;
      int left = 0;
      int right = 0;

      // get current bounds
      GetCurBounds(ref front, ref back, ref left, ref right);

      // set max and current value depending on selection state
      if (m_chkLimitBack.Checked && m_selectedField.MinRadius > 0 && Math.Abs(back) < m_selectedField.MinRadius)
      {
        back = m_numLimitBack.Maximum > 0 ? m_selectedField.MinRadius : -m_selectedField.MinRadius;
      }
      // changing value order needed, otherwise exceptions are thrown for negative values
      m_numLimitBack.Value = m_numLimitBack.Maximum;
      // As for the front, the preset takes the sign of the control's range. With MinRadius = 200
      // and back = -50, the preset becomes -200.
      m_numLimitBack.Value = back;
      // Back stays editable only while its box is ticked.
      m_numLimitBack.Enabled = m_chkLimitBack.Checked;

      SetBtnOKEnabled();
    }

    // left-cell (de-) selected
    private void LimitLeft_CheckedChanged(object sender, EventArgs e)
    {
      // Same flow as the front handler, applied to left.
      int front = 0;
      int back = 0;
      int left = 0;
      int right = 0;

      // get current bounds
      GetCurBounds(ref front, ref back, ref left, ref right);

      // set max and current value depending on selection state
      if (m_chkLimitLeft.Checked && m_selectedField.MinRadius > 0 && Math.Abs(left) < m_selectedField.MinRadius)
      {
        // A left bound that is too small is preset to MinRadius with the sign of the control's
        // range.
        left = m_numLimitLeft.Maximum > 0 ? m_selectedField.MinRadius : -m_selectedField.MinRadius;
      }
      // changing value order needed, otherwise exceptions are thrown for negative values 
      m_numLimitLeft.Value = m_numLimitLeft.Maximum;
      // This assignment raises ValueChanged when the value differs, which revalidates the left
      // limit.
      m_numLimitLeft.Value = left;
      m_numLimitLeft.Enabled = m_chkLimitLeft.Checked;

      SetBtnOKEnabled();
    }

    // right-cell (de-) selected
    private void LimitRight_CheckedChanged(object sender, EventArgs e)
    {
      // Same flow as the front handler, applied to right.
      int front = 0;
      int back = 0;
      int left = 0;
      int right = 0;

      // get current bounds
      GetCurBounds(ref front, ref back, ref left, ref right);

      // set max and current value depending on selection state
      if (m_chkLimitRight.Checked && m_selectedField.MinRadius > 0 && Math.Abs(right) < m_selectedField.MinRadius)
      {
        // A right bound that is too small is preset to MinRadius with the sign of the control's
        // range.
        right = m_numLimitRight.Maximum > 0 ? m_selectedField.MinRadius : -m_selectedField.MinRadius;
      }
      // changing value order needed, otherwise exceptions are thrown for negative values
      m_numLimitRight.Value = m_numLimitRight.Maximum;
      // This assignment raises ValueChanged when the value differs, which revalidates the right
      // limit.
      m_numLimitRight.Value = right;
      m_numLimitRight.Enabled = m_chkLimitRight.Checked;

      SetBtnOKEnabled();
    }

    // front changed and check if ok button is enabled
    private void LimitFront_ValueChanged(object sender, EventArgs e)
    {
      // Value changes, whether from spinning or from code, are range-checked against the
      // MinRadius-adjusted bounds, and then OK is re-evaluated.
      CheckValue(m_numLimitFront, m_epFront, m_chkLimitFront);
      SetBtnOKEnabled();
    }

    // back changed and check if ok button is enabled
    private void LimitBack_ValueChanged(object sender, EventArgs e)
    {
      // Same as the front handler, for back.
      CheckValue(m_numLimitBack, m_epBack, m_chkLimitBack);
      SetBtnOKEnabled();
    }

    // left changed and check if ok button is enabled
    private void LimitLeft_ValueChanged(object sender, EventArgs e)
    {
      // Same as the front handler, for left.
      CheckValue(m_numLimitLeft, m_epLeft, m_chkLimitLeft);
      SetBtnOKEnabled();
    }

    // right changed and check if ok button is enabled
    private void LimitRight_ValueChanged(object sender, EventArgs e)
    {
      // Same as the front handler, for right.
      CheckValue(m_numLimitRight, m_epRight, m_chkLimitRight);
      SetBtnOKEnabled();
    }

    // front textbox changed and check if ok button is enabled
    private void LimitFront_TextBoxTextChanged(object sender, EventArgs e)
    {
      // The sender is taken as the control's inner text box, and its raw text is validated on
      // every text change.
      CheckValue(m_numLimitFront, sender as System.Windows.Forms.TextBox, m_epFront, m_chkLimitFront);
      SetBtnOKEnabled();
    }

    // back textbox changed and check if ok button is enabled
    private void LimitBack_TextBoxTextChanged(object sender, EventArgs e)
    {
      // Same as the front text handler, for back.
      CheckValue(m_numLimitBack, sender as System.Windows.Forms.TextBox, m_epBack, m_chkLimitBack);
      SetBtnOKEnabled();
    }

    // left textbox changed and check if ok button is enabled
    private void LimitLeft_TextBoxTextChanged(object sender, EventArgs e)
    {
      // Same as the front text handler, for left.
      CheckValue(m_numLimitLeft, sender as System.Windows.Forms.TextBox, m_epLeft, m_chkLimitLeft);
      SetBtnOKEnabled();
    }

    // right textbox changed and check if ok button is enabled
    private void LimitRight_TextBoxTextChanged(object sender, EventArgs e)
    {
      // Same as the front text handler, for right.
      CheckValue(m_numLimitRight, sender as System.Windows.Forms.TextBox, m_epRight, m_chkLimitRight);
      SetBtnOKEnabled();
    }

    #endregion Event handling
  }
}
