/*
 * Lets the user tick protection and warning fields of the selected record and move their contours
 * by a whole-number X/Y offset, previewing the result and applying it on confirmation. Ticking a
 * checkbox adds its field to m_selectedFields. Every tick or spinner change redraws the preview
 * through DrawPropotionOfSelectedFields, which first clamps the offsets through ShiftValidation,
 * GetActualShiftValue and SetIfInVisionField, then runs ShiftField per field into m_changedBeams.
 * GetSelectedField(i) must run before StartChange and ShiftField, because both work on the
 * m_selectedField it sets. The OK button repeats that sequence with FinishChange per field, and
 * EndDialog returns the editor to normal display however the dialog closes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Telnelin.AutoContour.Objects;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.Geometric;
using Alrotra.PlutoUI.Properties;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;
using Alrotra.Pluto;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Pluto;
using Telnelin.RS6045.FieldEditorImpl;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Fields
{
    using Math = System.Math;
    /// <summary>
    /// Implements the dialog for shifting fields.
    /// </summary>
    internal class ShiftFields : NumChangeField
    {
        #region Initialization
        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="lookup">a lookup table for service interfaces.</param>
        /// <param name="changeHandler">the field editor used as change handler.</param>
        public ShiftFields(Lookup lookup, RS6045Editor changeHandler)
            : base(lookup, changeHandler)
        {
            // Builds the controls first; CreateCheckBoxes adds its checkboxes to m_flpCheckBoxes,
            // which exists only after this call.
            InitializeComponent();
            // Attaches the handlers while nothing is checked yet, so no selection or preview code
            // runs during creation.
            CreateCheckBoxes();
            // Assigned before SetCheckedField, because checking a box raises CheckedChanged, and
            // its handlers call ZoomOutToFitAllFields and set ProposedFields on this editor.
            m_sFEditor = changeHandler;
            // disable drawing of fields with caluclation
            m_sFEditor.DisplayMode = eDisplayMode.PROPOSED_CUSTOM;
            // check the currently selected field inside the edited dataset
            SetCheckedField();
            // Runs after SetCheckedField so that a box ticked there already enables OK.
            SetOKButtonEnabledState();
            // Applies the language of the culture switcher to this form's controls.
            m_cultureSwitcher.ApplyLanguage(this);
            // Read later by SetIfInVisionField, where it is the smallest |X| the first and last
            // active beam of a shifted field may keep.
            MIN_RECTANGLE_WIDTH = changeHandler.FieldAccessProfile.MinRectangleWidth;

        }
        /// <summary>
        /// Checks the currently selected field inside the edited dataset
        /// in the dialog
        /// </summary>
        private void SetCheckedField()
        {
            // With no selected record, nothing is pre-checked and the OK button stays disabled.
            var fieldCollection = m_changeHandler.FieldCollection;
            if (fieldCollection.SelRecord == null)
            {
                return;
            }
            // Stops at the first checkbox whose field is the record's selected field; a field can
            // have only one checkbox, so at most one box is ticked here.
            foreach (var cb in m_fieldCheckBoxes)
            {
                if (fieldCollection.SelRecord.SelField == cb.Value)
                {
                    // A disabled box, meaning one whose field has no CheckedOK beam, stays
                    // unchecked. Setting Checked to true raises CheckedChanged, which selects the
                    // field and draws its preview.
                    cb.Key.Checked = cb.Key.Enabled;
                    break;
                }
            }
        }
        /// <summary>
        /// Determines the enabled state of the OK button.
        /// </summary>
        private void SetOKButtonEnabledState()
        {
            // OK is enabled as soon as one checkbox is checked; with no checkboxes at all it stays
            // disabled.
            bool isDisableOKButton = true;
            foreach (KeyValuePair<CheckBox, Field> kvp in m_fieldCheckBoxes)
            {
                if( kvp.Key.CheckState.Equals(CheckState.Checked))
                { 
                    isDisableOKButton = false;
                    break;
                }
            }
            if (isDisableOKButton)
            {
                m_btnOK.Enabled = false;
            }
            else
            {
                m_btnOK.Enabled = true;
            }
        }
        /// <summary>
        /// Creates a <see cref="CheckBox"/> for each protection and warning field of the selected record.
        /// </summary>
        private void CreateCheckBoxes()
        {
            // With no selected record, no checkboxes are created and the dialog offers nothing to
            // shift.
            var fieldCollection = m_changeHandler.FieldCollection;
            if (fieldCollection.SelRecord == null)
            {
                return;
            }
            // One counter runs through both loops, so every second box ends a row across
            // protection and warning fields alike. With protection P1, P2, P3 and warning W1, rows
            // break after P2 (counter 2) and after W1 (counter 4).
            int counter = 1;
            // Each element of the protection list is cast to ProtectionField by the foreach.
            foreach (ProtectionField pField in fieldCollection.SelRecord.Fields[eFieldType.PROTECTION])
            {
                // A field without any CheckedOK beam gets a disabled box, so it can never be
                // selected for shifting.
                var cb = new CheckBox
                {
                    Text = pField.Ident.Name,
                    Enabled = CheckFieldExistence(pField)
                };
                // The selection handler is attached before the zoom handler, so the preview is
                // redrawn before the view zooms out.
                cb.CheckedChanged += m_checkBox_CheckedChanged;
                cb.CheckedChanged += AutoZoomOut;
                // The checkbox is the key that m_checkBox_CheckedChanged uses to find the field
                // again.
                m_fieldCheckBoxes.Add(cb, pField);
                m_flpCheckBoxes.Controls.Add(cb);
                // Post-increment compares the old value, so the break follows the 2nd, 4th, 6th,
                // ... box.
                if (counter++ % 2 == 0)
                {
                    m_flpCheckBoxes.SetFlowBreak(cb, true);
                }
            }
            // Same as the protection loop, but with WarningField elements; the counter carries on
            // from there.
            foreach (WarningField wField in
                fieldCollection.SelRecord.Fields[eFieldType.WARNING])
            {
                var cb = new CheckBox
                {
                    Text = wField.Ident.Name,
                    Enabled = CheckFieldExistence(wField)
                };
                cb.CheckedChanged += m_checkBox_CheckedChanged;
                cb.CheckedChanged += AutoZoomOut;
                m_fieldCheckBoxes.Add(cb, wField);
                m_flpCheckBoxes.Controls.Add(cb);
                if (counter++ % 2 == 0)
                {
                    m_flpCheckBoxes.SetFlowBreak(cb, true);
                }
            }
        }
        /// <summary>
        /// Checks whether the field contains a beam that is checkedOK.
        /// </summary>
        /// <returns>true if the field contains a beam that is checkedOK, false otherwise</returns>
        private bool CheckFieldExistence(Field field)
        {
            // Returns on the first beam in the CheckedOK state; later beams are not examined.
            foreach (FieldBeam fieldBeam in field.BeamData.Beams)
            {
                if (fieldBeam.CheckState(BeamStates.CheckedOK) == true)
                {
                    return true;
                }
            }
            // An empty beam list also lands here, so such a field counts as having no content.
            return false;
        }

        #endregion

        #region Control Event Methods

        /// <summary>
        /// Applies the shifting configuration to the currently
        /// selected fields and ends the dialog
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // isOutOfMaxRange and nameOfFieldOutOfRange hold the result of the most recent
            // SetIfInVisionField run, so the warning names the last field checked there.
            // Cancelling returns and leaves the dialog and its preview open.
            if (isOutOfMaxRange)
            {
                string msg = string.Format(Resources.ResourceManager.GetString("ShiftFieldOutOfMaxRange", m_cultureSwitcher.Language), nameOfFieldOutOfRange);
                DialogResult dr = MessageBox.Show(msg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr != DialogResult.OK)
                {
                    return;
                }
            }
            // A second confirmation follows; answering Cancel also keeps the dialog open without
            // changing anything.
            if (MessageBox.Show(Resources.ResourceManager.GetString("RotateShiftFieldWarn", m_cultureSwitcher.Language), "Warning", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning) == DialogResult.OK)
            {
                //Shift the selected fields in the collection.
                for (int i = 0; i < m_selectedFields.Count; i++)
                {
                    // Sets m_selectedField, which StartChange, ShiftField and FinishChange all
                    // work on, so this call must come first for each index.
                    GetSelectedField(i);
                    StartChange();
                    // The shift applied is whatever the spinners hold now, which ShiftValidation
                    // has already clamped during the preview.
                    ShiftField();
                    FinishChange();
                }

                // Zooms once after all fields are changed, not once per field.
                m_sFEditor.OptimizeZoom();
                // enable normal displaying of the fields
                EndDialog();
                // Close raises FormClosing, whose handler calls EndDialog a second time; that call
                // only sets the same values again.
                Close();
            }
        }
        /// <summary>
        /// Ends the dialog.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the preview before closing; no field has been changed on this path.
            EndDialog();
            Close();
        }
        /// <summary>
        /// Resets the FieldEditor
        /// </summary>
        private void EndDialog()
        {
            // Leaves PROPOSED_CUSTOM mode, which the constructor set, so fields are drawn normally
            // again.
            m_sFEditor.DisplayMode = eDisplayMode.NORMAL;
            // Drops the preview contours built by DrawPropotionOfSelectedFields.
            m_sFEditor.ProposedFields = null;
            m_sFEditor.AutoContObjects = null;

            if (m_sFEditor.DisplayMode != eDisplayMode.NORMAL)
            {
                m_sFEditor.DisplayMode = eDisplayMode.NORMAL;
            }
            // Forces a repaint so the cleared preview disappears at once.
            m_sFEditor.Canvas.Invalidate();
        }
        /// <summary>
        /// Applies the current shifting configuration to the currently
        /// selected field overwriting its attributes.
        /// </summary>
        /// <returns>true on success</returns>
        private bool ShiftField()
        {
            // For the orientations listed in IsGeneralCoords, the offset is added in general
            // coordinates, and each point is converted there and back around the addition.
            bool generalCoords = IsGeneralCoords();
            // The decimal-to-int cast truncates toward zero, so a spinner value of 12.7 shifts by
            // 12.
            int newShiftX = (int)m_numShiftX.Value;
            int newShiftY = (int)m_numShiftY.Value;
            BeamValue newBeamValue;
            List<BeamValue> newActiveBeamValues = new List<BeamValue>();
            // Only beams in the CheckedOK state carry the contour; each of them is moved, in beam
            // order.
            for (int n = 0; n < m_selectedField.BeamData.Length; n++)
            {
                if (m_selectedField.BeamData[n].CheckState(BeamStates.CheckedOK))
                {
                    int index = n;
                    // The beam number may be adjusted by CheckBeamIndex before it is used to index
                    // PointsSI.
                    m_beamLayer.CheckBeamIndex(ref index);
                    var pSI =
                        m_selectedField.PointsSI[index].Clone() as PointD;
                    if (generalCoords)
                    {
                        pSI = m_transformVP.TransformE2GeneralE(pSI);
                    }
                    pSI.X = pSI.X + newShiftX;
                    pSI.Y = pSI.Y + newShiftY;
                    if (generalCoords)
                    {
                        pSI = m_transformVP.TransformGeneralE2E(pSI);
                    }
                    newBeamValue = new BeamValue();
                    // Turns the moved point back into a beam index and radius; the index can
                    // differ from the source beam, because shifting changes the point's angle.
                    m_beamLayer.MapPoint2Beam(pSI, ref newBeamValue);
                    // Keeps the new radius within the field's MinRadius and MaxRadius.
                    m_beamLayer.RestrictBeamRadius(
                        newBeamValue.Index, ref newBeamValue.Radius,
                        m_selectedField.MinRadius, m_selectedField.MaxRadius);
                    // Writes into the working copy m_changedBeams, not into the field itself.
                    m_changedBeams[newBeamValue.Index].Radius = newBeamValue.Radius;
                    newActiveBeamValues.Add(newBeamValue);
                }
            }
            // With no CheckedOK beam, m_changedBeams is not touched and the method still returns
            // true.
            if (newActiveBeamValues.Count > 0)
            {
                newBeamValue = newActiveBeamValues[0];
                // The index of the first new active beam bounds the leading range: beams 0 up to
                // that index are reset, marked changed and given a new CRC.
                for (int n = 0; n < newBeamValue.Index; n++)
                {
                    m_changedBeams[n].Reset();
                    m_changedBeams[n].Changed = true;
                    m_changedBeams[n].CalcCrc(n);
                }
                // Each pair of neighbouring new active beams is joined by ConnectBeamsLinear. With
                // new indexes 3, 5 and 7 on a 10-beam field, beams 0 to 2 are reset, 3 is joined
                // to 5 and 5 to 7, and beams 8 and 9 are reset.
                for (int n = 0; n < newActiveBeamValues.Count - 1; n++)
                {
                    newBeamValue = newActiveBeamValues[n];
                    BeamValue nextBeamValue = newActiveBeamValues[n + 1];
                    m_beamLayer.ConnectBeamsLinear(m_changedBeams,
                        newBeamValue.Index, nextBeamValue.Index);
                }
                newBeamValue = newActiveBeamValues[newActiveBeamValues.Count - 1];
                // Everything after the last new active beam up to BeamData.Length is reset as
                // well.
                for (int n = newBeamValue.Index + 1; n < m_selectedField.BeamData.Length; n++)
                {
                    m_changedBeams[n].Reset();
                    m_changedBeams[n].Changed = true;
                    m_changedBeams[n].CalcCrc(n);
                }
                // Runs after the reset and connect steps, so the new active beams end up flagged
                // CheckedOK, changed and with a recomputed CRC.
                for (int n = 0; n < newActiveBeamValues.Count; n++)
                {
                    newBeamValue = newActiveBeamValues[n];
                    m_changedBeams[newBeamValue.Index].SetState(BeamStates.CheckedOK, true);
                    m_changedBeams[newBeamValue.Index].Changed = true;
                    m_changedBeams[newBeamValue.Index].CalcCrc(newBeamValue.Index);
                }

                // Sort indices are rebuilt from the finished beam set.
                m_beamLayer.CalculateSortIndices(m_changedBeams);
            }
            // Every path returns true; callers in this class ignore the result.
            return true;
        }

        /// <summary>
        /// Replaces both spinner values with the nearest allowed shift; xPositionChanged says which
        /// axis the user edited.
        /// </summary>
        private void ShiftValidation(bool xPositionChanged)
        {
            decimal newShiftX;
            decimal newShiftY;
            GetActualShiftValue(m_numShiftX.Value, m_numShiftY.Value, xPositionChanged, out newShiftX, out newShiftY);

            // Stored before the spinner is written, so code reached through that write already
            // compares against the new last valid value.
            lastValidShiftX = (int)newShiftX;
            m_numShiftX.Value = newShiftX;

            lastValidShiftY = (int)newShiftY;
            m_numShiftY.Value = newShiftY;
        }

        /// <summary>
        /// If value exceeds MinMax/VisionField it sets it to highest possible value that does not raise exception
        /// Value can be exceeded trough Text edit box i.e. if chars are added and not removed, but numeric UpDown doesn't allow 
        /// </summary>
        /// <param name="shiftXValue"></param>
        /// <param name="shiftYValue"></param>
        /// <param name="xPositionChanged"></param>
        /// <param name="actualShiftXValue"> If no reason to change is found it remains same as shiftXValue</param>
        /// <param name="actualShiftYValue"> If no reason to change is found it remains same as shiftYValue</param>
        private void GetActualShiftValue(decimal shiftXValue, decimal shiftYValue, bool xPositionChanged, out decimal actualShiftXValue, out decimal actualShiftYValue)
        {
            // The casts truncate toward zero. The integer copies keep the requested values, and
            // the Sign steps below move toward or back from them.
            int shiftXIntValue = (int)shiftXValue;
            actualShiftXValue = (int)shiftXValue;

            int shiftYIntValue = (int)shiftYValue;
            actualShiftYValue = (int)shiftYValue;

            // A "below limit" flag set to true means the axis was accepted on this pass; the loop
            // ends when both are true.
            bool shiftXBelowLimit = false;
            bool shiftYBelowLimit = false;

            // Set when a pass has pushed an axis past the spinner bounds or when
            // SetIfInVisionField clipped the edited axis. While set, each step on that axis moves
            // back toward lastValidShiftX/Y.
            bool shiftXMinMaxOverLimit = false;
            bool shiftYMinMaxOverLimit = false;

            // Runs at most 10 passes while either axis is still rejected. A pass whose check
            // supplies a limit takes that limit over. Otherwise each pass moves a
            // rejected axis by one whole unit: toward the requested value while its limit flag is
            // clear, and back toward lastValidShiftX/Y once the flag is set. The flags are cleared
            // only when a limit is taken over.
            for (int index = 0; (!shiftXBelowLimit || !shiftYBelowLimit) && index < 10; index++)
            {
                shiftXBelowLimit = true;
                shiftYBelowLimit = true;
                int inVisionX = (int)actualShiftXValue;
                int inVisionY = (int)actualShiftYValue;
                // SetIfInVisionField marks only the edited axis as rejected. The other axis is
                // checked against the spinner bounds alone. A refused call that set a limit flag
                // copies its adjusted values back, and the next pass tests them again.
                if (SetIfInVisionField(xPositionChanged, ref inVisionX, ref inVisionY, ref shiftXMinMaxOverLimit, ref shiftYMinMaxOverLimit))
                {
                    // Accepted: these are the values that passed the vision and range checks, and
                    // both flags stay true, so the loop ends. For example, requesting X = 50 when
                    // the field fits gives 50 back.
                    actualShiftXValue = inVisionX;
                    actualShiftYValue = inVisionY;
                }
                else if (shiftXMinMaxOverLimit | shiftYMinMaxOverLimit)
                {
                    // Takes over the clipped value; for example, a request of X = 50 clipped to 30
                    // becomes 30, and the next pass tests 30 again.
                    actualShiftXValue = inVisionX;
                    actualShiftYValue = inVisionY;
                    shiftXMinMaxOverLimit = false;
                    shiftYMinMaxOverLimit = false;
                    if (xPositionChanged)
                    {
                        shiftXBelowLimit = false;
                    }
                    else
                    {
                        shiftYBelowLimit = false;
                    }
                    continue;
                }
                else
                {
                    // Reached when SetIfInVisionField refused without setting a limit flag; the
                    // edited axis is then stepped one unit.
                    if (xPositionChanged)
                    {
                        shiftXBelowLimit = false;
                    }
                    else
                    {
                        shiftYBelowLimit = false;
                    }
                }
                if (!shiftXBelowLimit)
                {
                    if (!shiftXMinMaxOverLimit)
                    {
                        // Math.Sign gives -1, 0 or +1; when the request equals lastValidShiftX,
                        // the step is 0 and the value stays where it is.
                        actualShiftXValue = actualShiftXValue + Math.Sign(shiftXIntValue - lastValidShiftX);
                    }
                    else
                    {
                        actualShiftXValue = actualShiftXValue - Math.Sign(shiftXIntValue - lastValidShiftX);
                    }
                }
                if (!shiftYBelowLimit)
                {
                    if (!shiftYMinMaxOverLimit)
                    {
                        actualShiftYValue = actualShiftYValue + Math.Sign(shiftYIntValue - lastValidShiftY);
                    }
                    else
                    {
                        actualShiftYValue = actualShiftYValue - Math.Sign(shiftYIntValue - lastValidShiftY);
                    }
                }
                // Once a limit is active and both values have stepped back to the last valid pair,
                // the loop stops and returns that pair.
                if ((shiftXMinMaxOverLimit | shiftYMinMaxOverLimit) && actualShiftXValue == lastValidShiftX && actualShiftYValue == lastValidShiftY)
                {
                    break;
                }
                // Leaving the spinner's range marks the axis as over the limit and restarts it
                // from the requested integer value; later steps on it then move back toward
                // lastValidShiftX.
                if (actualShiftXValue > m_numShiftX.Maximum)
                {
                    shiftXMinMaxOverLimit = true;
                    shiftXBelowLimit = false;
                    actualShiftXValue = shiftXIntValue;
                }
                else if (actualShiftXValue < m_numShiftX.Minimum)
                {
                    shiftXMinMaxOverLimit = true;
                    shiftXBelowLimit = false;
                    actualShiftXValue = shiftXIntValue;
                }
                // Same bounds handling for Y, checked separately, so both axes can be flagged in
                // one pass.
                if (actualShiftYValue > m_numShiftY.Maximum)
                {
                    shiftYMinMaxOverLimit = true;
                    shiftYBelowLimit = false;
                    actualShiftYValue = shiftYIntValue;
                }
                else if (actualShiftYValue < m_numShiftY.Minimum)
                {
                    shiftYMinMaxOverLimit = true;
                    shiftYBelowLimit = false;
                    actualShiftYValue = shiftYIntValue;
                }
            }
        }
        /// <summary>
        /// Changes the shift values to fit the field within the laser vision
        /// </summary>
        /// <returns> <b>false</b> if the change is not possible, <b>true</b> otherwise.</returns>
        private bool SetIfInVisionField(bool x_pos_change, ref int shiftXRef, ref int shiftYRef, ref bool shiftLimitXReached, ref bool shiftLimitYReached)
        {
            // prev_x and prev_y are saved here and written back unchanged at the end, so this
            // method leaves them as it found them.
            int old_x = this.prev_x;
            int old_y = this.prev_y;
            bool generalCoords = IsGeneralCoords();
            // Checks every selected field in turn; the first field that clips the offset makes the
            // method return false, and later fields are not checked.
            for (int selFieldIdx = 0; selFieldIdx < m_selectedFields.Count; selFieldIdx++)
            {
                GetSelectedField(selFieldIdx);
                int shiftX = shiftXRef;
                int shiftY = shiftYRef;
                // Absolute values cast to ushort; they bound the radius reached by each shifted
                // beam point.
                ushort maxRadius = (ushort)Math.Abs(m_selectedField.MaxRadius);
                ushort minRadius = (ushort)Math.Abs(m_selectedField.MinRadius);
                double dist;
                double newDist = 0;
                // dist starts as the requested offset on the edited axis and is only ever replaced
                // by a value of smaller magnitude.
                if (x_pos_change)
                {
                    dist = shiftX;
                }
                else
                {
                    dist = shiftY;
                }
                // The same active-beam selection as ShiftField, so the points checked are the ones
                // that would be moved.
                List<int> activeBeamIndexes = new List<int>();
                for (int n = 0; n < m_selectedField.BeamData.Length; n++)
                {
                    if (m_selectedField.BeamData[n].CheckState(BeamStates.CheckedOK))
                    {
                        int index = n;
                        m_beamLayer.CheckBeamIndex(ref index);
                        activeBeamIndexes.Add(index);
                    }
                }
                // A field with no active beams adds no limits and is skipped.
                if (activeBeamIndexes.Count > 0)
                {
                    PointD pSInew;
                    PointD pSIprev;
                    PointD pSInewOrig;

                    // Only an overshoot of maxRadius sets this flag; it feeds the warning in
                    // m_btnOK_Click.
                    bool outOfRange = false;
                    // Check the position of the rectangle fields
                    for (int activeBeamIdx = 0; activeBeamIdx < activeBeamIndexes.Count; activeBeamIdx++)
                    {
                        int i = activeBeamIndexes[activeBeamIdx];
                        try
                        {
                            pSInewOrig = (PointD)m_selectedField.PointsSI[i].Clone();
                            pSInew = (PointD)pSInewOrig.Clone();
                        }
                        catch (Exception)
                        {
                            // A failed clone of a point refuses the shift without setting a limit
                            // flag.
                            return false;
                        }
                        if (x_pos_change)
                        {
                            if (generalCoords)
                            {
                                // The point is moved by both offsets in general coordinates when
                                // the orientation uses them, then converted back for the width
                                // test.
                                pSInew = m_transformVP.TransformE2GeneralE(pSInew);
                            }
                            pSInew.Y = pSInew.Y + shiftY;
                            pSInew.X = pSInew.X + shiftX;
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformGeneralE2E(pSInew);
                            }
                            // Rectangle min width
                            if (activeBeamIdx == 0 || activeBeamIdx == (activeBeamIndexes.Count - 1))
                            {
                                // Rejects a shift that leaves the edge point closer than
                                // MIN_RECTANGLE_WIDTH to X = 0, or moves it across to the other
                                // sign of X.
                                if (Math.Abs(pSInew.X) < MIN_RECTANGLE_WIDTH || Math.Sign(pSInewOrig.X) != Math.Sign(pSInew.X))
                                {
                                    // This is the offset that leaves the edge exactly at the
                                    // minimum width. With an original X of 100 and a width of 20,
                                    // it is 1 * (20 - 100) = -80, so a requested -90 becomes -80.
                                    newDist = Math.Sign(pSInewOrig.X) * (MIN_RECTANGLE_WIDTH - Math.Abs(pSInewOrig.X));
                                    if (Math.Abs(dist) > Math.Abs(newDist))
                                    {
                                        dist = newDist;
                                    }
                                }
                            }
                            // Out of range check
                            pSIprev = (PointD)m_selectedField.PointsSI[i].Clone(); // pSInew is changed in point within the vision field
                            if (generalCoords)
                            {
                                pSIprev = m_transformVP.TransformE2GeneralE(pSIprev);
                            }
                            pSIprev.Y = pSIprev.Y + shiftY;
                            // tmp is the X the point would reach with the current, possibly
                            // already reduced, dist.
                            double tmp = pSIprev.X + dist;
                            // The cast truncates the distance to a whole number before it is
                            // compared with the radii.
                            ushort laserHitRadius = (ushort)Math.Sqrt(tmp * tmp + pSIprev.Y * pSIprev.Y);
                            if (laserHitRadius > maxRadius)
                            {
                                outOfRange = true;
                                int sign = Math.Sign(prev_x - shiftX);
                                // The X offset to the circle of radius maxRadius at this Y, less
                                // |tmp|. If |Y| exceeds maxRadius, Math.Sqrt returns NaN, the
                                // comparison below is false, and dist is kept.
                                double newDistForX = Math.Sqrt(maxRadius * maxRadius - pSIprev.Y * pSIprev.Y) - Math.Abs(tmp);
                                // The correction is applied with the sign of prev_x - shiftX and
                                // adopted only if it makes |dist| smaller.
                                newDist = dist + newDistForX * sign;
                                if (Math.Abs(dist) > Math.Abs(newDist))
                                {
                                    dist = newDist;
                                }
                            }
                            else if (laserHitRadius < minRadius)
                            {
                                // The same correction against the inner circle of radius
                                // minRadius; this branch does not set outOfRange.
                                int sign = Math.Sign(prev_x - shiftX);
                                double newDistForX = Math.Sqrt(minRadius * minRadius - pSIprev.Y * pSIprev.Y) - Math.Abs(tmp);
                                newDist = dist + newDistForX * sign;
                                if (Math.Abs(dist) > Math.Abs(newDist))
                                {
                                    dist = newDist;
                                }
                            }
                            #region InVisionField
                            // The vision test is rebuilt from the original point, moved by dist on
                            // X and by prev_y on Y.
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformE2GeneralE(pSInewOrig);
                            }
                            else
                            {
                                pSInew = (PointD)pSInewOrig.Clone();
                            }
                            pSInew.X = pSInew.X + dist;
                            pSInew.Y = pSInew.Y + prev_y;
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformGeneralE2E(pSInew);
                            }
                            // Asks whether the point moved on the edited axis still lies within
                            // the scanner's angular range.
                            if (!IsInVisionField(pSInew))
                            {
                                // Keep the laser point in vision field by getting the new distance.
                                PointD pSIold = (PointD)pSInewOrig.Clone();
                                // pSIold is the point at the previous offset (prev_x, prev_y), so
                                // the segment below runs from the rejected position back to the
                                // previous one.
                                if (generalCoords)
                                {
                                    pSIold = m_transformVP.TransformE2GeneralE(pSInewOrig);
                                }
                                pSIold.X = pSIold.X + prev_x;
                                pSIold.Y = pSIold.Y + prev_y;
                                if (generalCoords)
                                {
                                    pSIold = m_transformVP.TransformGeneralE2E(pSIold);
                                }
                                // The border is the first beam's line, from its offset out to the
                                // X it reaches at Y = -MaxBeamRadius.
                                Segment fvBorder =
                                new Segment("", m_beamLayer.BeamOffsets[m_beamLayer.FirstIdx],
                                m_beamLayer.CalcBeamXFromY(m_beamLayer.FirstIdx, -m_fieldAccessProfile.MaxBeamRadius, 0));
                                Segment movedSegment = new Segment("", pSInew, pSIold);
                                // Only the first intersection point is used to cut dist back.
                                ReadOnlyCollection<PointD> intersectionPnts = fvBorder.Intersection(movedSegment);
                                if (intersectionPnts != null && intersectionPnts.Count > 0)
                                {
                                    // Gives the signed X distance from the unshifted point to the
                                    // border, adopted if it is shorter than dist.
                                    newDist = CalcDistanceForIntersection(generalCoords, intersectionPnts[0], pSIold, x_pos_change);
                                    if (Math.Abs(dist) > Math.Abs(newDist))
                                    {
                                        dist = newDist;
                                    }
                                }
                                else
                                {
                                    // If the first beam's border is not crossed, the last beam's
                                    // border is tried the same way.
                                    fvBorder = new Segment("", m_beamLayer.BeamOffsets[m_beamLayer.LastIdx],
                                    m_beamLayer.CalcBeamXFromY(m_beamLayer.LastIdx, -m_fieldAccessProfile.MaxBeamRadius, 0));
                                    intersectionPnts = fvBorder.Intersection(movedSegment);
                                    if (intersectionPnts != null && intersectionPnts.Count > 0)
                                    {
                                        newDist = CalcDistanceForIntersection(generalCoords, intersectionPnts[0], pSIold, x_pos_change);
                                        if (Math.Abs(dist) > Math.Abs(newDist))
                                        {
                                            dist = newDist;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // The Y case mirrors the X case: X takes the full shiftX and the Y
                            // axis is limited through dist. No minimum-width test is made here.
                            pSInew = (PointD)m_selectedField.PointsSI[i].Clone();
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformE2GeneralE(pSInew);
                            }
                            pSInew.X = pSInew.X + shiftX;
                            // tmp is the Y the point would reach with the current dist.
                            double tmp = pSInew.Y + dist;
                            // Out of range check
                            ushort laserHitRadius = (ushort)Math.Sqrt(tmp * tmp + pSInew.X * pSInew.X);
                            if (laserHitRadius > maxRadius)
                            {
                                outOfRange = true;
                                int sign = Math.Sign(prev_y - shiftY);
                                // The Y offset to the maxRadius circle at this X, less |tmp|; NaN
                                // again leaves dist unchanged.
                                double newDistForY = Math.Sqrt(maxRadius * maxRadius - pSInew.X * pSInew.X) - Math.Abs(tmp);
                                newDist = dist + newDistForY * sign;
                                if (Math.Abs(dist) > Math.Abs(newDist))
                                {
                                    dist = newDist;
                                }
                            }
                            else if (laserHitRadius < minRadius)
                            {
                                int sign = Math.Sign(prev_y - shiftY);
                                double newDistForY = Math.Sqrt(minRadius * minRadius - pSInew.X * pSInew.X) - Math.Abs(tmp);
                                newDist = dist + newDistForY * sign;
                                if (Math.Abs(dist) > Math.Abs(newDist))
                                {
                                    dist = newDist;
                                }
                            }
                            #region InVisionField
                            // pSInewOrig comes from the try block above, in the same beam
                            // iteration.
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformE2GeneralE(pSInewOrig);
                            }
                            else
                            {
                                pSInew = (PointD)pSInewOrig.Clone();
                            }
                            // For the vision test, X uses prev_x and Y uses dist, matching the X
                            // case with the axes swapped.
                            pSInew.X = pSInew.X + prev_x;
                            pSInew.Y = pSInew.Y + dist;
                            if (generalCoords)
                            {
                                pSInew = m_transformVP.TransformGeneralE2E(pSInew);
                            }
                            if (!IsInVisionField(pSInew))
                            {
                                // Keep the laser point in vision field by getting the new distance.
                                PointD pSIold = (PointD)pSInewOrig.Clone();
                                if (generalCoords)
                                {
                                    pSIold = m_transformVP.TransformE2GeneralE(pSInewOrig);
                                }
                                pSIold.X = pSIold.X + prev_x;
                                pSIold.Y = pSIold.Y + prev_y;
                                if (generalCoords)
                                {
                                    pSIold = m_transformVP.TransformGeneralE2E(pSIold);
                                }
                                // The same two-border search as the X case, with
                                // CalcDistanceForIntersection choosing the Y distance.
                                Segment fvBorder =
                                new Segment("", m_beamLayer.BeamOffsets[m_beamLayer.FirstIdx],
                                m_beamLayer.CalcBeamXFromY(m_beamLayer.FirstIdx, -m_fieldAccessProfile.MaxBeamRadius, 0));
                                Segment movedSegment = new Segment("", pSInew, pSIold);
                                ReadOnlyCollection<PointD> intersectionPnts = fvBorder.Intersection(movedSegment);
                                if (intersectionPnts != null && intersectionPnts.Count > 0)
                                {
                                    newDist = CalcDistanceForIntersection(generalCoords, intersectionPnts[0], pSIold, x_pos_change);
                                    if (Math.Abs(dist) > Math.Abs(newDist))
                                    {
                                        dist = newDist;
                                    }
                                }
                                else
                                {
                                    fvBorder = new Segment("", m_beamLayer.BeamOffsets[m_beamLayer.LastIdx],
                                    m_beamLayer.CalcBeamXFromY(m_beamLayer.LastIdx, -m_fieldAccessProfile.MaxBeamRadius, 0));
                                    intersectionPnts = fvBorder.Intersection(movedSegment);
                                    if (intersectionPnts != null && intersectionPnts.Count > 0)
                                    {
                                        newDist = CalcDistanceForIntersection(generalCoords, intersectionPnts[0], pSIold, x_pos_change);
                                        if (Math.Abs(dist) > Math.Abs(newDist))
                                        {
                                            dist = newDist;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    // Overwritten for each field that has active beams, so the flag and name
                    // reflect the last field checked.
                    this.isOutOfMaxRange = outOfRange;
                    this.nameOfFieldOutOfRange = m_selectedField.Ident.Name;
                    if (x_pos_change)
                    {
                        // When the previous offset is larger in magnitude than the new one, |dist|
                        // is rounded up and its sign kept; otherwise the int cast truncates toward
                        // zero. For example, dist = -79.4 with prev_x 0 and shiftX -90 gives -79.
                        shiftX = Math.Abs(prev_x) > Math.Abs(shiftX) ? (int)(Math.Sign(dist) * Math.Ceiling(Math.Abs(dist))) : (int)dist;
                        // Any change to the requested value marks the edited axis as limited, so
                        // GetActualShiftValue takes the returned value.
                        if (shiftXRef != shiftX)
                        {
                            shiftLimitXReached = true;
                        }
                        shiftXRef = shiftX;
                    }
                    else
                    {
                        shiftY = Math.Abs(prev_y) > Math.Abs(shiftY) ? (int)(Math.Sign(dist) * Math.Ceiling(Math.Abs(dist))) : (int)dist;
                        if (shiftYRef != shiftY)
                        {
                            shiftLimitYReached = true;
                        }
                        shiftYRef = shiftY;
                    }
                    // Also true if the caller passed in a flag that was already set, so the method
                    // refuses after the first field with active beams.
                    if (shiftLimitXReached | shiftLimitYReached)
                    {
                        return false;
                    }
                }
            }
            // All fields accepted the offsets unchanged; both refs keep their incoming values.
            prev_x = old_x;
            prev_y = old_y;
            return true;
        }
        #endregion

        /// <summary>
        /// The same object as the change handler passed to the constructor, typed as RS6045Editor
        /// for the display, preview and zoom members.
        /// </summary>
        private RS6045Editor m_sFEditor;
        /// <summary>
        /// Fields in the order their boxes were ticked; this order is also the order of
        /// ProposedFields entries and of changes made on OK.
        /// </summary>
        private List<Field> m_selectedFields = new List<Field>();
        /// <summary>
        /// Maps each created checkbox to its field; the CheckedChanged handler finds the field
        /// through it.
        /// </summary>
        private Dictionary<CheckBox, Field> m_fieldCheckBoxes =
            new Dictionary<CheckBox, Field>();
        /// <summary>
        /// Set from FieldAccessProfile.MinRectangleWidth at the end of the constructor.
        /// </summary>
        private double MIN_RECTANGLE_WIDTH;

        /// <summary>
        /// Read as the previous offset by SetIfInVisionField and the CalcDistanceForIntersection
        /// helpers; only SetIfInVisionField writes them, restoring the values it read on entry.
        /// </summary>
        private int prev_x;
        private int prev_y;

        /// <summary>
        /// The last offsets ShiftValidation wrote into the spinners; GetActualShiftValue steps back
        /// toward them when a limit is hit.
        /// </summary>
        private int lastValidShiftX;
        private int lastValidShiftY;
        /// <summary>
        /// Set by SetIfInVisionField when a shifted point exceeds maxRadius, and checked by the OK
        /// handler before any change is made.
        /// </summary>
        private bool isOutOfMaxRange;
        /// <summary>
        /// Name of the last field checked by SetIfInVisionField, inserted into the out-of-range
        /// warning text.
        /// </summary>
        private string nameOfFieldOutOfRange="";

        /// <summary>
        /// Gets the selected field.
        /// </summary>
        public override Field GetSelectedField()
        {
            return m_selectedField;
        }
        /// <summary>
        /// Gets the field at the given index.
        /// </summary>
        public Field GetSelectedField(int index)
        {
            // Cleared first, so the result is null when there is no change handler, no field
            // collection or no selection.
            m_selectedField = null;
            if (m_changeHandler != null && m_changeHandler.FieldCollection != null && m_selectedFields.Count != 0)
            {
                // index must lie within m_selectedFields; callers loop from 0 to Count - 1.
                m_selectedField = m_selectedFields[index];
            }
            return m_selectedField;
        }
        /// <summary>
        /// Called if a field name check box is checked. Updates the shifting values for
        /// the checked state of the checkbox and performs a preview for this field, too.
        /// </summary>
        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checkboxes made in CreateCheckBoxes carry this handler, so the lookups
            // below always find the sender.
            var check = sender as CheckBox;
            if (check != null)
            {
                if (check.Checked)
                {
                    m_selectedFields.Add(m_fieldCheckBoxes[check]);
                    // The spinners are enabled when the first field is selected and disabled again
                    // when the last one is removed.
                    if (m_selectedFields.Count == 1)
                    {
                        m_numShiftX.Enabled = true;
                        m_numShiftY.Enabled = true;
                    }
                }
                else
                {
                    m_selectedFields.Remove(m_fieldCheckBoxes[check]);
                    if (m_selectedFields.Count == 0)
                    {
                        m_numShiftX.Enabled = false;
                        m_numShiftY.Enabled = false;
                    }
                }
                // Any change of selection restarts both offsets at zero, so every selected field
                // starts from its stored contour.
                m_numShiftX.Value = 0;
                m_numShiftY.Value = 0;
                if (Convert.ToInt32(m_numShiftX.Value) == 0)
                {
                    // Redraws the preview for the new selection; an empty selection clears it.
                    DrawPropotionOfSelectedFields(false);
                }
                else if (Convert.ToInt32(this.m_numShiftY.Value) == 0)
                {
                    DrawPropotionOfSelectedFields(true);
                }
                else
                {
                    m_numShiftX.Value = 0;
                    m_numShiftY.Value = 0;
                    DrawPropotionOfSelectedFields(true);
                }
            }
            SetOKButtonEnabledState();//after field clicked sometimes invalid data was filled in OK
        }
        /// <summary>
        /// Checks if the given point is in the vision field of the lidar
        /// </summary>
        private bool IsInVisionField(PointD p)
        {
            // The vision field runs from StartAngle down to StartAngle - AngleRange. With 135 and
            // 270, for example, that is 135 down to -135.
            double start_angle = this.m_fieldAccessProfile.StartAngle;
            double end_angle = Math.Round(this.m_fieldAccessProfile.StartAngle - this.m_fieldAccessProfile.AngleRange, 1);
            // Converts the point's radian angle to degrees, negates it and adds 90, then rounds to
            // four places before the inclusive range test.
            double angle = Math.Round(ConvertAngle.Rad2Deg(this.m_beamLayer.CalculateSortedAngleForPoint(p)) * -1 + 90, 4);
            return angle <= start_angle && angle >= end_angle;
        }
        /// <summary>
        /// Calculates the distance of the shifted point 'pSIprev' to the intersection point 'intersect'
        /// and returns it. It is negative if the intersection point comes before the shifted point.
        /// </summary>
        private double CalcDistanceForIntersection(bool generalCoords, PointD intersect, PointD pSIprev, bool x_pos_change)
        {
            // Picks the axis that was edited; the other axis is not measured.
            if (x_pos_change)
            {
                return CalcDistanceForIntersectionForX(generalCoords, intersect, pSIprev);
            }
            return CalcDistanceForIntersectionForY(generalCoords, intersect, pSIprev);
        }
        /// <summary>
        /// Check whether to use general or polar coordinates
        /// </summary>
        private bool IsGeneralCoords()
        {
            bool generalCoords = false;
            eDeviceOrientation orientation = m_transformVP.Orientation;
            // Only these four orientations use general coordinates; every other orientation
            // returns false.
            if (orientation == eDeviceOrientation.REVERSE_UP_PLUS_GENERAL ||
                orientation == eDeviceOrientation.UP_PLUS_GENERAL ||
                orientation == eDeviceOrientation.REVERSE_90_PLUS_GENERAL ||
                orientation == eDeviceOrientation.ROT_PLUS_90_PLUS_GENERAL)
            {
                generalCoords = true;
            }
            return generalCoords;
        }
        /// <summary>
        /// Returns the signed Y distance from the point at its previous offset, with prev_y
        /// removed, to the intersection, converting both into general coordinates first when
        /// needed.
        /// </summary>
        private double CalcDistanceForIntersectionForY(bool generalCoords, PointD intersect, PointD pSIprev)
        {
            if (generalCoords)
            {
                pSIprev = m_transformVP.TransformE2GeneralE(pSIprev);
                intersect = m_transformVP.TransformE2GeneralE(intersect);
            }
            pSIprev.Y = pSIprev.Y - prev_y;
            // Positive when the intersection lies above the unshifted point; for example, an
            // unshifted Y of 100 and an intersection at 140 give 40.
            return -pSIprev.Y + intersect.Y;
        }
        /// <summary>
        /// The X counterpart: the signed X distance from the unshifted point to the intersection.
        /// </summary>
        private double CalcDistanceForIntersectionForX(bool generalCoords, PointD intersect, PointD pSIprev)
        {
            if (generalCoords)
            {
                pSIprev = m_transformVP.TransformE2GeneralE(pSIprev);
                intersect = m_transformVP.TransformE2GeneralE(intersect);
            }
            // Removes the previous offset that SetIfInVisionField added to pSIold, so the distance
            // is measured from the stored point.
            pSIprev.X = pSIprev.X - prev_x;
            return -pSIprev.X + intersect.X;
        }
        /// <summary>
        /// Paints the shifted fields early while changing
        /// the numeric up/downs without actually changing the
        /// field parameters. If the value is below min / above max, it will be set to min / max.
        /// </summary>
        private void m_numShiftX_ValueChanged(object sender, EventArgs e)
        {
            // true tells ShiftValidation that X was edited, so X is the axis that may be clipped.
            this.DrawPropotionOfSelectedFields(true);
            m_sFEditor.ZoomOutToFitAllFields();
        }

        private void m_numShiftY_ValueChanged(object sender, EventArgs e)
        {
            // false makes Y the clipped axis.
            this.DrawPropotionOfSelectedFields(false);
            m_sFEditor.ZoomOutToFitAllFields();
        }
        private void m_numShiftX_FocusEnter(object sender, EventArgs e)
        {
            m_sFEditor.ZoomOutToFitAllFields();
        }
        /// <summary>
        /// Zooms out when selecting checking and unchecking fields
        /// </summary>
        private void AutoZoomOut(object sender, System.EventArgs e)
        {
            // Used for checkbox changes, the form's Load event and the Y spinner's Enter event.
            m_sFEditor.ZoomOutToFitAllFields();        
        }
        /// <summary>
        /// Draws a preview line merging original field and shifted field
        /// </summary>
        private void DrawPropotionOfSelectedFields(bool x)
        {
            // With nothing selected, the preview list is cleared and the canvas is repainted
            // without proposed contours.
            if (m_selectedFields.Count == 0)
            {
                m_sFEditor.ProposedFields = null;
            }
            else
            {
                // One preview entry per selected field, in the same order as m_selectedFields.
                m_sFEditor.ProposedFields = new DivFieldLineCustom[m_selectedFields.Count];
                // Clamping runs before any preview is built, so every contour drawn uses the
                // offsets written back into the spinners.
                this.ShiftValidation(x);
                for (int i = 0; i < m_selectedFields.Count; i++)
                {
                    GetSelectedField(i);//no need to save these points in _changedPoints 
                    StartChange();//used to regain original points to _changedPoints that were lost by replacing member SelectedField by calling StartChange
                    // Unlike the OK path, no FinishChange follows ShiftField here; the result is
                    // only copied into a new FieldBeams for drawing.
                    ShiftField();
                    FieldBeams beams = new FieldBeams(m_changeHandler.FieldAccessProfile);
                    // m_changedBeams is rewritten for the next field, so its state is copied out
                    // before the loop moves on.
                    m_changedBeams.CopyTo(ref beams);
                    Color color;
                    if (m_selectedFields[i].Type == eFieldType.PROTECTION)
                    {
                        color = m_sFEditor.ColorTable.GetColor("ProposedContour");
                    }
                    else
                    {
                        color = m_sFEditor.ColorTable.GetColor("ProposedContour");
                    }
                    // Builds the drawable contour from the copied beams, tagged with the field's
                    // number.
                    m_sFEditor.ProposedFields[i] = new DivFieldLineCustom(m_beamLayer, beams, color, m_changeHandler.FieldAccessProfile,
                            m_changeHandler.ParameterAccessProfile, m_selectedFields[i].FieldNumber);
                    m_sFEditor.ProposedFields[i].Refresh(m_sFEditor.Canvas);
                }
            }
            // Repaints the canvas in both cases so the preview matches the current selection.
            m_sFEditor.Canvas.Invalidate();
        }
        /// <summary>
        /// Closes the dialog
        /// </summary>
        private void ShiftFields_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including a close through the title bar.
            EndDialog();
        }
        /// <summary>
        /// Enables or disables Ok button depending on value in NumericalUpDown
        /// If value exceeds MinMax/VisionField it sets it to highest possible value that does not raise exception
        /// Value can be exceeded trough Text edit box i.e. if chars are added and not removed, but numeric UpDown doesn't allow 
        /// </summary>
        private void ShiftingNumeric_TextBoxTextChanged(object sender, EventArgs e, bool xPositionChanged)
        {
            // First sets OK from the checkbox state; when both texts parse, the range check below
            // replaces that result.
            SetOKButtonEnabledState();
            // An empty box counts as 0, so clearing a spinner's text does not block the check.
            string temp = string.IsNullOrEmpty(this.m_numShiftX.Text) ? "0" : this.m_numShiftX.Text;
            string temp2 = string.IsNullOrEmpty(this.m_numShiftY.Text) ? "0" : this.m_numShiftY.Text;

            decimal outMaxXVal;
            // TryParse uses the current culture; if either text fails to parse, OK keeps the
            // checkbox-based state.
            bool parsableX = decimal.TryParse(temp, out outMaxXVal);
            decimal outMaxYVal;
            bool parsableY = decimal.TryParse(temp2, out outMaxYVal);            
            if (parsableX & parsableY)
            {
                decimal newShiftX;
                decimal newShiftY;
                // Computes what the typed values would be clamped to, without writing the
                // spinners. SetIfInVisionField still updates isOutOfMaxRange and
                // nameOfFieldOutOfRange on the way.
                GetActualShiftValue(outMaxXVal, outMaxYVal, xPositionChanged, out newShiftX, out newShiftY);
                // OK is enabled only if nothing had to be clamped. Typing 120 where 80 is the
                // limit disables it, and so does 12.5, because the int casts make it 12.
                m_btnOK.Enabled = newShiftX == outMaxXVal && newShiftY == outMaxYVal;
                
            }
        }

        private void m_numShiftX_TextBoxTextChanged(object sender, EventArgs e)
        {
            // true marks X as the edited axis for the range check.
            ShiftingNumeric_TextBoxTextChanged(sender, e ,true);
        }

        private void m_numShiftY_TextBoxTextChanged(object sender, EventArgs e)
        {
            // false marks Y as the edited axis.
            ShiftingNumeric_TextBoxTextChanged(sender, e,false);
        }


        #region Visual Studio Designer Generated Code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_gbFieldSelection;
        private System.Windows.Forms.GroupBox m_gbShift;
        /// <summary>
        /// Its Minimum and Maximum are set in InitializeComponent; GetActualShiftValue treats them
        /// as hard bounds on the X offset.
        /// </summary>
        private NumericUpDownExt m_numShiftX;
        private System.Windows.Forms.Label m_lblShiftX;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Label m_lblShiftY;
        private NumericUpDownExt m_numShiftY;
        private System.Windows.Forms.FlowLayoutPanel m_flpCheckBoxes;
        /// <summary>
        /// Releases the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftFields));
            m_gbFieldSelection = new System.Windows.Forms.GroupBox();
            m_flpCheckBoxes = new System.Windows.Forms.FlowLayoutPanel();
            m_gbShift = new System.Windows.Forms.GroupBox();
            m_lblShiftY = new System.Windows.Forms.Label();
            m_numShiftY = new NumericUpDownExt();
            m_lblShiftX = new System.Windows.Forms.Label();
            m_numShiftX = new NumericUpDownExt();
            m_btnCancel = new System.Windows.Forms.Button();
            m_btnOK = new System.Windows.Forms.Button();
            m_gbFieldSelection.SuspendLayout();
            m_gbShift.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_numShiftY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_numShiftX)).BeginInit();
            SuspendLayout();
            m_gbFieldSelection.Controls.Add(m_flpCheckBoxes);
            resources.ApplyResources(m_gbFieldSelection, "m_gbFieldSelection");
            m_gbFieldSelection.Name = "m_gbFieldSelection";
            m_gbFieldSelection.TabStop = false;
            resources.ApplyResources(m_flpCheckBoxes, "m_flpCheckBoxes");
            m_flpCheckBoxes.Name = "m_flpCheckBoxes";
            m_gbShift.Controls.Add(m_lblShiftY);
            m_gbShift.Controls.Add(m_numShiftY);
            m_gbShift.Controls.Add(m_lblShiftX);
            m_gbShift.Controls.Add(m_numShiftX);
            resources.ApplyResources(m_gbShift, "m_gbShift");
            m_gbShift.Name = "m_gbShift";
            m_gbShift.TabStop = false;
            resources.ApplyResources(m_lblShiftY, "m_lblShiftY");
            m_lblShiftY.Name = "m_lblShiftY";
            m_numShiftY.AutoSelect = false;
            resources.ApplyResources(m_numShiftY, "m_numShiftY");
            m_numShiftY.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            m_numShiftY.Minimum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            -2147483648});
            m_numShiftY.Name = "m_numShiftY";
            m_numShiftY.ValueChanged += new System.EventHandler(this.m_numShiftY_ValueChanged);
            m_numShiftY.Enter += AutoZoomOut;
            resources.ApplyResources(m_lblShiftX, "m_lblShiftX");
            m_lblShiftX.Name = "m_lblShiftX";
            m_numShiftX.AutoSelect = false;
            resources.ApplyResources(m_numShiftX, "m_numShiftX");
            m_numShiftX.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            m_numShiftX.Minimum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            -2147483648});
            m_numShiftX.Name = "m_numShiftX";
            m_numShiftX.ValueChanged += new System.EventHandler(this.m_numShiftX_ValueChanged);
            m_numShiftX.Enter += new System.EventHandler(this.m_numShiftX_FocusEnter);
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.UseVisualStyleBackColor = true;
            m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.Name = "m_btnOK";
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(m_btnCancel);
            this.Controls.Add(m_btnOK);
            this.Controls.Add(m_gbShift);
            this.Controls.Add(m_gbFieldSelection);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "ShiftFields";
            FormClosing += new FormClosingEventHandler(ShiftFields_FormClosing);
            this.Load += new EventHandler(AutoZoomOut);
            
            m_gbFieldSelection.ResumeLayout(false);
            m_gbShift.ResumeLayout(false);
            m_gbShift.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_numShiftY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_numShiftX)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
