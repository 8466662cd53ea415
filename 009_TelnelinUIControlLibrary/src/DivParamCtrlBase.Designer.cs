using Ixmerix.UIControlLibrary;

namespace Telnelin.UIControlLibrary
{
  partial class DivParamCtrlBase
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.m_lblUnit = new System.Windows.Forms.Label();
      this.m_gdiLblName = new GdiLabel();
      this.m_gdiPTxtValue = new GdiPTextField();
      this.m_picStatus = new ParamStatusPicture();
      ((System.ComponentModel.ISupportInitialize)(this.m_picStatus)).BeginInit();
      this.SuspendLayout();
      // 
      // m_lblUnit
      // 
      this.m_lblUnit.AutoSize = true;
      this.m_lblUnit.Location = new System.Drawing.Point(573, 6);
      this.m_lblUnit.Name = "m_lblUnit";
      this.m_lblUnit.Size = new System.Drawing.Size(0, 13);
      this.m_lblUnit.TabIndex = 2;
      // 
      // m_gdiLblName
      // 
      this.m_gdiLblName.BackColor = System.Drawing.Color.Transparent;
      this.m_gdiLblName.DeEncoder = null;
      this.m_gdiLblName.EncText = new byte[0];
      this.m_gdiLblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_gdiLblName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.m_gdiLblName.Id = "";
      this.m_gdiLblName.Location = new System.Drawing.Point(3, 5);
      this.m_gdiLblName.Name = "m_gdiLblName";
      this.m_gdiLblName.OffsetText = new System.Drawing.Point(3, 0);
      this.m_gdiLblName.Size = new System.Drawing.Size(210, 17);
      this.m_gdiLblName.TabIndex = 0;
      this.m_gdiLblName.TabStop = false;
      // 
      // m_gdiPTxtValue
      // 
      this.m_gdiPTxtValue.BackColor = System.Drawing.Color.White;
      this.m_gdiPTxtValue.DeEncoder = null;
      this.m_gdiPTxtValue.EncText = new byte[0];
      this.m_gdiPTxtValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_gdiPTxtValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.m_gdiPTxtValue.Id = "";
      this.m_gdiPTxtValue.Location = new System.Drawing.Point(279, 2);
      this.m_gdiPTxtValue.Margin = new System.Windows.Forms.Padding(2);
      this.m_gdiPTxtValue.Name = "m_gdiPTxtValue";
      this.m_gdiPTxtValue.OffsetText = new System.Drawing.Point(3, 0);
      this.m_gdiPTxtValue.Size = new System.Drawing.Size(285, 20);
      this.m_gdiPTxtValue.TabIndex = 1;
      // 
      // m_picStatus
      // 
      this.m_picStatus.BackColor = System.Drawing.Color.Transparent;
      this.m_picStatus.DifferntFromDefault = false;
      this.m_picStatus.DynamicValue = false;
      this.m_picStatus.Image = null;
      this.m_picStatus.InsecureValue = false;
      this.m_picStatus.InvalidModified = false;
      this.m_picStatus.Location = new System.Drawing.Point(242, 0);
      this.m_picStatus.Margin = new System.Windows.Forms.Padding(0);
      this.m_picStatus.Modified = false;
      this.m_picStatus.Name = "m_picStatus";
      this.m_picStatus.Size = new System.Drawing.Size(24, 24);
      this.m_picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.m_picStatus.State = default(eParamState);
      this.m_picStatus.TabIndex = 3;
      this.m_picStatus.TabStop = false;
      this.m_picStatus.Unconfirmed = false;
      // 
      // DivParamCtrlBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.m_gdiLblName);
      this.Controls.Add(this.m_gdiPTxtValue);
      this.Controls.Add(this.m_lblUnit);
      this.Controls.Add(this.m_picStatus);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.MinimumSize = new System.Drawing.Size(0, 24);
      this.Name = "DivParamCtrlBase";
      this.Size = new System.Drawing.Size(576, 25);
      ((System.ComponentModel.ISupportInitialize)(this.m_picStatus)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected GdiLabel m_gdiLblName;
    protected ParamStatusPicture m_picStatus;
    protected System.Windows.Forms.Label m_lblUnit;
    protected GdiPTextField m_gdiPTxtValue;
  }
}
