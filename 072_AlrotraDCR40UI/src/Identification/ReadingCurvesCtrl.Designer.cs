namespace Alrotra.DCR40UI.Identification
{
    partial class ReadingCurvesCtrl
    {
        #region Vom Komponenten-Designer verwaltete Felder

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.readingCurvesImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).BeginInit();
            this.SuspendLayout();
            // 
            // readingCurvesImage
            // 
            this.readingCurvesImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.readingCurvesImage.Image = global::Alrotra.DCR40UI.Properties.Resources.VerticalReadingField_DCR50;
            this.readingCurvesImage.Location = new System.Drawing.Point(10, 10);
            this.readingCurvesImage.Name = "readingCurvesImage";
            this.readingCurvesImage.Size = new System.Drawing.Size(960, 720);
            this.readingCurvesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.readingCurvesImage.TabIndex = 0;
            this.readingCurvesImage.TabStop = false;
            // 
            // ReadingCurvesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.readingCurvesImage);
            this.Name = "ReadingCurvesCtrl";
            this.Size = new System.Drawing.Size(980, 740);
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox readingCurvesImage;
    }
}
