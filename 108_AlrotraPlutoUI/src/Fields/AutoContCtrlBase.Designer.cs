namespace Alrotra.PlutoUI.Fields
{
    partial class AutoContCtrlBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox m_gbMessage;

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
            this.m_gbMessage = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // m_gbMessage
            // 
            this.m_gbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gbMessage.Location = new System.Drawing.Point(8, 8);
            this.m_gbMessage.Name = "m_gbMessage";
            this.m_gbMessage.Size = new System.Drawing.Size(419, 114);
            this.m_gbMessage.TabIndex = 0;
            this.m_gbMessage.TabStop = false;
            // 
            // AutoContCtrlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbMessage);
            this.Name = "AutoContCtrlBase";
            this.Size = new System.Drawing.Size(435, 160);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
