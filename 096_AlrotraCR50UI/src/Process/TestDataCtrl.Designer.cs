namespace Alrotra.CR50UI.Process
{
    partial class TestDataCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestDataCtrl));
            this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_btnSubscribe = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cmbBBcmd = new System.Windows.Forms.ComboBox();
            this.btnBBCmd = new System.Windows.Forms.Button();
            this.cmbBACmd = new System.Windows.Forms.ComboBox();
            this.button6 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.leGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            resources.ApplyResources(this.leGroupBox1, "leGroupBox1");
            this.leGroupBox1.Controls.Add(this.btnClear);
            this.leGroupBox1.Controls.Add(this.m_btnSubscribe);
            this.leGroupBox1.Controls.Add(this.cmbBBcmd);
            this.leGroupBox1.Controls.Add(this.btnBBCmd);
            this.leGroupBox1.Controls.Add(this.cmbBACmd);
            this.leGroupBox1.Controls.Add(this.button6);
            this.leGroupBox1.Controls.Add(this.richTextBox1);
            this.leGroupBox1.Controls.Add(this.button5);
            this.leGroupBox1.Controls.Add(this.button4);
            this.leGroupBox1.Controls.Add(this.button7);
            this.leGroupBox1.Controls.Add(this.button1);
            this.leGroupBox1.Controls.Add(this.button3);
            this.leGroupBox1.Controls.Add(this.button2);
            this.leGroupBox1.Name = "leGroupBox1";
            // 
            // m_btnSubscribe
            // 
            resources.ApplyResources(this.m_btnSubscribe, "m_btnSubscribe");
            this.m_btnSubscribe.Name = "m_btnSubscribe";
            this.m_btnSubscribe.UseVisualStyleBackColor = true;
            this.m_btnSubscribe.Click += new System.EventHandler(this.m_btnSubscribe_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cmbBBcmd
            // 
            resources.ApplyResources(this.cmbBBcmd, "cmbBBcmd");
            this.cmbBBcmd.FormattingEnabled = true;
            this.cmbBBcmd.Name = "cmbBBcmd";
            // 
            // btnBBCmd
            // 
            resources.ApplyResources(this.btnBBCmd, "btnBBCmd");
            this.btnBBCmd.Name = "btnBBCmd";
            this.btnBBCmd.UseVisualStyleBackColor = true;
            this.btnBBCmd.Click += new System.EventHandler(this.btnBBCmd_Click);
            // 
            // cmbBACmd
            // 
            resources.ApplyResources(this.cmbBACmd, "cmbBACmd");
            this.cmbBACmd.FormattingEnabled = true;
            this.cmbBACmd.Items.AddRange(new object[] {
            resources.GetString("cmbBACmd.Items"),
            resources.GetString("cmbBACmd.Items1"),
            resources.GetString("cmbBACmd.Items2"),
            resources.GetString("cmbBACmd.Items3"),
            resources.GetString("cmbBACmd.Items4"),
            resources.GetString("cmbBACmd.Items5"),
            resources.GetString("cmbBACmd.Items6"),
            resources.GetString("cmbBACmd.Items7"),
            resources.GetString("cmbBACmd.Items8"),
            resources.GetString("cmbBACmd.Items9")});
            this.cmbBACmd.Name = "cmbBACmd";
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.BACmd_Click);
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.ContinuousTriggerButton_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.ContinuousTriggerButton_Click);
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.SingleTriggerButton_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.CmdButton_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.CmdButton_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.CmdButton_Click);
            // 
            // TestDataCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leGroupBox1);
            this.Name = "TestDataCtrl";
            this.leGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox cmbBACmd;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnBBCmd;
        private System.Windows.Forms.ComboBox cmbBBcmd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button m_btnSubscribe;
        private System.Windows.Forms.Button button7;
    }
}
