/*
 * A parameter row control made of a name label, a status picture, a value area and a unit label.
 * The value area is either a read-only GdiPTextField or an edit control that a subclass creates.
 * ActivateChangeCtrlBase puts the edit control in the display field's place and disposes the
 * field. ActivateDisplayCtrlBase builds a fresh field where the edit control was.
 * HandleToggleTimerEvent counts timer ticks and returns to display mode once DisplayModeBound is
 * reached. Edits raise EditCtrlValueChanged and set the modified state, which OnPaint shows as a
 * frame around the value area.
 */
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Properties;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Crypt;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary
{
  /// <summary>
  /// Carries the parameter Id and the new text to EditCtrlValueChanged subscribers.
  /// </summary>
  public class DivValueChangedEventArgs : EventArgs
  {
    public readonly string Id = string.Empty;
    public readonly string StringValue = string.Empty;
    public DivValueChangedEventArgs(string id, string stringValue)
    {
      Id = id;
      StringValue = stringValue;
    }
  }

  public partial class DivParamCtrlBase : UserControl
  {
    /// <summary>
    /// Invoked with this control whenever the display field or the edit control gains focus.
    /// </summary>
    public Action<Control> DisplayHelp;
    /// <summary>
    /// Invoked by FillDisplayCtrl to put the current value into the display field.
    /// </summary>
    public Action<DivParamCtrlBase, GdiPTextField> ActivateDisplayCtrlCB;

    public event Action<DivParamCtrlBase, DivValueChangedEventArgs> EditCtrlValueChanged;

    public event Action<DivParamCtrlBase> EnabledChanged;

    /// <summary>
    /// Initial: the editor was opened without the user and closes through the timer count. Manual:
    /// the user entered it, and it closes through validation or the larger timer bound.
    /// </summary>
    public enum eActivation
    {
      Initial = 0,
      Manual,
    }

    /// <summary>
    /// Receives the Id, the edited text and its encoded bytes. Returns the encoded parameter name
    /// and supplies the name text through paramName.
    /// </summary>
    public delegate byte[] StoreDivValueDel(string id, string stringValue, byte[] encValue, out string paramName);
    public StoreDivValueDel StoreDivValueCB;

    /// <summary>
    /// Default number of toggle ticks before an editor opened in Initial mode closes. With 2, the
    /// second tick closes it.
    /// </summary>
    protected const uint DisplayModeBoundDef = 2;
    protected virtual uint DisplayModeBound
    {
      get
      {
        return DisplayModeBoundDef;
      }
    }

    protected uint m_toggleCnt = 0;
    protected eActivation m_Activation = eActivation.Initial;

    protected CultureInfo m_language = null;
    /// <summary>
    /// Falls back to the current thread's UI culture when no language is set. It is used for
    /// localized messages.
    /// </summary>
    public CultureInfo Language
    {
      get
      {
        if (m_language == null)
        {
          return Thread.CurrentThread.CurrentUICulture;
        }

        return m_language;
      }
      set { m_language = value; }
    }

    protected IDeEncoder m_deEncoder = null;
    /// <summary>
    /// Handed to the name label and, if present, the display field. ActivateDisplayCtrlBase also
    /// gives it to every new display field.
    /// </summary>
    public IDeEncoder DeEncoder
    {
      get { return m_deEncoder; }
      set
      {
        m_deEncoder = value;
        this.m_gdiLblName.DeEncoder = value;
        if (this.m_gdiPTxtValue != null)
        {
          this.m_gdiPTxtValue.DeEncoder = value;
        }
      }
    }

    protected string m_Id = String.Empty;
    public virtual string Id
    {
      get { return m_Id; }
      set { m_Id = value; }
    }

    protected bool m_Enabled = true;
    /// <summary>
    /// Hides Control.Enabled. EnabledChanged fires only on a real change, but the unit label and
    /// any display field are updated on every assignment.
    /// </summary>
    public bool Enabled
    {
      get { return m_Enabled; }
      set
      {
        if (m_Enabled != value)
        {
          m_Enabled = value;
          FireEnabledChanged();
        }

        // always set
        this.m_lblUnit.Enabled = m_Enabled;
        if (this.DisplayCtrl != null)
        {
          this.DisplayCtrl.Enabled = m_Enabled;
        }
      }
    }

    /// <summary>
    /// True exactly while an edit control exists, which means the row is in edit mode.
    /// </summary>
    public virtual bool IsActive
    {
      get
      {
        if (m_editCtrl == null)
        {
          return false;
        }

        return true;
      }
    }

    protected bool m_valueChanged = false;

    protected bool m_confirmRequired = false;
    public bool ConfirmRequired
    {
      get { return m_confirmRequired; }
      // Repaints only on change, since OnPaint draws the confirm frame. The status picture's
      // Unconfirmed flag is set each time.
      set
      {
        if (m_confirmRequired != value)
        {
          m_confirmRequired = value;
          this.Invalidate();
        }

        m_picStatus.Unconfirmed = value;
      }
    }

    protected System.Windows.Forms.Control m_editCtrl = null;

    public GdiLabel ParamNameCtrl
    {
      get { return m_gdiLblName; }
    }

    /// <summary>
    /// Null while the edit control is shown, because ActivateChangeCtrlBase disposes the field and
    /// clears the reference.
    /// </summary>
    public GdiPTextField DisplayCtrl
    {
      get { return m_gdiPTxtValue; }
    }

    private Color m_displayCtrlBackColor = SystemColors.Info;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Color DisplayCtrlBackColor
    {
      get
      {
        return m_displayCtrlBackColor;
      }
      set
      {
        m_displayCtrlBackColor = value;
      }
    }

    /// <summary>
    /// Reads as 0 and ignores writes while editing, because no display field exists then.
    /// </summary>
    public int DisplayCtrlWidth
    {
      get
      {
        if (this.DisplayCtrl == null)
        {
          return 0;
        }

        return this.DisplayCtrl.Width;
      }
      set
      {
        if (this.DisplayCtrl != null)
        {
          this.DisplayCtrl.Width = value;
          DoLayout();
        }
      }
    }

    public virtual Control EditCtrl
    {
      get { return m_editCtrl; }
    }

    public Label Unit
    {
      get { return m_lblUnit; }
    }

    public ParamStatusPicture ParamStatus
    {
      get { return m_picStatus; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int ParamStatusLeft
    {
      get
      {
        return m_picStatus.Left;
      }
      set
      {
        m_picStatus.Left = value;
        DoLayout();
      }
    }

    // individual property
    public bool BindHelpToControl { get; set; }

    /// <summary>
    /// Double buffering and transparent back colour are enabled before the designer controls are
    /// created.
    /// </summary>
    public DivParamCtrlBase()
    {
      this.BindHelpToControl = true;

      this.DoubleBuffered = true;
      this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
      this.UpdateStyles();

      InitializeComponent();
      // Only the designer-created field is wired here. Each field created later is wired in
      // ActivateDisplayCtrlBase.
      this.m_gdiPTxtValue.Enter += new EventHandler(DisplayCtrl_Enter); // is only added once here
    }

    protected virtual void DoLayout()
    {
      if (this.DisplayCtrl != null)
      {
        // set the position of the DisplayCtrl with generic Code
        this.DisplayCtrl.Left = this.ParamStatus.Right + 7;
        // needs "immediate" update, for example thru powering up the sensor
        this.SetUnitLocation(this.DisplayCtrl);
      }

      // set the MaximumSize of the ParamNameCtrl with generic Code
      m_gdiLblName.MaximumSize = new Size(this.ParamStatus.Left - 7 - m_gdiLblName.Left, 0);
    }

    // base behavior for FullPage only
    protected virtual void SetUnitLocation(Control leftNeighbor)
    {
      if (leftNeighbor != null)
      {
        this.Unit.Left = leftNeighbor.Right + 5;
      }
    }

    protected void FireDisplayHelp()
    {
      if (DisplayHelp != null)
      {
        DisplayHelp(this);
      }
    }

    protected void FireEnabledChanged()
    {
      if (EnabledChanged != null)
        EnabledChanged(this);
    }

    /// <summary>
    /// Forwards the edit control's MouseLeave as a MouseLeave of the whole row.
    /// </summary>
    public void Child_MouseLeave(Object sender, EventArgs e)
    {
      base.OnMouseLeave(e);
    }

    /// <summary>
    /// Entering the display field starts a manual edit and shows help.
    /// </summary>
    public virtual void DisplayCtrl_Enter(Object sender, EventArgs e)
    {
      ActivateChangeCtrl(eActivation.Manual);
      FireDisplayHelp();
    }

    public virtual void EditCtrl_Enter(Object sender, EventArgs e)
    {
      FireDisplayHelp();
    }

    /// <summary>
    /// Each timer tick passes the data source to the name label and, in display mode, to the
    /// display field and stops. In edit mode, a changed value counts ticks up to DisplayModeBound
    /// and then closes the editor. An unchanged Initial editor is promoted to Manual once it holds
    /// focus; otherwise it also counts up and closes. An unchanged Manual editor is left to
    /// validation.
    /// </summary>
    public void HandleToggleTimerEvent(eDataSource dataSource, DateTime now)
    {
      ParamNameCtrl.ChangeDataSource(dataSource, now);

      if (this.DisplayCtrl != null)
      {
        DisplayCtrl.ChangeDataSource(dataSource, now);

        return;
      }

      /*
       * white panel once updated need to be kept with value
       */
      if (m_valueChanged)
      {
        ++m_toggleCnt;

        if (m_toggleCnt >= DisplayModeBound)
        {
          // We need to be out of control on Button click in order to get the displayed value
          // Otherwise the value in the edit control is not updated, because of the error generated, because it is out of range
          // We will hit the line "if (m_currentEditValue < m_Range.Min || m_currentEditValue > m_Range.Max)" in "public string StringValue" in StrictNumericUpDown
          if ((this.Parent != null) && (this.EditCtrl.ContainsFocus == true))
          {
            // Moving focus to the parent makes the editor give up focus before it is swapped out.
            this.Parent.Focus();
          }
          ActivateDisplayCtrl();
        }
      }
      else if (m_Activation == eActivation.Initial)
      {
        if (EditCtrl.ContainsFocus)
        {
          m_Activation = eActivation.Manual;
        }
        else
        {
          ++m_toggleCnt;

          if (m_toggleCnt >= DisplayModeBound)
          {
            ActivateDisplayCtrl();
          }
        }
      }
    }

    public virtual void ActivateChangeCtrl(eActivation activation)
    {
    }

    protected void ActivateChangeCtrlBase(Control editCtrl)
    {
      m_editCtrl = editCtrl;
      // The editor takes over the display field's geometry and appearance so it sits exactly in
      // its place.
      editCtrl.Location = m_gdiPTxtValue.Location;
      editCtrl.Font = m_gdiPTxtValue.Font;
      editCtrl.Size = m_gdiPTxtValue.Size;
      editCtrl.Margin = m_gdiPTxtValue.Margin;
      editCtrl.ForeColor = m_gdiPTxtValue.ForeColor;
      editCtrl.Dock = m_gdiPTxtValue.Dock;
      editCtrl.Anchor = m_gdiPTxtValue.Anchor;
      editCtrl.Enabled = this.Enabled; // take over current state
      editCtrl.CausesValidation = true;
      editCtrl.MouseLeave += new EventHandler(Child_MouseLeave);
      editCtrl.Enter += new EventHandler(EditCtrl_Enter);

      m_valueChanged = false;

      this.SuspendLayout();
      // The editor is added before the field is removed. The field is disposed only after layout,
      // and its reference is cleared so DisplayCtrl reports edit mode.
      this.Controls.Add(editCtrl);

      if (m_gdiPTxtValue != null)
      {
        this.Controls.Remove(m_gdiPTxtValue);
      }
      this.ResumeLayout(false);
      this.PerformLayout();

      this.Invalidate();

      if (m_gdiPTxtValue != null)
      {
        m_gdiPTxtValue.Dispose();
        m_gdiPTxtValue = null;
      }
    }

    public virtual void EditCtrl_Close(Object sender, EventArgs e)
    {
      // Only manual edits close on validation. Initial ones are closed by the toggle timer.
      if (m_Activation == eActivation.Manual)
      {
        ActivateDisplayCtrl();
      }
    }

    public virtual void ActivateDisplayCtrl()
    {
    }

    /// <summary>
    /// Builds a new display field in the editor's place. Without an editor, the field gets an empty
    /// size and location and the row's font and colours. With disposeEditCtrl false, the editor is
    /// removed but kept, so the caller can still read its value and must dispose it.
    /// </summary>
    public virtual void ActivateDisplayCtrlBase(bool disposeEditCtrl)
    {
      m_toggleCnt = 0;

      Font font = this.Font;
      Color foreColor = this.ForeColor;
      Color backColor = this.BackColor;
      Size size = Size.Empty;
      Point location = Point.Empty;
      Padding margin = Padding.Empty;
      DockStyle dock = DockStyle.None;
      AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left;

      this.SuspendLayout();

      if (m_editCtrl != null)
      {
        m_editCtrl.MouseLeave -= new EventHandler(Child_MouseLeave);

        font = m_editCtrl.Font;
        foreColor = m_editCtrl.ForeColor;
        size = m_editCtrl.Size;
        location = m_editCtrl.Location;
        margin = m_editCtrl.Margin;
        dock = m_editCtrl.Dock;
        anchor = m_editCtrl.Anchor;

        this.Controls.Remove(m_editCtrl);

        if (disposeEditCtrl)
        {
          m_editCtrl.Dispose();
          m_editCtrl = null;
        }
      }

      m_gdiPTxtValue = new GdiPTextField();
      m_gdiPTxtValue.Font = font;
      m_gdiPTxtValue.ForeColor = foreColor;
      // Background comes from DisplayCtrlBackColor, SystemColors.Info by default, not from the
      // editor.
      m_gdiPTxtValue.BackColor = this.DisplayCtrlBackColor; // or control dependent
      m_gdiPTxtValue.Size = size;
      m_gdiPTxtValue.Location = location;
      m_gdiPTxtValue.Margin = margin;
      m_gdiPTxtValue.Dock = dock;
      m_gdiPTxtValue.Anchor = anchor;
      m_gdiPTxtValue.DeEncoder = m_deEncoder; // because of decryption required for timestamp/checksum
      m_gdiPTxtValue.Enabled = this.Enabled; // take over current state
      m_gdiPTxtValue.Enter += new EventHandler(DisplayCtrl_Enter); // add exactly one time
      this.Controls.Add(m_gdiPTxtValue);

      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected virtual void FillDisplayCtrl()
    {
      if (ActivateDisplayCtrlCB != null && m_gdiPTxtValue != null)
      {
        ActivateDisplayCtrlCB(this, m_gdiPTxtValue);
      }

      this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (this.ConfirmRequired)
      {
        Rectangle bounds = Rectangle.Empty;

        if (m_gdiPTxtValue != null)
        {
          bounds = new Rectangle(m_gdiPTxtValue.Location, m_gdiPTxtValue.Size);
        }
        else if (m_editCtrl != null)
        {
          bounds = new Rectangle(m_editCtrl.Location, m_editCtrl.Size);
        }

        // The frame is drawn only when one of the two value controls exists. A 2-pixel pen is
        // drawn 1 pixel outside its bounds.
        if (!bounds.Equals(Rectangle.Empty))
        {
          using (Pen penModified = new Pen(Konstanten.colorUnconfirmedModified, 2))
          {
            e.Graphics.DrawRectangle(penModified, bounds.Location.X - 1, bounds.Location.Y - 1, bounds.Width + 2, bounds.Height + 2);
          }
        }
      }
    }

    /// <summary>
    /// Does not call the base method, so the row raises no MouseDown event of its own.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
    }


    /// <summary>
    /// Listeners are notified first, then the row is marked modified.
    /// </summary>
    protected virtual void EditCtrl_ValueChanged(string stringValue)
    {
      if (EditCtrlValueChanged != null)
      {
        EditCtrlValueChanged(this, new DivValueChangedEventArgs(this.Id, stringValue));
      }

      SetModified();
    }

    /// <summary>
    /// Marks the value as changed, requests confirmation (which draws the frame) and flags the
    /// status picture.
    /// </summary>
    public void SetModified()
    {
      this.m_valueChanged = true;
      this.ConfirmRequired = true;
      this.ParamStatus.Modified = true;
    }

    /// <summary>
    /// Clears only the status picture's Modified flag. The changed-value flag and ConfirmRequired
    /// keep their values.
    /// </summary>
    public void ResetModified()
    {
      this.ParamStatus.Modified = false;
    }

    protected virtual void ShowErrorMsg(string message)
    {
      MessageBox.Show(this,
                      message,
                      Resources.ResourceManager.GetString("MsgSafeParamCaption", Language),
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
    }

    protected virtual void EditCtrl_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter is turned into Tab so focus moves on and the editor validates and closes.
      if (e.KeyChar == (char)Keys.Return)
      {
        System.Windows.Forms.SendKeys.Send("{TAB}");
      }
    }
  }
}
