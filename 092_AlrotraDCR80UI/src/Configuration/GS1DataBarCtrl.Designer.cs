namespace Alrotra.DCR80UI.Configuration
{
    partial class GS1DataBarCtrl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeGs1DataBarGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeGS1OmniEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1LimitedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1ExpandedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGs1DataBarExtraSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.gs1DataBarRemoveBracketsCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGs1DataBarStackedGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeGS1OmniStackedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1ExpandedStackedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGs1DataBarGroupBox.SuspendLayout();
            this.codeGs1DataBarExtraSettingsGroupBox.SuspendLayout();
            this.codeGs1DataBarStackedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeGs1DataBarGroupBox
            // 
            this.codeGs1DataBarGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1OmniEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1LimitedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Controls.Add(this.codeGS1ExpandedEnabledCtrl);
            this.codeGs1DataBarGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.codeGs1DataBarGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeGs1DataBarGroupBox.Name = "codeGs1DataBarGroupBox";
            this.codeGs1DataBarGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeGs1DataBarGroupBox.Size = new System.Drawing.Size(680, 123);
            this.codeGs1DataBarGroupBox.TabIndex = 5;
            this.codeGs1DataBarGroupBox.Text = "GS1 DataBar Symbology Settings";
            // 
            // codeGS1OmniEnabledCtrl
            // 
            this.codeGS1OmniEnabledCtrl.AutoSize = true;
            this.codeGS1OmniEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1OmniEnabledCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeGS1OmniEnabledCtrl.Name = "codeGS1OmniEnabledCtrl";
            this.codeGS1OmniEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1OmniEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1LimitedEnabledCtrl
            // 
            this.codeGS1LimitedEnabledCtrl.AutoSize = true;
            this.codeGS1LimitedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1LimitedEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.codeGS1LimitedEnabledCtrl.Name = "codeGS1LimitedEnabledCtrl";
            this.codeGS1LimitedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1LimitedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1ExpandedEnabledCtrl
            // 
            this.codeGS1ExpandedEnabledCtrl.AutoSize = true;
            this.codeGS1ExpandedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1ExpandedEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.codeGS1ExpandedEnabledCtrl.Name = "codeGS1ExpandedEnabledCtrl";
            this.codeGS1ExpandedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1ExpandedEnabledCtrl.TabIndex = 1;
            // 
            // codeGs1DataBarExtraSettingsGroupBox
            // 
            this.codeGs1DataBarExtraSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGs1DataBarExtraSettingsGroupBox.Controls.Add(this.gs1DataBarRemoveBracketsCtrl);
            this.codeGs1DataBarExtraSettingsGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.codeGs1DataBarExtraSettingsGroupBox.Location = new System.Drawing.Point(10, 139);
            this.codeGs1DataBarExtraSettingsGroupBox.Name = "codeGs1DataBarExtraSettingsGroupBox";
            this.codeGs1DataBarExtraSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeGs1DataBarExtraSettingsGroupBox.Size = new System.Drawing.Size(680, 59);
            this.codeGs1DataBarExtraSettingsGroupBox.TabIndex = 5;
            this.codeGs1DataBarExtraSettingsGroupBox.Text = "GS1 DataBar Symbology Settings";
            // 
            // gs1DataBarRemoveBracketsCtrl
            // 
            this.gs1DataBarRemoveBracketsCtrl.AutoSize = true;
            this.gs1DataBarRemoveBracketsCtrl.BackColor = System.Drawing.Color.Transparent;
            this.gs1DataBarRemoveBracketsCtrl.Location = new System.Drawing.Point(198, 22);
            this.gs1DataBarRemoveBracketsCtrl.Name = "gs1DataBarRemoveBracketsCtrl";
            this.gs1DataBarRemoveBracketsCtrl.Size = new System.Drawing.Size(241, 26);
            this.gs1DataBarRemoveBracketsCtrl.TabIndex = 1;
            // 
            // codeGs1DataBarStackedGroupBox
            // 
            this.codeGs1DataBarStackedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGs1DataBarStackedGroupBox.Controls.Add(this.codeGS1OmniStackedEnabledCtrl);
            this.codeGs1DataBarStackedGroupBox.Controls.Add(this.codeGS1ExpandedStackedEnabledCtrl);
            this.codeGs1DataBarStackedGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.codeGs1DataBarStackedGroupBox.Location = new System.Drawing.Point(10, 204);
            this.codeGs1DataBarStackedGroupBox.Name = "codeGs1DataBarStackedGroupBox";
            this.codeGs1DataBarStackedGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeGs1DataBarStackedGroupBox.Size = new System.Drawing.Size(680, 89);
            this.codeGs1DataBarStackedGroupBox.TabIndex = 5;
            this.codeGs1DataBarStackedGroupBox.Text = "GS1 DataBar Stacked Symbology Settings";
            // 
            // codeGS1OmniStackedEnabledCtrl
            // 
            this.codeGS1OmniStackedEnabledCtrl.AutoSize = true;
            this.codeGS1OmniStackedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1OmniStackedEnabledCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeGS1OmniStackedEnabledCtrl.Name = "codeGS1OmniStackedEnabledCtrl";
            this.codeGS1OmniStackedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1OmniStackedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1ExpandedStackedEnabledCtrl
            // 
            this.codeGS1ExpandedStackedEnabledCtrl.AutoSize = true;
            this.codeGS1ExpandedStackedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1ExpandedStackedEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.codeGS1ExpandedStackedEnabledCtrl.Name = "codeGS1ExpandedStackedEnabledCtrl";
            this.codeGS1ExpandedStackedEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeGS1ExpandedStackedEnabledCtrl.TabIndex = 1;
            // 
            // GS1DataBarCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(550, 295);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeGs1DataBarStackedGroupBox);
            this.Controls.Add(this.codeGs1DataBarExtraSettingsGroupBox);
            this.Controls.Add(this.codeGs1DataBarGroupBox);
            this.Name = "GS1DataBarCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeGs1DataBarGroupBox.ResumeLayout(false);
            this.codeGs1DataBarGroupBox.PerformLayout();
            this.codeGs1DataBarExtraSettingsGroupBox.ResumeLayout(false);
            this.codeGs1DataBarExtraSettingsGroupBox.PerformLayout();
            this.codeGs1DataBarStackedGroupBox.ResumeLayout(false);
            this.codeGs1DataBarStackedGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox codeGs1DataBarGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1OmniEnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1LimitedEnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1ExpandedEnabledCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox codeGs1DataBarExtraSettingsGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl gs1DataBarRemoveBracketsCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox codeGs1DataBarStackedGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1OmniStackedEnabledCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1ExpandedStackedEnabledCtrl;
    }
}
