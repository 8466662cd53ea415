/*
 * Builds a settings page whose one group box holds a check-box control bound to the
 * "symbology.code_32.code_32_symbology_enable" parameter. The constructor creates the designer
 * controls and then binds them. Attaching the page to a parent subscribes save and value-change
 * handlers, then resets modified states and refreshes the controls. Detaching the page removes the
 * handlers.
 */
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;
using System;
using System.Windows.Forms;

namespace Alrotra.DCR40UI.Configuration
{
  public class Code32Ctrl : ConfigBaseCtrl
  {
    private System.ComponentModel.IContainer components;

    private LeGroupBox code32GroupBox;
    private CheckParamCtrl code32EnabedCtrl;

    public Code32Ctrl(Lookup lookup) : base(lookup)
    {
      InitializeComponent();
      // Must run after InitializeComponent, which creates the group box and check control that
      // this method uses.
      InitializeCode32GroupBox();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      if (Parent != null)
      {
        EventClient.OnAfterSave += OnAfterSave;
        EventClient.OnParameterValueChanged += OnParmeterValueChanged;

        ParameterControlService.ResetAllModifiedStates();
        ParameterControlService.UpdateControls();
      }
      else
      {
        // Removing the handlers on detach means a page that is attached again holds each handler
        // once, not twice.
        EventClient.OnAfterSave -= OnAfterSave;
        EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
      }

      base.OnParentChanged(e);
    }

    private void InitializeCode32GroupBox()
    {
      code32GroupBox.Text = Resources.code32Settings;

      ParameterControlService.InitParameterControl(code32EnabedCtrl, "symbology.code_32.code_32_symbology_enable");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.code32GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.code32EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code32GroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // code32GroupBox
      // 
      this.code32GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.code32GroupBox.Controls.Add(this.code32EnabedCtrl);
      this.code32GroupBox.Location = new System.Drawing.Point(10, 10);
      this.code32GroupBox.Name = "code32GroupBox";
      this.code32GroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.code32GroupBox.Size = new System.Drawing.Size(680, 59);
      this.code32GroupBox.TabIndex = 3;
      this.code32GroupBox.Text = "Code 32 Settings";
      // 
      // code32EnabedCtrl
      // 
      this.code32EnabedCtrl.AutoSize = true;
      this.code32EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code32EnabedCtrl.Location = new System.Drawing.Point(198, 22);
      this.code32EnabedCtrl.Name = "code32EnabedCtrl";
      this.code32EnabedCtrl.Size = new System.Drawing.Size(241, 26);
      this.code32EnabedCtrl.TabIndex = 1;
      // 
      // Code32Ctrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.code32GroupBox);
      this.Name = "Code32Ctrl";
      this.Size = new System.Drawing.Size(700, 472);
      this.code32GroupBox.ResumeLayout(false);
      this.code32GroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
