namespace Alrotra.DCR80UI.Configuration
{
    partial class Code93Ctrl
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
            this.code93GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.code93EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code93GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // code93GroupBox
            // 
            this.code93GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code93GroupBox.Controls.Add(this.code93EnabedCtrl);
            this.code93GroupBox.Location = new System.Drawing.Point(10, 10);
            this.code93GroupBox.Name = "code93GroupBox";
            this.code93GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.code93GroupBox.Size = new System.Drawing.Size(680, 59);
            this.code93GroupBox.TabIndex = 5;
            this.code93GroupBox.Text = "Code 93 Settings";
            // 
            // code93EnabedCtrl
            // 
            this.code93EnabedCtrl.AutoSize = true;
            this.code93EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.code93EnabedCtrl.Name = "code93EnabedCtrl";
            this.code93EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.code93EnabedCtrl.TabIndex = 1;
            // 
            // Code93Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 70);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.code93GroupBox);
            this.Name = "Code93Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code93GroupBox.ResumeLayout(false);
            this.code93GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox code93GroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code93EnabedCtrl;
    }
}
