/*
 * Shows eight rows of decode settings, each with a type, a length-mode checkbox and three length
 * values, plus a labels-to-decode count, and binds every field to a parameter id through the data
 * service. The constructor resolves services, then lays out and binds the designer controls by
 * deriving names from each row panel's name, so renaming a designer control silently drops it from
 * setup. While the control has a parent, it holds toolbar items and save/value-change
 * subscriptions; each attach and save clears modified flags and reloads every field. Each row's
 * shared status picture combines the flags of its three length fields, and the buttons move the
 * navigation tree to another configuration page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using log4net;

using Telnelin.Common.Data;
using BelmeVio.Parameter;
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System.Windows.Forms.VisualStyles;

namespace BelmeVioUI.Configuration
{
  public partial class DecodeTableCtrl : Telnelin.UIControlLibrary.DtmAppContent
  {
    #region private fields

    /// <summary>
    /// Service locator passed to the constructor; every other service field below is resolved from
    /// it there.
    /// </summary>
    private Telnelin.Services.Lookup           lookup;
    private LeToolStrip                   toolStripService;
    /// <summary>
    /// Built once by InitializeToolBar; its items are added to the shared tool strip on attach and
    /// removed again on detach.
    /// </summary>
    private ToolStripItemList             toolStripItems;
    private Telnelin.I18N.CultureSwitcher      cultureSwitcher;
    private ILog                          logger;
    private EventClient                   eventClient;
    private Telnelin.Common.Data.DataStorage   dataStorage;
    /// <summary>
    /// Navigation tree of the client area, which the button handlers use to jump to other
    /// configuration nodes.
    /// </summary>
    private LeTreeView                    treeView;
    private BelmeVio.Parameter.IParameterDataService dataService;

    #endregion

    #region construction and destruction

    /// <summary>
    /// InitializeComponent must run before the Initialize* calls, because they find the designer
    /// controls by name; ApplyLanguage runs only after those calls have set their texts.
    /// </summary>
    public DecodeTableCtrl(Telnelin.Services.Lookup lookup)
    {
      this.lookup = lookup;
      InitializeComponent();

      if (this.lookup != null)
      {
        toolStripService  = this.lookup.LookFor<LeToolStrip>();
        cultureSwitcher   = this.lookup.LookFor<CultureSwitcher>();
        logger            = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
        eventClient       = lookup.LookFor<EventClient>();
        dataStorage       = lookup.LookFor<DataStorage>();
        // Navigation tree reached through the DtmArea service's client area.
        treeView          = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
        dataService       = this.lookup.LookFor<BelmeVio.Parameter.IParameterDataService>();
      }

      InitializeToolBar();
      InitializeCodeTableGroupPanel();
      InitializeCompletenesGroupPanel();

      cultureSwitcher.ApplyLanguage(this);

      logger.Debug("Control started");
    }

    #endregion

    #region pubic methods

    /// <summary>
    /// Attaching and detaching are kept symmetric: handlers added when a parent arrives are removed
    /// when Parent becomes null, so repeated attaches do not stack subscriptions.
    /// </summary>
    protected override void OnParentChanged(EventArgs e)
    {
      if (Parent != null)
      {
        if (toolStripItems != null)
        {
          toolStripService.Items.AddRange(toolStripItems.ToArray());
        }

        eventClient.OnAfterSave += OnAfterSave;
        eventClient.OnParameterValueChanged += OnParmeterValueChanged;

        // Flags are cleared before the reload so the row status pictures recomputed in
        // UpdateParameterControls start from the cleared Modified values.
        ResetAllVaildModifiedStates();
        UpdateParameterControls();
      }
      else
      {
        if (toolStripItems != null)
        {
          foreach (ToolStripItem item in toolStripItems.ToArray())
          {
            toolStripService.Items.Remove(item);
          }
        }

        // Unsubscribes the same handlers added on attach.
        eventClient.OnAfterSave  -= OnAfterSave;
        eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
      }

      base.OnParentChanged(e);
    }

    #endregion

    #region private methods

    #region toolbar actions

    /// <summary>
    /// The list is created with capacity 10 but holds a single reset button.
    /// </summary>
    private void InitializeToolBar()
    {
      LeToolStripButton button = null;
      toolStripItems = new ToolStripItemList(10);

      button = new LeToolStripButton();
      button.ToolTipText = dataService.GetString("reset_to_factory_defaults");
      button.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
      button.Click += OnResetToFactoryDefaultButtonClick;
      toolStripItems.Add(button);
    }

    /// <summary>
    /// After the data service resets the values, every control is reloaded so the view shows them.
    /// </summary>
    private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
    {
      dataService.ResetToFactoryDefault();
      UpdateParameterControls();
    }

    #endregion

    #region code table groupbox panel

    /// <summary>
    /// Only Panel children of the group box are visited, so the header labels are skipped and each
    /// code row panel is laid out and bound.
    /// </summary>
    private void InitializeCodeTableGroupPanel()
    {
      codeTableGroupBox.Text = dataService.GetString("codeTable");
      codeTypeLabel.Text     = dataService.GetString("decode.code1.type");

      foreach(Panel panel in codeTableGroupBox.Controls.OfType<Panel>())
      {
        InitializeCodePanel(panel);
      }

      // Runs after the loop because InitializeCodePropertiesBtn resizes the row panels; the
      // minimum width is code1Panel's final width plus its left margin on both sides, and the
      // scroll minimum adds the group box margin the same way.
      codeTableGroupBox.MinimumSize = new Size(code1Panel.Width + (2 * code1Panel.Left), codeTableGroupBox.Height);
      AutoScrollMinSize = new Size(codeTableGroupBox.MinimumSize.Width + (2 * codeTableGroupBox.Left), AutoScrollMinSize.Height);
    }

    private void InitializeCodePanel(Panel codePanel)
    {
      // Derives the row prefix from the panel name, e.g. "code3Panel" becomes "code3", which then
      // keys every child lookup and parameter id.
      string codeId = Regex.Replace(codePanel.Name, "Panel", string.Empty);
      // Looks up direct children by exact name; a missing or differently typed control yields null
      // and its setup step is skipped.
      SelectParamCtrl typeCtrl = codePanel.Controls[codeId + "TypeCtrl"] as SelectParamCtrl;
      CheckParamCtrl  lengthModeCtrl = codePanel.Controls[codeId + "LengthModeCtrl"] as CheckParamCtrl;
      Panel lengthPanel = codePanel.Controls[codeId + "LengthPanel"] as Panel;
      Button propertiesBtn = codePanel.Controls[codeId + "PropertiesButton"] as Button;

      if (typeCtrl != null)
      {
        InitializeTypeCtrl(typeCtrl, codeId);
      }

      if (lengthModeCtrl != null)
      {
        InitializeLengthModeCtrl(lengthModeCtrl, codeId);
      }

      // The length panel is laid out first because the properties button is positioned from that
      // panel's final right edge.
      if (lengthPanel != null)
      {
        InitializeCodeLengthPanel(lengthPanel, codeId);

        if (propertiesBtn != null)
        {
          InitializeCodePropertiesBtn(propertiesBtn, lengthPanel);
        }
      }
    }

    /// <summary>
    /// For prefix "code3" the caption comes from "decode.code3" and the bound parameter id is
    /// "decode.code3.type".
    /// </summary>
    private void InitializeTypeCtrl(SelectParamCtrl typeCtrl, string codeId)
    {
      if (typeCtrl != null)
      {
        typeCtrl.ParamNameCtrl.Text = dataService.GetString("decode." + codeId);
        typeCtrl.Id                 = "decode." + codeId + ".type";

        dataService.BindParamCtrl(typeCtrl);
      }
    }

    private void InitializeLengthModeCtrl(CheckParamCtrl lengthModeCtrl, string codeId)
    {
      if (lengthModeCtrl != null)
      {
        // The checkbox handler keeps the first separator in step with the mode whenever the user
        // toggles it.
        lengthModeCtrl.Id = "decode." + codeId + ".length_mode";
        dataService.BindParamCtrl(lengthModeCtrl);
        lengthModeCtrl.CheckBox.CheckedChanged += UpdateCodeLengthModeState;
      }
    }

    /// <summary>
    /// Lays out the row's length fields left to right after the status picture: Length1,
    /// Separator1, Length2, Separator2, Length3, each placed at the running offset, which then
    /// grows by its width.
    /// </summary>
    private void InitializeCodeLengthPanel(Panel codeLengthPanel, string codeId)
    {
      if (codeLengthPanel == null)
      {
        return;
      }

      ParamStatusPicture lengthStatus = codeLengthPanel.Controls[codeId + "LengthStatus"] as ParamStatusPicture;
      // Starting offset is the picture's left plus its right edge; with the designer values Left 2
      // and width 26 that is 2 + 28 = 30.
      int left = lengthStatus != null ? lengthStatus.Left + lengthStatus.Right : 0;

      NumericParamCtrl   lengthCtrl = null;
      Label              separator  = null;

      for (int index = 0; index < 3; index++)
      {
        lengthCtrl = codeLengthPanel.Controls[String.Format("{0}Length{1}Ctrl", codeId, index + 1)] as NumericParamCtrl;
        InitializeCodeLengthCtrl(lengthCtrl, codeId, index + 1, ref left);

        // Only two separators exist, between the three length fields.
        if (index < 2)
        {
          separator = codeLengthPanel.Controls[String.Format("{0}LengthSeparator{1}", codeId, index + 1)] as Label;
          InitializeCodeLengthSeparator(separator, ref left);
        }
      }

      // After the loop lengthCtrl holds Length3, so the panel ends at its right edge plus a right
      // margin equal to the picture's left; e.g. with 35-wide edits (fields 39 wide) and
      // separators 13 and 12, Length3 ends at 172 and the panel becomes 174 wide.
      if (lengthStatus != null && lengthCtrl != null)
      {
        codeLengthPanel.Width = lengthStatus.Left + lengthCtrl.Right;
      }
    }

    /// <summary>
    /// Per-field status and unit are hidden because the row's shared status picture stands in for
    /// all three; the field is shrunk to its edit box plus equal 2-pixel margins (35 + 4 = 39).
    /// </summary>
    private void InitializeCodeLengthCtrl(NumericParamCtrl lengthCtrl, 
                                          string           codeId, 
                                          int              index, 
                                          ref int          offsetLeft)
    {
      if (lengthCtrl != null)
      {
        lengthCtrl.ParamStatus.Visible = false;
        lengthCtrl.EditCtrl.Left       = 2;
        lengthCtrl.Unit.Visible        = false;

        lengthCtrl.Width = lengthCtrl.EditCtrl.Width + (2 * lengthCtrl.EditCtrl.Left);
        lengthCtrl.Left = offsetLeft;

        offsetLeft += lengthCtrl.Width;

        // Parameter id for prefix "code3", index 2 is "decode.code3.length2".
        lengthCtrl.Id = "decode." + codeId + ".length" + index.ToString();
        dataService.BindParamCtrl(lengthCtrl);
        // Each value change recomputes the row's shared status picture through LengthValueChanged.
        lengthCtrl.EditCtrl.ValueChanged += this.LengthValueChanged;
      }
    }

    /// <summary>
    /// Places the separator at the running offset and advances the offset past it.
    /// </summary>
    private void InitializeCodeLengthSeparator(Label separator, ref int offset)
    {
      separator.Left = offset;
      offset += separator.Width;
    }

    /// <summary>
    /// Puts the button 20 pixels right of the length panel and sizes the row panel to end 5 pixels
    /// past the button.
    /// </summary>
    private void InitializeCodePropertiesBtn(Button propertiesBtn, Panel codeLengthPanel)
    {
      int offsetLeft = 20;
      int offsetRight = 5;

      if (propertiesBtn != null && codeLengthPanel != null)
      {
        propertiesBtn.Left = codeLengthPanel.Right + offsetLeft;
        codeLengthPanel.Parent.Width = propertiesBtn.Right + offsetRight;
      }
    }

    #endregion

    #region completenes groupbox panel

    private void InitializeCompletenesGroupPanel()
    {
      completenessGroupBox.Text = dataService.GetString("completeness");

      // code8's button Left is relative to its row panel, so adding code8Panel.Left converts it to
      // group-box coordinates and lines this button up with the row buttons above.
      decodePropertiesButton.Left = code8PropertiesButton.Left + code8Panel.Left;

      labelsToDecodeCtrl.Id = "decode.property.labels_to_decode";
      dataService.BindParamCtrl(labelsToDecodeCtrl);
      // The parameter id doubles as the key for the caption text.
      labelsToDecodeCtrl.ParamNameCtrl.Text = dataService.GetString(labelsToDecodeCtrl.Id);
    }

    #endregion

    #region  update / reset parameter controls

    private void OnAfterSave()
    {
      ResetAllVaildModifiedStates();
      UpdateParameterControls();
    }

    /// <summary>
    /// Clears the Modified flag on all 41 bound controls: five per code row for eight rows, plus
    /// labelsToDecodeCtrl.
    /// </summary>
    private void ResetAllVaildModifiedStates()
    {
      // code 1
      code1TypeCtrl.ParamStatus.Modified      = false;
      code1LengthModeCtrl.ParamStatus.Modified= false;
      code1Length1Ctrl.ParamStatus.Modified   = false;
      code1Length2Ctrl.ParamStatus.Modified   = false;
      code1Length3Ctrl.ParamStatus.Modified   = false;

      // code 2
      code2TypeCtrl.ParamStatus.Modified      = false;
      code2LengthModeCtrl.ParamStatus.Modified= false;
      code2Length1Ctrl.ParamStatus.Modified   = false;
      code2Length2Ctrl.ParamStatus.Modified   = false;
      code2Length3Ctrl.ParamStatus.Modified   = false;

      // code 3
      code3TypeCtrl.ParamStatus.Modified      = false;
      code3LengthModeCtrl.ParamStatus.Modified= false;
      code3Length1Ctrl.ParamStatus.Modified   = false;
      code3Length2Ctrl.ParamStatus.Modified   = false;
      code3Length3Ctrl.ParamStatus.Modified   = false;

      // code 4
      code4TypeCtrl.ParamStatus.Modified      = false;
      code4LengthModeCtrl.ParamStatus.Modified= false;
      code4Length1Ctrl.ParamStatus.Modified   = false;
      code4Length2Ctrl.ParamStatus.Modified   = false;
      code4Length3Ctrl.ParamStatus.Modified   = false;

      // code 5
      code5TypeCtrl.ParamStatus.Modified      = false;
      code5LengthModeCtrl.ParamStatus.Modified= false;
      code5Length1Ctrl.ParamStatus.Modified   = false;
      code5Length2Ctrl.ParamStatus.Modified   = false;
      code5Length3Ctrl.ParamStatus.Modified   = false;

      // code 6
      code6TypeCtrl.ParamStatus.Modified      = false;
      code6LengthModeCtrl.ParamStatus.Modified= false;
      code6Length1Ctrl.ParamStatus.Modified   = false;
      code6Length2Ctrl.ParamStatus.Modified   = false;
      code6Length3Ctrl.ParamStatus.Modified   = false;

      // code 7
      code7TypeCtrl.ParamStatus.Modified      = false;
      code7LengthModeCtrl.ParamStatus.Modified= false;
      code7Length1Ctrl.ParamStatus.Modified   = false;
      code7Length2Ctrl.ParamStatus.Modified   = false;
      code7Length3Ctrl.ParamStatus.Modified   = false;

      // code 8
      code8TypeCtrl.ParamStatus.Modified      = false;
      code8LengthModeCtrl.ParamStatus.Modified= false;
      code8Length1Ctrl.ParamStatus.Modified   = false;
      code8Length2Ctrl.ParamStatus.Modified   = false;
      code8Length3Ctrl.ParamStatus.Modified   = false;

      // decode properties
      labelsToDecodeCtrl.ParamStatus.Modified = false;
    }

    private void OnParmeterValueChanged()
    {
      UpdateParameterControls();
    }

    /// <summary>
    /// For each row, reloads the five bound controls, then syncs the separator with the freshly
    /// loaded mode and recomputes the shared status picture from the reloaded flags.
    /// </summary>
    private void UpdateParameterControls()
    {
      // code 1
      dataService.UpdateParamCtrl(code1TypeCtrl);
      dataService.UpdateParamCtrl(code1LengthModeCtrl);
      dataService.UpdateParamCtrl(code1Length1Ctrl);
      dataService.UpdateParamCtrl(code1Length2Ctrl);
      dataService.UpdateParamCtrl(code1Length3Ctrl);
      // Passes the inner CheckBox as sender because the handler reaches the CheckParamCtrl through
      // the sender's Parent.
      UpdateCodeLengthModeState(code1LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code1LengthStatus);

      // code 2
      dataService.UpdateParamCtrl(code2TypeCtrl);
      dataService.UpdateParamCtrl(code2LengthModeCtrl);
      dataService.UpdateParamCtrl(code2Length1Ctrl);
      dataService.UpdateParamCtrl(code2Length2Ctrl);
      dataService.UpdateParamCtrl(code2Length3Ctrl);
      UpdateCodeLengthModeState(code2LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code2LengthStatus);

      // code 3
      dataService.UpdateParamCtrl(code3TypeCtrl);
      dataService.UpdateParamCtrl(code3LengthModeCtrl);
      dataService.UpdateParamCtrl(code3Length1Ctrl);
      dataService.UpdateParamCtrl(code3Length2Ctrl);
      dataService.UpdateParamCtrl(code3Length3Ctrl);
      UpdateCodeLengthModeState(code3LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code3LengthStatus);

      // code 4
      dataService.UpdateParamCtrl(code4TypeCtrl);
      dataService.UpdateParamCtrl(code4LengthModeCtrl);
      dataService.UpdateParamCtrl(code4Length1Ctrl);
      dataService.UpdateParamCtrl(code4Length2Ctrl);
      dataService.UpdateParamCtrl(code4Length3Ctrl);
      UpdateCodeLengthModeState(code4LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code4LengthStatus);

      // code 5
      dataService.UpdateParamCtrl(code5TypeCtrl);
      dataService.UpdateParamCtrl(code5LengthModeCtrl);
      dataService.UpdateParamCtrl(code5Length1Ctrl);
      dataService.UpdateParamCtrl(code5Length2Ctrl);
      dataService.UpdateParamCtrl(code5Length3Ctrl);
      UpdateCodeLengthModeState(code5LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code5LengthStatus);

      // code 6
      dataService.UpdateParamCtrl(code6TypeCtrl);
      dataService.UpdateParamCtrl(code6LengthModeCtrl);
      dataService.UpdateParamCtrl(code6Length1Ctrl);
      dataService.UpdateParamCtrl(code6Length2Ctrl);
      dataService.UpdateParamCtrl(code6Length3Ctrl);
      UpdateCodeLengthModeState(code6LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code6LengthStatus);

      // code 7
      dataService.UpdateParamCtrl(code7TypeCtrl);
      dataService.UpdateParamCtrl(code7LengthModeCtrl);
      dataService.UpdateParamCtrl(code7Length1Ctrl);
      dataService.UpdateParamCtrl(code7Length2Ctrl);
      dataService.UpdateParamCtrl(code7Length3Ctrl);
      UpdateCodeLengthModeState(code7LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code7LengthStatus);

      // code 8
      dataService.UpdateParamCtrl(code8TypeCtrl);
      dataService.UpdateParamCtrl(code8LengthModeCtrl);
      dataService.UpdateParamCtrl(code8Length1Ctrl);
      dataService.UpdateParamCtrl(code8Length2Ctrl);
      dataService.UpdateParamCtrl(code8Length3Ctrl);
      UpdateCodeLengthModeState(code8LengthModeCtrl.CheckBox, null);
      UpdateLengthStatus(code8LengthStatus);

      // decode properties
      dataService.UpdateParamCtrl(labelsToDecodeCtrl);
    }

    /// <summary>
    /// The sender is the inner CheckBox, whose parent is the CheckParamCtrl; a name like
    /// "code3LengthModeCtrl" maps to "code3LengthSeparator1", searched recursively because the
    /// separator sits inside the nested length panel.
    /// </summary>
    private void UpdateCodeLengthModeState(object sender, EventArgs evArgs)
    {
      CheckParamCtrl checkBoxCtrl = ((Control)sender).Parent as CheckParamCtrl;
  
      if (checkBoxCtrl != null)
      {
        Label separator = checkBoxCtrl.Parent.Controls.Find(Regex.Replace(checkBoxCtrl.Name, "ModeCtrl", "Separator1"), true).FirstOrDefault() as Label;

        if (separator != null)
        {
          // Checked shows "-" between the first two lengths, unchecked shows ",".
          separator.Text = checkBoxCtrl.CheckBox.Checked ? "-" : ",";
        }
      }
    }

    private void LengthValueChanged(object sender, EventArgs evArgs)
    {
      // The sender is the edit box inside a NumericParamCtrl; that control's Parent is the length
      // panel, whose first status picture is then recomputed.
      NumericParamCtrl lengthCtrl = ((Control)sender).Parent as NumericParamCtrl;

      if (lengthCtrl != null)
      {
        UpdateLengthStatus(lengthCtrl.Parent.Controls.OfType<ParamStatusPicture>().FirstOrDefault());
      }
    }

    /// <summary>
    /// ORs the flags of every numeric field in the picture's panel, so a single modified field,
    /// e.g. only Length2, marks the whole row as modified; likewise for differing from default.
    /// </summary>
    private void UpdateLengthStatus(ParamStatusPicture lengthStatus)
    {
      bool modified = false;
      bool differntFromDefault = false;

      foreach (NumericParamCtrl lengthCtrl in lengthStatus.Parent.Controls.OfType<NumericParamCtrl>())
      {
        modified |= lengthCtrl.ParamStatus.Modified;
        differntFromDefault |= lengthCtrl.ParamStatus.DifferntFromDefault;
      }

      lengthStatus.Modified = modified;
      lengthStatus.DifferntFromDefault = differntFromDefault;
    }

    #endregion

    #region button events

    /// <summary>
    /// The button name maps to the row's type control, e.g. "code3PropertiesButton" to
    /// "code3TypeCtrl", searched recursively in the row panel.
    /// </summary>
    private void OnSymbologiesButtonClick(object sender, EventArgs e)
    {
      TreeNode node = treeView.Nodes.Find("Config-Decode-Symbologies", true).FirstOrDefault();
      Button button = sender as Button;
      SelectParamCtrl typeCtrl = button.Parent.Controls.Find(Regex.Replace(button.Name, "PropertiesButton", "TypeCtrl"), true).FirstOrDefault() as SelectParamCtrl;
      
      if(node != null)
      {
        if (typeCtrl != null)
        {
          // Tag is set before the selection changes, so it is in place when the node is selected;
          // index 3 gives 2, while index 0 or -1 (nothing selected) is clamped to 0.
          node.Tag = Math.Max(0, typeCtrl.EditCtrl.SelectedIndex - 1);
        }

        treeView.SelectedNode = node;
      }
    }

    /// <summary>
    /// Jumps to the decode properties node when the tree contains it; otherwise the click does
    /// nothing.
    /// </summary>
    private void OnDecodePropertiesButtonClick(object sender, EventArgs e)
    {
      TreeNode node = treeView.Nodes.Find("Config-Decode-Properties", true).FirstOrDefault();

      if (node != null)
      {
        treeView.SelectedNode = node;
      }
    }

    #endregion

    #endregion
  }
}
