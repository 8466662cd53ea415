namespace Alrotra.CR50UI.Configuration
{
    partial class Code128Ctrl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.code128ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code128IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.code128maximumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.code128minimumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.code128DataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128checkDigitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.code128EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128fnc2concatCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128transEan128fnc1Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeEan128ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeEan128EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128ParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.code128maximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code128minimumLengthCtrl.EditCtrl)).BeginInit();
            this.codeEan128ParameterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code128ParameterGroupBox
            // 
            this.code128ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.code128ParameterGroupBox.Controls.Add(this.code128IdentifierCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128maximumLengthCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128minimumLengthCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128DataRedundantCheckCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128checkDigitCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128EnabledCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128fnc2concatCtrl);
            this.code128ParameterGroupBox.Controls.Add(this.code128transEan128fnc1Ctrl);
            this.code128ParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.code128ParameterGroupBox.Name = "code128ParameterGroupBox";
            this.code128ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code128ParameterGroupBox.Size = new System.Drawing.Size(680, 288);
            this.code128ParameterGroupBox.TabIndex = 0;
            this.code128ParameterGroupBox.Text = "code128ParameterGroupBox";
            // 
            // code128IdentifierCtrl
            // 
            this.code128IdentifierCtrl.AutoSize = true;
            this.code128IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128IdentifierCtrl.BindHelpToControl = true;
            this.code128IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.code128IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.code128IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.code128IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.code128IdentifierCtrl.Location = new System.Drawing.Point(5, 252);
            this.code128IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.code128IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128IdentifierCtrl.Name = "code128IdentifierCtrl";
            this.code128IdentifierCtrl.ParamCtrlEnabled = true;
            this.code128IdentifierCtrl.ParamStatusLeft = 242;
            this.code128IdentifierCtrl.Size = new System.Drawing.Size(483, 25);
            this.code128IdentifierCtrl.TabIndex = 8;
            // 
            // code128maximumLengthCtrl
            // 
            this.code128maximumLengthCtrl.AutoSize = true;
            this.code128maximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128maximumLengthCtrl.BindHelpToControl = true;
            this.code128maximumLengthCtrl.EditCtrl.AutoSize = true;
            this.code128maximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code128maximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128maximumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128maximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code128maximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code128maximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code128maximumLengthCtrl.Location = new System.Drawing.Point(5, 156);
            this.code128maximumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128maximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128maximumLengthCtrl.Name = "code128maximumLengthCtrl";
            this.code128maximumLengthCtrl.ParamCtrlEnabled = true;
            this.code128maximumLengthCtrl.ParamStatusLeft = 242;
            this.code128maximumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.code128maximumLengthCtrl.TabIndex = 5;
            // 
            // code128minimumLengthCtrl
            // 
            this.code128minimumLengthCtrl.AutoSize = true;
            this.code128minimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128minimumLengthCtrl.BindHelpToControl = true;
            this.code128minimumLengthCtrl.EditCtrl.AutoSize = true;
            this.code128minimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code128minimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128minimumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128minimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code128minimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code128minimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code128minimumLengthCtrl.Location = new System.Drawing.Point(5, 124);
            this.code128minimumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128minimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128minimumLengthCtrl.Name = "code128minimumLengthCtrl";
            this.code128minimumLengthCtrl.ParamCtrlEnabled = true;
            this.code128minimumLengthCtrl.ParamStatusLeft = 242;
            this.code128minimumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.code128minimumLengthCtrl.TabIndex = 4;
            // 
            // code128DataRedundantCheckCtrl
            // 
            this.code128DataRedundantCheckCtrl.AutoSize = true;
            this.code128DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128DataRedundantCheckCtrl.BindHelpToControl = true;
            this.code128DataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code128DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.code128DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128DataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code128DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code128DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.code128DataRedundantCheckCtrl.Location = new System.Drawing.Point(5, 92);
            this.code128DataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128DataRedundantCheckCtrl.Name = "code128DataRedundantCheckCtrl";
            this.code128DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.code128DataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.code128DataRedundantCheckCtrl.Size = new System.Drawing.Size(483, 26);
            this.code128DataRedundantCheckCtrl.TabIndex = 3;
            // 
            // code128checkDigitCtrl
            // 
            this.code128checkDigitCtrl.AutoSize = true;
            this.code128checkDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128checkDigitCtrl.BindHelpToControl = true;
            this.code128checkDigitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.code128checkDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.code128checkDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code128checkDigitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128checkDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code128checkDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code128checkDigitCtrl.EditCtrl.TabIndex = 4;
            this.code128checkDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.code128checkDigitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.code128checkDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code128checkDigitCtrl.Name = "code128checkDigitCtrl";
            this.code128checkDigitCtrl.ParamCtrlEnabled = true;
            this.code128checkDigitCtrl.ParamStatusLeft = 242;
            this.code128checkDigitCtrl.Size = new System.Drawing.Size(483, 26);
            this.code128checkDigitCtrl.TabIndex = 2;
            // 
            // code128EnabledCtrl
            // 
            this.code128EnabledCtrl.AutoSize = true;
            this.code128EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.code128EnabledCtrl.Name = "code128EnabledCtrl";
            this.code128EnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.code128EnabledCtrl.TabIndex = 1;
            // 
            // code128fnc2concatCtrl
            // 
            this.code128fnc2concatCtrl.AutoSize = true;
            this.code128fnc2concatCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128fnc2concatCtrl.Location = new System.Drawing.Point(250, 188);
            this.code128fnc2concatCtrl.Name = "code128fnc2concatCtrl";
            this.code128fnc2concatCtrl.Size = new System.Drawing.Size(241, 26);
            this.code128fnc2concatCtrl.TabIndex = 6;
            // 
            // code128transEan128fnc1Ctrl
            // 
            this.code128transEan128fnc1Ctrl.AutoSize = true;
            this.code128transEan128fnc1Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.code128transEan128fnc1Ctrl.Location = new System.Drawing.Point(250, 220);
            this.code128transEan128fnc1Ctrl.Name = "code128transEan128fnc1Ctrl";
            this.code128transEan128fnc1Ctrl.Size = new System.Drawing.Size(241, 26);
            this.code128transEan128fnc1Ctrl.TabIndex = 7;
            // 
            // codeEan128ParameterGroupBox
            // 
            this.codeEan128ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeEan128ParameterGroupBox.Controls.Add(this.codeEan128EnabledCtrl);
            this.codeEan128ParameterGroupBox.Location = new System.Drawing.Point(10, 304);
            this.codeEan128ParameterGroupBox.Name = "codeEan128ParameterGroupBox";
            this.codeEan128ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeEan128ParameterGroupBox.Size = new System.Drawing.Size(680, 67);
            this.codeEan128ParameterGroupBox.TabIndex = 14;
            this.codeEan128ParameterGroupBox.Text = "codeEan128ParameterGroupBox";
            // 
            // codeEan128EnabledCtrl
            // 
            this.codeEan128EnabledCtrl.AutoSize = true;
            this.codeEan128EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeEan128EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.codeEan128EnabledCtrl.Name = "codeEan128EnabledCtrl";
            this.codeEan128EnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeEan128EnabledCtrl.TabIndex = 10;
            // 
            // Code128Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 335);
            this.Controls.Add(this.codeEan128ParameterGroupBox);
            this.Controls.Add(this.code128ParameterGroupBox);
            this.Name = "Code128Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code128ParameterGroupBox.ResumeLayout(false);
            this.code128ParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.code128maximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code128minimumLengthCtrl.EditCtrl)).EndInit();
            this.codeEan128ParameterGroupBox.ResumeLayout(false);
            this.codeEan128ParameterGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox code128ParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code128EnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128checkDigitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl code128DataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl code128minimumLengthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl code128maximumLengthCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code128fnc2concatCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code128transEan128fnc1Ctrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl code128IdentifierCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox codeEan128ParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeEan128EnabledCtrl;
    }
}
