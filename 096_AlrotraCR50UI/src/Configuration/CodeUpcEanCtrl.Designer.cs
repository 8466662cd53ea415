namespace Alrotra.CR50UI.Configuration
{
    partial class CodeUpcEanCtrl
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
            this.upcEanParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ean8EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.ean13EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEanEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcAEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcEanAddendumCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.ean13DataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.ean8DataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.upcEDataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.upcADataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.upcEanAddendumFormatCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.transmitEan8CheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.transmitEan13CheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.transmitUpcACheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.transmitUpcELeadingCharCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.forceUpcEtoUpcACtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.transmitUpcALeadingCharCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.forceUpcAtoEan13Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.forceEan8toEan13Ctrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.transmitUpcECheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.upcAOptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcAIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.upcEOptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.upcEIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.ean13OptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ean13IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.ean13TransmitFirstNullCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.forceUpcA_Ean13firstNullCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.ean8OptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ean8IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.upcEanParameterGroupBox.SuspendLayout();
            this.upcAOptionsGroupBox.SuspendLayout();
            this.upcEOptionsGroupBox.SuspendLayout();
            this.ean13OptionsGroupBox.SuspendLayout();
            this.ean8OptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // upcEanParameterGroupBox
            // 
            this.upcEanParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upcEanParameterGroupBox.Controls.Add(this.ean8EnabledCtrl);
            this.upcEanParameterGroupBox.Controls.Add(this.ean13EnabledCtrl);
            this.upcEanParameterGroupBox.Controls.Add(this.upcEanEnabledCtrl);
            this.upcEanParameterGroupBox.Controls.Add(this.upcEEnabledCtrl);
            this.upcEanParameterGroupBox.Controls.Add(this.upcAEnabledCtrl);
            this.upcEanParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.upcEanParameterGroupBox.Name = "upcEanParameterGroupBox";
            this.upcEanParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.upcEanParameterGroupBox.Size = new System.Drawing.Size(680, 120);
            this.upcEanParameterGroupBox.TabIndex = 0;
            this.upcEanParameterGroupBox.Text = "upcEanParameterGroupBox";
            // 
            // ean8EnabledCtrl
            // 
            this.ean8EnabledCtrl.AutoSize = true;
            this.ean8EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean8EnabledCtrl.Location = new System.Drawing.Point(32, 55);
            this.ean8EnabledCtrl.Name = "ean8EnabledCtrl";
            this.ean8EnabledCtrl.Size = new System.Drawing.Size(258, 26);
            this.ean8EnabledCtrl.TabIndex = 4;
            // 
            // ean13EnabledCtrl
            // 
            this.ean13EnabledCtrl.AutoSize = true;
            this.ean13EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13EnabledCtrl.Location = new System.Drawing.Point(32, 87);
            this.ean13EnabledCtrl.Name = "ean13EnabledCtrl";
            this.ean13EnabledCtrl.Size = new System.Drawing.Size(258, 26);
            this.ean13EnabledCtrl.TabIndex = 5;
            // 
            // upcEanEnabledCtrl
            // 
            this.upcEanEnabledCtrl.AutoSize = true;
            this.upcEanEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEanEnabledCtrl.Location = new System.Drawing.Point(5, 23);
            this.upcEanEnabledCtrl.Name = "upcEanEnabledCtrl";
            this.upcEanEnabledCtrl.Size = new System.Drawing.Size(376, 26);
            this.upcEanEnabledCtrl.TabIndex = 1;
            // 
            // upcEEnabledCtrl
            // 
            this.upcEEnabledCtrl.AutoSize = true;
            this.upcEEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEEnabledCtrl.Location = new System.Drawing.Point(298, 87);
            this.upcEEnabledCtrl.Name = "upcEEnabledCtrl";
            this.upcEEnabledCtrl.Size = new System.Drawing.Size(258, 26);
            this.upcEEnabledCtrl.TabIndex = 2;
            // 
            // upcAEnabledCtrl
            // 
            this.upcAEnabledCtrl.AutoSize = true;
            this.upcAEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcAEnabledCtrl.Location = new System.Drawing.Point(298, 55);
            this.upcAEnabledCtrl.Name = "upcAEnabledCtrl";
            this.upcAEnabledCtrl.Size = new System.Drawing.Size(258, 26);
            this.upcAEnabledCtrl.TabIndex = 3;
            // 
            // upcEanAddendumCtrl
            // 
            this.upcEanAddendumCtrl.AutoSize = true;
            this.upcEanAddendumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEanAddendumCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upcEanAddendumCtrl.EditCtrl.FormattingEnabled = true;
            this.upcEanAddendumCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.upcEanAddendumCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEanAddendumCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.upcEanAddendumCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.upcEanAddendumCtrl.EditCtrl.TabIndex = 4;
            this.upcEanAddendumCtrl.Location = new System.Drawing.Point(83, 151);
            this.upcEanAddendumCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEanAddendumCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcEanAddendumCtrl.Name = "upcEanAddendumCtrl";
            this.upcEanAddendumCtrl.ParamCtrlEnabled = true;
            this.upcEanAddendumCtrl.ParamStatusLeft = 215;
            this.upcEanAddendumCtrl.Size = new System.Drawing.Size(364, 26);
            this.upcEanAddendumCtrl.TabIndex = 25;
            // 
            // ean13DataRedundantCheckCtrl
            // 
            this.ean13DataRedundantCheckCtrl.AutoSize = true;
            this.ean13DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13DataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ean13DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.ean13DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.ean13DataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean13DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.ean13DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.ean13DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.ean13DataRedundantCheckCtrl.Location = new System.Drawing.Point(83, 119);
            this.ean13DataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean13DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ean13DataRedundantCheckCtrl.Name = "ean13DataRedundantCheckCtrl";
            this.ean13DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.ean13DataRedundantCheckCtrl.ParamStatusLeft = 215;
            this.ean13DataRedundantCheckCtrl.Size = new System.Drawing.Size(364, 26);
            this.ean13DataRedundantCheckCtrl.TabIndex = 8;
            // 
            // ean8DataRedundantCheckCtrl
            // 
            this.ean8DataRedundantCheckCtrl.AutoSize = true;
            this.ean8DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean8DataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ean8DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.ean8DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.ean8DataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean8DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.ean8DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.ean8DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.ean8DataRedundantCheckCtrl.Location = new System.Drawing.Point(83, 87);
            this.ean8DataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean8DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ean8DataRedundantCheckCtrl.Name = "ean8DataRedundantCheckCtrl";
            this.ean8DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.ean8DataRedundantCheckCtrl.ParamStatusLeft = 215;
            this.ean8DataRedundantCheckCtrl.Size = new System.Drawing.Size(364, 26);
            this.ean8DataRedundantCheckCtrl.TabIndex = 13;
            // 
            // upcEDataRedundantCheckCtrl
            // 
            this.upcEDataRedundantCheckCtrl.AutoSize = true;
            this.upcEDataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEDataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upcEDataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.upcEDataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.upcEDataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEDataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.upcEDataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.upcEDataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.upcEDataRedundantCheckCtrl.Location = new System.Drawing.Point(83, 84);
            this.upcEDataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEDataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcEDataRedundantCheckCtrl.Name = "upcEDataRedundantCheckCtrl";
            this.upcEDataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.upcEDataRedundantCheckCtrl.ParamStatusLeft = 215;
            this.upcEDataRedundantCheckCtrl.Size = new System.Drawing.Size(364, 26);
            this.upcEDataRedundantCheckCtrl.TabIndex = 22;
            // 
            // upcADataRedundantCheckCtrl
            // 
            this.upcADataRedundantCheckCtrl.AutoSize = true;
            this.upcADataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcADataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upcADataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.upcADataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.upcADataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcADataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.upcADataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.upcADataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.upcADataRedundantCheckCtrl.Location = new System.Drawing.Point(83, 87);
            this.upcADataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcADataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcADataRedundantCheckCtrl.Name = "upcADataRedundantCheckCtrl";
            this.upcADataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.upcADataRedundantCheckCtrl.ParamStatusLeft = 215;
            this.upcADataRedundantCheckCtrl.Size = new System.Drawing.Size(364, 26);
            this.upcADataRedundantCheckCtrl.TabIndex = 17;
            // 
            // upcEanAddendumFormatCtrl
            // 
            this.upcEanAddendumFormatCtrl.AutoSize = true;
            this.upcEanAddendumFormatCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEanAddendumFormatCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upcEanAddendumFormatCtrl.EditCtrl.FormattingEnabled = true;
            this.upcEanAddendumFormatCtrl.EditCtrl.Location = new System.Drawing.Point(246, 2);
            this.upcEanAddendumFormatCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEanAddendumFormatCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.upcEanAddendumFormatCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.upcEanAddendumFormatCtrl.EditCtrl.TabIndex = 4;
            this.upcEanAddendumFormatCtrl.Location = new System.Drawing.Point(83, 183);
            this.upcEanAddendumFormatCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEanAddendumFormatCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcEanAddendumFormatCtrl.Name = "upcEanAddendumFormatCtrl";
            this.upcEanAddendumFormatCtrl.ParamCtrlEnabled = true;
            this.upcEanAddendumFormatCtrl.ParamStatusLeft = 215;
            this.upcEanAddendumFormatCtrl.Size = new System.Drawing.Size(364, 26);
            this.upcEanAddendumFormatCtrl.TabIndex = 26;
            // 
            // transmitEan8CheckDigitCtrl
            // 
            this.transmitEan8CheckDigitCtrl.AutoSize = true;
            this.transmitEan8CheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitEan8CheckDigitCtrl.Location = new System.Drawing.Point(34, 23);
            this.transmitEan8CheckDigitCtrl.Name = "transmitEan8CheckDigitCtrl";
            this.transmitEan8CheckDigitCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitEan8CheckDigitCtrl.TabIndex = 11;
            // 
            // transmitEan13CheckDigitCtrl
            // 
            this.transmitEan13CheckDigitCtrl.AutoSize = true;
            this.transmitEan13CheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitEan13CheckDigitCtrl.Location = new System.Drawing.Point(34, 23);
            this.transmitEan13CheckDigitCtrl.Name = "transmitEan13CheckDigitCtrl";
            this.transmitEan13CheckDigitCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitEan13CheckDigitCtrl.TabIndex = 6;
            // 
            // transmitUpcACheckDigitCtrl
            // 
            this.transmitUpcACheckDigitCtrl.AutoSize = true;
            this.transmitUpcACheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitUpcACheckDigitCtrl.Location = new System.Drawing.Point(34, 23);
            this.transmitUpcACheckDigitCtrl.Name = "transmitUpcACheckDigitCtrl";
            this.transmitUpcACheckDigitCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitUpcACheckDigitCtrl.TabIndex = 15;
            // 
            // transmitUpcELeadingCharCtrl
            // 
            this.transmitUpcELeadingCharCtrl.AutoSize = true;
            this.transmitUpcELeadingCharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitUpcELeadingCharCtrl.Location = new System.Drawing.Point(34, 55);
            this.transmitUpcELeadingCharCtrl.Name = "transmitUpcELeadingCharCtrl";
            this.transmitUpcELeadingCharCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitUpcELeadingCharCtrl.TabIndex = 21;
            // 
            // forceUpcEtoUpcACtrl
            // 
            this.forceUpcEtoUpcACtrl.AutoSize = true;
            this.forceUpcEtoUpcACtrl.BackColor = System.Drawing.Color.Transparent;
            this.forceUpcEtoUpcACtrl.Location = new System.Drawing.Point(298, 55);
            this.forceUpcEtoUpcACtrl.Name = "forceUpcEtoUpcACtrl";
            this.forceUpcEtoUpcACtrl.Size = new System.Drawing.Size(258, 26);
            this.forceUpcEtoUpcACtrl.TabIndex = 23;
            // 
            // transmitUpcALeadingCharCtrl
            // 
            this.transmitUpcALeadingCharCtrl.AutoSize = true;
            this.transmitUpcALeadingCharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitUpcALeadingCharCtrl.Location = new System.Drawing.Point(34, 55);
            this.transmitUpcALeadingCharCtrl.Name = "transmitUpcALeadingCharCtrl";
            this.transmitUpcALeadingCharCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitUpcALeadingCharCtrl.TabIndex = 16;
            // 
            // forceUpcAtoEan13Ctrl
            // 
            this.forceUpcAtoEan13Ctrl.AutoSize = true;
            this.forceUpcAtoEan13Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.forceUpcAtoEan13Ctrl.Location = new System.Drawing.Point(298, 55);
            this.forceUpcAtoEan13Ctrl.Name = "forceUpcAtoEan13Ctrl";
            this.forceUpcAtoEan13Ctrl.Size = new System.Drawing.Size(258, 26);
            this.forceUpcAtoEan13Ctrl.TabIndex = 18;
            // 
            // forceEan8toEan13Ctrl
            // 
            this.forceEan8toEan13Ctrl.AutoSize = true;
            this.forceEan8toEan13Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.forceEan8toEan13Ctrl.Location = new System.Drawing.Point(34, 55);
            this.forceEan8toEan13Ctrl.Name = "forceEan8toEan13Ctrl";
            this.forceEan8toEan13Ctrl.Size = new System.Drawing.Size(258, 26);
            this.forceEan8toEan13Ctrl.TabIndex = 12;
            // 
            // transmitUpcECheckDigitCtrl
            // 
            this.transmitUpcECheckDigitCtrl.AutoSize = true;
            this.transmitUpcECheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.transmitUpcECheckDigitCtrl.Location = new System.Drawing.Point(34, 23);
            this.transmitUpcECheckDigitCtrl.Name = "transmitUpcECheckDigitCtrl";
            this.transmitUpcECheckDigitCtrl.Size = new System.Drawing.Size(258, 26);
            this.transmitUpcECheckDigitCtrl.TabIndex = 20;
            // 
            // upcAOptionsGroupBox
            // 
            this.upcAOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upcAOptionsGroupBox.Controls.Add(this.upcAIdentifierCtrl);
            this.upcAOptionsGroupBox.Controls.Add(this.transmitUpcACheckDigitCtrl);
            this.upcAOptionsGroupBox.Controls.Add(this.forceUpcAtoEan13Ctrl);
            this.upcAOptionsGroupBox.Controls.Add(this.upcADataRedundantCheckCtrl);
            this.upcAOptionsGroupBox.Controls.Add(this.transmitUpcALeadingCharCtrl);
            this.upcAOptionsGroupBox.Location = new System.Drawing.Point(10, 480);
            this.upcAOptionsGroupBox.Name = "upcAOptionsGroupBox";
            this.upcAOptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.upcAOptionsGroupBox.Size = new System.Drawing.Size(680, 118);
            this.upcAOptionsGroupBox.TabIndex = 1;
            this.upcAOptionsGroupBox.Text = "upcAOptionsGroupBox";
            // 
            // upcAIdentifierCtrl
            // 
            this.upcAIdentifierCtrl.AutoSize = true;
            this.upcAIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcAIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(151, 2);
            this.upcAIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.upcAIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.upcAIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.upcAIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.upcAIdentifierCtrl.Location = new System.Drawing.Point(347, 23);
            this.upcAIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcAIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.upcAIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcAIdentifierCtrl.Name = "upcAIdentifierCtrl";
            this.upcAIdentifierCtrl.ParamCtrlEnabled = true;
            this.upcAIdentifierCtrl.ParamStatusLeft = 120;
            this.upcAIdentifierCtrl.Size = new System.Drawing.Size(209, 25);
            this.upcAIdentifierCtrl.TabIndex = 19;
            // 
            // upcEOptionsGroupBox
            // 
            this.upcEOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upcEOptionsGroupBox.Controls.Add(this.upcEIdentifierCtrl);
            this.upcEOptionsGroupBox.Controls.Add(this.transmitUpcECheckDigitCtrl);
            this.upcEOptionsGroupBox.Controls.Add(this.upcEDataRedundantCheckCtrl);
            this.upcEOptionsGroupBox.Controls.Add(this.forceUpcEtoUpcACtrl);
            this.upcEOptionsGroupBox.Controls.Add(this.transmitUpcELeadingCharCtrl);
            this.upcEOptionsGroupBox.Location = new System.Drawing.Point(10, 604);
            this.upcEOptionsGroupBox.Name = "upcEOptionsGroupBox";
            this.upcEOptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.upcEOptionsGroupBox.Size = new System.Drawing.Size(680, 118);
            this.upcEOptionsGroupBox.TabIndex = 1;
            this.upcEOptionsGroupBox.Text = "upcEOptionsGroupBox";
            // 
            // upcEIdentifierCtrl
            // 
            this.upcEIdentifierCtrl.AutoSize = true;
            this.upcEIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.upcEIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(151, 2);
            this.upcEIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.upcEIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.upcEIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.upcEIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.upcEIdentifierCtrl.Location = new System.Drawing.Point(347, 23);
            this.upcEIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.upcEIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.upcEIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.upcEIdentifierCtrl.Name = "upcEIdentifierCtrl";
            this.upcEIdentifierCtrl.ParamCtrlEnabled = true;
            this.upcEIdentifierCtrl.ParamStatusLeft = 120;
            this.upcEIdentifierCtrl.Size = new System.Drawing.Size(209, 25);
            this.upcEIdentifierCtrl.TabIndex = 24;
            // 
            // ean13OptionsGroupBox
            // 
            this.ean13OptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ean13OptionsGroupBox.Controls.Add(this.ean13IdentifierCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.upcEanAddendumCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.upcEanAddendumFormatCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.transmitEan13CheckDigitCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.ean13TransmitFirstNullCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.ean13DataRedundantCheckCtrl);
            this.ean13OptionsGroupBox.Controls.Add(this.forceUpcA_Ean13firstNullCtrl);
            this.ean13OptionsGroupBox.Location = new System.Drawing.Point(10, 260);
            this.ean13OptionsGroupBox.Name = "ean13OptionsGroupBox";
            this.ean13OptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ean13OptionsGroupBox.Size = new System.Drawing.Size(680, 214);
            this.ean13OptionsGroupBox.TabIndex = 1;
            this.ean13OptionsGroupBox.Text = "ean13OptionsGroupBox";
            // 
            // ean13IdentifierCtrl
            // 
            this.ean13IdentifierCtrl.AutoSize = true;
            this.ean13IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(151, 2);
            this.ean13IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.ean13IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.ean13IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.ean13IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.ean13IdentifierCtrl.Location = new System.Drawing.Point(347, 23);
            this.ean13IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean13IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.ean13IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ean13IdentifierCtrl.Name = "ean13IdentifierCtrl";
            this.ean13IdentifierCtrl.ParamCtrlEnabled = true;
            this.ean13IdentifierCtrl.ParamStatusLeft = 120;
            this.ean13IdentifierCtrl.Size = new System.Drawing.Size(209, 25);
            this.ean13IdentifierCtrl.TabIndex = 10;
            // 
            // ean13TransmitFirstNullCtrl
            // 
            this.ean13TransmitFirstNullCtrl.AutoSize = true;
            this.ean13TransmitFirstNullCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean13TransmitFirstNullCtrl.Location = new System.Drawing.Point(32, 55);
            this.ean13TransmitFirstNullCtrl.Name = "ean13TransmitFirstNullCtrl";
            this.ean13TransmitFirstNullCtrl.Size = new System.Drawing.Size(258, 26);
            this.ean13TransmitFirstNullCtrl.TabIndex = 7;
            // 
            // forceUpcA_Ean13firstNullCtrl
            // 
            this.forceUpcA_Ean13firstNullCtrl.AutoSize = true;
            this.forceUpcA_Ean13firstNullCtrl.BackColor = System.Drawing.Color.Transparent;
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.FormattingEnabled = true;
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.Location = new System.Drawing.Point(151, 2);
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.Size = new System.Drawing.Size(110, 21);
            this.forceUpcA_Ean13firstNullCtrl.EditCtrl.TabIndex = 4;
            this.forceUpcA_Ean13firstNullCtrl.Location = new System.Drawing.Point(83, 87);
            this.forceUpcA_Ean13firstNullCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.forceUpcA_Ean13firstNullCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.forceUpcA_Ean13firstNullCtrl.Name = "forceUpcA_Ean13firstNullCtrl";
            this.forceUpcA_Ean13firstNullCtrl.ParamCtrlEnabled = true;
            this.forceUpcA_Ean13firstNullCtrl.ParamStatusLeft = 215;
            this.forceUpcA_Ean13firstNullCtrl.Size = new System.Drawing.Size(364, 26);
            this.forceUpcA_Ean13firstNullCtrl.TabIndex = 9;
            // 
            // ean8OptionsGroupBox
            // 
            this.ean8OptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ean8OptionsGroupBox.Controls.Add(this.ean8IdentifierCtrl);
            this.ean8OptionsGroupBox.Controls.Add(this.transmitEan8CheckDigitCtrl);
            this.ean8OptionsGroupBox.Controls.Add(this.ean8DataRedundantCheckCtrl);
            this.ean8OptionsGroupBox.Controls.Add(this.forceEan8toEan13Ctrl);
            this.ean8OptionsGroupBox.Location = new System.Drawing.Point(10, 136);
            this.ean8OptionsGroupBox.Name = "ean8OptionsGroupBox";
            this.ean8OptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ean8OptionsGroupBox.Size = new System.Drawing.Size(680, 118);
            this.ean8OptionsGroupBox.TabIndex = 1;
            this.ean8OptionsGroupBox.Text = "ean8OptionsGroupBox";
            // 
            // ean8IdentifierCtrl
            // 
            this.ean8IdentifierCtrl.AutoSize = true;
            this.ean8IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ean8IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(151, 2);
            this.ean8IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.ean8IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.ean8IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.ean8IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.ean8IdentifierCtrl.Location = new System.Drawing.Point(347, 23);
            this.ean8IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ean8IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.ean8IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ean8IdentifierCtrl.Name = "ean8IdentifierCtrl";
            this.ean8IdentifierCtrl.ParamCtrlEnabled = true;
            this.ean8IdentifierCtrl.ParamStatusLeft = 120;
            this.ean8IdentifierCtrl.Size = new System.Drawing.Size(209, 25);
            this.ean8IdentifierCtrl.TabIndex = 14;
            // 
            // CodeUpcEanCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(580, 632);
            this.Controls.Add(this.upcEOptionsGroupBox);
            this.Controls.Add(this.ean8OptionsGroupBox);
            this.Controls.Add(this.ean13OptionsGroupBox);
            this.Controls.Add(this.upcAOptionsGroupBox);
            this.Controls.Add(this.upcEanParameterGroupBox);
            this.Name = "CodeUpcEanCtrl";
            this.Size = new System.Drawing.Size(700, 833);
            this.upcEanParameterGroupBox.ResumeLayout(false);
            this.upcEanParameterGroupBox.PerformLayout();
            this.upcAOptionsGroupBox.ResumeLayout(false);
            this.upcAOptionsGroupBox.PerformLayout();
            this.upcEOptionsGroupBox.ResumeLayout(false);
            this.upcEOptionsGroupBox.PerformLayout();
            this.ean13OptionsGroupBox.ResumeLayout(false);
            this.ean13OptionsGroupBox.PerformLayout();
            this.ean8OptionsGroupBox.ResumeLayout(false);
            this.ean8OptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Ixmerix.UIControlLibrary.LeGroupBox upcEanParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl upcEanEnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl upcEanAddendumCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl upcADataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl upcAEnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl ean8EnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl ean13EnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl upcEEnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl upcEDataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl ean13DataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl ean8DataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl upcEanAddendumFormatCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitUpcACheckDigitCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitEan8CheckDigitCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitEan13CheckDigitCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitUpcECheckDigitCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitUpcELeadingCharCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl transmitUpcALeadingCharCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl forceUpcEtoUpcACtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl forceUpcAtoEan13Ctrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl forceEan8toEan13Ctrl;
        private Ixmerix.UIControlLibrary.LeGroupBox upcAOptionsGroupBox;
        private Ixmerix.UIControlLibrary.LeGroupBox upcEOptionsGroupBox;
        private Ixmerix.UIControlLibrary.LeGroupBox ean13OptionsGroupBox;
        private Ixmerix.UIControlLibrary.LeGroupBox ean8OptionsGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl ean13TransmitFirstNullCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl forceUpcA_Ean13firstNullCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl upcAIdentifierCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl upcEIdentifierCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl ean13IdentifierCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl ean8IdentifierCtrl;
    }
}
