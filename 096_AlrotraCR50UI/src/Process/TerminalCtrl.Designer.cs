namespace Alrotra.CR50UI.Process
{
    partial class TerminalCtrl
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

        #region Windows Form-Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalCtrl));
            this.terminalOutput = new System.Windows.Forms.RichTextBox();
            this.terminalOutputContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexEnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLinenumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msgText = new System.Windows.Forms.TextBox();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnFactoryDefault = new System.Windows.Forms.Button();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.btnContTrigger = new System.Windows.Forms.Button();
            this.btnSingleTrigger = new System.Windows.Forms.Button();
            this.btnStopTrigger = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.btnEnable = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnSend = new System.Windows.Forms.Button();
            this.userCommandPanel = new System.Windows.Forms.Panel();
            this.leTerminalPrintDocument1 = new Ixmerix.UIControlLibrary.LeTerminalPrintDocument();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.terminalOutputContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // terminalOutput
            // 
            this.terminalOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalOutput.BackColor = System.Drawing.SystemColors.Window;
            this.terminalOutput.ContextMenuStrip = this.terminalOutputContextMenu;
            this.terminalOutput.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalOutput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.terminalOutput.Location = new System.Drawing.Point(3, 3);
            this.terminalOutput.Name = "terminalOutput";
            this.terminalOutput.ReadOnly = true;
            this.terminalOutput.Size = new System.Drawing.Size(461, 448);
            this.terminalOutput.TabIndex = 0;
            this.terminalOutput.Text = "";
            this.terminalOutput.WordWrap = false;
            // 
            // terminalOutputContextMenu
            // 
            this.terminalOutputContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.hexEnabledToolStripMenuItem,
            this.showLinenumberToolStripMenuItem,
            this.wordWrapToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToFileToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearToolStripMenuItem});
            this.terminalOutputContextMenu.Name = "terminalOutputContextMenu";
            this.terminalOutputContextMenu.Size = new System.Drawing.Size(176, 198);
            this.terminalOutputContextMenu.Text = "Terminal Output";
            this.terminalOutputContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.terminalOutputContextMenu_Opening);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.optionsToolStripMenuItem.Text = "Terminal Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.ShowOptionsDialog_Event);
            // 
            // hexEnabledToolStripMenuItem
            // 
            this.hexEnabledToolStripMenuItem.CheckOnClick = true;
            this.hexEnabledToolStripMenuItem.Name = "hexEnabledToolStripMenuItem";
            this.hexEnabledToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.hexEnabledToolStripMenuItem.Text = "Display HEX";
            this.hexEnabledToolStripMenuItem.Click += new System.EventHandler(this.hexEnabledToolStripMenuItem_Click);
            // 
            // showLinenumberToolStripMenuItem
            // 
            this.showLinenumberToolStripMenuItem.CheckOnClick = true;
            this.showLinenumberToolStripMenuItem.Name = "showLinenumberToolStripMenuItem";
            this.showLinenumberToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.showLinenumberToolStripMenuItem.Text = "Show Line Number";
            this.showLinenumberToolStripMenuItem.Click += new System.EventHandler(this.showLinenumberToolStripMenuItem_Click);
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.CheckOnClick = true;
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.wordWrapToolStripMenuItem.Text = "Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.wordWrapToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAllToolStripMenuItem,
            this.copySelectionToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyToolStripMenuItem.Text = "Copy To Clipboard";
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyAllToolStripMenuItem.Text = "Copy all";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copySelectionToolStripMenuItem
            // 
            this.copySelectionToolStripMenuItem.Name = "copySelectionToolStripMenuItem";
            this.copySelectionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copySelectionToolStripMenuItem.Text = "Copy selection";
            this.copySelectionToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveToFileToolStripMenuItem.Text = "Save To File";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print Terminal";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearToolStripMenuItem.Text = "Clear Terminal";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // msgText
            // 
            this.msgText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.msgText.Location = new System.Drawing.Point(3, 457);
            this.msgText.Name = "msgText";
            this.msgText.Size = new System.Drawing.Size(461, 20);
            this.msgText.TabIndex = 1;
            // 
            // btnVersion
            // 
            this.btnVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVersion.Location = new System.Drawing.Point(470, 3);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(167, 23);
            this.btnVersion.TabIndex = 2;
            this.btnVersion.Tag = "%--%";
            this.btnVersion.Text = "Version";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.CmdBtn_Click);
            // 
            // btnFactoryDefault
            // 
            this.btnFactoryDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFactoryDefault.Location = new System.Drawing.Point(470, 32);
            this.btnFactoryDefault.Name = "btnFactoryDefault";
            this.btnFactoryDefault.Size = new System.Drawing.Size(167, 23);
            this.btnFactoryDefault.TabIndex = 2;
            this.btnFactoryDefault.Tag = "%++%";
            this.btnFactoryDefault.Text = "Factory default";
            this.btnFactoryDefault.UseVisualStyleBackColor = true;
            this.btnFactoryDefault.Click += new System.EventHandler(this.CmdBtn_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btnContTrigger
            // 
            this.btnContTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContTrigger.Location = new System.Drawing.Point(470, 99);
            this.btnContTrigger.Name = "btnContTrigger";
            this.btnContTrigger.Size = new System.Drawing.Size(167, 23);
            this.btnContTrigger.TabIndex = 4;
            this.btnContTrigger.Text = "Continuous Trigger";
            this.btnContTrigger.UseVisualStyleBackColor = true;
            this.btnContTrigger.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // btnSingleTrigger
            // 
            this.btnSingleTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSingleTrigger.Location = new System.Drawing.Point(470, 70);
            this.btnSingleTrigger.Name = "btnSingleTrigger";
            this.btnSingleTrigger.Size = new System.Drawing.Size(167, 23);
            this.btnSingleTrigger.TabIndex = 5;
            this.btnSingleTrigger.Text = "Single Trigger";
            this.btnSingleTrigger.UseVisualStyleBackColor = true;
            this.btnSingleTrigger.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // btnStopTrigger
            // 
            this.btnStopTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopTrigger.Location = new System.Drawing.Point(470, 128);
            this.btnStopTrigger.Name = "btnStopTrigger";
            this.btnStopTrigger.Size = new System.Drawing.Size(167, 23);
            this.btnStopTrigger.TabIndex = 5;
            this.btnStopTrigger.Text = "Stop Trigger";
            this.btnStopTrigger.UseVisualStyleBackColor = true;
            this.btnStopTrigger.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisable.Location = new System.Drawing.Point(470, 262);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(167, 23);
            this.btnDisable.TabIndex = 5;
            this.btnDisable.Text = "Disable";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new System.EventHandler(this.InstantCmdBtn_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnable.Location = new System.Drawing.Point(470, 233);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(167, 23);
            this.btnEnable.TabIndex = 5;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.InstantCmdBtn_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "Terminal.txt";
            this.saveFileDialog1.Filter = "text file | *.txt";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(470, 454);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(167, 23);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // userCommandPanel
            // 
            this.userCommandPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userCommandPanel.Location = new System.Drawing.Point(470, 291);
            this.userCommandPanel.Name = "userCommandPanel";
            this.userCommandPanel.Size = new System.Drawing.Size(167, 157);
            this.userCommandPanel.TabIndex = 6;
            // 
            // leTerminalPrintDocument1
            // 
            this.leTerminalPrintDocument1.DeviceLabel = null;
            this.leTerminalPrintDocument1.PrintFont = new System.Drawing.Font("Consolas", 10F);
            // 
            // btnPlus
            // 
            this.btnPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlus.Location = new System.Drawing.Point(470, 166);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(167, 23);
            this.btnPlus.TabIndex = 5;
            this.btnPlus.Text = "+";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinus.Location = new System.Drawing.Point(470, 195);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(167, 23);
            this.btnMinus.TabIndex = 5;
            this.btnMinus.Text = "-";
            this.btnMinus.UseVisualStyleBackColor = true;
            this.btnMinus.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // TerminalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.userCommandPanel);
            this.Controls.Add(this.btnFactoryDefault);
            this.Controls.Add(this.btnSingleTrigger);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnStopTrigger);
            this.Controls.Add(this.btnEnable);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnDisable);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.msgText);
            this.Controls.Add(this.btnContTrigger);
            this.Controls.Add(this.terminalOutput);
            this.Name = "TerminalCtrl";
            this.Size = new System.Drawing.Size(640, 480);
            this.terminalOutputContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox terminalOutput;
        private System.Windows.Forms.TextBox msgText;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnFactoryDefault;
        private System.Windows.Forms.ContextMenuStrip terminalOutputContextMenu;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Button btnContTrigger;
        private System.Windows.Forms.Button btnSingleTrigger;
        private System.Windows.Forms.Button btnStopTrigger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copySelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem hexEnabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLinenumberToolStripMenuItem;
        private System.Windows.Forms.Button btnDisable;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private Ixmerix.UIControlLibrary.LeTerminalPrintDocument leTerminalPrintDocument1;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Panel userCommandPanel;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
    }
}
