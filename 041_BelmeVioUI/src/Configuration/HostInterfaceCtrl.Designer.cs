namespace BelmeVioUI.Configuration
{
    partial class HostInterfaceCtrl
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
            this.HostInterfaceSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.baudRateCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.protocolCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.handshakeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.dataModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.acknowledgeCharacterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.delayTimeAfterNakCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.timeoutAckCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.nakCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.ackCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.HostInterfaceSettingsGroupBox.SuspendLayout();
            this.acknowledgeCharacterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTimeAfterNakCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutAckCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // HostInterfaceSettingsGroupBox
            // 
            this.HostInterfaceSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.baudRateCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.protocolCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.handshakeCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.dataModeCtrl);
            this.HostInterfaceSettingsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.HostInterfaceSettingsGroupBox.Name = "HostInterfaceSettingsGroupBox";
            this.HostInterfaceSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.HostInterfaceSettingsGroupBox.Size = new System.Drawing.Size(680, 163);
            this.HostInterfaceSettingsGroupBox.TabIndex = 0;
            this.HostInterfaceSettingsGroupBox.Text = "HostInterfaceSettingsGroupBox";
            // 
            // baudRateCtrl
            // 
            this.baudRateCtrl.AutoSize = true;
            this.baudRateCtrl.BackColor = System.Drawing.Color.Transparent;
            this.baudRateCtrl.BindHelpToControl = true;
            this.baudRateCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateCtrl.EditCtrl.FormattingEnabled = true;
            this.baudRateCtrl.EditCtrl.Location = new System.Drawing.Point(213, 2);
            this.baudRateCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.baudRateCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.baudRateCtrl.EditCtrl.TabIndex = 4;
            this.baudRateCtrl.Location = new System.Drawing.Point(62, 32);
            this.baudRateCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.baudRateCtrl.Name = "baudRateCtrl";
            this.baudRateCtrl.ParamCtrlEnabled = true;
            this.baudRateCtrl.ParamStatusLeft = 182;
            this.baudRateCtrl.Size = new System.Drawing.Size(474, 24);
            this.baudRateCtrl.TabIndex = 1;
            // 
            // protocolCtrl
            // 
            this.protocolCtrl.AutoSize = true;
            this.protocolCtrl.BackColor = System.Drawing.Color.Transparent;
            this.protocolCtrl.BindHelpToControl = true;
            this.protocolCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolCtrl.EditCtrl.FormattingEnabled = true;
            this.protocolCtrl.EditCtrl.Location = new System.Drawing.Point(213, 2);
            this.protocolCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.protocolCtrl.EditCtrl.Size = new System.Drawing.Size(255, 21);
            this.protocolCtrl.EditCtrl.TabIndex = 4;
            this.protocolCtrl.Location = new System.Drawing.Point(62, 122);
            this.protocolCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.protocolCtrl.Name = "protocolCtrl";
            this.protocolCtrl.ParamCtrlEnabled = true;
            this.protocolCtrl.ParamStatusLeft = 182;
            this.protocolCtrl.Size = new System.Drawing.Size(476, 24);
            this.protocolCtrl.TabIndex = 4;
            // 
            // handshakeCtrl
            // 
            this.handshakeCtrl.AutoSize = true;
            this.handshakeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.handshakeCtrl.BindHelpToControl = true;
            this.handshakeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.handshakeCtrl.EditCtrl.FormattingEnabled = true;
            this.handshakeCtrl.EditCtrl.Location = new System.Drawing.Point(213, 2);
            this.handshakeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.handshakeCtrl.EditCtrl.Size = new System.Drawing.Size(255, 21);
            this.handshakeCtrl.EditCtrl.TabIndex = 4;
            this.handshakeCtrl.Location = new System.Drawing.Point(62, 92);
            this.handshakeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.handshakeCtrl.Name = "handshakeCtrl";
            this.handshakeCtrl.ParamCtrlEnabled = true;
            this.handshakeCtrl.ParamStatusLeft = 182;
            this.handshakeCtrl.Size = new System.Drawing.Size(476, 24);
            this.handshakeCtrl.TabIndex = 3;
            // 
            // dataModeCtrl
            // 
            this.dataModeCtrl.AutoSize = true;
            this.dataModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dataModeCtrl.BindHelpToControl = true;
            this.dataModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataModeCtrl.EditCtrl.FormattingEnabled = true;
            this.dataModeCtrl.EditCtrl.Location = new System.Drawing.Point(213, 2);
            this.dataModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataModeCtrl.EditCtrl.Size = new System.Drawing.Size(255, 21);
            this.dataModeCtrl.EditCtrl.TabIndex = 4;
            this.dataModeCtrl.Location = new System.Drawing.Point(62, 62);
            this.dataModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dataModeCtrl.Name = "dataModeCtrl";
            this.dataModeCtrl.ParamCtrlEnabled = true;
            this.dataModeCtrl.ParamStatusLeft = 182;
            this.dataModeCtrl.Size = new System.Drawing.Size(476, 24);
            this.dataModeCtrl.TabIndex = 2;
            // 
            // acknowledgeCharacterGroupBox
            // 
            this.acknowledgeCharacterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.acknowledgeCharacterGroupBox.Controls.Add(this.delayTimeAfterNakCtrl);
            this.acknowledgeCharacterGroupBox.Controls.Add(this.timeoutAckCtrl);
            this.acknowledgeCharacterGroupBox.Controls.Add(this.nakCharacterCtrl);
            this.acknowledgeCharacterGroupBox.Controls.Add(this.ackCharacterCtrl);
            this.acknowledgeCharacterGroupBox.Location = new System.Drawing.Point(10, 179);
            this.acknowledgeCharacterGroupBox.Name = "acknowledgeCharacterGroupBox";
            this.acknowledgeCharacterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.acknowledgeCharacterGroupBox.Size = new System.Drawing.Size(680, 163);
            this.acknowledgeCharacterGroupBox.TabIndex = 1;
            this.acknowledgeCharacterGroupBox.Text = "acknowledgeCharacterGroupBox";
            // 
            // delayTimeAfterNakCtrl
            // 
            this.delayTimeAfterNakCtrl.AutoSize = true;
            this.delayTimeAfterNakCtrl.BackColor = System.Drawing.Color.Transparent;
            this.delayTimeAfterNakCtrl.BindHelpToControl = true;
            this.delayTimeAfterNakCtrl.EditCtrl.AutoSelect = true;
            this.delayTimeAfterNakCtrl.EditCtrl.AutoSize = true;
            this.delayTimeAfterNakCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.delayTimeAfterNakCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayTimeAfterNakCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.delayTimeAfterNakCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.delayTimeAfterNakCtrl.EditCtrl.TabIndex = 4;
            this.delayTimeAfterNakCtrl.Location = new System.Drawing.Point(62, 122);
            this.delayTimeAfterNakCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayTimeAfterNakCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.delayTimeAfterNakCtrl.Name = "delayTimeAfterNakCtrl";
            this.delayTimeAfterNakCtrl.ParamCtrlEnabled = true;
            this.delayTimeAfterNakCtrl.ParamStatusLeft = 242;
            this.delayTimeAfterNakCtrl.Size = new System.Drawing.Size(377, 24);
            this.delayTimeAfterNakCtrl.TabIndex = 4;
            // 
            // timeoutAckCtrl
            // 
            this.timeoutAckCtrl.AutoSize = true;
            this.timeoutAckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.timeoutAckCtrl.BindHelpToControl = true;
            this.timeoutAckCtrl.EditCtrl.AutoSelect = true;
            this.timeoutAckCtrl.EditCtrl.AutoSize = true;
            this.timeoutAckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.timeoutAckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.timeoutAckCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.timeoutAckCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.timeoutAckCtrl.EditCtrl.TabIndex = 4;
            this.timeoutAckCtrl.Location = new System.Drawing.Point(62, 92);
            this.timeoutAckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.timeoutAckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.timeoutAckCtrl.Name = "timeoutAckCtrl";
            this.timeoutAckCtrl.ParamCtrlEnabled = true;
            this.timeoutAckCtrl.ParamStatusLeft = 242;
            this.timeoutAckCtrl.Size = new System.Drawing.Size(377, 24);
            this.timeoutAckCtrl.TabIndex = 3;
            // 
            // nakCharacterCtrl
            // 
            this.nakCharacterCtrl.AutoSize = true;
            this.nakCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nakCharacterCtrl.BindHelpToControl = true;
            this.nakCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nakCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.nakCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.nakCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.nakCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.nakCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.nakCharacterCtrl.EditCtrl.TabIndex = 4;
            this.nakCharacterCtrl.Location = new System.Drawing.Point(62, 62);
            this.nakCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.nakCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.nakCharacterCtrl.Name = "nakCharacterCtrl";
            this.nakCharacterCtrl.ParamCtrlEnabled = true;
            this.nakCharacterCtrl.ParamStatusLeft = 242;
            this.nakCharacterCtrl.Size = new System.Drawing.Size(361, 24);
            this.nakCharacterCtrl.TabIndex = 2;
            // 
            // ackCharacterCtrl
            // 
            this.ackCharacterCtrl.AutoSize = true;
            this.ackCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ackCharacterCtrl.BindHelpToControl = true;
            this.ackCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ackCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.ackCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.ackCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ackCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.ackCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.ackCharacterCtrl.EditCtrl.TabIndex = 4;
            this.ackCharacterCtrl.Location = new System.Drawing.Point(62, 32);
            this.ackCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ackCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ackCharacterCtrl.Name = "ackCharacterCtrl";
            this.ackCharacterCtrl.ParamCtrlEnabled = true;
            this.ackCharacterCtrl.ParamStatusLeft = 242;
            this.ackCharacterCtrl.Size = new System.Drawing.Size(361, 24);
            this.ackCharacterCtrl.TabIndex = 1;
            // 
            // HostInterfaceCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(560, 183);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.acknowledgeCharacterGroupBox);
            this.Controls.Add(this.HostInterfaceSettingsGroupBox);
            this.Name = "HostInterfaceCtrl";
            this.Size = new System.Drawing.Size(700, 402);
            this.HostInterfaceSettingsGroupBox.ResumeLayout(false);
            this.HostInterfaceSettingsGroupBox.PerformLayout();
            this.acknowledgeCharacterGroupBox.ResumeLayout(false);
            this.acknowledgeCharacterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTimeAfterNakCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutAckCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        private Ixmerix.UIControlLibrary.LeGroupBox HostInterfaceSettingsGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl baudRateCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl dataModeCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl protocolCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl handshakeCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox acknowledgeCharacterGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl nakCharacterCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl ackCharacterCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl delayTimeAfterNakCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl timeoutAckCtrl;
    }
}
