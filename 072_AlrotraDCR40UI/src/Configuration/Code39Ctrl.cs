/*
 * Builds a settings page with two stacked group boxes. The upper one holds Code 39 controls: an
 * enable check, a checksum drop-down, and start/stop-delimiter and full-ASCII checks. The lower
 * one holds the Code 32 enable check. Each control is bound to its parameter key after the
 * designer creates it. Attaching the page subscribes save and value-change handlers and resets
 * modified states, and detaching unsubscribes them.
 */
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.DCR40UI.Properties;
using System;
using System.Windows.Forms;

namespace Alrotra.DCR40UI.Configuration
{
  public class Code39Ctrl : ConfigBaseCtrl
  {
    private System.ComponentModel.IContainer components;

    private LeGroupBox code39GroupBox;
    private CheckParamCtrl code39EnabedCtrl;
    private CheckParamCtrl code39SendStartStopCtrl;
    private CheckParamCtrl code39FullAsciiEnableCtrl;

    private LeGroupBox code32GroupBox;
    private CheckParamCtrl code32EnabedCtrl;
    private SelectParamCtrl code39ChecksumCtrl;

    public Code39Ctrl(Lookup lookup) : base(lookup)
    {
      InitializeComponent();

      // Both binding methods use controls that InitializeComponent creates, so they must come
      // after it.
      InitializeCode39GroupBox();
      InitializeCode32GroupBox();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      if (Parent != null)
      {
        EventClient.OnAfterSave += OnAfterSave;
        EventClient.OnParameterValueChanged += OnParmeterValueChanged;

        ParameterControlService.ResetAllModifiedStates();
      }
      else
      {
        // Each attach adds both handlers, so detaching must remove the same two or re-attaching
        // would register them twice.
        EventClient.OnAfterSave -= OnAfterSave;
        EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
      }

      base.OnParentChanged(e);
    }

    private void InitializeCode39GroupBox()
    {
      code39GroupBox.Text = Resources.code39Settings;

      ParameterControlService.InitParameterControl(code39EnabedCtrl, "symbology.code_39.code_39_symbology_enable");
      ParameterControlService.InitParameterControl(code39ChecksumCtrl, "symbology.code_39.code_39_checksum");
      ParameterControlService.InitParameterControl(code39SendStartStopCtrl, "symbology.code_39.code_39_send_start_stop_delimiter");
      ParameterControlService.InitParameterControl(code39FullAsciiEnableCtrl, "symbology.code_39.code_39_full_ascii");
    }

    private void InitializeCode32GroupBox()
    {
      // Replaces the designer caption with the resource string. The key bound below is the same
      // one the separate Code 32 page binds.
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
      this.code39GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.code39ChecksumCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code39SendStartStopCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code39FullAsciiEnableCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code39EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code32GroupBox.SuspendLayout();
      this.code39GroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // code32GroupBox
      // 
      this.code32GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.code32GroupBox.Controls.Add(this.code32EnabedCtrl);
      this.code32GroupBox.Location = new System.Drawing.Point(10, 171);
      this.code32GroupBox.Name = "code32GroupBox";
      this.code32GroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.code32GroupBox.Size = new System.Drawing.Size(680, 59);
      this.code32GroupBox.TabIndex = 4;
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
      // code39GroupBox
      // 
      this.code39GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.code39GroupBox.Controls.Add(this.code39ChecksumCtrl);
      this.code39GroupBox.Controls.Add(this.code39SendStartStopCtrl);
      this.code39GroupBox.Controls.Add(this.code39FullAsciiEnableCtrl);
      this.code39GroupBox.Controls.Add(this.code39EnabedCtrl);
      this.code39GroupBox.Location = new System.Drawing.Point(10, 10);
      this.code39GroupBox.Name = "code39GroupBox";
      this.code39GroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.code39GroupBox.Size = new System.Drawing.Size(680, 155);
      this.code39GroupBox.TabIndex = 2;
      this.code39GroupBox.Text = "Code 39 Settings";
      // 
      // code39ChecksumCtrl
      // 
      this.code39ChecksumCtrl.AutoSize = true;
      this.code39ChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code39ChecksumCtrl.BindHelpToControl = true;
      this.code39ChecksumCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code39ChecksumCtrl.EditCtrl.FormattingEnabled = true;
      this.code39ChecksumCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
      this.code39ChecksumCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code39ChecksumCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code39ChecksumCtrl.EditCtrl.Size = new System.Drawing.Size(150, 21);
      this.code39ChecksumCtrl.EditCtrl.TabIndex = 4;
      this.code39ChecksumCtrl.Location = new System.Drawing.Point(8, 54);
      this.code39ChecksumCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code39ChecksumCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code39ChecksumCtrl.Name = "code39ChecksumCtrl";
      this.code39ChecksumCtrl.ParamCtrlEnabled = true;
      this.code39ChecksumCtrl.ParamStatusLeft = 190;
      this.code39ChecksumCtrl.Size = new System.Drawing.Size(379, 24);
      this.code39ChecksumCtrl.TabIndex = 4;
      // 
      // code39SendStartStopCtrl
      // 
      this.code39SendStartStopCtrl.AutoSize = true;
      this.code39SendStartStopCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code39SendStartStopCtrl.Location = new System.Drawing.Point(198, 86);
      this.code39SendStartStopCtrl.Name = "code39SendStartStopCtrl";
      this.code39SendStartStopCtrl.Size = new System.Drawing.Size(241, 26);
      this.code39SendStartStopCtrl.TabIndex = 2;
      // 
      // code39FullAsciiEnableCtrl
      // 
      this.code39FullAsciiEnableCtrl.AutoSize = true;
      this.code39FullAsciiEnableCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code39FullAsciiEnableCtrl.Location = new System.Drawing.Point(198, 118);
      this.code39FullAsciiEnableCtrl.Name = "code39FullAsciiEnableCtrl";
      this.code39FullAsciiEnableCtrl.Size = new System.Drawing.Size(241, 26);
      this.code39FullAsciiEnableCtrl.TabIndex = 2;
      // 
      // code39EnabedCtrl
      // 
      this.code39EnabedCtrl.AutoSize = true;
      this.code39EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code39EnabedCtrl.Location = new System.Drawing.Point(198, 22);
      this.code39EnabedCtrl.Name = "code39EnabedCtrl";
      this.code39EnabedCtrl.Size = new System.Drawing.Size(241, 26);
      this.code39EnabedCtrl.TabIndex = 1;
      // 
      // Code39Ctrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(520, 263);
      this.Controls.Add(this.code32GroupBox);
      this.Controls.Add(this.code39GroupBox);
      this.Name = "Code39Ctrl";
      this.Size = new System.Drawing.Size(700, 472);
      this.code32GroupBox.ResumeLayout(false);
      this.code32GroupBox.PerformLayout();
      this.code39GroupBox.ResumeLayout(false);
      this.code39GroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
