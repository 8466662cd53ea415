namespace Alrotra.DCR40UI.Configuration
{
    partial class OutputCtrl
    {
        #region Vom Komponenten-Designer verwaltete Felder

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.outputSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.resultWithAimIdCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.notifyNoReadCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.outputLetterCaseCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.outputSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputSettingsGroupBox
            // 
            this.outputSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputSettingsGroupBox.Controls.Add(this.resultWithAimIdCtrl);
            this.outputSettingsGroupBox.Controls.Add(this.notifyNoReadCtrl);
            this.outputSettingsGroupBox.Controls.Add(this.outputLetterCaseCtrl);
            this.outputSettingsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.outputSettingsGroupBox.Name = "outputSettingsGroupBox";
            this.outputSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputSettingsGroupBox.Size = new System.Drawing.Size(680, 119);
            this.outputSettingsGroupBox.TabIndex = 5;
            this.outputSettingsGroupBox.Text = "Output Settings";
            // 
            // resultWithAimIdCtrl
            // 
            this.resultWithAimIdCtrl.AutoSize = true;
            this.resultWithAimIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.resultWithAimIdCtrl.BindHelpToControl = true;
            // 
            // resultWithAimIdCtrl.EditCtrl
            // 
            this.resultWithAimIdCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resultWithAimIdCtrl.EditCtrl.FormattingEnabled = true;
            this.resultWithAimIdCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.resultWithAimIdCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.resultWithAimIdCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.resultWithAimIdCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.resultWithAimIdCtrl.EditCtrl.TabIndex = 4;
            this.resultWithAimIdCtrl.Location = new System.Drawing.Point(8, 54);
            this.resultWithAimIdCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.resultWithAimIdCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.resultWithAimIdCtrl.Name = "resultWithAimIdCtrl";
            this.resultWithAimIdCtrl.ParamCtrlEnabled = true;
            this.resultWithAimIdCtrl.ParamStatusLeft = 190;
            this.resultWithAimIdCtrl.Size = new System.Drawing.Size(347, 24);
            this.resultWithAimIdCtrl.TabIndex = 1;
            // 
            // notifyNoReadCtrl
            // 
            this.notifyNoReadCtrl.AutoSize = true;
            this.notifyNoReadCtrl.BackColor = System.Drawing.Color.Transparent;
            this.notifyNoReadCtrl.Location = new System.Drawing.Point(198, 22);
            this.notifyNoReadCtrl.Name = "notifyNoReadCtrl";
            this.notifyNoReadCtrl.Size = new System.Drawing.Size(241, 26);
            this.notifyNoReadCtrl.TabIndex = 2;
            // 
            // outputLetterCaseCtrl
            // 
            this.outputLetterCaseCtrl.AutoSize = true;
            this.outputLetterCaseCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputLetterCaseCtrl.BindHelpToControl = true;
            // 
            // outputLetterCaseCtrl.EditCtrl
            // 
            this.outputLetterCaseCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputLetterCaseCtrl.EditCtrl.FormattingEnabled = true;
            this.outputLetterCaseCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.outputLetterCaseCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputLetterCaseCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputLetterCaseCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.outputLetterCaseCtrl.EditCtrl.TabIndex = 4;
            this.outputLetterCaseCtrl.Location = new System.Drawing.Point(8, 86);
            this.outputLetterCaseCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputLetterCaseCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputLetterCaseCtrl.Name = "outputLetterCaseCtrl";
            this.outputLetterCaseCtrl.ParamCtrlEnabled = true;
            this.outputLetterCaseCtrl.ParamStatusLeft = 190;
            this.outputLetterCaseCtrl.Size = new System.Drawing.Size(347, 24);
            this.outputLetterCaseCtrl.TabIndex = 1;
            // 
            // OutputCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.outputSettingsGroupBox);
            this.Name = "OutputCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.outputSettingsGroupBox.ResumeLayout(false);
            this.outputSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox outputSettingsGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl resultWithAimIdCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl outputLetterCaseCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl notifyNoReadCtrl;
    }
}
