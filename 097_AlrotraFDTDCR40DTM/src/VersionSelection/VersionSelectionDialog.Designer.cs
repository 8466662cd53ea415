namespace Alrotra.FDT.DCR40DTM.VersionSelection
{
    partial class VersionSelectionDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectionLabel = new System.Windows.Forms.Label();
            this.selectionCbox = new System.Windows.Forms.ComboBox();
            this.confirmBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // selectionLabel
            // 
            this.selectionLabel.AutoSize = true;
            this.selectionLabel.Location = new System.Drawing.Point(12, 9);
            this.selectionLabel.Name = "selectionLabel";
            this.selectionLabel.Size = new System.Drawing.Size(147, 13);
            this.selectionLabel.TabIndex = 0;
            this.selectionLabel.Text = "Select version of your device:";
            // 
            // selectionCbox
            // 
            this.selectionCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectionCbox.FormattingEnabled = true;
            this.selectionCbox.Location = new System.Drawing.Point(15, 35);
            this.selectionCbox.Name = "selectionCbox";
            this.selectionCbox.Size = new System.Drawing.Size(144, 21);
            this.selectionCbox.TabIndex = 1;
            // 
            // confirmBtn
            // 
            this.confirmBtn.Location = new System.Drawing.Point(233, 33);
            this.confirmBtn.Name = "confirmBtn";
            this.confirmBtn.Size = new System.Drawing.Size(75, 23);
            this.confirmBtn.TabIndex = 2;
            this.confirmBtn.Text = "Confirm";
            this.confirmBtn.UseVisualStyleBackColor = true;
            this.confirmBtn.Click += new System.EventHandler(this.confirmBtn_Click);
            // 
            // VersionSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 68);
            this.ControlBox = false;
            this.Controls.Add(this.confirmBtn);
            this.Controls.Add(this.selectionCbox);
            this.Controls.Add(this.selectionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "VersionSelectionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device version selection";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label selectionLabel;
        private System.Windows.Forms.ComboBox selectionCbox;
        private System.Windows.Forms.Button confirmBtn;
    }
}
