using System.ComponentModel;

namespace Alrotra.CR50UI.Configuration
{
    partial class Code39Ctrl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.code39ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code39TransmitStartStopCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39ConcatenationCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.code39ConversionMethodCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39maximumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.code39minimumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.code39DataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39checkDigitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code39EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code32EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code32ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code32TransmitACharCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39ParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.code39maximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code39minimumLengthCtrl.EditCtrl)).BeginInit();
            this.code32ParameterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code39ParameterGroupBox
            // 
            this.code39ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code39ParameterGroupBox.Controls.Add(this.code39TransmitStartStopCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39ConcatenationCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39IdentifierCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39ConversionMethodCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39maximumLengthCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39minimumLengthCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39DataRedundantCheckCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39checkDigitCtrl);
            this.code39ParameterGroupBox.Controls.Add(this.code39EnabledCtrl);
            this.code39ParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.code39ParameterGroupBox.Name = "code39ParameterGroupBox";
            this.code39ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code39ParameterGroupBox.Size = new System.Drawing.Size(680, 320);
            this.code39ParameterGroupBox.TabIndex = 1;
            this.code39ParameterGroupBox.Text = "code39ParameterGroupBox";
            // 
            // code39TransmitStartStopCtrl
            // 
            this.code39TransmitStartStopCtrl.AutoSize = true;
            this.code39TransmitStartStopCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39TransmitStartStopCtrl.Location = new System.Drawing.Point(250, 220);
            this.code39TransmitStartStopCtrl.Name = "code39TransmitStartStopCtrl";
            this.code39TransmitStartStopCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39TransmitStartStopCtrl.TabIndex = 7;
            // 
            // code39ConcatenationCtrl
            // 
            this.code39ConcatenationCtrl.AutoSize = true;
            this.code39ConcatenationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39ConcatenationCtrl.Location = new System.Drawing.Point(250, 252);
            this.code39ConcatenationCtrl.Name = "code39ConcatenationCtrl";
            this.code39ConcatenationCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39ConcatenationCtrl.TabIndex = 8;
            // 
            // code39IdentifierCtrl
            // 
            this.code39IdentifierCtrl.AutoSize = true;
            this.code39IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.code39IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.code39IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.code39IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.code39IdentifierCtrl.Location = new System.Drawing.Point(5, 281);
            this.code39IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39IdentifierCtrl.MaxByteCnt = int.MaxValue;
            this.code39IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39IdentifierCtrl.Name = "code39IdentifierCtrl";
            this.code39IdentifierCtrl.ParamCtrlEnabled = true;
            this.code39IdentifierCtrl.ParamStatusLeft = 242;
            this.code39IdentifierCtrl.Size = new System.Drawing.Size(483, 25);
            this.code39IdentifierCtrl.TabIndex = 9;
            // 
            // code39ConversionMethodCtrl
            // 
            this.code39ConversionMethodCtrl.AutoSize = true;
            this.code39ConversionMethodCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39ConversionMethodCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39ConversionMethodCtrl.EditCtrl.FormattingEnabled = true;
            this.code39ConversionMethodCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39ConversionMethodCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39ConversionMethodCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39ConversionMethodCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code39ConversionMethodCtrl.EditCtrl.TabIndex = 4;
            this.code39ConversionMethodCtrl.Location = new System.Drawing.Point(5, 188);
            this.code39ConversionMethodCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39ConversionMethodCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39ConversionMethodCtrl.Name = "code39ConversionMethodCtrl";
            this.code39ConversionMethodCtrl.ParamCtrlEnabled = true;
            this.code39ConversionMethodCtrl.ParamStatusLeft = 242;
            this.code39ConversionMethodCtrl.Size = new System.Drawing.Size(483, 26);
            this.code39ConversionMethodCtrl.TabIndex = 6;
            // 
            // code39maximumLengthCtrl
            // 
            this.code39maximumLengthCtrl.AutoSize = true;
            this.code39maximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39maximumLengthCtrl.EditCtrl.AutoSize = true;
            this.code39maximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code39maximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39maximumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39maximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code39maximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code39maximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code39maximumLengthCtrl.Location = new System.Drawing.Point(5, 156);
            this.code39maximumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39maximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39maximumLengthCtrl.Name = "code39maximumLengthCtrl";
            this.code39maximumLengthCtrl.ParamCtrlEnabled = true;
            this.code39maximumLengthCtrl.ParamStatusLeft = 242;
            this.code39maximumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.code39maximumLengthCtrl.TabIndex = 5;
            // 
            // code39minimumLengthCtrl
            // 
            this.code39minimumLengthCtrl.AutoSize = true;
            this.code39minimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39minimumLengthCtrl.EditCtrl.AutoSize = true;
            this.code39minimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code39minimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39minimumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39minimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code39minimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code39minimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code39minimumLengthCtrl.Location = new System.Drawing.Point(5, 124);
            this.code39minimumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39minimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39minimumLengthCtrl.Name = "code39minimumLengthCtrl";
            this.code39minimumLengthCtrl.ParamCtrlEnabled = true;
            this.code39minimumLengthCtrl.ParamStatusLeft = 242;
            this.code39minimumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.code39minimumLengthCtrl.TabIndex = 4;
            // 
            // code39DataRedundantCheckCtrl
            // 
            this.code39DataRedundantCheckCtrl.AutoSize = true;
            this.code39DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39DataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.code39DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39DataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code39DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.code39DataRedundantCheckCtrl.Location = new System.Drawing.Point(5, 92);
            this.code39DataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39DataRedundantCheckCtrl.Name = "code39DataRedundantCheckCtrl";
            this.code39DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.code39DataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.code39DataRedundantCheckCtrl.Size = new System.Drawing.Size(483, 26);
            this.code39DataRedundantCheckCtrl.TabIndex = 3;
            // 
            // code39checkDigitCtrl
            // 
            this.code39checkDigitCtrl.AutoSize = true;
            this.code39checkDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39checkDigitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code39checkDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.code39checkDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code39checkDigitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39checkDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code39checkDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code39checkDigitCtrl.EditCtrl.TabIndex = 4;
            this.code39checkDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.code39checkDigitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code39checkDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code39checkDigitCtrl.Name = "code39checkDigitCtrl";
            this.code39checkDigitCtrl.ParamCtrlEnabled = true;
            this.code39checkDigitCtrl.ParamStatusLeft = 242;
            this.code39checkDigitCtrl.Size = new System.Drawing.Size(483, 26);
            this.code39checkDigitCtrl.TabIndex = 2;
            // 
            // code39EnabledCtrl
            // 
            this.code39EnabledCtrl.AutoSize = true;
            this.code39EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.code39EnabledCtrl.Name = "code39EnabledCtrl";
            this.code39EnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.code39EnabledCtrl.TabIndex = 1;
            // 
            // code32EnabledCtrl
            // 
            this.code32EnabledCtrl.AutoSize = true;
            this.code32EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.code32EnabledCtrl.Name = "code32EnabledCtrl";
            this.code32EnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.code32EnabledCtrl.TabIndex = 10;
            // 
            // code32ParameterGroupBox
            // 
            this.code32ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code32ParameterGroupBox.Controls.Add(this.code32TransmitACharCtrl);
            this.code32ParameterGroupBox.Controls.Add(this.code32EnabledCtrl);
            this.code32ParameterGroupBox.Location = new System.Drawing.Point(10, 336);
            this.code32ParameterGroupBox.Name = "code32ParameterGroupBox";
            this.code32ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code32ParameterGroupBox.Size = new System.Drawing.Size(680, 99);
            this.code32ParameterGroupBox.TabIndex = 13;
            this.code32ParameterGroupBox.Text = "code32ParameterGroupBox";
            // 
            // code32TransmitACharCtrl
            // 
            this.code32TransmitACharCtrl.AutoSize = true;
            this.code32TransmitACharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32TransmitACharCtrl.Location = new System.Drawing.Point(250, 60);
            this.code32TransmitACharCtrl.Name = "code32TransmitACharCtrl";
            this.code32TransmitACharCtrl.Size = new System.Drawing.Size(241, 26);
            this.code32TransmitACharCtrl.TabIndex = 11;
            // 
            // Code39Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 435);
            this.Controls.Add(this.code39ParameterGroupBox);
            this.Controls.Add(this.code32ParameterGroupBox);
            this.Name = "Code39Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code39ParameterGroupBox.ResumeLayout(false);
            this.code39ParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.code39maximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code39minimumLengthCtrl.EditCtrl)).EndInit();
            this.code32ParameterGroupBox.ResumeLayout(false);
            this.code32ParameterGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox code39ParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39EnabledCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl code39maximumLengthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl code39minimumLengthCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39DataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39checkDigitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code39ConversionMethodCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39TransmitStartStopCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code32EnabledCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox code32ParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code32TransmitACharCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39ConcatenationCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl code39IdentifierCtrl;
    }
}
