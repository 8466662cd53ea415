using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Alrotra.CR50UI.Configuration
{
    using System.Drawing;

    partial class ComRS232Ctrl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Dispose: this is used to dispose of the controller and its subcomponents.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This creates the controls and sets their initial state, including position, size,
        /// visibility, and anchoring.
        /// </summary>
        private void InitializeComponent()
        {
            this.rs232ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.baudRateParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.stopBitsParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.parityParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.dataBitsParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.handshakingParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.messageTerminatorParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.timingFramingGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.interCharacterDelayCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.interMessageDelayCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.handshakingGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ackNakResponseTimeParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.transmitLengthFirstNullCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeIdEnabledCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.addPostfixCharCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.addPrefixCharCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.transmitCodeLengthAsPostfixCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.outputFormatGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.noReadStringCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.noReadStringEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.rs232ParameterGroupBox.SuspendLayout();
            this.timingFramingGroupBox.SuspendLayout();
            this.handshakingGroupBox.SuspendLayout();
            this.outputFormatGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rs232ParameterGroupBox
            // 
            this.rs232ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rs232ParameterGroupBox.Controls.Add(this.baudRateParamCtrl);
            this.rs232ParameterGroupBox.Controls.Add(this.stopBitsParamCtrl);
            this.rs232ParameterGroupBox.Controls.Add(this.parityParamCtrl);
            this.rs232ParameterGroupBox.Controls.Add(this.dataBitsParamCtrl);
            this.rs232ParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.rs232ParameterGroupBox.Name = "rs232ParameterGroupBox";
            this.rs232ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.rs232ParameterGroupBox.Size = new System.Drawing.Size(680, 156);
            this.rs232ParameterGroupBox.TabIndex = 0;
            this.rs232ParameterGroupBox.Text = "rs232ParameterGroupBox";
            // 
            // baudRateParamCtrl
            // 
            this.baudRateParamCtrl.AutoSize = true;
            this.baudRateParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.baudRateParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.baudRateParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateParamCtrl.EditCtrl.FormattingEnabled = true;
            this.baudRateParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.baudRateParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.baudRateParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.baudRateParamCtrl.EditCtrl.TabIndex = 4;
            this.baudRateParamCtrl.Location = new System.Drawing.Point(8, 28);
            this.baudRateParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.baudRateParamCtrl.Name = "baudRateParamCtrl";
            this.baudRateParamCtrl.ParamCtrlEnabled = true;
            this.baudRateParamCtrl.ParamStatusLeft = 242;
            this.baudRateParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.baudRateParamCtrl.TabIndex = 1;
            // 
            // stopBitsParamCtrl
            // 
            this.stopBitsParamCtrl.AutoSize = true;
            this.stopBitsParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.stopBitsParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.stopBitsParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitsParamCtrl.EditCtrl.FormattingEnabled = true;
            this.stopBitsParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.stopBitsParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopBitsParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.stopBitsParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.stopBitsParamCtrl.EditCtrl.TabIndex = 4;
            this.stopBitsParamCtrl.Location = new System.Drawing.Point(8, 124);
            this.stopBitsParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopBitsParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.stopBitsParamCtrl.Name = "stopBitsParamCtrl";
            this.stopBitsParamCtrl.ParamCtrlEnabled = true;
            this.stopBitsParamCtrl.ParamStatusLeft = 242;
            this.stopBitsParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.stopBitsParamCtrl.TabIndex = 4;
            // 
            // parityParamCtrl
            // 
            this.parityParamCtrl.AutoSize = true;
            this.parityParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.parityParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.parityParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityParamCtrl.EditCtrl.FormattingEnabled = true;
            this.parityParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.parityParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.parityParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.parityParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.parityParamCtrl.EditCtrl.TabIndex = 4;
            this.parityParamCtrl.Location = new System.Drawing.Point(8, 92);
            this.parityParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.parityParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.parityParamCtrl.Name = "parityParamCtrl";
            this.parityParamCtrl.ParamCtrlEnabled = true;
            this.parityParamCtrl.ParamStatusLeft = 242;
            this.parityParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.parityParamCtrl.TabIndex = 3;
            // 
            // dataBitsParamCtrl
            // 
            this.dataBitsParamCtrl.AutoSize = true;
            this.dataBitsParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dataBitsParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.dataBitsParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataBitsParamCtrl.EditCtrl.FormattingEnabled = true;
            this.dataBitsParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.dataBitsParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataBitsParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataBitsParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.dataBitsParamCtrl.EditCtrl.TabIndex = 4;
            this.dataBitsParamCtrl.Location = new System.Drawing.Point(8, 60);
            this.dataBitsParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataBitsParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dataBitsParamCtrl.Name = "dataBitsParamCtrl";
            this.dataBitsParamCtrl.ParamCtrlEnabled = true;
            this.dataBitsParamCtrl.ParamStatusLeft = 242;
            this.dataBitsParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.dataBitsParamCtrl.TabIndex = 2;
            // 
            // handshakingParamCtrl
            // 
            this.handshakingParamCtrl.AutoSize = true;
            this.handshakingParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.handshakingParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.handshakingParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.handshakingParamCtrl.EditCtrl.FormattingEnabled = true;
            this.handshakingParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.handshakingParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakingParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.handshakingParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.handshakingParamCtrl.EditCtrl.TabIndex = 4;
            this.handshakingParamCtrl.Location = new System.Drawing.Point(8, 28);
            this.handshakingParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakingParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.handshakingParamCtrl.Name = "handshakingParamCtrl";
            this.handshakingParamCtrl.ParamCtrlEnabled = true;
            this.handshakingParamCtrl.ParamStatusLeft = 242;
            this.handshakingParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.handshakingParamCtrl.TabIndex = 5;
            // 
            // messageTerminatorParamCtrl
            // 
            this.messageTerminatorParamCtrl.AutoSize = true;
            this.messageTerminatorParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.messageTerminatorParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.messageTerminatorParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.messageTerminatorParamCtrl.EditCtrl.FormattingEnabled = true;
            this.messageTerminatorParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.messageTerminatorParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.messageTerminatorParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.messageTerminatorParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.messageTerminatorParamCtrl.EditCtrl.TabIndex = 4;
            this.messageTerminatorParamCtrl.Location = new System.Drawing.Point(8, 28);
            this.messageTerminatorParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.messageTerminatorParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.messageTerminatorParamCtrl.Name = "messageTerminatorParamCtrl";
            this.messageTerminatorParamCtrl.ParamCtrlEnabled = true;
            this.messageTerminatorParamCtrl.ParamStatusLeft = 242;
            this.messageTerminatorParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.messageTerminatorParamCtrl.TabIndex = 7;
            // 
            // timingFramingGroupBox
            // 
            this.timingFramingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timingFramingGroupBox.Controls.Add(this.interCharacterDelayCtrl);
            this.timingFramingGroupBox.Controls.Add(this.interMessageDelayCtrl);
            this.timingFramingGroupBox.Controls.Add(this.messageTerminatorParamCtrl);
            this.timingFramingGroupBox.Location = new System.Drawing.Point(10, 270);
            this.timingFramingGroupBox.Name = "timingFramingGroupBox";
            this.timingFramingGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.timingFramingGroupBox.Size = new System.Drawing.Size(680, 125);
            this.timingFramingGroupBox.TabIndex = 1;
            this.timingFramingGroupBox.Text = "timingFramingGroupBox";
            // 
            // interCharacterDelayCtrl
            // 
            this.interCharacterDelayCtrl.AutoSize = true;
            this.interCharacterDelayCtrl.BackColor = System.Drawing.Color.Transparent;
            this.interCharacterDelayCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.interCharacterDelayCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.interCharacterDelayCtrl.EditCtrl.FormattingEnabled = true;
            this.interCharacterDelayCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.interCharacterDelayCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.interCharacterDelayCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.interCharacterDelayCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.interCharacterDelayCtrl.EditCtrl.TabIndex = 4;
            this.interCharacterDelayCtrl.Location = new System.Drawing.Point(8, 92);
            this.interCharacterDelayCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.interCharacterDelayCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.interCharacterDelayCtrl.Name = "interCharacterDelayCtrl";
            this.interCharacterDelayCtrl.ParamCtrlEnabled = true;
            this.interCharacterDelayCtrl.ParamStatusLeft = 242;
            this.interCharacterDelayCtrl.Size = new System.Drawing.Size(483, 26);
            this.interCharacterDelayCtrl.TabIndex = 9;
            // 
            // interMessageDelayCtrl
            // 
            this.interMessageDelayCtrl.AutoSize = true;
            this.interMessageDelayCtrl.BackColor = System.Drawing.Color.Transparent;
            this.interMessageDelayCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.interMessageDelayCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.interMessageDelayCtrl.EditCtrl.FormattingEnabled = true;
            this.interMessageDelayCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.interMessageDelayCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.interMessageDelayCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.interMessageDelayCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.interMessageDelayCtrl.EditCtrl.TabIndex = 4;
            this.interMessageDelayCtrl.Location = new System.Drawing.Point(8, 60);
            this.interMessageDelayCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.interMessageDelayCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.interMessageDelayCtrl.Name = "interMessageDelayCtrl";
            this.interMessageDelayCtrl.ParamCtrlEnabled = true;
            this.interMessageDelayCtrl.ParamStatusLeft = 242;
            this.interMessageDelayCtrl.Size = new System.Drawing.Size(483, 26);
            this.interMessageDelayCtrl.TabIndex = 8;
            // 
            // handshakingGroupBox
            // 
            this.handshakingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.handshakingGroupBox.Controls.Add(this.handshakingParamCtrl);
            this.handshakingGroupBox.Controls.Add(this.ackNakResponseTimeParamCtrl);
            this.handshakingGroupBox.Location = new System.Drawing.Point(10, 172);
            this.handshakingGroupBox.Name = "handshakingGroupBox";
            this.handshakingGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.handshakingGroupBox.Size = new System.Drawing.Size(680, 92);
            this.handshakingGroupBox.TabIndex = 2;
            this.handshakingGroupBox.Text = "handshakingBox";
            // 
            // ackNakResponseTimeParamCtrl
            // 
            this.ackNakResponseTimeParamCtrl.AutoSize = true;
            this.ackNakResponseTimeParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ackNakResponseTimeParamCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.ackNakResponseTimeParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ackNakResponseTimeParamCtrl.EditCtrl.FormattingEnabled = true;
            this.ackNakResponseTimeParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.ackNakResponseTimeParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ackNakResponseTimeParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.ackNakResponseTimeParamCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.ackNakResponseTimeParamCtrl.EditCtrl.TabIndex = 4;
            this.ackNakResponseTimeParamCtrl.Location = new System.Drawing.Point(8, 60);
            this.ackNakResponseTimeParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ackNakResponseTimeParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ackNakResponseTimeParamCtrl.Name = "ackNakResponseTimeParamCtrl";
            this.ackNakResponseTimeParamCtrl.ParamCtrlEnabled = true;
            this.ackNakResponseTimeParamCtrl.ParamStatusLeft = 242;
            this.ackNakResponseTimeParamCtrl.Size = new System.Drawing.Size(483, 26);
            this.ackNakResponseTimeParamCtrl.TabIndex = 6;
            // 
            // transmitLengthFirstNullCtrl
            // 
            this.transmitLengthFirstNullCtrl.AutoSize = true;
            this.transmitLengthFirstNullCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitLengthFirstNullCtrl.Location = new System.Drawing.Point(244, 55);
            this.transmitLengthFirstNullCtrl.Name = "transmitLengthFirstNullCtrl";
            this.transmitLengthFirstNullCtrl.Size = new System.Drawing.Size(241, 26);
            this.transmitLengthFirstNullCtrl.TabIndex = 8;
            // 
            // codeIdEnabledCtrl
            // 
            this.codeIdEnabledCtrl.AutoSize = true;
            this.codeIdEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeIdEnabledCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.codeIdEnabledCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeIdEnabledCtrl.EditCtrl.FormattingEnabled = true;
            this.codeIdEnabledCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codeIdEnabledCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeIdEnabledCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeIdEnabledCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codeIdEnabledCtrl.EditCtrl.TabIndex = 4;
            this.codeIdEnabledCtrl.Location = new System.Drawing.Point(5, 152);
            this.codeIdEnabledCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeIdEnabledCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeIdEnabledCtrl.Name = "codeIdEnabledCtrl";
            this.codeIdEnabledCtrl.ParamCtrlEnabled = true;
            this.codeIdEnabledCtrl.ParamStatusLeft = 242;
            this.codeIdEnabledCtrl.Size = new System.Drawing.Size(483, 26);
            this.codeIdEnabledCtrl.TabIndex = 6;
            // 
            // addPostfixCharCtrl
            // 
            this.addPostfixCharCtrl.AutoSize = true;
            this.addPostfixCharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.addPostfixCharCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.addPostfixCharCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.addPostfixCharCtrl.EditCtrl.MaxLength = 2;
            this.addPostfixCharCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.addPostfixCharCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.addPostfixCharCtrl.EditCtrl.TabIndex = 4;
            this.addPostfixCharCtrl.Location = new System.Drawing.Point(5, 119);
            this.addPostfixCharCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.addPostfixCharCtrl.MaxByteCnt = ((long)(2147483647));
            this.addPostfixCharCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.addPostfixCharCtrl.Name = "addPostfixCharCtrl";
            this.addPostfixCharCtrl.ParamCtrlEnabled = true;
            this.addPostfixCharCtrl.ParamStatusLeft = 242;
            this.addPostfixCharCtrl.Size = new System.Drawing.Size(483, 26);
            this.addPostfixCharCtrl.TabIndex = 5;
            // 
            // addPrefixCharCtrl
            // 
            this.addPrefixCharCtrl.AutoSize = true;
            this.addPrefixCharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.addPrefixCharCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.addPrefixCharCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.addPrefixCharCtrl.EditCtrl.MaxLength = 10;
            this.addPrefixCharCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.addPrefixCharCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.addPrefixCharCtrl.EditCtrl.TabIndex = 4;
            this.addPrefixCharCtrl.Location = new System.Drawing.Point(5, 87);
            this.addPrefixCharCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.addPrefixCharCtrl.MaxByteCnt = ((long)(2147483647));
            this.addPrefixCharCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.addPrefixCharCtrl.Name = "addPrefixCharCtrl";
            this.addPrefixCharCtrl.ParamCtrlEnabled = true;
            this.addPrefixCharCtrl.ParamStatusLeft = 242;
            this.addPrefixCharCtrl.Size = new System.Drawing.Size(483, 26);
            this.addPrefixCharCtrl.TabIndex = 4;
            // 
            // transmitCodeLengthAsPostfixCtrl
            // 
            this.transmitCodeLengthAsPostfixCtrl.AutoSize = true;
            this.transmitCodeLengthAsPostfixCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitCodeLengthAsPostfixCtrl.Location = new System.Drawing.Point(244, 23);
            this.transmitCodeLengthAsPostfixCtrl.Name = "transmitCodeLengthAsPostfixCtrl";
            this.transmitCodeLengthAsPostfixCtrl.Size = new System.Drawing.Size(241, 26);
            this.transmitCodeLengthAsPostfixCtrl.TabIndex = 7;
            // 
            // outputFormatGroupBox
            // 
            this.outputFormatGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatGroupBox.Controls.Add(this.transmitLengthFirstNullCtrl);
            this.outputFormatGroupBox.Controls.Add(this.noReadStringEnabledCtrl);
            this.outputFormatGroupBox.Controls.Add(this.codeIdEnabledCtrl);
            this.outputFormatGroupBox.Controls.Add(this.addPostfixCharCtrl);
            this.outputFormatGroupBox.Controls.Add(this.noReadStringCtrl);
            this.outputFormatGroupBox.Controls.Add(this.addPrefixCharCtrl);
            this.outputFormatGroupBox.Controls.Add(this.transmitCodeLengthAsPostfixCtrl);
            this.outputFormatGroupBox.Location = new System.Drawing.Point(10, 401);
            this.outputFormatGroupBox.Name = "outputFormatGroupBox";
            this.outputFormatGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputFormatGroupBox.Size = new System.Drawing.Size(680, 246);
            this.outputFormatGroupBox.TabIndex = 2;
            this.outputFormatGroupBox.Text = "outputFormatGroupBox";
            // 
            // noReadStringCtrl
            // 
            this.noReadStringCtrl.AutoSize = true;
            this.noReadStringCtrl.BackColor = System.Drawing.Color.Transparent;
            this.noReadStringCtrl.BindHelpToControl = true;
            // 
            // EditCtrl
            // 
            this.noReadStringCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.noReadStringCtrl.EditCtrl.MaxLength = 10;
            this.noReadStringCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.noReadStringCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.noReadStringCtrl.EditCtrl.TabIndex = 4;
            this.noReadStringCtrl.Location = new System.Drawing.Point(5, 213);
            this.noReadStringCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.noReadStringCtrl.MaxByteCnt = ((long)(2147483647));
            this.noReadStringCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.noReadStringCtrl.Name = "noReadStringCtrl";
            this.noReadStringCtrl.ParamCtrlEnabled = true;
            this.noReadStringCtrl.ParamStatusLeft = 242;
            this.noReadStringCtrl.Size = new System.Drawing.Size(483, 26);
            this.noReadStringCtrl.TabIndex = 4;
            // 
            // noReadStringEnabledCtrl
            // 
            this.noReadStringEnabledCtrl.AutoSize = true;
            this.noReadStringEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.noReadStringEnabledCtrl.Location = new System.Drawing.Point(244, 181);
            this.noReadStringEnabledCtrl.Name = "noReadStringEnabledCtrl";
            this.noReadStringEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.noReadStringEnabledCtrl.TabIndex = 8;
            // 
            // ComRS232Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 235);
            this.Controls.Add(this.handshakingGroupBox);
            this.Controls.Add(this.outputFormatGroupBox);
            this.Controls.Add(this.timingFramingGroupBox);
            this.Controls.Add(this.rs232ParameterGroupBox);
            this.Name = "ComRS232Ctrl";
            this.Size = new System.Drawing.Size(700, 657);
            this.rs232ParameterGroupBox.ResumeLayout(false);
            this.rs232ParameterGroupBox.PerformLayout();
            this.timingFramingGroupBox.ResumeLayout(false);
            this.timingFramingGroupBox.PerformLayout();
            this.handshakingGroupBox.ResumeLayout(false);
            this.handshakingGroupBox.PerformLayout();
            this.outputFormatGroupBox.ResumeLayout(false);
            this.outputFormatGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private LeGroupBox rs232ParameterGroupBox;
        private SelectParamCtrl baudRateParamCtrl;
        private SelectParamCtrl parityParamCtrl;
        private SelectParamCtrl dataBitsParamCtrl;
        private SelectParamCtrl stopBitsParamCtrl;
        private SelectParamCtrl messageTerminatorParamCtrl;
        private SelectParamCtrl handshakingParamCtrl;
        private LeGroupBox timingFramingGroupBox;
        private SelectParamCtrl interCharacterDelayCtrl;
        private SelectParamCtrl interMessageDelayCtrl;
        private LeGroupBox handshakingGroupBox;
        private SelectParamCtrl ackNakResponseTimeParamCtrl;
        private CheckParamCtrl transmitLengthFirstNullCtrl;
        private SelectParamCtrl codeIdEnabledCtrl;
        private TextParamCtrl addPostfixCharCtrl;
        private TextParamCtrl addPrefixCharCtrl;
        private CheckParamCtrl transmitCodeLengthAsPostfixCtrl;
        private LeGroupBox outputFormatGroupBox;
        private CheckParamCtrl noReadStringEnabledCtrl;
        private TextParamCtrl noReadStringCtrl;
    }
}
