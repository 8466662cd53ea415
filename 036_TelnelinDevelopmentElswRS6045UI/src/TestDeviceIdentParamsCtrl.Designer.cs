namespace Telnelin.DevelopmentElsw.RS6045UI
{
    partial class TestDeviceIdentParamsCtrl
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
            this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.identityTextBox2 = new System.Windows.Forms.TextBox();
            this.identityTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.leGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            this.leGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.leGroupBox1.Controls.Add(this.identityTextBox2);
            this.leGroupBox1.Controls.Add(this.identityTextBox);
            this.leGroupBox1.Controls.Add(this.button1);
            this.leGroupBox1.Location = new System.Drawing.Point(12, 4);
            this.leGroupBox1.Name = "leGroupBox1";
            this.leGroupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.leGroupBox1.Size = new System.Drawing.Size(684, 539);
            this.leGroupBox1.TabIndex = 0;
            this.leGroupBox1.Text = "Device Identity Service";
            // 
            // identityTextBox2
            // 
            this.identityTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.identityTextBox2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.identityTextBox2.Location = new System.Drawing.Point(375, 34);
            this.identityTextBox2.Multiline = true;
            this.identityTextBox2.Name = "identityTextBox2";
            this.identityTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.identityTextBox2.Size = new System.Drawing.Size(300, 460);
            this.identityTextBox2.TabIndex = 3;
            // 
            // identityTextBox
            // 
            this.identityTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.identityTextBox.Location = new System.Drawing.Point(12, 34);
            this.identityTextBox.Multiline = true;
            this.identityTextBox.Name = "identityTextBox";
            this.identityTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.identityTextBox.Size = new System.Drawing.Size(355, 460);
            this.identityTextBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 504);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(116, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Update";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TestDeviceIdentParamsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(680, 460);
            this.Controls.Add(this.leGroupBox1);
            this.Name = "TestDeviceIdentParamsCtrl";
            this.Size = new System.Drawing.Size(710, 546);
            this.leGroupBox1.ResumeLayout(false);
            this.leGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        private System.Windows.Forms.TextBox identityTextBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox identityTextBox2;
    }
}
