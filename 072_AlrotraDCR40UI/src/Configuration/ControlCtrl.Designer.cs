using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    partial class ControlCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer Generated Code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.roiSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.decodeOutputGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.barcodePrefixPostfixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.barcodeSuffixCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.resultWithAimIdCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.barcodePrefixCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.scanOptionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.maxCandidateDecodesPerReadCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.targetingCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.roiLeftCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiTopCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiWidthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiHeightCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiSettingsGroupBox.SuspendLayout();
            this.decodeOutputGroupBox.SuspendLayout();
            this.scanOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiLeftCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiTopCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiHeightCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // roiSettingsGroupBox
            // 
            this.roiSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roiSettingsGroupBox.Controls.Add(this.roiHeightCtrl);
            this.roiSettingsGroupBox.Controls.Add(this.roiWidthCtrl);
            this.roiSettingsGroupBox.Controls.Add(this.roiTopCtrl);
            this.roiSettingsGroupBox.Controls.Add(this.roiLeftCtrl);
            this.roiSettingsGroupBox.Location = new System.Drawing.Point(10, 266);
            this.roiSettingsGroupBox.Name = "roiSettingsGroupBox";
            this.roiSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.roiSettingsGroupBox.Size = new System.Drawing.Size(663, 155);
            this.roiSettingsGroupBox.TabIndex = 9;
            this.roiSettingsGroupBox.Text = "ROI Settings";
            // 
            // decodeOutputGroupBox
            // 
            this.decodeOutputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decodeOutputGroupBox.Controls.Add(this.barcodePrefixPostfixEnabledCtrl);
            this.decodeOutputGroupBox.Controls.Add(this.barcodeSuffixCtrl);
            this.decodeOutputGroupBox.Controls.Add(this.resultWithAimIdCtrl);
            this.decodeOutputGroupBox.Controls.Add(this.barcodePrefixCtrl);
            this.decodeOutputGroupBox.Location = new System.Drawing.Point(10, 105);
            this.decodeOutputGroupBox.Name = "decodeOutputGroupBox";
            this.decodeOutputGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decodeOutputGroupBox.Size = new System.Drawing.Size(663, 155);
            this.decodeOutputGroupBox.TabIndex = 8;
            this.decodeOutputGroupBox.Text = "Decode Output Options";
            // 
            // barcodePrefixPostfixEnabledCtrl
            // 
            this.barcodePrefixPostfixEnabledCtrl.AutoSize = true;
            this.barcodePrefixPostfixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.barcodePrefixPostfixEnabledCtrl.Location = new System.Drawing.Point(197, 54);
            this.barcodePrefixPostfixEnabledCtrl.Name = "barcodePrefixPostfixEnabledCtrl";
            this.barcodePrefixPostfixEnabledCtrl.Size = new System.Drawing.Size(370, 24);
            this.barcodePrefixPostfixEnabledCtrl.TabIndex = 6;
            // 
            // barcodeSuffixCtrl
            // 
            this.barcodeSuffixCtrl.AutoSize = true;
            this.barcodeSuffixCtrl.BackColor = System.Drawing.Color.Transparent;
            this.barcodeSuffixCtrl.BindHelpToControl = true;
            this.barcodeSuffixCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.barcodeSuffixCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.barcodeSuffixCtrl.EditCtrl.Size = new System.Drawing.Size(330, 20);
            this.barcodeSuffixCtrl.EditCtrl.TabIndex = 4;
            this.barcodeSuffixCtrl.Location = new System.Drawing.Point(8, 118);
            this.barcodeSuffixCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.barcodeSuffixCtrl.MaxByteCnt = 2147483647;
            this.barcodeSuffixCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.barcodeSuffixCtrl.Name = "barcodeSuffixCtrl";
            this.barcodeSuffixCtrl.ParamCtrlEnabled = true;
            this.barcodeSuffixCtrl.ParamStatusLeft = 190;
            this.barcodeSuffixCtrl.Size = new System.Drawing.Size(559, 25);
            this.barcodeSuffixCtrl.TabIndex = 5;
            // 
            // resultWithAimIdCtrl
            // 
            this.resultWithAimIdCtrl.AutoSize = true;
            this.resultWithAimIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.resultWithAimIdCtrl.BindHelpToControl = true;
            this.resultWithAimIdCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resultWithAimIdCtrl.EditCtrl.FormattingEnabled = true;
            this.resultWithAimIdCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.resultWithAimIdCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.resultWithAimIdCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.resultWithAimIdCtrl.EditCtrl.Size = new System.Drawing.Size(220, 21);
            this.resultWithAimIdCtrl.EditCtrl.TabIndex = 4;
            this.resultWithAimIdCtrl.Location = new System.Drawing.Point(8, 22);
            this.resultWithAimIdCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.resultWithAimIdCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.resultWithAimIdCtrl.Name = "resultWithAimIdCtrl";
            this.resultWithAimIdCtrl.ParamCtrlEnabled = true;
            this.resultWithAimIdCtrl.ParamStatusLeft = 190;
            this.resultWithAimIdCtrl.Size = new System.Drawing.Size(449, 24);
            this.resultWithAimIdCtrl.TabIndex = 1;
            // 
            // barcodePrefixCtrl
            // 
            this.barcodePrefixCtrl.AutoSize = true;
            this.barcodePrefixCtrl.BackColor = System.Drawing.Color.Transparent;
            this.barcodePrefixCtrl.BindHelpToControl = true;
            this.barcodePrefixCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.barcodePrefixCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.barcodePrefixCtrl.EditCtrl.Size = new System.Drawing.Size(330, 20);
            this.barcodePrefixCtrl.EditCtrl.TabIndex = 4;
            this.barcodePrefixCtrl.Location = new System.Drawing.Point(8, 86);
            this.barcodePrefixCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.barcodePrefixCtrl.MaxByteCnt = 2147483647;
            this.barcodePrefixCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.barcodePrefixCtrl.Name = "barcodePrefixCtrl";
            this.barcodePrefixCtrl.ParamCtrlEnabled = true;
            this.barcodePrefixCtrl.ParamStatusLeft = 190;
            this.barcodePrefixCtrl.Size = new System.Drawing.Size(559, 25);
            this.barcodePrefixCtrl.TabIndex = 5;
            // 
            // scanOptionsGroupBox
            // 
            this.scanOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scanOptionsGroupBox.Controls.Add(this.maxCandidateDecodesPerReadCtrl);
            this.scanOptionsGroupBox.Controls.Add(this.targetingCtrl);
            this.scanOptionsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.scanOptionsGroupBox.Name = "scanOptionsGroupBox";
            this.scanOptionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.scanOptionsGroupBox.Size = new System.Drawing.Size(663, 89);
            this.scanOptionsGroupBox.TabIndex = 7;
            this.scanOptionsGroupBox.Text = "Scan Options";
            // 
            // maxCandidateDecodesPerReadCtrl
            // 
            this.maxCandidateDecodesPerReadCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxCandidateDecodesPerReadCtrl.BindHelpToControl = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.TabIndex = 4;
            this.maxCandidateDecodesPerReadCtrl.Location = new System.Drawing.Point(8, 22);
            this.maxCandidateDecodesPerReadCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxCandidateDecodesPerReadCtrl.Name = "maxCandidateDecodesPerReadCtrl";
            this.maxCandidateDecodesPerReadCtrl.ParamCtrlEnabled = true;
            this.maxCandidateDecodesPerReadCtrl.ParamStatusLeft = 190;
            this.maxCandidateDecodesPerReadCtrl.Size = new System.Drawing.Size(340, 24);
            this.maxCandidateDecodesPerReadCtrl.TabIndex = 4;
            // 
            // targetingCtrl
            // 
            this.targetingCtrl.AutoSize = true;
            this.targetingCtrl.BackColor = System.Drawing.Color.Transparent;
            this.targetingCtrl.BindHelpToControl = true;
            this.targetingCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.targetingCtrl.EditCtrl.FormattingEnabled = true;
            this.targetingCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.targetingCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.targetingCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.targetingCtrl.EditCtrl.Size = new System.Drawing.Size(220, 21);
            this.targetingCtrl.EditCtrl.TabIndex = 4;
            this.targetingCtrl.Location = new System.Drawing.Point(8, 54);
            this.targetingCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.targetingCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.targetingCtrl.Name = "targetingCtrl";
            this.targetingCtrl.ParamCtrlEnabled = true;
            this.targetingCtrl.ParamStatusLeft = 190;
            this.targetingCtrl.Size = new System.Drawing.Size(449, 24);
            this.targetingCtrl.TabIndex = 2;
            // 
            // roiLeftCtrl
            // 
            this.roiLeftCtrl.AutoSize = true;
            this.roiLeftCtrl.BackColor = System.Drawing.Color.Transparent;
            this.roiLeftCtrl.BindHelpToControl = true;
            this.roiLeftCtrl.EditCtrl.AutoSize = true;
            this.roiLeftCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.roiLeftCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiLeftCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.roiLeftCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.roiLeftCtrl.EditCtrl.TabIndex = 4;
            this.roiLeftCtrl.Location = new System.Drawing.Point(8, 22);
            this.roiLeftCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiLeftCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.roiLeftCtrl.Name = "roiLeftCtrl";
            this.roiLeftCtrl.ParamCtrlEnabled = true;
            this.roiLeftCtrl.ParamStatusLeft = 190;
            this.roiLeftCtrl.Size = new System.Drawing.Size(340, 24);
            this.roiLeftCtrl.TabIndex = 4;
            // 
            // roiTopCtrl
            // 
            this.roiTopCtrl.AutoSize = true;
            this.roiTopCtrl.BackColor = System.Drawing.Color.Transparent;
            this.roiTopCtrl.BindHelpToControl = true;
            this.roiTopCtrl.EditCtrl.AutoSize = true;
            this.roiTopCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.roiTopCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiTopCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.roiTopCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.roiTopCtrl.EditCtrl.TabIndex = 4;
            this.roiTopCtrl.Location = new System.Drawing.Point(8, 54);
            this.roiTopCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiTopCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.roiTopCtrl.Name = "roiTopCtrl";
            this.roiTopCtrl.ParamCtrlEnabled = true;
            this.roiTopCtrl.ParamStatusLeft = 190;
            this.roiTopCtrl.Size = new System.Drawing.Size(340, 24);
            this.roiTopCtrl.TabIndex = 4;
            // 
            // roiWidthCtrl
            // 
            this.roiWidthCtrl.AutoSize = true;
            this.roiWidthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.roiWidthCtrl.BindHelpToControl = true;
            this.roiWidthCtrl.EditCtrl.AutoSize = true;
            this.roiWidthCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.roiWidthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiWidthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.roiWidthCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.roiWidthCtrl.EditCtrl.TabIndex = 4;
            this.roiWidthCtrl.Location = new System.Drawing.Point(8, 86);
            this.roiWidthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiWidthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.roiWidthCtrl.Name = "roiWidthCtrl";
            this.roiWidthCtrl.ParamCtrlEnabled = true;
            this.roiWidthCtrl.ParamStatusLeft = 190;
            this.roiWidthCtrl.Size = new System.Drawing.Size(340, 24);
            this.roiWidthCtrl.TabIndex = 4;
            // 
            // roiHeightCtrl
            // 
            this.roiHeightCtrl.AutoSize = true;
            this.roiHeightCtrl.BackColor = System.Drawing.Color.Transparent;
            this.roiHeightCtrl.BindHelpToControl = true;
            this.roiHeightCtrl.EditCtrl.AutoSize = true;
            this.roiHeightCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.roiHeightCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiHeightCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.roiHeightCtrl.EditCtrl.Size = new System.Drawing.Size(80, 20);
            this.roiHeightCtrl.EditCtrl.TabIndex = 4;
            this.roiHeightCtrl.Location = new System.Drawing.Point(8, 118);
            this.roiHeightCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.roiHeightCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.roiHeightCtrl.Name = "roiHeightCtrl";
            this.roiHeightCtrl.ParamCtrlEnabled = true;
            this.roiHeightCtrl.ParamStatusLeft = 190;
            this.roiHeightCtrl.Size = new System.Drawing.Size(340, 24);
            this.roiHeightCtrl.TabIndex = 4;
            // 
            // ControlCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(470, 300);
            this.Controls.Add(this.roiSettingsGroupBox);
            this.Controls.Add(this.decodeOutputGroupBox);
            this.Controls.Add(this.scanOptionsGroupBox);
            this.Name = "ControlCtrl";
            this.Size = new System.Drawing.Size(683, 519);
            this.roiSettingsGroupBox.ResumeLayout(false);
            this.roiSettingsGroupBox.PerformLayout();
            this.decodeOutputGroupBox.ResumeLayout(false);
            this.decodeOutputGroupBox.PerformLayout();
            this.scanOptionsGroupBox.ResumeLayout(false);
            this.scanOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiLeftCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiTopCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roiHeightCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LeGroupBox scanOptionsGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxCandidateDecodesPerReadCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl targetingCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl resultWithAimIdCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl barcodeSuffixCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl barcodePrefixCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl barcodePrefixPostfixEnabledCtrl;
        private LeGroupBox decodeOutputGroupBox;
        private LeGroupBox roiSettingsGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl roiHeightCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl roiWidthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl roiTopCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl roiLeftCtrl;
    }
}
