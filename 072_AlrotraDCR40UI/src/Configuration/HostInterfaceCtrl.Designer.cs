using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    partial class HostInterfaceCtrl
    {
        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.serialSettingsGroupBox = new LeGroupBox();
            this.stopBitsCtrl = new SelectParamCtrl();
            this.flowControlCtrl = new SelectParamCtrl();
            this.parityCtrl = new SelectParamCtrl();
            this.dataBitsCtrl = new SelectParamCtrl();
            this.baudRateCtrl = new SelectParamCtrl();
            this.packetProtocolGroupBox = new LeGroupBox();
            this.packetReceiveTimeoutCtrl = new NumericParamCtrl();
            this.protocolModeCtrl = new SelectParamCtrl();
            this.serialSettingsGroupBox.SuspendLayout();
            this.packetProtocolGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.packetReceiveTimeoutCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // serialSettingsGroupBox
            // 
            this.serialSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialSettingsGroupBox.Controls.Add(this.stopBitsCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.flowControlCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.parityCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.dataBitsCtrl);
            this.serialSettingsGroupBox.Controls.Add(this.baudRateCtrl);
            this.serialSettingsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.serialSettingsGroupBox.Name = "serialSettingsGroupBox";
            this.serialSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.serialSettingsGroupBox.Size = new System.Drawing.Size(680, 182);
            this.serialSettingsGroupBox.TabIndex = 5;
            this.serialSettingsGroupBox.Text = "Serial Interface Settings";
            // 
            // stopBitsCtrl
            // 
            this.stopBitsCtrl.AutoSize = true;
            this.stopBitsCtrl.BackColor = System.Drawing.Color.Transparent;
            this.stopBitsCtrl.BindHelpToControl = true;
            this.stopBitsCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitsCtrl.EditCtrl.FormattingEnabled = true;
            this.stopBitsCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.stopBitsCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopBitsCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.stopBitsCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.stopBitsCtrl.EditCtrl.TabIndex = 4;
            this.stopBitsCtrl.Location = new System.Drawing.Point(8, 118);
            this.stopBitsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopBitsCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.stopBitsCtrl.Name = "stopBitsCtrl";
            this.stopBitsCtrl.ParamCtrlEnabled = true;
            this.stopBitsCtrl.ParamStatusLeft = 190;
            this.stopBitsCtrl.Size = new System.Drawing.Size(441, 24);
            this.stopBitsCtrl.TabIndex = 2;
            // 
            // flowControlCtrl
            // 
            this.flowControlCtrl.AutoSize = true;
            this.flowControlCtrl.BackColor = System.Drawing.Color.Transparent;
            this.flowControlCtrl.BindHelpToControl = true;
            this.flowControlCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowControlCtrl.EditCtrl.FormattingEnabled = true;
            this.flowControlCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.flowControlCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.flowControlCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.flowControlCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.flowControlCtrl.EditCtrl.TabIndex = 4;
            this.flowControlCtrl.Location = new System.Drawing.Point(8, 150);
            this.flowControlCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.flowControlCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.flowControlCtrl.Name = "flowControlCtrl";
            this.flowControlCtrl.ParamCtrlEnabled = true;
            this.flowControlCtrl.ParamStatusLeft = 190;
            this.flowControlCtrl.Size = new System.Drawing.Size(441, 24);
            this.flowControlCtrl.TabIndex = 2;
            // 
            // parityCtrl
            // 
            this.parityCtrl.AutoSize = true;
            this.parityCtrl.BackColor = System.Drawing.Color.Transparent;
            this.parityCtrl.BindHelpToControl = true;
            this.parityCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityCtrl.EditCtrl.FormattingEnabled = true;
            this.parityCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.parityCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.parityCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.parityCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.parityCtrl.EditCtrl.TabIndex = 4;
            this.parityCtrl.Location = new System.Drawing.Point(8, 86);
            this.parityCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.parityCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.parityCtrl.Name = "parityCtrl";
            this.parityCtrl.ParamCtrlEnabled = true;
            this.parityCtrl.ParamStatusLeft = 190;
            this.parityCtrl.Size = new System.Drawing.Size(441, 24);
            this.parityCtrl.TabIndex = 2;
            // 
            // dataBitsCtrl
            // 
            this.dataBitsCtrl.AutoSize = true;
            this.dataBitsCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dataBitsCtrl.BindHelpToControl = true;
            this.dataBitsCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataBitsCtrl.EditCtrl.FormattingEnabled = true;
            this.dataBitsCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.dataBitsCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataBitsCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataBitsCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.dataBitsCtrl.EditCtrl.TabIndex = 4;
            this.dataBitsCtrl.Location = new System.Drawing.Point(8, 54);
            this.dataBitsCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataBitsCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dataBitsCtrl.Name = "dataBitsCtrl";
            this.dataBitsCtrl.ParamCtrlEnabled = true;
            this.dataBitsCtrl.ParamStatusLeft = 190;
            this.dataBitsCtrl.Size = new System.Drawing.Size(441, 24);
            this.dataBitsCtrl.TabIndex = 2;
            // 
            // baudRateCtrl
            // 
            this.baudRateCtrl.AutoSize = true;
            this.baudRateCtrl.BackColor = System.Drawing.Color.Transparent;
            this.baudRateCtrl.BindHelpToControl = true;
            this.baudRateCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateCtrl.EditCtrl.FormattingEnabled = true;
            this.baudRateCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.baudRateCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.baudRateCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.baudRateCtrl.EditCtrl.TabIndex = 4;
            this.baudRateCtrl.Location = new System.Drawing.Point(8, 22);
            this.baudRateCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.baudRateCtrl.Name = "baudRateCtrl";
            this.baudRateCtrl.ParamCtrlEnabled = true;
            this.baudRateCtrl.ParamStatusLeft = 190;
            this.baudRateCtrl.Size = new System.Drawing.Size(441, 24);
            this.baudRateCtrl.TabIndex = 2;
            // 
            // packetProtocolGroupBox
            // 
            this.packetProtocolGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.packetProtocolGroupBox.Controls.Add(this.packetReceiveTimeoutCtrl);
            this.packetProtocolGroupBox.Controls.Add(this.protocolModeCtrl);
            this.packetProtocolGroupBox.Location = new System.Drawing.Point(10, 201);
            this.packetProtocolGroupBox.Name = "packetProtocolGroupBox";
            this.packetProtocolGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.packetProtocolGroupBox.Size = new System.Drawing.Size(680, 87);
            this.packetProtocolGroupBox.TabIndex = 6;
            this.packetProtocolGroupBox.Text = "Protocol Settings";
            // 
            // packetReceiveTimeoutCtrl
            // 
            this.packetReceiveTimeoutCtrl.AutoSize = true;
            this.packetReceiveTimeoutCtrl.BackColor = System.Drawing.Color.Transparent;
            this.packetReceiveTimeoutCtrl.BindHelpToControl = true;
            this.packetReceiveTimeoutCtrl.EditCtrl.AutoSize = true;
            this.packetReceiveTimeoutCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.packetReceiveTimeoutCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.packetReceiveTimeoutCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.packetReceiveTimeoutCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.packetReceiveTimeoutCtrl.EditCtrl.TabIndex = 4;
            this.packetReceiveTimeoutCtrl.Location = new System.Drawing.Point(8, 22);
            this.packetReceiveTimeoutCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.packetReceiveTimeoutCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.packetReceiveTimeoutCtrl.Name = "packetReceiveTimeoutCtrl";
            this.packetReceiveTimeoutCtrl.ParamCtrlEnabled = true;
            this.packetReceiveTimeoutCtrl.ParamStatusLeft = 190;
            this.packetReceiveTimeoutCtrl.Size = new System.Drawing.Size(559, 24);
            this.packetReceiveTimeoutCtrl.TabIndex = 3;
            // 
            // protocolModeCtrl
            // 
            this.protocolModeCtrl.AutoSize = true;
            this.protocolModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.protocolModeCtrl.BindHelpToControl = true;
            this.protocolModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolModeCtrl.EditCtrl.FormattingEnabled = true;
            this.protocolModeCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.protocolModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.protocolModeCtrl.EditCtrl.Size = new System.Drawing.Size(160, 21);
            this.protocolModeCtrl.EditCtrl.TabIndex = 4;
            this.protocolModeCtrl.Location = new System.Drawing.Point(8, 54);
            this.protocolModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.protocolModeCtrl.Name = "protocolModeCtrl";
            this.protocolModeCtrl.ParamCtrlEnabled = true;
            this.protocolModeCtrl.ParamStatusLeft = 190;
            this.protocolModeCtrl.Size = new System.Drawing.Size(441, 24);
            this.protocolModeCtrl.TabIndex = 2;
            // 
            // HostInterfaceCtrl
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.packetProtocolGroupBox);
            this.Controls.Add(this.serialSettingsGroupBox);
            this.Name = "HostInterfaceCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.serialSettingsGroupBox.ResumeLayout(false);
            this.serialSettingsGroupBox.PerformLayout();
            this.packetProtocolGroupBox.ResumeLayout(false);
            this.packetProtocolGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.packetReceiveTimeoutCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion //Component Designer generated code

        private LeGroupBox serialSettingsGroupBox;
        private SelectParamCtrl baudRateCtrl;
        private SelectParamCtrl stopBitsCtrl;
        private SelectParamCtrl parityCtrl;
        private SelectParamCtrl dataBitsCtrl;
        private SelectParamCtrl flowControlCtrl;
        private LeGroupBox packetProtocolGroupBox;
        private NumericParamCtrl packetReceiveTimeoutCtrl;
        private SelectParamCtrl protocolModeCtrl;
    }
}
