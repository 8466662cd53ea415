namespace Alrotra.DCR80UI.Configuration
{
    partial class CodabarCtrl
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
            this.codabarGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codabarEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarChecksumEnableCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarChecksumStripFromOutputCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarRemoveStartStopDelimieterCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codabarGroupBox
            // 
            this.codabarGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codabarGroupBox.Controls.Add(this.codabarEnabedCtrl);
            this.codabarGroupBox.Controls.Add(this.codabarChecksumEnableCtrl);
            this.codabarGroupBox.Controls.Add(this.codabarChecksumStripFromOutputCtrl);
            this.codabarGroupBox.Controls.Add(this.codabarRemoveStartStopDelimieterCtrl);
            this.codabarGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codabarGroupBox.Name = "codabarGroupBox";
            this.codabarGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codabarGroupBox.Size = new System.Drawing.Size(680, 155);
            this.codabarGroupBox.TabIndex = 5;
            this.codabarGroupBox.Text = "Codabar settings";
            // 
            // codabarEnabedCtrl
            // 
            this.codabarEnabedCtrl.AutoSize = true;
            this.codabarEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codabarEnabedCtrl.Name = "codabarEnabedCtrl";
            this.codabarEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarEnabedCtrl.TabIndex = 1;
            // 
            // codabarChecksumEnableCtrl
            // 
            this.codabarChecksumEnableCtrl.AutoSize = true;
            this.codabarChecksumEnableCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarChecksumEnableCtrl.Location = new System.Drawing.Point(198, 54);
            this.codabarChecksumEnableCtrl.Name = "codabarChecksumEnableCtrl";
            this.codabarChecksumEnableCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarChecksumEnableCtrl.TabIndex = 1;
            // 
            // codabarChecksumStripFromOutputCtrl
            // 
            this.codabarChecksumStripFromOutputCtrl.AutoSize = true;
            this.codabarChecksumStripFromOutputCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarChecksumStripFromOutputCtrl.Location = new System.Drawing.Point(198, 86);
            this.codabarChecksumStripFromOutputCtrl.Name = "codabarChecksumStripFromOutputCtrl";
            this.codabarChecksumStripFromOutputCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarChecksumStripFromOutputCtrl.TabIndex = 1;
            // 
            // codabarRemoveStartStopDelimieterCtrl
            // 
            this.codabarRemoveStartStopDelimieterCtrl.AutoSize = true;
            this.codabarRemoveStartStopDelimieterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarRemoveStartStopDelimieterCtrl.Location = new System.Drawing.Point(198, 118);
            this.codabarRemoveStartStopDelimieterCtrl.Name = "codabarRemoveStartStopDelimieterCtrl";
            this.codabarRemoveStartStopDelimieterCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarRemoveStartStopDelimieterCtrl.TabIndex = 1;
            // 
            // CodabarCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(540, 170);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codabarGroupBox);
            this.Name = "CodabarCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codabarGroupBox.ResumeLayout(false);
            this.codabarGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox codabarGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarEnabedCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarChecksumEnableCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarChecksumStripFromOutputCtrl;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarRemoveStartStopDelimieterCtrl;
    }
}
