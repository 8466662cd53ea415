/*
 * Numeric parameter row built on DivParamCtrlBase. It swaps the read-only display field for a
 * StrictNumericUpDown while the value is being edited. ActivateChangeCtrl creates and wires the
 * editor. EditCtrl_ValueChanged clamps the value into an optional valid range and reports the
 * change. ActivateDisplayCtrl turns the edited text into the new display field through the
 * PrepareDivDisplayCB and StoreDivValueCB callbacks. Every failure is caught and shown as a
 * localized message naming the parameter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Properties;
using Ixmerix.UIControlLibrary;

namespace Telnelin.UIControlLibrary
{
  public class DivNumericParamCtrl : DivParamCtrlBase
  {
    /// <summary>
    /// Called with each newly created editor before it is wired up, so the owner can set its range,
    /// increment and value.
    /// </summary>
    public Action<DivNumericParamCtrl, NumericUpDown> ActivateChangeCtrlCB;
    /// <summary>
    /// Takes the Id and the edited string and returns the encoded bytes shown by the display field.
    /// </summary>
    public Func<string, string, byte[]> PrepareDivDisplayCB;
    private bool m_readOnly = true;
    public bool ReadOnly
    {
      get { return m_readOnly; }
      set { m_readOnly = value; }
    }

    private InvalidValueAndValidRangesStorage m_invalidValueAndValidRanges;
    public InvalidValueAndValidRangesStorage InvalidValueAndValidRanges
    {
      get { return m_invalidValueAndValidRanges; }
      set { m_invalidValueAndValidRanges = value; }
    }

    protected const uint NumDisplayModeBoundDef = 6;
    /// <summary>
    /// Number of toggle timer ticks the editor stays open. After a manual edit has changed the
    /// value it is 6 ticks instead of the base 2.
    /// </summary>
    protected override uint DisplayModeBound
    {
      get
      {
        // white panel content need to be updated after edit
        if (m_Activation == eActivation.Manual && m_valueChanged)
        {
          return NumDisplayModeBoundDef;
        }

        return DisplayModeBoundDef;
      }
    }

    public StrictNumericUpDown EditCtrl
    {
      get
      {
        return m_editCtrl as StrictNumericUpDown;
      }
    }

    public DivNumericParamCtrl()
    {
    }

    public override void ActivateChangeCtrl(eActivation activation)
    {
      try
      {
        // Restarts the tick count that HandleToggleTimerEvent uses to close the editor.
        m_toggleCnt = 0;
        if (!this.Enabled)
        {
          return;
        }

        // When an editor already exists, or no display field is present, no new editor is made.
        // Only a switch to Manual is accepted, which marks an editor opened by the timer as
        // user-driven.
        if (m_editCtrl != null || m_gdiPTxtValue == null)
        {
          if (activation != eActivation.Manual)
            return; // do not switch from manual to initial without edit portion being disposed

          m_Activation = activation;
          return;
        }

        m_Activation = activation;

        StrictNumericUpDown nupEditCtrl = new StrictNumericUpDown();
        nupEditCtrl.AutoSize = true;
        nupEditCtrl.ReadOnly = this.ReadOnly;

        if (ActivateChangeCtrlCB != null)
        {
          ActivateChangeCtrlCB(this, nupEditCtrl);
        }

        // hack required, KeyPress not handled by connect to protocol (form it is)
        nupEditCtrl.KeyPress += new KeyPressEventHandler(EditCtrl_KeyPress);

        // Losing focus triggers validation, and Validated leads through EditCtrl_Close back to
        // display mode when the activation is Manual.
        nupEditCtrl.Validated += new EventHandler(EditCtrl_Close);

        nupEditCtrl.ValueChanged += new EventHandler(EditCtrl_ValueChanged);

        // base does reset of modified "flag", but do also reset, if control is "reused"
        ActivateChangeCtrlBase(nupEditCtrl);
      }
      catch (Exception e)
      {
        ShowErrorMsg(
          String.Format(Resources.ResourceManager.GetString("MsgSafeParamDisplayError", Language),
            ParamNameCtrl.Text));
      }
    }

    public override void ActivateDisplayCtrl()
    {
      try
      {
        if (m_editCtrl == null)
        {
          return;
        }

        // A focused editor is not closed. The LostFocus handler is removed and added again so it
        // is attached exactly once and closes the editor later.
        if (m_editCtrl.Focused)
        {
          // stay in edit mode
          m_editCtrl.LostFocus -= EditCtrl_Close; // delete the old event
          m_editCtrl.LostFocus += EditCtrl_Close;

          return;
        }

        if (m_valueChanged)
        {
          // The editor's text is encoded before the swap, while the editor is still reachable.
          byte[] encValue = PrepareDivDisplayCB(Id, EditCtrl.StringValue);

          // back to display mode
          base.ActivateDisplayCtrlBase(false);

          m_gdiPTxtValue.Text = EditCtrl.StringValue;
          m_gdiPTxtValue.EncText = encValue;
          m_editCtrl.Dispose();
          m_editCtrl = null;

          string paramNameStr;
          // The store callback receives a copy of the encoded bytes, so it cannot change the array
          // held by the display field. It returns the encoded name and the name text.
          ParamNameCtrl.EncText = StoreDivValueCB(Id, m_gdiPTxtValue.Text, (byte[])m_gdiPTxtValue.EncText.Clone(), out paramNameStr);
          ParamNameCtrl.Text = paramNameStr;
        }
        else
        {
          // back to display mode
          base.ActivateDisplayCtrlBase(true);
          // fill
          FillDisplayCtrl();
        }

        // Text inset of the new display field depends on whether visual styles are active.
        if (Application.RenderWithVisualStyles)
        {
          m_gdiPTxtValue.OffsetText = new Point(2, 2);
        }
        else
        {
          m_gdiPTxtValue.OffsetText = new Point(4, 4);
        }
      }
      catch (Exception e)
      {
        ShowErrorMsg(
          String.Format(Resources.ResourceManager.GetString("MsgSafeParamInputError", Language),
          ParamNameCtrl.Text));
      }
    }

    protected void EditCtrl_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // A stored invalid value with its range is checked once. Out-of-range values are pulled to
        // the nearest bound: with a range of 0..100, 150 becomes 100 and the handler returns. On a
        // NumericUpDown, assigning a different Value raises ValueChanged again, so the clamped
        // value comes back through this path.
        if (InvalidValueAndValidRanges != null)
        {
          decimal currentValue = EditCtrl.Value;
          if (currentValue < InvalidValueAndValidRanges.ValidRangeMin)
          {
            EditCtrl.Value = InvalidValueAndValidRanges.ValidRangeMin;
            return;
          }
          if (currentValue > InvalidValueAndValidRanges.ValidRangeMax)
          {
            EditCtrl.Value = InvalidValueAndValidRanges.ValidRangeMax;
            return;
          }
          // With the value inside the range, the range becomes the editor's limits. The invalid
          // flag and the storage are then cleared, so later changes skip this check.
          EditCtrl.Minimum = InvalidValueAndValidRanges.ValidRangeMin;
          EditCtrl.Maximum = InvalidValueAndValidRanges.ValidRangeMax;
          ParamStatus.InvalidModified = false;
          InvalidValueAndValidRanges = null;
        }

        // Notifies listeners and marks the row modified, then restarts the tick count so the
        // editor stays open after each change.
        base.EditCtrl_ValueChanged(EditCtrl.StringValue);
        m_toggleCnt = 0;
      }
      catch (Exception ex)
      {
        ShowErrorMsg(
          String.Format(Resources.ResourceManager.GetString("MsgSafeParamInputError", Language),
          ParamNameCtrl.Text));
      }
    }

    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.m_picStatus)).BeginInit();
      this.SuspendLayout();
      // 
      // m_gdiLblName
      // 
      this.m_gdiLblName.Margin = new System.Windows.Forms.Padding(0);
      this.m_gdiLblName.MaximumSize = new System.Drawing.Size(232, 0);
      this.m_gdiLblName.Size = new System.Drawing.Size(210, 0);
      // 
      // m_lblUnit
      // 
      this.m_lblUnit.Location = new System.Drawing.Point(571, 6);
      // 
      // m_gdiPTxtValue
      // 
      this.m_gdiPTxtValue.Location = new System.Drawing.Point(273, 2);
      this.m_gdiPTxtValue.Margin = new System.Windows.Forms.Padding(2);
      this.m_gdiPTxtValue.Size = new System.Drawing.Size(293, 20);
      // 
      // DivNumericParamCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.DisplayCtrlWidth = 293;
      this.Name = "DivNumericParamCtrl";
      this.Size = new System.Drawing.Size(574, 24);
      ((System.ComponentModel.ISupportInitialize)(this.m_picStatus)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
