using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.UIControlLibrary.Properties;
using Ixmerix.UIControlLibrary.Utils;

namespace Telnelin.UIControlLibrary
{
  /// <summary>
  /// Diverse display of a selection parameter: shows the selected entry in the display field;
  /// when activated, a drop-down list (filled by ActivateChangeCtrlCB, entries filtered by
  /// InspectItemCB) takes the field's place. A new choice is shown again as display text plus
  /// encoded value (PrepareDivDisplayCB) and stored through StoreDivValueCB.
  /// </summary>
  public class DivSelectParamCtrl : DivParamCtrlBase
  {
    public Action<DivSelectParamCtrl, ComboBox> ActivateChangeCtrlCB;
    public Action<DivSelectParamCtrl> RefreshValueCB;
    /// <summary>
    /// Returns the bytes to show for an entry key, and through md5Key the encoded value to store.
    /// </summary>
    public delegate byte[] PrepareDivDisplayDel(string id, string stringValue, out byte[] md5Key);
    public PrepareDivDisplayDel PrepareDivDisplayCB;
    /// <summary>Decides for an entry key and the current value whether the entry is offered.</summary>
    public Func<string, string, bool> InspectItemCB;
    /// <summary>Called after the list was closed, to move the focus away from it.</summary>
    public Action RevokeFocus;

    public new ComboBox EditCtrl
    {
      get { return m_editCtrl as ComboBox; }
    }

    public DivSelectParamCtrl()
    {
      Name = "DivSelectParamCtrl";
    }

    public override void ActivateChangeCtrl(eActivation activation)
    {
      try
      {
        m_toggleCnt = 0;
        if (!this.Enabled)
        {
          return;
        }

        if (m_editCtrl != null || m_gdiPTxtValue == null)
        {
          if (activation != eActivation.Manual)
            return; // do not switch from manual to initial without edit portion being disposed

          m_Activation = activation;
          return;
        }

        m_Activation = activation;

        ComboBox cmbEditCtrl = new ComboBox();
        cmbEditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbEditCtrl.FormattingEnabled = true;

        if (ActivateChangeCtrlCB != null)
        {
          ActivateChangeCtrlCB(this, cmbEditCtrl);
        }

        cmbEditCtrl.KeyPress += new KeyPressEventHandler(EditCtrl_KeyPress);
        cmbEditCtrl.Validated += new EventHandler(EditCtrl_Close);
        cmbEditCtrl.SelectionChangeCommitted += new EventHandler(EditCtrl_SelectionChangeCommitted);
        cmbEditCtrl.DropDownClosed += new EventHandler(EditCtrl_DropDownClosed);

        ActivateChangeCtrlBase(cmbEditCtrl);
      }
      catch (Exception)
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

        if (m_editCtrl.Focused)
        {
          m_editCtrl.LostFocus -= EditCtrl_Close; // delete the old event
          m_editCtrl.LostFocus += EditCtrl_Close;
          return;
        }

        ComboBoxItem<string> item = EditCtrl.SelectedItem as ComboBoxItem<string>;
        if (m_valueChanged && item != null)
        {
          byte[] md5Key;
          byte[] encValue = PrepareDivDisplayCB(Id, item.Content, out md5Key);

          base.ActivateDisplayCtrlBase(false);

          m_gdiPTxtValue.Text = item.DisplayMember;
          m_gdiPTxtValue.EncText = encValue;
          m_editCtrl.Dispose();
          m_editCtrl = null;

          string paramNameStr;
          ParamNameCtrl.EncText = StoreDivValueCB(Id, m_gdiPTxtValue.Text, md5Key, out paramNameStr);
          ParamNameCtrl.Text = paramNameStr;
        }
        else
        {
          base.ActivateDisplayCtrlBase(true);
          FillDisplayCtrl();
        }

        m_gdiPTxtValue.OffsetText = Application.RenderWithVisualStyles ? new Point(2, 2) : new Point(4, 4);
      }
      catch (Exception)
      {
        ShowErrorMsg(
          String.Format(Resources.ResourceManager.GetString("MsgSafeParamInputError", Language),
          ParamNameCtrl.Text));
      }
    }

    private void EditCtrl_SelectionChangeCommitted(object sender, EventArgs e)
    {
      try
      {
        ComboBoxItem<string> item = EditCtrl.SelectedItem as ComboBoxItem<string>;
        if (item != null)
        {
          base.EditCtrl_ValueChanged(item.Content);
          m_toggleCnt = 0;
        }
      }
      catch (Exception)
      {
        ShowErrorMsg(
          String.Format(Resources.ResourceManager.GetString("MsgSafeParamInputError", Language),
          ParamNameCtrl.Text));
      }
    }

    private void EditCtrl_DropDownClosed(object sender, EventArgs e)
    {
      if (RevokeFocus != null)
      {
        RevokeFocus();
      }
    }
  }
}
