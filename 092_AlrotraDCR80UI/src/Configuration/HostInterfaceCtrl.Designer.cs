namespace Alrotra.DCR80UI.Configuration
{
    partial class HostInterfaceCtrl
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
            this.serialSettingsGroupBox = new global::Ixmerix.UIControlLibrary.LeGroupBox();
            this.stopBitsCtrl = new global::Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.flowControlCtrl = new global::Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.parityCtrl = new global::Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.dataBitsCtrl = new global::Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.baudRateCtrl = new global::Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.handshakeGroupBox = new global::Ixmerix.UIControlLibrary.LeGroupBox();
            this.acknowledgementCtrl = new global::Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.ackTimeLimitCtrl = new global::Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.serialSettingsGroupBox.SuspendLayout();
            this.handshakeGroupBox.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ackTimeLimitCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // serialSettingsGroupBox
            // 
            this.serialSettingsGroupBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.serialSettingsGroupBox.Controls.Add(this.stopBitsCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.flowControlCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.parityCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.dataBitsCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.baudRateCtrl);
            this.serialSettingsGroupBox.Location = new global::System.Drawing.Point(10, 10);
            this.serialSettingsGroupBox.Name = "serialSettingsGroupBox";
            this.serialSettingsGroupBox.Padding = new global::System.Windows.Forms.Padding(2);
            this.serialSettingsGroupBox.Size = new global::System.Drawing.Size(680, 182);
            this.serialSettingsGroupBox.TabIndex = 5;
            this.serialSettingsGroupBox.Text = "Serial Interface Settings";
            // 
            // stopBitsCtrl
            // 
            this.stopBitsCtrl.AutoSize = true;
            this.stopBitsCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.stopBitsCtrl.BindHelpToControl = true;
            // 
            // stopBitsCtrl.EditCtrl
            // 
            this.stopBitsCtrl.EditCtrl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitsCtrl.EditCtrl.FormattingEnabled = true;
            this.stopBitsCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.stopBitsCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.stopBitsCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.stopBitsCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 21);
            this.stopBitsCtrl.EditCtrl.TabIndex = 4;
            this.stopBitsCtrl.Location = new global::System.Drawing.Point(8, 118);
            this.stopBitsCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.stopBitsCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.stopBitsCtrl.Name = "stopBitsCtrl";
            this.stopBitsCtrl.ParamCtrlEnabled = true;
            this.stopBitsCtrl.ParamStatusLeft = 190;
            this.stopBitsCtrl.Size = new global::System.Drawing.Size(441, 24);
            this.stopBitsCtrl.TabIndex = 2;
            // 
            // flowControlCtrl
            // 
            this.flowControlCtrl.AutoSize = true;
            this.flowControlCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.flowControlCtrl.BindHelpToControl = true;
            // 
            // flowControlCtrl.EditCtrl
            // 
            this.flowControlCtrl.EditCtrl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowControlCtrl.EditCtrl.FormattingEnabled = true;
            this.flowControlCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.flowControlCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.flowControlCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.flowControlCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 21);
            this.flowControlCtrl.EditCtrl.TabIndex = 4;
            this.flowControlCtrl.Location = new global::System.Drawing.Point(8, 150);
            this.flowControlCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.flowControlCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.flowControlCtrl.Name = "flowControlCtrl";
            this.flowControlCtrl.ParamCtrlEnabled = true;
            this.flowControlCtrl.ParamStatusLeft = 190;
            this.flowControlCtrl.Size = new global::System.Drawing.Size(441, 24);
            this.flowControlCtrl.TabIndex = 2;
            // 
            // parityCtrl
            // 
            this.parityCtrl.AutoSize = true;
            this.parityCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.parityCtrl.BindHelpToControl = true;
            // 
            // parityCtrl.EditCtrl
            // 
            this.parityCtrl.EditCtrl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityCtrl.EditCtrl.FormattingEnabled = true;
            this.parityCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.parityCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.parityCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.parityCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 21);
            this.parityCtrl.EditCtrl.TabIndex = 4;
            this.parityCtrl.Location = new global::System.Drawing.Point(8, 86);
            this.parityCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.parityCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.parityCtrl.Name = "parityCtrl";
            this.parityCtrl.ParamCtrlEnabled = true;
            this.parityCtrl.ParamStatusLeft = 190;
            this.parityCtrl.Size = new global::System.Drawing.Size(441, 24);
            this.parityCtrl.TabIndex = 2;
            // 
            // dataBitsCtrl
            // 
            this.dataBitsCtrl.AutoSize = true;
            this.dataBitsCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.dataBitsCtrl.BindHelpToControl = true;
            // 
            // dataBitsCtrl.EditCtrl
            // 
            this.dataBitsCtrl.EditCtrl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataBitsCtrl.EditCtrl.FormattingEnabled = true;
            this.dataBitsCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.dataBitsCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.dataBitsCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataBitsCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 21);
            this.dataBitsCtrl.EditCtrl.TabIndex = 4;
            this.dataBitsCtrl.Location = new global::System.Drawing.Point(8, 54);
            this.dataBitsCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.dataBitsCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.dataBitsCtrl.Name = "dataBitsCtrl";
            this.dataBitsCtrl.ParamCtrlEnabled = true;
            this.dataBitsCtrl.ParamStatusLeft = 190;
            this.dataBitsCtrl.Size = new global::System.Drawing.Size(441, 24);
            this.dataBitsCtrl.TabIndex = 2;
            // 
            // baudRateCtrl
            // 
            this.baudRateCtrl.AutoSize = true;
            this.baudRateCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.baudRateCtrl.BindHelpToControl = true;
            // 
            // baudRateCtrl.EditCtrl
            // 
            this.baudRateCtrl.EditCtrl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateCtrl.EditCtrl.FormattingEnabled = true;
            this.baudRateCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.baudRateCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.baudRateCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.baudRateCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 21);
            this.baudRateCtrl.EditCtrl.TabIndex = 4;
            this.baudRateCtrl.Location = new global::System.Drawing.Point(8, 22);
            this.baudRateCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.baudRateCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.baudRateCtrl.Name = "baudRateCtrl";
            this.baudRateCtrl.ParamCtrlEnabled = true;
            this.baudRateCtrl.ParamStatusLeft = 190;
            this.baudRateCtrl.Size = new global::System.Drawing.Size(441, 24);
            this.baudRateCtrl.TabIndex = 2;
            // 
            // handshakeGroupBox
            // 
            this.handshakeGroupBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.handshakeGroupBox.Controls.Add(this.acknowledgementCtrl);
            this.handshakeGroupBox.Controls.Add(this.ackTimeLimitCtrl);
            this.handshakeGroupBox.Location = new global::System.Drawing.Point(10, 201);
            this.handshakeGroupBox.Name = "handshakeGroupBox";
            this.handshakeGroupBox.Padding = new global::System.Windows.Forms.Padding(2);
            this.handshakeGroupBox.Size = new global::System.Drawing.Size(680, 87);
            this.handshakeGroupBox.TabIndex = 6;
            this.handshakeGroupBox.Text = "Handshake Settings";
            // 
            // acknowledgementCtrl
            // 
            this.acknowledgementCtrl.AutoSize = true;
            this.acknowledgementCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.acknowledgementCtrl.Location = new global::System.Drawing.Point(198, 22);
            this.acknowledgementCtrl.Name = "acknowledgementCtrl";
            this.acknowledgementCtrl.Size = new global::System.Drawing.Size(240, 24);
            this.acknowledgementCtrl.TabIndex = 4;
            // 
            // ackTimeLimitCtrl
            // 
            this.ackTimeLimitCtrl.AutoSize = true;
            this.ackTimeLimitCtrl.BackColor = global::System.Drawing.Color.Transparent;
            this.ackTimeLimitCtrl.BindHelpToControl = true;
            // 
            // ackTimeLimitCtrl.EditCtrl
            // 
            this.ackTimeLimitCtrl.EditCtrl.AutoSize = true;
            this.ackTimeLimitCtrl.EditCtrl.Location = new global::System.Drawing.Point(221, 2);
            this.ackTimeLimitCtrl.EditCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.ackTimeLimitCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.ackTimeLimitCtrl.EditCtrl.Size = new global::System.Drawing.Size(80, 20);
            this.ackTimeLimitCtrl.EditCtrl.TabIndex = 4;
            this.ackTimeLimitCtrl.Location = new global::System.Drawing.Point(8, 54);
            this.ackTimeLimitCtrl.Margin = new global::System.Windows.Forms.Padding(0);
            this.ackTimeLimitCtrl.MinimumSize = new global::System.Drawing.Size(0, 24);
            this.ackTimeLimitCtrl.Name = "ackTimeLimitCtrl";
            this.ackTimeLimitCtrl.ParamCtrlEnabled = true;
            this.ackTimeLimitCtrl.ParamStatusLeft = 190;
            this.ackTimeLimitCtrl.Size = new global::System.Drawing.Size(559, 24);
            this.ackTimeLimitCtrl.TabIndex = 3;
            // 
            // HostInterfaceCtrl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.handshakeGroupBox);
            this.Controls.Add(this.serialSettingsGroupBox);
            this.Name = "HostInterfaceCtrl";
            this.Size = new global::System.Drawing.Size(700, 472);
            this.serialSettingsGroupBox.ResumeLayout(false);
            this.serialSettingsGroupBox.PerformLayout();
            this.handshakeGroupBox.ResumeLayout(false);
            this.handshakeGroupBox.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ackTimeLimitCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private global::Ixmerix.UIControlLibrary.LeGroupBox serialSettingsGroupBox;
        private global::Ixmerix.UIControlLibrary.SelectParamCtrl baudRateCtrl;
        private global::Ixmerix.UIControlLibrary.SelectParamCtrl stopBitsCtrl;
        private global::Ixmerix.UIControlLibrary.SelectParamCtrl parityCtrl;
        private global::Ixmerix.UIControlLibrary.SelectParamCtrl dataBitsCtrl;
        private global::Ixmerix.UIControlLibrary.SelectParamCtrl flowControlCtrl;
        private global::Ixmerix.UIControlLibrary.LeGroupBox handshakeGroupBox;
        private global::Ixmerix.UIControlLibrary.NumericParamCtrl ackTimeLimitCtrl;
        private global::Ixmerix.UIControlLibrary.CheckParamCtrl acknowledgementCtrl;
    }
}
