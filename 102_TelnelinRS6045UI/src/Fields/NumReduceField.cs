/*
 * Lets the user clip the selected field's contour to up to four straight limits: front and back on
 * the Y axis, left and right on the X axis. On construction the controls are built, each spinner's
 * range is set to 0..MaxRadius or -MaxRadius..0, the spinners are filled with the field's current
 * bounds, and the left and right labels are swapped when the canvas reports a flipped mounting.
 * The checkbox, value and text handlers validate each limit through its own error provider and
 * enable OK only while at least one limit is checked and free of errors. OK runs StartChange, then
 * CutField, then SetEndPoints, then FinishChange. CutField must run first, because it fills the
 * m_pointsSI array that SetEndPoints reads.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 1587
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl;
using Telnelin.Geometric;
using Telnelin.Services;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditor;

using Properties = Telnelin.RS6045UI.Properties;
using NumChangeField = Alrotra.PlutoUI.Fields.NumChangeField;

namespace Telnelin.RS6045UI.Fields
{
    #pragma warning restore 1587
    /// <summary>
    /// m_selectedField, m_changedBeams, m_beamLayer, m_changeHandler and m_cultureSwitcher are not
    /// declared in this class and come from NumChangeField.
    /// </summary>
    internal class NumReduceField : NumChangeField
    {
        private Label m_lblLimitFront;
        private Label m_lblLimitBack;
        private Label m_lblLimitLeft;
        private Label m_lblLimitRight;
        private CheckBox m_chkLimitFront;
        private CheckBox m_chkLimitBack;
        private CheckBox m_chkLimitLeft;
        private CheckBox m_chkLimitRight;
        private Button m_btnOK;
        private Button m_btnCancel;
        private GroupBox m_gbMaxCont;

        /// <summary>
        /// Holds the extension rectangle from the most recent GetCurBounds call and is overwritten
        /// on every call.
        /// </summary>
        private RectangleD m_maxFieldExtension;
        /// <summary>
        /// One point per beam after clipping. CutField rebuilds it and SetEndPoints reads it, so it
        /// stays null until OK has run CutField.
        /// </summary>
        private PointD[] m_pointsSI;

        /// <summary>
        /// One error provider per limit, attached to the limit's checkbox rather than its spinner.
        /// SetBtnOKEnabled reads the error texts back from these checkbox keys.
        /// </summary>
        private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epFront;
        private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epBack;
        private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epLeft;
        private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epRight;

        /// <summary>
        /// Front and right spinners take 0..MaxRadius, back and left take -MaxRadius..0, so the
        /// sign of each value is fixed by the side it limits.
        /// </summary>
        private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitFront;
        private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitRight;
        private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitLeft;
        private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitBack;

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Does not call InitializeComponent, so every control field stays null and none of the
        /// handlers below may run on an instance built this way.
        /// </summary>
        public NumReduceField()
        {
            
        }

        /// <summary>
        /// Konstructor zum Initialisieren des Editors
        /// </summary>
        public NumReduceField(Lookup lookup, IChangeHandler changeHandler)
            : base(lookup, changeHandler)
        {
            // Controls must exist before InitializeContents sets them up.
            // HandleMountingOrientation runs last, so it swaps the label texts as they stand after
            // the language has been applied.
            InitializeComponent();

            InitializeContents();

            m_cultureSwitcher.ApplyLanguage(this);

            HandleMountingOrientation();
        }



        /// <summary>
        /// Initialisiert Steuerelementinhalte
        /// </summary>
        private void InitializeContents()
        {
            // Puts the error icon to the left of the checkbox with 5 pixels of padding. The same
            // pattern repeats for the other three limits.
            m_epFront.SetIconAlignment(m_chkLimitFront, ErrorIconAlignment.MiddleLeft);
            m_epFront.SetIconPadding(m_chkLimitFront, 5);
            m_numLimitFront.Enabled = false;
            m_numLimitFront.Minimum = 0;
            // The range is set before DisplayBounds assigns values, because a NumericUpDown value
            // outside Minimum..Maximum throws.
            m_numLimitFront.Maximum = m_selectedField.MaxRadius;
            
            m_epBack.SetIconAlignment(m_chkLimitBack, ErrorIconAlignment.MiddleLeft);
            m_epBack.SetIconPadding(m_chkLimitBack, 5);
            m_numLimitBack.Enabled = false;
            // The negative range mirrors the front one; with MaxRadius 5500 the back spinner
            // accepts -5500..0.
            m_numLimitBack.Minimum = -m_selectedField.MaxRadius;
            m_numLimitBack.Maximum = 0;

            m_epLeft.SetIconAlignment(m_chkLimitLeft, ErrorIconAlignment.MiddleLeft);
            m_epLeft.SetIconPadding(m_chkLimitLeft, 5);
            m_numLimitLeft.Enabled = false;
            m_numLimitLeft.Minimum = -m_selectedField.MaxRadius;
            m_numLimitLeft.Maximum = 0;
            
            m_epRight.SetIconAlignment(m_chkLimitRight, ErrorIconAlignment.MiddleLeft);
            m_epRight.SetIconPadding(m_chkLimitRight, 5);
            m_numLimitRight.Enabled = false;
            m_numLimitRight.Minimum = 0;
            m_numLimitRight.Maximum = m_selectedField.MaxRadius;
            
            // Fills the disabled spinners with the current bounds. Assigning the values can raise
            // ValueChanged and so call SetBtnOKEnabled, which leaves OK off while no box is
            // checked.
            DisplayBounds();
                        
            // The dialog opens with OK off until a limit checkbox is checked.
            m_btnOK.Enabled = false;
        }

        /// <summary>
        /// When the canvas reports a flipped mounting, only the two label texts swap. Checkboxes,
        /// spinners and their sign ranges stay tied to the same X direction. A missing handler or
        /// canvas leaves the labels as they are.
        /// </summary>
        private void HandleMountingOrientation()
        {
            string left = m_lblLimitLeft.Text;
            string right = m_lblLimitRight.Text;
            if (m_changeHandler != null && m_changeHandler.Canvas != null)
            {
                if (m_changeHandler.Canvas.MountingOrientation.Equals(eMountingOrientation.e_flipped))
                {
                    m_lblLimitLeft.Text = right;
                    m_lblLimitRight.Text = left;
                }
            }

        }
        /// <summary>
        /// Ermittelt die aktuellen Grenzen des Schutzfeldes
        /// </summary>
        private void GetCurBounds(ref int front, ref int back, ref int left, ref int right)
        {
            if (m_selectedField == null)
                return;

            m_maxFieldExtension = m_selectedField.GetExtension();
            back = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y, 0));
            front = Convert.ToInt32(Math.Round(m_maxFieldExtension.Y + m_maxFieldExtension.Height, 0));
            left = Convert.ToInt32(Math.Round(m_maxFieldExtension.X, 0));
            right = Convert.ToInt32(Math.Round(m_maxFieldExtension.X + m_maxFieldExtension.Width, 0));
            if (front > m_selectedField.MaxRadius)
                front = m_selectedField.MaxRadius;
            if (back < -m_selectedField.MaxRadius)
                back = -m_selectedField.MaxRadius;
            if (left < -m_selectedField.MaxRadius)
                left = -m_selectedField.MaxRadius;
            if (right > m_selectedField.MaxRadius)
                right = m_selectedField.MaxRadius;
        }

        /// <summary>
        /// Zeigt aktuelles Schutzfeld an
        /// </summary>
        private void DisplayBounds()
        {
            // The zeros remain the displayed values when GetCurBounds returns early because no
            // field is selected.
            int f = 0;
            int b = 0;
            int l = 0;
            int r = 0;
            GetCurBounds(ref f, ref b, ref l, ref r);
            // A bound outside its spinner's range makes the Value setter throw, for example back
            // above 0 when the whole field lies ahead. The catch drops the exception and leaves
            // that spinner and the ones after it unchanged.
            try
            {
                m_numLimitFront.Value = f;
                m_numLimitBack.Value = b;
                m_numLimitLeft.Value = l;
                m_numLimitRight.Value = r;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Setzt die Endpunkte des Scan um maximale Kontur näher zukommem
        /// </summary>
        private void SetEndPoints()
        {
            PointD empty = PointD.Empty;
            PointD each;
            PointD prev;
            bool getIndex = false; 
            bool prevIndex = false;
          
            double back = Convert.ToDouble(m_numLimitBack.Value);
            double front = Convert.ToDouble(m_numLimitFront.Value);
            double left = Convert.ToDouble(m_numLimitLeft.Value);
            double right = Convert.ToDouble(m_numLimitRight.Value);

            // Reads m_pointsSI[i] for every inner i, so m_pointsSI must have at least
            // m_changedBeams.Length-1 entries, as CutField provides.
            for (int i = 0; i < m_changedBeams.Length; i++)
            {
                getIndex = false;
                prevIndex = false;
                // The first and last beams have no pair check. They are flagged only if CutField
                // already changed them and their radius is positive.
                if (i == 0 || i == m_changedBeams.Length - 1)
                {
                    if (m_changedBeams[i].Changed && m_changedBeams[i].Radius > 0)
                    {
                        m_changedBeams[i].SetState(BeamStates.e_BeamTmp, true);
                        m_changedBeams[i].CalcCrc(i);
                    }
                    continue;
                }
                prev = m_pointsSI[i - 1];
                each = m_pointsSI[i];

                // Front: arriving on the line from below marks beam i, and also i-1 unless the
                // limit is 0. Leaving the line marks i-1, and also i unless the limit is 0.
                // Example: front 2000, prev.Y 1800, each.Y 2000 marks both beams.
                if (m_chkLimitFront.Checked)
                {
                    if (each.Y == front && prev.Y < front)
                    {
                        getIndex = true;
                        if (front != 0)
                            prevIndex = true;
                    }
                    if (prev.Y == front && each.Y < front)
                    {
                        prevIndex = true;
                        if (front != 0)
                            getIndex = true;
                    }
                }

                // Left marks both beams in either direction, whatever the limit value.
                if (m_chkLimitLeft.Checked)
                {
                    if (each.X == left && prev.X > left)
                        getIndex = prevIndex = true;
                    if (prev.X == left && each.X > left)
                        prevIndex =  getIndex = true;
                }

                if (m_chkLimitRight.Checked)
                {
                    if (each.X == right && prev.X < right)
                    {
                        getIndex = true;
                        if (right != 0)
                            prevIndex = true;
                    }
                    if (prev.X == right && each.X < right)
                    {
                        prevIndex = true;
                        if (right != 0)
                            getIndex = true;
                    }
                }

                // Back marks i, and i-1 unless the limit is 0, when the contour arrives on the
                // line. It marks both beams when the contour leaves the line.
                if (m_chkLimitBack.Checked)
                {
                    if (each.Y == back && prev.Y > back)
                    {
                        getIndex = true;
                        if (back != 0)
                            prevIndex = true;
                    }
                    if (prev.Y == back && each.Y > back)
                        prevIndex = getIndex = true;
                }
                // A step from an empty point to a real one marks the real one, and the reverse
                // step marks the previous one. Both at once cannot hold.
                if (prev.Equals(empty) && !each.Equals(empty))
                    getIndex = true;
                else if (each.Equals(empty) && !prev.Equals(empty))
                    prevIndex = true;

                // Beam i-1 is handled before beam i. A beam can be passed in twice, from two
                // adjacent pairs, and is then processed twice.
                if (prevIndex)
                    SetEndPointSub(i - 1);

                if (getIndex)
                    SetEndPointSub(i);

            }
        }
        /// <summary>
        /// Unterroutine
        /// </summary>
        /// <param name="index">Index</param>
        private void SetEndPointSub(int index)
        {
            if (m_changedBeams[index].Changed)
            {
                if (m_changedBeams[index].Radius > 0)
                {
                    m_changedBeams[index].SetState(BeamStates.e_BeamTmp, true);
                    // CalcCrc comes after SetState, presumably so the CRC covers the new state.
                    m_changedBeams[index].CalcCrc(index);
                }
            }
            else if (m_selectedField.BeamData[index].Radius > 0)
            {
                m_selectedField.BeamData[index].CopyTo(m_changedBeams[index]);
                m_changedBeams[index].SetState(BeamStates.e_BeamTmp, true);
                m_changedBeams[index].Changed = true;
                m_changedBeams[index].CalcCrc(index);
            }
        }
        /// <summary>
        /// Ändert das Schutzfeld
        /// </summary>
        private void CutField()
        {
            bool ch = false;
            double b = Convert.ToDouble(m_numLimitBack.Value);
            double f = Convert.ToDouble(m_numLimitFront.Value);
            double l = Convert.ToDouble(m_numLimitLeft.Value);
            double r = Convert.ToDouble(m_numLimitRight.Value);

            PointD point = null;

            // The loop stops at the shorter of the two arrays, so if PointsSI is longer, the extra
            // entries of m_pointsSI stay null.
            m_pointsSI = new PointD[m_selectedField.PointsSI.Length];
            for (int i = 0; i < m_pointsSI.Length && i < m_changedBeams.Length; i++)
            {
                ch = false;
                point = (PointD)(m_selectedField.PointsSI[i].Clone());

                // The limits are tested in the order back, left, front, right. Each later test
                // sees the point already moved by an earlier one. Example: with b=-500 and l=-300,
                // point (-800,-900) is first brought to Y=-500 along its beam, and the result is
                // then tested against the left limit.
                if (m_chkLimitBack.Checked && point.Y < b)
                {
                    point = m_beamLayer.CalcBeamXFromY(i, b, point.X);
                    ch = true;
                }
                if (m_chkLimitLeft.Checked && point.X < l)
                {
                    point = m_beamLayer.CalcBeamYFromX(i, l, point.Y);
                    ch = true;
                }
                if (m_chkLimitFront.Checked && point.Y > f)
                {
                    point = m_beamLayer.CalcBeamXFromY(i, f, point.X);
                    ch = true;
                }
                if (m_chkLimitRight.Checked && point.X > r)
                {
                    point = m_beamLayer.CalcBeamYFromX(i, r, point.Y);
                    ch = true;
                }
                if (ch)
                {

                    // Clipped beams get their radius recomputed from the new point and e_BeamTmp
                    // set to false. SetEndPoints may set it to true again afterwards.
                    m_changedBeams[i].CalcRadiusFromXY(point);
                    m_changedBeams[i].SetState(BeamStates.e_BeamTmp, false);
                    m_changedBeams[i].Changed = true;
                    m_changedBeams[i].CalcCrc(i);
                }
                // Unclipped points are stored too, as clones, so SetEndPoints can compare every
                // pair.
                m_pointsSI[i] = point;
            }
        }
        /// <summary>
        /// Methode des OK-Knopfes
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            StartChange();

            if (m_selectedField != null && m_selectedField.BeamData.Valid)
            {
                // CutField fills m_pointsSI and updates m_changedBeams before SetEndPoints reads
                // them.
                CutField();
                SetEndPoints();

                FinishChange();
            }
            Close();
        }

        /// <summary>
        /// Methode des Abbrechen-Knopfes
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Setzt die Aktiviert-Eigenschaft des OK-Knopfes
        /// </summary>
        private void SetBtnOKEnabled()
        {
            m_btnOK.Enabled = m_chkLimitFront.Checked || m_chkLimitBack.Checked || m_chkLimitLeft.Checked || m_chkLimitRight.Checked;
            if (m_btnOK.Enabled)
            {
                if ((m_chkLimitFront.Checked && !String.IsNullOrEmpty(m_epFront.GetError(m_chkLimitFront))) 
                    || (m_chkLimitBack.Checked && !String.IsNullOrEmpty(m_epBack.GetError(m_chkLimitBack))) 
                    || (m_chkLimitRight.Checked && !String.IsNullOrEmpty(m_epRight.GetError(m_chkLimitRight))) 
                    || (m_chkLimitLeft.Checked && !String.IsNullOrEmpty(m_epLeft.GetError(m_chkLimitLeft))))
                    m_btnOK.Enabled = false;
            }
        }
        /// <summary>
        /// Prüft ob der Wert des Text-Feldes des übergebenen Zahlenfeldes sich in den erlaubten Grenzen befindet
        /// </summary>
        /// <param name="numUpDown">Zahlenfeld</param>
        /// <param name="textBox">Inhalt des Zahlenfeldes</param>
        /// <param name="provider">ErrorProvider</param>
        /// <param name="assignedCtrl">Assigned Control</param>
        private void CheckValue(NumericUpDown numUpDown, TextBox textBox, ErrorProvider provider, Control assignedCtrl)
        {
            int value = 0;
            string errMsg = String.Empty;
            if (Int32.TryParse(textBox.Text, out value))
                CheckValue(numUpDown, value, provider, assignedCtrl);
            else
            {
                errMsg = Properties.Resources.ResourceManager.GetString("TipIntegerValue", m_cultureSwitcher.Language);
                SetErrorMessage(provider, assignedCtrl, errMsg);
            }
        }

        /// <summary>
        /// Prüft ob der Wert des übergebenen Zahlenfeldes sich in den erlaubten Grenzen befindet
        /// </summary>
        /// <param name="numUpDown">Zahlenfeld</param>
        /// <param name="provider">ErrorProvider</param>
        /// <param name="assignedCtrl">Assigned Control</param>
        /// <returns>True, wenn Wert in korrekten Grenzen liegen, ansonsten False.</returns>
        private bool CheckValue(NumericUpDown numUpDown, ErrorProvider provider, Control assignedCtrl)
        {
            // Decimal.ToInt32 truncates toward zero, so 12.9 is checked as 12.
            int value = Decimal.ToInt32(numUpDown.Value);

            return CheckValue(numUpDown, value, provider, assignedCtrl);
        }

        /// <summary>
        /// Prüft ob der Wert sich in den erlaubten Grenzen befindet
        /// </summary>
        /// <param name="numUpDown">Zahlenfeld</param>
        /// <param name="value">Wert</param>
        /// <param name="provider">ErrorProvider</param>
        /// <param name="assignedCtrl">Assigned Control</param>
        /// <returns>True, wenn Wert in korrekten Grenzen liegen, ansonsten False.</returns>
        private bool CheckValue(NumericUpDown numUpDown, int value, ErrorProvider provider, Control assignedCtrl)
        {
            string errMsg = String.Empty;
            if (value < numUpDown.Minimum)
            {
                errMsg = String.Format(Properties.Resources.ResourceManager.GetString("TipGreaterOrEqual", m_cultureSwitcher.Language), numUpDown.Minimum);
            }
            else if (value > numUpDown.Maximum)
            {
                errMsg = String.Format(Properties.Resources.ResourceManager.GetString("TipLessOrEqual", m_cultureSwitcher.Language), numUpDown.Maximum);
            }
            else if (Math.Abs(value) > 0 && Math.Abs(value) < m_selectedField.MinRadius)
            {
                errMsg = String.Format(Properties.Resources.ResourceManager.GetString("TipAbsoluteValueNotBetween", m_cultureSwitcher.Language), m_selectedField.MinRadius);
            }
            SetErrorMessage(provider, assignedCtrl, errMsg);
            if (!String.IsNullOrEmpty(errMsg))
                return false;

            return true;
        }
        /// <summary>
        /// Setzt Fehlermeldung im ErrorProvider.
        /// </summary>
        /// <param name="provider">ErrorProvider, der gesetzt werden soll.</param>
        /// <param name="assignedCtrl">Steuerelement, für das der ErrorProvider eingesetzt wird.</param>
        /// <param name="message">Fehlermeldung.</param>
        private void SetErrorMessage(ErrorProvider provider, Control assignedCtrl, string message)
        {
            // An empty message clears the error only when one is present, so an already clean
            // control gets no SetError call.
            if (String.IsNullOrEmpty(message))
            {
                if (!String.IsNullOrEmpty(provider.GetError(assignedCtrl)))
                    provider.SetError(assignedCtrl, "");
            }
            else
                provider.SetError(assignedCtrl, message);
        }
        /// <summary>
        /// Event handler between checkbox and numeric up down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void LimitFront_CheckedChanged(object sender, EventArgs e)
        {
            int f = 0;
            int b = 0;
            int l = 0;
            int r = 0;

            GetCurBounds(ref f, ref b, ref l, ref r);

            if (m_chkLimitFront.Checked)
            {
                if (m_selectedField.MinRadius > 0)
                {
                    if (Math.Abs(f) < (double)m_selectedField.MinRadius)
                        f = m_selectedField.MinRadius;
                }
            }

            // Going through Maximum first makes the following assignment an actual change, so
            // ValueChanged fires and validation reruns. If f itself equals Maximum, only the first
            // assignment can change the value.
            m_numLimitFront.Value = m_numLimitFront.Maximum;
            m_numLimitFront.Value = f;
            m_numLimitFront.Enabled = m_chkLimitFront.Checked;
            SetBtnOKEnabled();
        }
        /// <summary>
        /// Event handler between checkbox and numeric up down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void LimitBack_CheckedChanged(object sender, EventArgs e)
        {
            int f = 0;
            int b = 0;
            int l = 0;
            int r = 0;

            GetCurBounds(ref f, ref b, ref l, ref r);
            if (m_chkLimitBack.Checked)
            {
                if (m_selectedField.MinRadius > 0)
                {
                    // Back is negative, so a too-small magnitude becomes -MinRadius. Example:
                    // b=-30 with MinRadius 70 gives -70.
                    if (Math.Abs(b) < (double)m_selectedField.MinRadius)
                        b = -m_selectedField.MinRadius;
                }
            }

            // Maximum here is 0, so this detour sets the spinner to 0 before the real bound.
            m_numLimitBack.Value = m_numLimitBack.Maximum;
            m_numLimitBack.Value = b;
            m_numLimitBack.Enabled = m_chkLimitBack.Checked;
            SetBtnOKEnabled();
        }
        /// <summary>
        /// Event handler between checkbox and numeric up down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void LimitLeft_CheckedChanged(object sender, EventArgs e)
        {
            int f = 0;
            int b = 0;
            int l = 0;
            int r = 0;
            GetCurBounds(ref f, ref b, ref l, ref r);
            if (m_chkLimitLeft.Checked)
            {
                if (m_selectedField.MinRadius > 0)
                {
                    // Left, like back, lies on the negative side, so it is pushed to -MinRadius.
                    if (Math.Abs(l) < (double)m_selectedField.MinRadius)
                        l = -m_selectedField.MinRadius;
                }
            }

            m_numLimitLeft.Value = m_numLimitLeft.Maximum;
            m_numLimitLeft.Value = l;
            m_numLimitLeft.Enabled = m_chkLimitLeft.Checked;
            SetBtnOKEnabled();
        }
        /// <summary>
        /// Event handler between checkbox and numeric up down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void LimitRight_CheckedChanged(object sender, EventArgs e)
        {
            int f = 0;
            int b = 0;
            int l = 0;
            int r = 0;
            GetCurBounds(ref f, ref b, ref l, ref r);
            if (m_chkLimitRight.Checked)
            {
                if (m_selectedField.MinRadius > 0)
                {
                    // Right, like front, lies on the positive side, so it is pushed to +MinRadius.
                    if (Math.Abs(r) < (double)m_selectedField.MinRadius)
                        r = m_selectedField.MinRadius;
                }
            }

            m_numLimitRight.Value = m_numLimitRight.Maximum;
            m_numLimitRight.Value = r;
            m_numLimitRight.Enabled = m_chkLimitRight.Checked;
            SetBtnOKEnabled();
        }

        /// <summary>
        /// Revalidates the committed front value and refreshes OK. The other three ValueChanged
        /// handlers do the same for their own limit.
        /// </summary>
        private void LimitFront_ValueChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitFront, m_epFront, m_chkLimitFront);
            SetBtnOKEnabled();
        }

        private void LimitBack_ValueChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitBack, m_epBack, m_chkLimitBack);
            SetBtnOKEnabled();
        }

        private void LimitLeft_ValueChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitLeft, m_epLeft, m_chkLimitLeft);
            SetBtnOKEnabled();
        }

        private void LimitRight_ValueChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitRight, m_epRight, m_chkLimitRight);
            SetBtnOKEnabled();
        }

        /// <summary>
        /// Validates the front text on every keystroke, before the spinner commits it. The other
        /// three TextBoxTextChanged handlers do the same for their own limit.
        /// </summary>
        private void LimitFront_TextBoxTextChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitFront, sender as TextBox, m_epFront, m_chkLimitFront);
            SetBtnOKEnabled();
        }

        private void LimitBack_TextBoxTextChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitBack, sender as TextBox, m_epBack, m_chkLimitBack);
            SetBtnOKEnabled();
        }

        private void LimitLeft_TextBoxTextChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitLeft, sender as TextBox, m_epLeft, m_chkLimitLeft);
            SetBtnOKEnabled();
        }

        private void LimitRight_TextBoxTextChanged(object sender, EventArgs e)
        {
            CheckValue(m_numLimitRight, sender as TextBox, m_epRight, m_chkLimitRight);
            SetBtnOKEnabled();
        }



        # region Von VS generiert

        /// <summary>
        /// Creates the controls and wires each checkbox's CheckedChanged, and each spinner's
        /// ValueChanged and TextBoxTextChanged, to the matching handler. The error providers are
        /// attached to this form and set never to blink.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumReduceField));
            this.m_lblLimitFront = new System.Windows.Forms.Label();
            this.m_lblLimitBack = new System.Windows.Forms.Label();
            this.m_lblLimitLeft = new System.Windows.Forms.Label();
            this.m_lblLimitRight = new System.Windows.Forms.Label();
            this.m_chkLimitFront = new System.Windows.Forms.CheckBox();
            this.m_chkLimitBack = new System.Windows.Forms.CheckBox();
            this.m_chkLimitLeft = new System.Windows.Forms.CheckBox();
            this.m_chkLimitRight = new System.Windows.Forms.CheckBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_gbMaxCont = new System.Windows.Forms.GroupBox();
            this.m_numLimitRight = new Ixmerix.UIControlLibrary.NumericUpDownExt();
            this.m_numLimitLeft = new Ixmerix.UIControlLibrary.NumericUpDownExt();
            this.m_numLimitBack = new Ixmerix.UIControlLibrary.NumericUpDownExt();
            this.m_numLimitFront = new Ixmerix.UIControlLibrary.NumericUpDownExt();
            this.m_epFront = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
            this.m_epBack = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
            this.m_epLeft = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
            this.m_epRight = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
            this.m_gbMaxCont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epRight)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblLimitFront
            // 
            resources.ApplyResources(this.m_lblLimitFront, "m_lblLimitFront");
            this.m_lblLimitFront.Name = "m_lblLimitFront";
            // 
            // m_lblLimitBack
            // 
            resources.ApplyResources(this.m_lblLimitBack, "m_lblLimitBack");
            this.m_lblLimitBack.Name = "m_lblLimitBack";
            // 
            // m_lblLimitLeft
            // 
            resources.ApplyResources(this.m_lblLimitLeft, "m_lblLimitLeft");
            this.m_lblLimitLeft.Name = "m_lblLimitLeft";
            // 
            // m_lblLimitRight
            // 
            resources.ApplyResources(this.m_lblLimitRight, "m_lblLimitRight");
            this.m_lblLimitRight.Name = "m_lblLimitRight";
            // 
            // m_chkLimitFront
            // 
            resources.ApplyResources(this.m_chkLimitFront, "m_chkLimitFront");
            this.m_chkLimitFront.Name = "m_chkLimitFront";
            this.m_chkLimitFront.UseVisualStyleBackColor = true;
            this.m_chkLimitFront.CheckedChanged += new System.EventHandler(this.LimitFront_CheckedChanged);
            // 
            // m_chkLimitBack
            // 
            resources.ApplyResources(this.m_chkLimitBack, "m_chkLimitBack");
            this.m_chkLimitBack.Name = "m_chkLimitBack";
            this.m_chkLimitBack.UseVisualStyleBackColor = true;
            this.m_chkLimitBack.CheckedChanged += new System.EventHandler(this.LimitBack_CheckedChanged);
            // 
            // m_chkLimitLeft
            // 
            resources.ApplyResources(this.m_chkLimitLeft, "m_chkLimitLeft");
            this.m_chkLimitLeft.Name = "m_chkLimitLeft";
            this.m_chkLimitLeft.UseVisualStyleBackColor = true;
            this.m_chkLimitLeft.CheckedChanged += new System.EventHandler(this.LimitLeft_CheckedChanged);
            // 
            // m_chkLimitRight
            // 
            resources.ApplyResources(this.m_chkLimitRight, "m_chkLimitRight");
            this.m_chkLimitRight.Name = "m_chkLimitRight";
            this.m_chkLimitRight.UseVisualStyleBackColor = true;
            this.m_chkLimitRight.CheckedChanged += new System.EventHandler(this.LimitRight_CheckedChanged);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // m_gbMaxCont
            // 
            resources.ApplyResources(this.m_gbMaxCont, "m_gbMaxCont");
            this.m_gbMaxCont.Controls.Add(this.m_numLimitRight);
            this.m_gbMaxCont.Controls.Add(this.m_numLimitLeft);
            this.m_gbMaxCont.Controls.Add(this.m_numLimitBack);
            this.m_gbMaxCont.Controls.Add(this.m_numLimitFront);
            this.m_gbMaxCont.Controls.Add(this.m_chkLimitBack);
            this.m_gbMaxCont.Controls.Add(this.m_lblLimitFront);
            this.m_gbMaxCont.Controls.Add(this.m_lblLimitBack);
            this.m_gbMaxCont.Controls.Add(this.m_lblLimitLeft);
            this.m_gbMaxCont.Controls.Add(this.m_lblLimitRight);
            this.m_gbMaxCont.Controls.Add(this.m_chkLimitFront);
            this.m_gbMaxCont.Controls.Add(this.m_chkLimitLeft);
            this.m_gbMaxCont.Controls.Add(this.m_chkLimitRight);
            this.m_gbMaxCont.Name = "m_gbMaxCont";
            this.m_gbMaxCont.TabStop = false;
            // 
            // m_numLimitRight
            // 
            resources.ApplyResources(this.m_numLimitRight, "m_numLimitRight");
            this.m_numLimitRight.AutoSelect = false;
            this.m_numLimitRight.Name = "m_numLimitRight";
            this.m_numLimitRight.TextBoxTextChanged += new System.EventHandler(this.LimitRight_TextBoxTextChanged);
            this.m_numLimitRight.ValueChanged += new System.EventHandler(this.LimitRight_ValueChanged);
            // 
            // m_numLimitLeft
            // 
            resources.ApplyResources(this.m_numLimitLeft, "m_numLimitLeft");
            this.m_numLimitLeft.AutoSelect = false;
            this.m_numLimitLeft.Name = "m_numLimitLeft";
            this.m_numLimitLeft.TextBoxTextChanged += new System.EventHandler(this.LimitLeft_TextBoxTextChanged);
            this.m_numLimitLeft.ValueChanged += new System.EventHandler(this.LimitLeft_ValueChanged);
            // 
            // m_numLimitBack
            // 
            resources.ApplyResources(this.m_numLimitBack, "m_numLimitBack");
            this.m_numLimitBack.AutoSelect = false;
            this.m_numLimitBack.Name = "m_numLimitBack";
            this.m_numLimitBack.TextBoxTextChanged += new System.EventHandler(this.LimitBack_TextBoxTextChanged);
            this.m_numLimitBack.ValueChanged += new System.EventHandler(this.LimitBack_ValueChanged);
            // 
            // m_numLimitFront
            // 
            resources.ApplyResources(this.m_numLimitFront, "m_numLimitFront");
            this.m_numLimitFront.AutoSelect = false;
            this.m_numLimitFront.Name = "m_numLimitFront";
            this.m_numLimitFront.TextBoxTextChanged += new System.EventHandler(this.LimitFront_TextBoxTextChanged);
            this.m_numLimitFront.ValueChanged += new System.EventHandler(this.LimitFront_ValueChanged);
            // 
            // m_epFront
            // 
            this.m_epFront.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_epFront.ContainerControl = this;
            // 
            // m_epBack
            // 
            this.m_epBack.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_epBack.ContainerControl = this;
            // 
            // m_epLeft
            // 
            this.m_epLeft.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_epLeft.ContainerControl = this;
            // 
            // m_epRight
            // 
            this.m_epRight.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_epRight.ContainerControl = this;
            // 
            // NumReduceField
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbMaxCont);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumReduceField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.m_gbMaxCont.ResumeLayout(false);
            this.m_gbMaxCont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLimitFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Von VS generiert
        }
}
