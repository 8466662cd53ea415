namespace Alrotra.CR100UI
{
    partial class SplitBtnParamCtrl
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
            this.splitBtn = new SplitButton();
            this.paramStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            ((System.ComponentModel.ISupportInitialize)(this.paramStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // splitBtn
            // 
            this.splitBtn.AutoSize = true;
            this.splitBtn.ID = null;
            this.splitBtn.Location = new System.Drawing.Point(26, 1);
            this.splitBtn.Name = "splitBtn";
            this.splitBtn.Size = new System.Drawing.Size(52, 42);
            this.splitBtn.TabIndex = 1;
            this.splitBtn.UseVisualStyleBackColor = true;
            // 
            // paramStatus
            // 
            this.paramStatus.BackColor = System.Drawing.Color.Transparent;
            this.paramStatus.DifferntFromDefault = false;
            this.paramStatus.DynamicValue = false;
            this.paramStatus.Image = null;
            this.paramStatus.InsecureValue = false;
            this.paramStatus.InvalidModified = false;
            this.paramStatus.Location = new System.Drawing.Point(1, 10);
            this.paramStatus.Modified = false;
            this.paramStatus.Name = "paramStatus";
            this.paramStatus.Size = new System.Drawing.Size(24, 24);
            this.paramStatus.State = Ixmerix.UIControlLibrary.eParamState.Valid;
            this.paramStatus.TabIndex = 0;
            this.paramStatus.TabStop = false;
            this.paramStatus.Unconfirmed = false;
            // 
            // SplitBtnParamCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitBtn);
            this.Controls.Add(this.paramStatus);
            this.Name = "SplitBtnParamCtrl";
            this.Size = new System.Drawing.Size(79, 44);
            ((System.ComponentModel.ISupportInitialize)(this.paramStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixmerix.UIControlLibrary.ParamStatusPicture paramStatus;
        private SplitButton splitBtn;





    }
}
