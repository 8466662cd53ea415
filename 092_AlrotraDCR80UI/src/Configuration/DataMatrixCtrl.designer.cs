using Ixmerix.UIControlLibrary;
using System.Windows.Forms;

namespace Alrotra.DCR80UI.Configuration
{
    partial class DataMatrixCtrl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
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
            this.codeDataMatrixGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeDataMatrixEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.inversDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.mirrorDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.rectangularDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeDataMatrixGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeDataMatrixGroupBox
            // 
            this.codeDataMatrixGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeDataMatrixGroupBox.Controls.Add(this.codeDataMatrixEnabedCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.inversDataMatrixEnabledCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.mirrorDataMatrixEnabledCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.rectangularDataMatrixEnabledCtrl);
            this.codeDataMatrixGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeDataMatrixGroupBox.Name = "codeDataMatrixGroupBox";
            this.codeDataMatrixGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeDataMatrixGroupBox.Size = new System.Drawing.Size(680, 155);
            this.codeDataMatrixGroupBox.TabIndex = 5;
            this.codeDataMatrixGroupBox.Text = "Code Data Matrix Settings";
            // 
            // codeDataMatrixEnabedCtrl
            // 
            this.codeDataMatrixEnabedCtrl.AutoSize = true;
            this.codeDataMatrixEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeDataMatrixEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeDataMatrixEnabedCtrl.Name = "codeDataMatrixEnabedCtrl";
            this.codeDataMatrixEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeDataMatrixEnabedCtrl.TabIndex = 1;

            // 
            // inversDataMatrixEnabledCtrl
            // 
            this.inversDataMatrixEnabledCtrl.AutoSize = true;
            this.inversDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inversDataMatrixEnabledCtrl.Location = new System.Drawing.Point(198, 54);
            this.inversDataMatrixEnabledCtrl.Name = "inversDataMatrixEnabledCtrl";
            this.inversDataMatrixEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.inversDataMatrixEnabledCtrl.TabIndex = 1;

            // 
            // mirrorDataMatrixEnabledCtrl
            // 
            this.mirrorDataMatrixEnabledCtrl.AutoSize = true;
            this.mirrorDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mirrorDataMatrixEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.mirrorDataMatrixEnabledCtrl.Name = "mirrorDataMatrixEnabledCtrl";
            this.mirrorDataMatrixEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.mirrorDataMatrixEnabledCtrl.TabIndex = 1;

            // 
            // rectangularDataMatrixEnabledCtrl
            // 
            this.rectangularDataMatrixEnabledCtrl.AutoSize = true;
            this.rectangularDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rectangularDataMatrixEnabledCtrl.Location = new System.Drawing.Point(198, 118);
            this.rectangularDataMatrixEnabledCtrl.Name = "rectangularDataMatrixEnabledCtrl";
            this.rectangularDataMatrixEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.rectangularDataMatrixEnabledCtrl.TabIndex = 1;
            // 
            // DataMatrixCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 170);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeDataMatrixGroupBox);
            this.Name = "DataMatrixCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeDataMatrixGroupBox.ResumeLayout(false);
            this.codeDataMatrixGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private LeGroupBox codeDataMatrixGroupBox;
        private CheckParamCtrl codeDataMatrixEnabedCtrl;
        private CheckParamCtrl inversDataMatrixEnabledCtrl;
        private CheckParamCtrl mirrorDataMatrixEnabledCtrl;
        private CheckParamCtrl rectangularDataMatrixEnabledCtrl;
        #endregion
    }
}
