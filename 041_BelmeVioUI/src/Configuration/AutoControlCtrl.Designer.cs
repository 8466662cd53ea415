namespace BelmeVioUI.Configuration
{
	partial class AutoControlCtrl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.autoControlGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.qualityModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			this.warningCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			this.insensitiveCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
			this.limitScanQualityCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
			this.autoControlGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.insensitiveCtrl.EditCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.limitScanQualityCtrl.EditCtrl)).BeginInit();
			this.SuspendLayout();
			// 
			// autoControlGroupBox
			// 
			this.autoControlGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.autoControlGroupBox.Controls.Add(this.qualityModeCtrl);
			this.autoControlGroupBox.Controls.Add(this.warningCharacterCtrl);
			this.autoControlGroupBox.Controls.Add(this.insensitiveCtrl);
			this.autoControlGroupBox.Controls.Add(this.limitScanQualityCtrl);
			this.autoControlGroupBox.Location = new System.Drawing.Point(10, 10);
			this.autoControlGroupBox.Name = "autoControlGroupBox";
			this.autoControlGroupBox.Padding = new System.Windows.Forms.Padding(2);
			this.autoControlGroupBox.Size = new System.Drawing.Size(680, 310);
			this.autoControlGroupBox.TabIndex = 0;
			this.autoControlGroupBox.Text = "Auto Control Properties";
			// 
			// qualityModeCtrl
			// 
			this.qualityModeCtrl.AutoSize = true;
			this.qualityModeCtrl.BackColor = System.Drawing.Color.Transparent;
			this.qualityModeCtrl.BindHelpToControl = true;
			// 
			// qualityModeCtrl.EditCtrl
			// 
			this.qualityModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.qualityModeCtrl.EditCtrl.FormattingEnabled = true;
			this.qualityModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
			this.qualityModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.qualityModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
			this.qualityModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
			this.qualityModeCtrl.EditCtrl.TabIndex = 4;
			this.qualityModeCtrl.Location = new System.Drawing.Point(62, 32);
			this.qualityModeCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.qualityModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.qualityModeCtrl.Name = "qualityModeCtrl";
			this.qualityModeCtrl.ParamCtrlEnabled = true;
			this.qualityModeCtrl.ParamStatusLeft = 242;
			this.qualityModeCtrl.Size = new System.Drawing.Size(561, 24);
			this.qualityModeCtrl.TabIndex = 5;
			// 
			// warningCharacterCtrl
			// 
			this.warningCharacterCtrl.AutoSize = true;
			this.warningCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
			this.warningCharacterCtrl.BindHelpToControl = true;
			// 
			// warningCharacterCtrl.EditCtrl
			// 
			this.warningCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.warningCharacterCtrl.EditCtrl.FormattingEnabled = true;
			this.warningCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
			this.warningCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.warningCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
			this.warningCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(60, 21);
			this.warningCharacterCtrl.EditCtrl.TabIndex = 4;
			this.warningCharacterCtrl.Location = new System.Drawing.Point(62, 56);
			this.warningCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.warningCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.warningCharacterCtrl.Name = "warningCharacterCtrl";
			this.warningCharacterCtrl.ParamCtrlEnabled = true;
			this.warningCharacterCtrl.ParamStatusLeft = 242;
			this.warningCharacterCtrl.Size = new System.Drawing.Size(333, 24);
			this.warningCharacterCtrl.TabIndex = 4;
			// 
			// insensitiveCtrl
			// 
			this.insensitiveCtrl.AutoSize = true;
			this.insensitiveCtrl.BackColor = System.Drawing.Color.Transparent;
			this.insensitiveCtrl.BindHelpToControl = true;
			// 
			// insensitiveCtrl.EditCtrl
			// 
			this.insensitiveCtrl.EditCtrl.AutoSelect = true;
			this.insensitiveCtrl.EditCtrl.AutoSize = true;
			this.insensitiveCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
			this.insensitiveCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.insensitiveCtrl.EditCtrl.Name = "m_numEditCtrl";
			this.insensitiveCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
			this.insensitiveCtrl.EditCtrl.TabIndex = 4;
			this.insensitiveCtrl.Location = new System.Drawing.Point(62, 104);
			this.insensitiveCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.insensitiveCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.insensitiveCtrl.Name = "insensitiveCtrl";
			this.insensitiveCtrl.ParamCtrlEnabled = true;
			this.insensitiveCtrl.ParamStatusLeft = 242;
			this.insensitiveCtrl.Size = new System.Drawing.Size(559, 24);
			this.insensitiveCtrl.TabIndex = 2;
			// 
			// limitScanQualityCtrl
			// 
			this.limitScanQualityCtrl.AutoSize = true;
			this.limitScanQualityCtrl.BackColor = System.Drawing.Color.Transparent;
			this.limitScanQualityCtrl.BindHelpToControl = true;
			// 
			// limitScanQualityCtrl.EditCtrl
			// 
			this.limitScanQualityCtrl.EditCtrl.AutoSelect = true;
			this.limitScanQualityCtrl.EditCtrl.AutoSize = true;
			this.limitScanQualityCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
			this.limitScanQualityCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.limitScanQualityCtrl.EditCtrl.Name = "m_numEditCtrl";
			this.limitScanQualityCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
			this.limitScanQualityCtrl.EditCtrl.TabIndex = 4;
			this.limitScanQualityCtrl.Location = new System.Drawing.Point(62, 80);
			this.limitScanQualityCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.limitScanQualityCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.limitScanQualityCtrl.Name = "limitScanQualityCtrl";
			this.limitScanQualityCtrl.ParamCtrlEnabled = true;
			this.limitScanQualityCtrl.ParamStatusLeft = 242;
			this.limitScanQualityCtrl.Size = new System.Drawing.Size(559, 24);
			this.limitScanQualityCtrl.TabIndex = 1;
			// 
			// AutoControlCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.autoControlGroupBox);
			this.Name = "AutoControlCtrl";
			this.Size = new System.Drawing.Size(700, 414);
			this.autoControlGroupBox.ResumeLayout(false);
			this.autoControlGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.insensitiveCtrl.EditCtrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.limitScanQualityCtrl.EditCtrl)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

        private Ixmerix.UIControlLibrary.LeGroupBox autoControlGroupBox;
		private Ixmerix.UIControlLibrary.NumericParamCtrl insensitiveCtrl;
		private Ixmerix.UIControlLibrary.NumericParamCtrl limitScanQualityCtrl;
		private Ixmerix.UIControlLibrary.SelectParamCtrl warningCharacterCtrl;
		private Ixmerix.UIControlLibrary.SelectParamCtrl qualityModeCtrl;
	}
}
