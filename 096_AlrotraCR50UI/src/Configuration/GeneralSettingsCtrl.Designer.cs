namespace Alrotra.CR50UI.Configuration
{
    partial class GeneralSettingsCtrl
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
            this.generalSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.powerSaveTimeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.soundDurationCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.transmissionSignalCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.powerUpBeeperEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.beepOnBelEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.beeperToneCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.beeperVolumeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.ledSleepTimeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.scanOperationCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.sameCodeDelayCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.fastModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.scanOptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.inverseCodeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.completeModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.generalSettingsGroupBox.SuspendLayout();
            this.scanOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalSettingsGroupBox
            // 
            this.generalSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.generalSettingsGroupBox.Controls.Add(this.powerSaveTimeCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.soundDurationCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.transmissionSignalCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.powerUpBeeperEnabledCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.beepOnBelEnabledCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.beeperToneCtrl);
            this.generalSettingsGroupBox.Controls.Add(this.beeperVolumeCtrl);
            this.generalSettingsGroupBox.Location = new System.Drawing.Point(10, 235);
            this.generalSettingsGroupBox.Name = "generalSettingsGroupBox";
            this.generalSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.generalSettingsGroupBox.Size = new System.Drawing.Size(680, 248);
            this.generalSettingsGroupBox.TabIndex = 1;
            this.generalSettingsGroupBox.Text = "generalSettingsGroupBox";
            // 
            // powerSaveTimeCtrl
            // 
            this.powerSaveTimeCtrl.AutoSize = true;
            this.powerSaveTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.powerSaveTimeCtrl.BindHelpToControl = true;
            this.powerSaveTimeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerSaveTimeCtrl.EditCtrl.FormattingEnabled = true;
            this.powerSaveTimeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.powerSaveTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.powerSaveTimeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.powerSaveTimeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.powerSaveTimeCtrl.EditCtrl.TabIndex = 4;
            this.powerSaveTimeCtrl.Location = new System.Drawing.Point(5, 215);
            this.powerSaveTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.powerSaveTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.powerSaveTimeCtrl.Name = "powerSaveTimeCtrl";
            this.powerSaveTimeCtrl.ParamCtrlEnabled = true;
            this.powerSaveTimeCtrl.ParamStatusLeft = 242;
            this.powerSaveTimeCtrl.Size = new System.Drawing.Size(483, 26);
            this.powerSaveTimeCtrl.TabIndex = 8;
            // 
            // soundDurationCtrl
            // 
            this.soundDurationCtrl.AutoSize = true;
            this.soundDurationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.soundDurationCtrl.BindHelpToControl = true;
            this.soundDurationCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.soundDurationCtrl.EditCtrl.FormattingEnabled = true;
            this.soundDurationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.soundDurationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.soundDurationCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.soundDurationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.soundDurationCtrl.EditCtrl.TabIndex = 4;
            this.soundDurationCtrl.Location = new System.Drawing.Point(5, 87);
            this.soundDurationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.soundDurationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.soundDurationCtrl.Name = "soundDurationCtrl";
            this.soundDurationCtrl.ParamCtrlEnabled = true;
            this.soundDurationCtrl.ParamStatusLeft = 242;
            this.soundDurationCtrl.Size = new System.Drawing.Size(483, 26);
            this.soundDurationCtrl.TabIndex = 3;
            // 
            // transmissionSignalCtrl
            // 
            this.transmissionSignalCtrl.AutoSize = true;
            this.transmissionSignalCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmissionSignalCtrl.BindHelpToControl = true;
            this.transmissionSignalCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.transmissionSignalCtrl.EditCtrl.FormattingEnabled = true;
            this.transmissionSignalCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.transmissionSignalCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.transmissionSignalCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.transmissionSignalCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.transmissionSignalCtrl.EditCtrl.TabIndex = 4;
            this.transmissionSignalCtrl.Location = new System.Drawing.Point(5, 183);
            this.transmissionSignalCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.transmissionSignalCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.transmissionSignalCtrl.Name = "transmissionSignalCtrl";
            this.transmissionSignalCtrl.ParamCtrlEnabled = true;
            this.transmissionSignalCtrl.ParamStatusLeft = 242;
            this.transmissionSignalCtrl.Size = new System.Drawing.Size(483, 26);
            this.transmissionSignalCtrl.TabIndex = 6;
            // 
            // powerUpBeeperEnabledCtrl
            // 
            this.powerUpBeeperEnabledCtrl.AutoSize = true;
            this.powerUpBeeperEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.powerUpBeeperEnabledCtrl.Location = new System.Drawing.Point(244, 151);
            this.powerUpBeeperEnabledCtrl.Name = "powerUpBeeperEnabledCtrl";
            this.powerUpBeeperEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.powerUpBeeperEnabledCtrl.TabIndex = 5;
            // 
            // beepOnBelEnabledCtrl
            // 
            this.beepOnBelEnabledCtrl.AutoSize = true;
            this.beepOnBelEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.beepOnBelEnabledCtrl.Location = new System.Drawing.Point(244, 119);
            this.beepOnBelEnabledCtrl.Name = "beepOnBelEnabledCtrl";
            this.beepOnBelEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.beepOnBelEnabledCtrl.TabIndex = 4;
            // 
            // beeperToneCtrl
            // 
            this.beeperToneCtrl.AutoSize = true;
            this.beeperToneCtrl.BackColor = System.Drawing.Color.Transparent;
            this.beeperToneCtrl.BindHelpToControl = true;
            this.beeperToneCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beeperToneCtrl.EditCtrl.FormattingEnabled = true;
            this.beeperToneCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.beeperToneCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.beeperToneCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.beeperToneCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.beeperToneCtrl.EditCtrl.TabIndex = 4;
            this.beeperToneCtrl.Location = new System.Drawing.Point(5, 23);
            this.beeperToneCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.beeperToneCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.beeperToneCtrl.Name = "beeperToneCtrl";
            this.beeperToneCtrl.ParamCtrlEnabled = true;
            this.beeperToneCtrl.ParamStatusLeft = 242;
            this.beeperToneCtrl.Size = new System.Drawing.Size(483, 26);
            this.beeperToneCtrl.TabIndex = 1;
            // 
            // beeperVolumeCtrl
            // 
            this.beeperVolumeCtrl.AutoSize = true;
            this.beeperVolumeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.beeperVolumeCtrl.BindHelpToControl = true;
            this.beeperVolumeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beeperVolumeCtrl.EditCtrl.FormattingEnabled = true;
            this.beeperVolumeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.beeperVolumeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.beeperVolumeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.beeperVolumeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.beeperVolumeCtrl.EditCtrl.TabIndex = 4;
            this.beeperVolumeCtrl.Location = new System.Drawing.Point(5, 55);
            this.beeperVolumeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.beeperVolumeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.beeperVolumeCtrl.Name = "beeperVolumeCtrl";
            this.beeperVolumeCtrl.ParamCtrlEnabled = true;
            this.beeperVolumeCtrl.ParamStatusLeft = 242;
            this.beeperVolumeCtrl.Size = new System.Drawing.Size(483, 26);
            this.beeperVolumeCtrl.TabIndex = 2;
            // 
            // ledSleepTimeCtrl
            // 
            this.ledSleepTimeCtrl.AutoSize = true;
            this.ledSleepTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ledSleepTimeCtrl.BindHelpToControl = true;
            this.ledSleepTimeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledSleepTimeCtrl.EditCtrl.FormattingEnabled = true;
            this.ledSleepTimeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.ledSleepTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ledSleepTimeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.ledSleepTimeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.ledSleepTimeCtrl.EditCtrl.TabIndex = 4;
            this.ledSleepTimeCtrl.Location = new System.Drawing.Point(5, 55);
            this.ledSleepTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ledSleepTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ledSleepTimeCtrl.Name = "ledSleepTimeCtrl";
            this.ledSleepTimeCtrl.ParamCtrlEnabled = true;
            this.ledSleepTimeCtrl.ParamStatusLeft = 242;
            this.ledSleepTimeCtrl.Size = new System.Drawing.Size(483, 26);
            this.ledSleepTimeCtrl.TabIndex = 7;
            // 
            // scanOperationCtrl
            // 
            this.scanOperationCtrl.AutoSize = true;
            this.scanOperationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.scanOperationCtrl.BindHelpToControl = true;
            this.scanOperationCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scanOperationCtrl.EditCtrl.FormattingEnabled = true;
            this.scanOperationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.scanOperationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scanOperationCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.scanOperationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.scanOperationCtrl.EditCtrl.TabIndex = 4;
            this.scanOperationCtrl.Location = new System.Drawing.Point(5, 23);
            this.scanOperationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scanOperationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.scanOperationCtrl.Name = "scanOperationCtrl";
            this.scanOperationCtrl.ParamCtrlEnabled = true;
            this.scanOperationCtrl.ParamStatusLeft = 242;
            this.scanOperationCtrl.Size = new System.Drawing.Size(483, 26);
            this.scanOperationCtrl.TabIndex = 1;
            // 
            // sameCodeDelayCtrl
            // 
            this.sameCodeDelayCtrl.AutoSize = true;
            this.sameCodeDelayCtrl.BackColor = System.Drawing.Color.Transparent;
            this.sameCodeDelayCtrl.BindHelpToControl = true;
            this.sameCodeDelayCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sameCodeDelayCtrl.EditCtrl.FormattingEnabled = true;
            this.sameCodeDelayCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.sameCodeDelayCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.sameCodeDelayCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.sameCodeDelayCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.sameCodeDelayCtrl.EditCtrl.TabIndex = 4;
            this.sameCodeDelayCtrl.Location = new System.Drawing.Point(5, 87);
            this.sameCodeDelayCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.sameCodeDelayCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.sameCodeDelayCtrl.Name = "sameCodeDelayCtrl";
            this.sameCodeDelayCtrl.ParamCtrlEnabled = true;
            this.sameCodeDelayCtrl.ParamStatusLeft = 242;
            this.sameCodeDelayCtrl.Size = new System.Drawing.Size(483, 26);
            this.sameCodeDelayCtrl.TabIndex = 2;
            // 
            // fastModeCtrl
            // 
            this.fastModeCtrl.AutoSize = true;
            this.fastModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.fastModeCtrl.Location = new System.Drawing.Point(244, 119);
            this.fastModeCtrl.Name = "fastModeCtrl";
            this.fastModeCtrl.Size = new System.Drawing.Size(241, 26);
            this.fastModeCtrl.TabIndex = 3;
            // 
            // scanOptionsGroupBox
            // 
            this.scanOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.scanOptionsGroupBox.Controls.Add(this.inverseCodeCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.completeModeCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.scanOperationCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.ledSleepTimeCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.sameCodeDelayCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.fastModeCtrl);
            this.scanOptionsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.scanOptionsGroupBox.Name = "scanOptionsGroupBox";
            this.scanOptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.scanOptionsGroupBox.Size = new System.Drawing.Size(680, 215);
            this.scanOptionsGroupBox.TabIndex = 2;
            this.scanOptionsGroupBox.Text = "scanOptionsGroupBox";
            // 
            // inverseCodeCtrl
            // 
            this.inverseCodeCtrl.AutoSize = true;
            this.inverseCodeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inverseCodeCtrl.BindHelpToControl = true;
            this.inverseCodeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inverseCodeCtrl.EditCtrl.FormattingEnabled = true;
            this.inverseCodeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.inverseCodeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.inverseCodeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.inverseCodeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.inverseCodeCtrl.EditCtrl.TabIndex = 4;
            this.inverseCodeCtrl.Location = new System.Drawing.Point(5, 148);
            this.inverseCodeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.inverseCodeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.inverseCodeCtrl.Name = "inverseCodeCtrl";
            this.inverseCodeCtrl.ParamCtrlEnabled = true;
            this.inverseCodeCtrl.ParamStatusLeft = 242;
            this.inverseCodeCtrl.Size = new System.Drawing.Size(483, 26);
            this.inverseCodeCtrl.TabIndex = 8;
            // 
            // completeModeCtrl
            // 
            this.completeModeCtrl.AutoSize = true;
            this.completeModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.completeModeCtrl.BindHelpToControl = true;
            this.completeModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.completeModeCtrl.EditCtrl.FormattingEnabled = true;
            this.completeModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.completeModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.completeModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.completeModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.completeModeCtrl.EditCtrl.TabIndex = 4;
            this.completeModeCtrl.Location = new System.Drawing.Point(5, 180);
            this.completeModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.completeModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.completeModeCtrl.Name = "completeModeCtrl";
            this.completeModeCtrl.ParamCtrlEnabled = true;
            this.completeModeCtrl.ParamStatusLeft = 242;
            this.completeModeCtrl.Size = new System.Drawing.Size(483, 26);
            this.completeModeCtrl.TabIndex = 8;
            // 
            // GeneralSettingsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 360);
            this.Controls.Add(this.generalSettingsGroupBox);
            this.Controls.Add(this.scanOptionsGroupBox);
            this.Name = "GeneralSettingsCtrl";
            this.Size = new System.Drawing.Size(700, 504);
            this.generalSettingsGroupBox.ResumeLayout(false);
            this.generalSettingsGroupBox.PerformLayout();
            this.scanOptionsGroupBox.ResumeLayout(false);
            this.scanOptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox generalSettingsGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl powerUpBeeperEnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl powerSaveTimeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl ledSleepTimeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl soundDurationCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl transmissionSignalCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl beeperToneCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl beeperVolumeCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl beepOnBelEnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl scanOperationCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl sameCodeDelayCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl fastModeCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox scanOptionsGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl inverseCodeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl completeModeCtrl;
    }
}
