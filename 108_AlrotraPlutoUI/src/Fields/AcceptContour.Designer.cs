namespace Alrotra.PlutoUI.Fields
{
    partial class AcceptContour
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcceptContour));
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_btnAccept = new System.Windows.Forms.Button();
            this.m_btnDiscard = new System.Windows.Forms.Button();
            this.m_picture = new System.Windows.Forms.PictureBox();
            this.m_gbMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbMessage
            // 
            this.m_gbMessage.AccessibleDescription = null;
            this.m_gbMessage.AccessibleName = null;
            resources.ApplyResources(this.m_gbMessage, "m_gbMessage");
            this.m_gbMessage.BackgroundImage = null;
            this.m_gbMessage.Controls.Add(this.m_picture);
            this.m_gbMessage.Controls.Add(this.m_lblMessage);
            this.m_gbMessage.Font = null;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AccessibleDescription = null;
            this.m_lblMessage.AccessibleName = null;
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_lblMessage.Font = null;
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // m_btnAccept
            // 
            this.m_btnAccept.AccessibleDescription = null;
            this.m_btnAccept.AccessibleName = null;
            resources.ApplyResources(this.m_btnAccept, "m_btnAccept");
            this.m_btnAccept.BackgroundImage = null;
            this.m_btnAccept.Font = null;
            this.m_btnAccept.Name = "m_btnAccept";
            this.m_btnAccept.UseVisualStyleBackColor = true;
            // 
            // m_btnDiscard
            // 
            this.m_btnDiscard.AccessibleDescription = null;
            this.m_btnDiscard.AccessibleName = null;
            resources.ApplyResources(this.m_btnDiscard, "m_btnDiscard");
            this.m_btnDiscard.BackgroundImage = null;
            this.m_btnDiscard.Font = null;
            this.m_btnDiscard.Name = "m_btnDiscard";
            this.m_btnDiscard.UseVisualStyleBackColor = true;
            // 
            // m_picture
            // 
            this.m_picture.AccessibleDescription = null;
            this.m_picture.AccessibleName = null;
            resources.ApplyResources(this.m_picture, "m_picture");
            this.m_picture.BackgroundImage = null;
            this.m_picture.Font = null;
            this.m_picture.ImageLocation = null;
            this.m_picture.Name = "m_picture";
            this.m_picture.TabStop = false;
            // 
            // AcceptContour
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_btnAccept);
            this.Controls.Add(this.m_btnDiscard);
            this.Font = null;
            this.Name = "AcceptContour";
            this.Controls.SetChildIndex(this.m_btnDiscard, 0);
            this.Controls.SetChildIndex(this.m_btnAccept, 0);
            this.Controls.SetChildIndex(this.m_gbMessage, 0);
            this.m_gbMessage.ResumeLayout(false);
            this.m_gbMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button m_btnAccept;
        public System.Windows.Forms.Button m_btnDiscard;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.PictureBox m_picture;
    }

}
