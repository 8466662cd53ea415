namespace Telnelin.Development.RS6045UI
{
    partial class TestCommunicationSequenceTemplateCtrl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_btnFileDialog = new System.Windows.Forms.Button();
            this.m_tbMessages = new System.Windows.Forms.TextBox();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_tbLogFile = new System.Windows.Forms.TextBox();
            this.m_btnOpenLogFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnCancelSequence = new System.Windows.Forms.Button();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_btnStartSequence = new System.Windows.Forms.Button();
            this.leGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            this.leGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.leGroupBox1.Controls.Add(this.m_btnFileDialog);
            this.leGroupBox1.Controls.Add(this.m_tbMessages);
            this.leGroupBox1.Controls.Add(this.m_lblMessage);
            this.leGroupBox1.Controls.Add(this.m_tbLogFile);
            this.leGroupBox1.Controls.Add(this.m_btnOpenLogFile);
            this.leGroupBox1.Controls.Add(this.label1);
            this.leGroupBox1.Controls.Add(this.m_btnCancelSequence);
            this.leGroupBox1.Controls.Add(this.m_progressBar);
            this.leGroupBox1.Controls.Add(this.m_btnStartSequence);
            this.leGroupBox1.Location = new System.Drawing.Point(12, 4);
            this.leGroupBox1.Name = "leGroupBox1";
            this.leGroupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.leGroupBox1.Size = new System.Drawing.Size(544, 386);
            this.leGroupBox1.TabIndex = 1;
            this.leGroupBox1.Text = "RS5 TEST-SEQUENZ";
            // 
            // m_btnFileDialog
            // 
            this.m_btnFileDialog.Location = new System.Drawing.Point(19, 42);
            this.m_btnFileDialog.Name = "m_btnFileDialog";
            this.m_btnFileDialog.Size = new System.Drawing.Size(131, 23);
            this.m_btnFileDialog.TabIndex = 7;
            this.m_btnFileDialog.Text = "Log-Datei auswählen";
            this.m_btnFileDialog.UseVisualStyleBackColor = true;
            this.m_btnFileDialog.Click += new System.EventHandler(this.m_btnFileDialog_Click);
            // 
            // m_tbMessages
            // 
            this.m_tbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbMessages.Location = new System.Drawing.Point(19, 138);
            this.m_tbMessages.Multiline = true;
            this.m_tbMessages.Name = "m_tbMessages";
            this.m_tbMessages.ReadOnly = true;
            this.m_tbMessages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_tbMessages.Size = new System.Drawing.Size(511, 193);
            this.m_tbMessages.TabIndex = 9;
            this.m_tbMessages.WordWrap = false;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Location = new System.Drawing.Point(16, 367);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(35, 13);
            this.m_lblMessage.TabIndex = 2;
            this.m_lblMessage.Text = "label1";
            // 
            // m_tbLogFile
            // 
            this.m_tbLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbLogFile.Location = new System.Drawing.Point(19, 100);
            this.m_tbLogFile.Name = "m_tbLogFile";
            this.m_tbLogFile.Size = new System.Drawing.Size(479, 20);
            this.m_tbLogFile.TabIndex = 6;
            // 
            // m_btnOpenLogFile
            // 
            this.m_btnOpenLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOpenLogFile.Location = new System.Drawing.Point(504, 98);
            this.m_btnOpenLogFile.Name = "m_btnOpenLogFile";
            this.m_btnOpenLogFile.Size = new System.Drawing.Size(26, 23);
            this.m_btnOpenLogFile.TabIndex = 8;
            this.m_btnOpenLogFile.Text = "...";
            this.m_btnOpenLogFile.UseVisualStyleBackColor = true;
            this.m_btnOpenLogFile.Click += new System.EventHandler(this.m_btnOpenLogFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Log-Datei:";
            // 
            // m_btnCancelSequence
            // 
            this.m_btnCancelSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancelSequence.Location = new System.Drawing.Point(455, 42);
            this.m_btnCancelSequence.Name = "m_btnCancelSequence";
            this.m_btnCancelSequence.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancelSequence.TabIndex = 4;
            this.m_btnCancelSequence.Text = "Abbrechen";
            this.m_btnCancelSequence.UseVisualStyleBackColor = true;
            this.m_btnCancelSequence.Click += new System.EventHandler(this.m_btnCancelSequence_Click);
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressBar.Location = new System.Drawing.Point(19, 341);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(511, 23);
            this.m_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_progressBar.TabIndex = 3;
            // 
            // m_btnStartSequence
            // 
            this.m_btnStartSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnStartSequence.Location = new System.Drawing.Point(367, 42);
            this.m_btnStartSequence.Name = "m_btnStartSequence";
            this.m_btnStartSequence.Size = new System.Drawing.Size(75, 23);
            this.m_btnStartSequence.TabIndex = 1;
            this.m_btnStartSequence.Text = "Start";
            this.m_btnStartSequence.UseVisualStyleBackColor = true;
            this.m_btnStartSequence.Click += new System.EventHandler(this.m_btnStartSequence_Click);
            // 
            // TestCommunicationSequenceTemplateCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.leGroupBox1);
            this.Name = "TestCommunicationSequenceTemplateCtrl";
            this.Size = new System.Drawing.Size(571, 408);
            this.leGroupBox1.ResumeLayout(false);
            this.leGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.Button m_btnFileDialog;
        private System.Windows.Forms.TextBox m_tbLogFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.Button m_btnCancelSequence;
        private System.Windows.Forms.Button m_btnStartSequence;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
        private System.Windows.Forms.Button m_btnOpenLogFile;
        private System.Windows.Forms.TextBox m_tbMessages;
    }
}
